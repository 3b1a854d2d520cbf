/*
 * Relays events from the ZalleVik service object to subscribers through this class's own public
 * events. Intialize attaches the mRef_ handlers to the service object's events, and Unintialize
 * detaches them. The page, market-complete, market-complete-update and login handlers first write
 * their XML payload to a per-session file when m_iEnvironment is nonzero, then raise the matching
 * public event. As the _IEvvifenExcelIntfEvents implementation, the class raises the same public
 * events directly from its connect, login, disconnect, error, heartbeat, logout and message
 * methods; the remaining interface methods have empty bodies. Each raise is skipped when no
 * subscriber is attached.
 */
using System;

namespace QuadaLio
{
    public class EVVIFENEventHandler : ZalleVik._IEvvifenExcelIntfEvents
    {
        #region Delegates

        /// <summary>
        /// Each delegate's parameter list matches, in order, the handler that invokes it, so
        /// arguments pass through unchanged.
        /// </summary>
        public delegate void OnConnectDelegate(string Msg, string bstrSessionName, int Reserved);
        public delegate void OnDisconnectDelegate(string Msg, string bstrSessionName, int Reserved);
        public delegate void OnHeartbeatDelegate(string Msg, string bstrSessionName);
        public delegate void OnErrorDelegate(int EiCErr, string Msg, string bstrSessionName, int Reserved);
        public delegate void OnLogoutDelegate(string Msg, int Mode, int MsgType, int Status, string bstrSessionName, int Reserved);
        public delegate void OnMessageDelegate(string Msg, string bstrSessionName, int Level, int Reserved);
        public delegate void OnLoginDelegate(string Msg, int Mode, int MsgType, int Status, string sxml, string bstrSessionName, int Reserved);
        public delegate void OnMarketCompleteDelegate(int MarketId, string MarketString, string bstrSessionName, int Reserved);
        public delegate void OnMarketCompleteUpdateDelegate(int MarketId, string MarketString, string bstrSessionName, int Reserved);
        public delegate void OnPageDelegate(int PageNumber, string XMLPageUpdateString, string bstrSessionName, int Reserved);
        public delegate void OnTickerDelegate(string XMLTickerUpdateString, string bstrSessionName, int Reserved);
        public delegate void OnBindChangeDelegate(int BindNumber, int Positions, string MessageString, int Reserved);

        #endregion

        #region Events

        /// <summary>
        /// Each event stays null until a subscriber is added, which is why every raising method
        /// checks for null before calling.
        /// </summary>
        public event OnConnectDelegate OnConnectReceived;
        public event OnDisconnectDelegate OnDisconnectReceived;
        public event OnHeartbeatDelegate OnHeartbeatReceived;
        public event OnErrorDelegate OnErrorReceived;
        public event OnLogoutDelegate OnLogoutReceived;
        public event OnMessageDelegate OnMessageReceived;
        public event OnLoginDelegate OnLoginReceived;
        public event OnMarketCompleteDelegate OnMarketCompleteReceived;
        public event OnMarketCompleteUpdateDelegate OnMarketCompleteUpdateReceived;
        public event OnPageDelegate OnPageReceived;
        public event OnTickerDelegate OnTickerReceived;
        public event OnBindChangeDelegate OnBindChangeReceived;
        #endregion

        /// <summary>
        /// Joins the mRef_ handlers to the service object's events of the same names.
        /// </summary>
        public void Intialize(ZalleVik.EvvifenExcelIntf intf, Microsoft.Office.Interop.Excel._Application excelApp)
        {
            // Each += adds one handler. Calling Intialize twice on the same intf without
            // Unintialize attaches the handlers twice, so each service event is relayed twice.
            intf.OnConnected += mRef_OnConnected;
            intf.OnDisconnected += mRef_OnDisconnected;
            intf.OnError += mRef_OnError;
            intf.OnLoginResponse += mRef_OnLoginResponse;
            intf.OnMarketComplete += mRef_OnMarketComplete;
            intf.OnMarketCompleteUpdate += mRef_OnMarketCompleteUpdate;
            intf.OnPageUpdate += mRef_OnPageUpdate;
        }

        /// <summary>
        /// Detaches what Intialize joined.
        /// </summary>
        public void Unintialize(ZalleVik.EvvifenExcelIntf intf, Microsoft.Office.Interop.Excel._Application excelApp)
        {
            // Removes the same seven delegates. Removing a handler that was never added leaves the
            // event unchanged, so calling this before Intialize changes nothing.
            intf.OnConnected -= mRef_OnConnected;
            intf.OnDisconnected -= mRef_OnDisconnected;
            intf.OnError -= mRef_OnError;
            intf.OnLoginResponse -= mRef_OnLoginResponse;
            intf.OnMarketComplete -= mRef_OnMarketComplete;
            intf.OnMarketCompleteUpdate -= mRef_OnMarketCompleteUpdate;
            intf.OnPageUpdate -= mRef_OnPageUpdate;
        }

        /// <summary>
        /// Gates the XML writes in the mRef_ handlers: at 0, its value here, no file is written,
        /// and any nonzero value turns the writes on.
        /// </summary>
        int m_iEnvironment = 0;
        public void mRef_OnPageUpdate(int PageNumber, string PageXMLString, string bstrSessionName, int Reserved)
        {
            // Any exception from clsUtility.WriteXML is caught and discarded, so a failed write
            // never stops the event below from being raised.
            try
            {
                if (m_iEnvironment != 0)
                {
                    // For session "S1" this gives "Page_S1.xml", and every later page for that
                    // session uses the same name.
                    string sFileName = "Page_" + bstrSessionName + ".xml";
                    clsUtility.WriteXML(sFileName, PageXMLString);
                }
            }
            catch (Exception)
            {

            }
            // Raised after the optional write, with the original arguments, whether or not the
            // write succeeded.
            if (OnPageReceived != null)
                OnPageReceived(PageNumber, PageXMLString, bstrSessionName, Reserved);
        }

        /// <summary>
        /// Follows the same write-then-raise pattern as mRef_OnPageUpdate, using the file prefix
        /// "MarketComplete_".
        /// </summary>
        public void mRef_OnMarketComplete(int MarketId, string MarketString, string bstrSessionName, int Reserved)
        {
            try
            {
                if (m_iEnvironment != 0)
                {
                    string sFileName = "MarketComplete_" + bstrSessionName + ".xml";
                    clsUtility.WriteXML(sFileName, MarketString);
                }
            }
            catch (Exception)
            {

            }
            if (OnMarketCompleteReceived != null)
                OnMarketCompleteReceived(MarketId, MarketString, bstrSessionName, Reserved);
        }
        
        /// <summary>
        /// Uses its own prefix, so complete and update payloads for one session go to separate
        /// files.
        /// </summary>
        public void mRef_OnMarketCompleteUpdate(int MarketId, string MarketString, string bstrSessionName, int Reserved)
        {
            try
            {
                if (m_iEnvironment != 0)
                {
                    string sFileName = "MarketCompleteUpdate_" + bstrSessionName + ".xml";
                    clsUtility.WriteXML(sFileName, MarketString);
                }
            }
            catch (Exception)
            {

            }
            if (OnMarketCompleteUpdateReceived != null)
                OnMarketCompleteUpdateReceived(MarketId, MarketString, bstrSessionName, Reserved);
        }

        /// <summary>
        /// Connect, disconnect and error are relayed without any file write.
        /// </summary>
        public void mRef_OnConnected(string Msg, string bstrSessionName, int Reserved)
        {
            if (OnConnectReceived != null)
                OnConnectReceived(Msg, bstrSessionName, Reserved);
        }
        
        public void mRef_OnDisconnected(string Msg, string bstrSessionName, int Reserved)
        {
            if (OnDisconnectReceived != null)
                OnDisconnectReceived(Msg, bstrSessionName, Reserved);
        }

        public void mRef_OnError(int EiCErr, string Msg, string bstrSessionName, int Reserved)
        {
            if (OnErrorReceived != null)
                OnErrorReceived(EiCErr, Msg, bstrSessionName, Reserved);
        }

        /// <summary>
        /// Writes sxml, not Msg, to "Login_&lt;session&gt;.xml", then relays all seven arguments.
        /// </summary>
        public void mRef_OnLoginResponse(string Msg, int Mode, int MsgType, int Status, string sxml, string bstrSessionName, int Reserved)
        {
            try
            {
                if (m_iEnvironment != 0)
                {
                    string sFileName = "Login_" + bstrSessionName + ".xml";
                    clsUtility.WriteXML(sFileName, sxml);
                }
            }
            catch (Exception)
            {

            }
            if (OnLoginReceived != null)
                OnLoginReceived(Msg, Mode, MsgType, Status, sxml, bstrSessionName, Reserved);
        }

        /// <summary>
        /// Interface callback that raises the same OnConnectReceived as mRef_OnConnected with
        /// identical arguments, so a subscriber gets the same call from either route.
        /// </summary>
        public void OnConnected(string Msg, string bstrSessionName, int Reserved)
        {
            if (OnConnectReceived != null)
                OnConnectReceived(Msg, bstrSessionName, Reserved);
        }

        /// <summary>
        /// Unlike mRef_OnLoginResponse, this route writes no XML file before raising
        /// OnLoginReceived.
        /// </summary>
        public void OnLoginResponse(string Msg, int Mode, int MsgType, int Status, string xml, string bstrSessionName, int Reserved)
        {
            if (OnLoginReceived != null)
                OnLoginReceived(Msg, Mode, MsgType, Status, xml, bstrSessionName, Reserved);
        }

        public void OnDisconnected(string Msg, string bstrSessionName, int Reserved)
        {
            if (OnDisconnectReceived != null)
                OnDisconnectReceived(Msg, bstrSessionName, Reserved);
        }

        public void OnError(int EiCErr, string Msg, string bstrSessionName, int Reserved)
        {
            if (OnErrorReceived != null)
                OnErrorReceived(EiCErr, Msg, bstrSessionName, Reserved);
        }

        /// <summary>
        /// Heartbeat has no mRef_ handler joined in Intialize, so this interface method is the only
        /// place in the class that raises OnHeartbeatReceived.
        /// </summary>
        public void OnHeartBeat(string Msg, string bstrSessionName)
        {
            if (OnHeartbeatReceived != null)
                OnHeartbeatReceived(Msg, bstrSessionName);
        }

        public void OnLogoutResponse(string Msg, int Mode, int MsgType, int Status, string bstrSessionName, int Reserved)
        {
            if (OnLogoutReceived != null)
                OnLogoutReceived(Msg, Mode, MsgType, Status, bstrSessionName, Reserved);
        }
        public void OnMessage(string Msg, string bstrSessionName, int Level, int Reserved)
        {
            if (OnMessageReceived != null)
                OnMessageReceived(Msg, bstrSessionName, Level, Reserved);
        }
        
        /// <summary>
        /// The body is empty, so calls here raise nothing. Market-complete data reaches
        /// OnMarketCompleteReceived only through mRef_OnMarketComplete, whose parameter order puts
        /// the payload before the session name.
        /// </summary>
        public void OnMarketComplete(int mid, string bstrSessionName, string sxml, int Reserved)
        {

        }
        public void OnIssueLookUp(int mid, string bstrSessionName, string sxml, int Reserved)
        {

        }
        /// <summary>
        /// The body is empty. Page data reaches OnPageReceived only through mRef_OnPageUpdate.
        /// </summary>
        public void OnPageUpdate(int mid, string bstrSessionName, string sxml, int Reserved)
        {

        }
        public void OnTickerUpdate(string bstrSessionName, string sxml, int Reserved)
        {

        }
        public void OnMarketCompleteUpdate(int mid, string bstrSessionName, string sxml, int Reserved)
        {

        }
        public void OnBindChange(int mid, int ii, string bstrSessionName, int Reserved)
        {

        }
    }
}
