/*
 * Declares a COM interface, matched by its fixed GUID and type equivalence, with one method that
 * takes a ribbon identifier string and returns a markup string.
 */
using System;

namespace Microsoft.Office.Core {
        [System.Runtime.InteropServices.Guid("000C0396-0000-0000-C000-000000000046")]
        [System.Runtime.InteropServices.TypeIdentifierAttribute()]
        [System.Runtime.InteropServices.ComImport()]
        public interface IRibbonExtensibility
        {
            /// <summary>
            /// Both the identifier and the result cross COM as BSTRs, and dispatch id 1 selects
            /// this member.
            /// </summary>
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string GetCustomUI([System.Runtime.InteropServices.In] 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RibbonID);
        }
}
