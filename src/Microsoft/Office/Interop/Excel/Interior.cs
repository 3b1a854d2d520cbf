/*
 * Declares a dispatch-only COM interface with two read/write VARIANT properties, bound to the COM
 * type by GUID and type equivalence. Callers work with boxed values and must convert them to and
 * from the types they need.
 */
using System;

namespace Microsoft.Office.Interop.Excel {
        [System.Runtime.InteropServices.Guid("00020870-0000-0000-C000-000000000046")]
        [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
        [System.Runtime.InteropServices.TypeIdentifierAttribute()]
        [System.Runtime.InteropServices.ComImport()]
        public interface Interior
        {
            /// <summary>
            /// The getter and setter both use dispatch id 99, so reading and writing go to the same
            /// COM property. Values are boxed and marshaled as VARIANT.
            /// </summary>
            object Color
            {
                [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                [System.Runtime.InteropServices.DispId(99)]
                get;
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                [System.Runtime.InteropServices.DispId(99)]
                [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                [param: System.Runtime.InteropServices.In]
                set;
            }

            /// <summary>
            /// The getter and setter both use dispatch id 95. As with Color, the value is a
            /// VARIANT, so a number assigned here is boxed before it crosses to COM.
            /// </summary>
            object Pattern
            {
                [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                [System.Runtime.InteropServices.DispId(95)]
                get;
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                [System.Runtime.InteropServices.DispId(95)]
                [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                [param: System.Runtime.InteropServices.In]
                set;
            }

        }
}
