/*
 * Declares a dispatch-only COM collection interface that can be enumerated with foreach through
 * System.Collections.IEnumerable. Its two methods add an entry from a required type value plus
 * optional VARIANT arguments, and delete entries. As with the other interop interfaces here, the
 * GUID and TypeIdentifier attribute bind it by type equivalence, so the managed interface and the
 * COM object it wraps are treated as one type.
 */
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel {
        [System.Runtime.InteropServices.Guid("00024424-0000-0000-C000-000000000046")]
        [System.Reflection.DefaultMember("_Default")]
        [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
        [System.Runtime.InteropServices.TypeIdentifierAttribute()]
        [System.Runtime.InteropServices.ComImport()]
        public interface FormatConditions : System.Collections.IEnumerable
        {
            /// <summary>
            /// Only the Type argument is required. The other seven parameters are Optional
            /// VARIANTs, so omitted ones reach COM as missing values. The result is marshaled as
            /// IDispatch and comes back as a plain object, so callers must cast it or bind to it
            /// late before using it. The call goes through dispatch id 181.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [System.Runtime.InteropServices.DispId(181)]
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            object Add([System.Runtime.InteropServices.In] XlFormatConditionType Type, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Operator, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Formula1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Formula2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object String, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object TextOperator, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object DateOperator, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ScopeType);
            /// <summary>
            /// Delete takes no arguments, returns nothing and is called through dispatch id 117.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [System.Runtime.InteropServices.DispId(117)]
            void Delete();
        }
}
