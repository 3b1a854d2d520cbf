/*
 * Declares a dispatch-only COM interface with one read/write property. The interface is matched to
 * the COM type by GUID and type equivalence, so calls on it reach the same COM object that the
 * host program exposes.
 */
using System;

namespace Microsoft.Office.Interop.Excel {
        [System.Runtime.InteropServices.Guid("0002084D-0000-0000-C000-000000000046")]
        [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
        [System.Runtime.InteropServices.TypeIdentifierAttribute()]
        [System.Runtime.InteropServices.ComImport()]
        public interface Font
        {
            /// <summary>
            /// The value is typed object and marshaled as a VARIANT (UnmanagedType.Struct), so
            /// callers pass and receive boxed values. Both accessors use dispatch id 2365, so they
            /// map to the get and put of one COM property.
            /// </summary>
            object ThemeColor
            {
                [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                [System.Runtime.InteropServices.DispId(2365)]
                get;
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
                [System.Runtime.InteropServices.DispId(2365)]
                [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                [param: System.Runtime.InteropServices.In]
                set;
            }
        }
}
