/*
 * Declares a delegate for an event handler, tied by GUID and name to a COM event interface. The
 * handler receives an integer ID, a BSTR string, a BSTR session name and a reserved integer.
 */
namespace ZalleVik {
    [System.Runtime.InteropServices.TypeIdentifier("11225667-d603-4e71-a84d-0140b6384331", "ZalleVik._IEvvifenExcelIntfEvents_OnMarketCompleteEventHandler")]
    public delegate void _IEvvifenExcelIntfEvents_OnMarketCompleteEventHandler([System.Runtime.InteropServices.In] int MarketId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MarketString, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSessionName, [System.Runtime.InteropServices.In] int Reserved);
}
