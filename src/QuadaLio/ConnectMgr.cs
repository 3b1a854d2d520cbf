/*
 * Wraps one COM market-data interface and its event handler: it relays the handler's callbacks as
 * its own events and keeps a table of login connections keyed by alias or session name. Either
 * constructor runs Initialize, which creates both COM-side objects and subscribes to the handler;
 * Uninitialize undoes that and releases them. Connect first registers or updates the table entry
 * and then calls the interface. Login and disconnect callbacks update that entry's connected flag
 * under the shared syncLock. The request methods cast the same interface to IMarketData and
 * forward the call, returning 0 when anything throws.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;

namespace QuadaLio
{
    /// <summary>
    /// One shared instance is reachable through GetConnectManager, and the public constructor also
    /// installs itself as that instance.
    /// </summary>
    public sealed class ConnectMgr
    {
        //Define Delegate
        public delegate void OnConnectDelegate(string Msg, string bstrSessionName, int Reserved);
        /// <summary>
        /// The outgoing event signatures do not always match the handler callbacks; the private
        /// m_Feeder_ methods reorder or rename arguments before raising these.
        /// </summary>
        public delegate void OnDisconnectDelegate(string Msg, string _alias, int reserved);
        public delegate void OnErrorDelegate(string _alias, int _ierr, string _mess, int reserved);
        public delegate void OnHeartbeatDelegate(string _alias, int reserved);
        public delegate void OnLoginDelegate(string Msg, int Mode, int MsgType, int Status, string bstrSessionName, string sxml, int Reserved);
        public delegate void OnMarketCompleteDelegate(int MarketId, string MarketString, string bstrSessionName, int Reserved);
        public delegate void OnMarketCompleteUpdateDelegate(int MarketId, string MarketString, string bstrSessionName, int Reserved);
        public delegate void OnMessageDelegate(string _alias, string _msg, int _ierr, int _reserved);
        public delegate void OnPageUpdateDelgate(int PageNumber, string XMLPageUpdateString, string bstrSessionName, int Reserved);

        // Event
        public event OnConnectDelegate OnConnectReceived;
        /// <summary>
        /// Each event is null until someone subscribes, which is why every relay method checks it
        /// before raising.
        /// </summary>
        public event OnDisconnectDelegate OnDisconnectReceived;
        public event OnHeartbeatDelegate OnHeartbeatReceived;
        public event OnErrorDelegate OnErrorReceived;
        public event OnMessageDelegate OnMessageReceived;
        public event OnLoginDelegate OnLoginReceived;
        public event OnMarketCompleteDelegate OnMarketCompleteReceived;
        public event OnMarketCompleteUpdateDelegate OnMarketCompleteUpdateReceived;
        public event OnPageUpdateDelgate OnPageUpdateReceived;

        /// <summary>
        /// Initialize has already run by the time this can be called, so the new value reaches the
        /// event handler only through the later Uninitialize call.
        /// </summary>
        public void setExcelApp(Microsoft.Office.Interop.Excel.Application exapp)
        { m_appref = exapp; }

        /// <summary>
        /// The public constructor overwrites this unconditionally, so constructing twice replaces
        /// the instance GetConnectManager hands out.
        /// </summary>
        static ConnectMgr _instance;
        /// <summary>
        /// Stays null if creation in Initialize threw and again after Uninitialize; calls on it
        /// then raise NullReferenceException, which the callers catch and turn into -2 or 0.
        /// </summary>
        ZalleVik.EvvifenExcelIntf m_intf;
        EVVIFENEventHandler m_EVVIFENEventHandler;
        Microsoft.Office.Interop.Excel._Application m_appref;

        /// <summary>
        /// Connect adds entries under the caller's alias, while login and disconnect callbacks look
        /// them up by the session name the interface reports.
        /// </summary>
        Dictionary<string, LoginConnection> _dictConnections = new Dictionary<string, LoginConnection>();

        /// <summary>
        /// Set only when the interface, the handler and the handler's Intialize call all succeed;
        /// Uninitialize does nothing while it is false.
        /// </summary>
        bool bInitialized = false;
        #region initialize and uninitialize
        /// <summary>
        /// _instance is assigned before Initialize, so GetConnectManager returns this object even
        /// if initialization later fails.
        /// </summary>
        public ConnectMgr(Microsoft.Office.Interop.Excel._Application _appref)
        {
            m_appref = _appref;
            _instance = this;
            Initialize();
        }
        /// <summary>
        /// Used only by GetConnectManager; m_appref is still null here, so the handler is
        /// initialized without an application reference.
        /// </summary>
        private ConnectMgr()
        {
            Initialize();
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers that change it bypass syncLock.
        /// </summary>
        public Dictionary<string, LoginConnection> LoginList()
        {
            // Entries carry iConnected, which login callbacks set to 1 and disconnect callbacks
            // set to 0.
            return _dictConnections;
        }


        /// <summary>
        /// Guards both lazy creation of _instance and every read or write of _dictConnections
        /// inside this class.
        /// </summary>
        static object syncLock = new object();
        /// <summary>
        /// The check is repeated inside the lock so that two threads arriving together create only
        /// one instance.
        /// </summary>
        public static ConnectMgr GetConnectManager()
        {
            if (_instance == null)
            {
                lock (syncLock)
                {
                    if (_instance == null)
                    {
                        _instance = new ConnectMgr();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// Failures are logged, not rethrown, so a constructor always completes and callers must
        /// cope with m_intf or the handler being null.
        /// </summary>
        private void Initialize()
        {
            try
            {
                m_intf = new ZalleVik.EvvifenExcelIntf();
                m_EVVIFENEventHandler = new EVVIFENEventHandler();
                m_EVVIFENEventHandler.Intialize(m_intf, m_appref);
                bInitialized = true;
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error, "**COM Error** " +
                    comEx.Message + " " + comEx.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source +
                    " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            // If creating the interface threw, the handler was never created, and no subscriptions
            // are made; if only the handler's Intialize threw, the subscriptions below still
            // happen.
            if (m_EVVIFENEventHandler == null)
                return;

            // Each handler event is routed to the matching m_Feeder_ method, which updates state
            // if needed and re-raises on this class.
            m_EVVIFENEventHandler.OnConnectReceived +=
    new EVVIFENEventHandler.OnConnectDelegate(m_Feeder_OnConnectReceived);
            m_EVVIFENEventHandler.OnLoginReceived +=
    new EVVIFENEventHandler.OnLoginDelegate(m_Feeder_OnLoginReceived);
            m_EVVIFENEventHandler.OnDisconnectReceived +=
    new EVVIFENEventHandler.OnDisconnectDelegate(m_Feeder_OnDisconnectReceived);
            m_EVVIFENEventHandler.OnHeartbeatReceived +=
    new EVVIFENEventHandler.OnHeartbeatDelegate(m_Feeder_OnHeartbeatReceived);
            m_EVVIFENEventHandler.OnErrorReceived +=
    new EVVIFENEventHandler.OnErrorDelegate(m_Feeder_OnErrorReceived);
            m_EVVIFENEventHandler.OnMessageReceived +=
    new EVVIFENEventHandler.OnMessageDelegate(m_Feeder_OnMessageReceived);
            m_EVVIFENEventHandler.OnMarketCompleteReceived +=
    new EVVIFENEventHandler.OnMarketCompleteDelegate(m_Feeder_OnMarketCompleteReceived);
            m_EVVIFENEventHandler.OnMarketCompleteUpdateReceived +=
    new EVVIFENEventHandler.OnMarketCompleteUpdateDelegate(m_Feeder_OnMarketCompleteUpdateReceived);
            m_EVVIFENEventHandler.OnPageReceived += 
    new EVVIFENEventHandler.OnPageDelegate(m_Feeder_OnPageReceived);

        }

        /// <summary>
        /// Order matters: callbacks are detached first so none reach this object during teardown,
        /// then the handler is told to uninitialize while the interface still exists, and only then
        /// are both released.
        /// </summary>
        public void Uninitialize()
        {
            try
            {
                if (bInitialized)
                {
                    // Removing a freshly created delegate works because delegates compare equal
                    // when target and method match.
                    m_EVVIFENEventHandler.OnConnectReceived -= new EVVIFENEventHandler.OnConnectDelegate(m_Feeder_OnConnectReceived);
                    m_EVVIFENEventHandler.OnLoginReceived -= new EVVIFENEventHandler.OnLoginDelegate(m_Feeder_OnLoginReceived);
                    m_EVVIFENEventHandler.OnDisconnectReceived -= new EVVIFENEventHandler.OnDisconnectDelegate(m_Feeder_OnDisconnectReceived);
                    m_EVVIFENEventHandler.OnHeartbeatReceived -= new EVVIFENEventHandler.OnHeartbeatDelegate(m_Feeder_OnHeartbeatReceived);
                    m_EVVIFENEventHandler.OnErrorReceived -= new EVVIFENEventHandler.OnErrorDelegate(m_Feeder_OnErrorReceived);
                    m_EVVIFENEventHandler.OnMessageReceived -= new EVVIFENEventHandler.OnMessageDelegate(m_Feeder_OnMessageReceived);
                    m_EVVIFENEventHandler.OnMarketCompleteReceived -= new EVVIFENEventHandler.OnMarketCompleteDelegate(m_Feeder_OnMarketCompleteReceived);
                    m_EVVIFENEventHandler.OnMarketCompleteUpdateReceived -= 
    new EVVIFENEventHandler.OnMarketCompleteUpdateDelegate(m_Feeder_OnMarketCompleteUpdateReceived);
                    m_EVVIFENEventHandler.OnPageReceived -= 
    new EVVIFENEventHandler.OnPageDelegate(m_Feeder_OnPageReceived);
                    
                    clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error, "ConnectMgr calling EVVIFENEventHadler " + 
                        "Uninitialize " + System.Reflection.MethodBase.GetCurrentMethod().Name);

                    m_EVVIFENEventHandler.Unintialize(m_intf, m_appref);

                    // FinalReleaseComObject accepts only COM objects, so the check skips a handler
                    // or interface that is a plain managed instance.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_EVVIFENEventHandler))
                        System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_EVVIFENEventHandler);
                    m_EVVIFENEventHandler = null;

                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_intf))
                        System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_intf);
                    m_intf = null;
                    // Initialize is reachable only from the constructors, so after this the object
                    // stays uninitialized: a later Connect hits a null m_intf and returns -2.
                    bInitialized = false;
                    clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error, "-- Uninitialize -- " + 
                        System.Reflection.MethodBase.GetCurrentMethod().Name + "\n");
                }
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error, "**COM Error** " + 
                    comEx.Message + " " + comEx.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + 
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region EVVIFEN Events and Message Handlers

        /// <summary>
        /// Relays the handler's page callback under the OnPageUpdateReceived name with the
        /// arguments unchanged.
        /// </summary>
        public void m_Feeder_OnPageReceived(int PageNumber, string XMLPageUpdateString, 
            string bstrSessionName, int Reserved)
        {
            if (OnPageUpdateReceived != null)
                this.OnPageUpdateReceived(PageNumber, XMLPageUpdateString, bstrSessionName, Reserved);
        }

        public void m_Feeder_OnMarketCompleteReceived(int MarketId, string MarketString, 
            string bstrSessionName, int Reserved)
        {
            if (OnMarketCompleteReceived != null)
                this.OnMarketCompleteReceived(MarketId, MarketString, bstrSessionName, Reserved);
        }

        public void m_Feeder_OnMarketCompleteUpdateReceived(int MarketId, string MarketString, 
            string bstrSessionName, int Reserved)
        {
            if (OnMarketCompleteUpdateReceived != null)
                this.OnMarketCompleteUpdateReceived(MarketId, MarketString, bstrSessionName, Reserved);
        }

        public void m_Feeder_OnConnectReceived(string Msg, string bstrSessionName, int Reserved)
        {
            if (OnConnectReceived != null)
                this.OnConnectReceived(Msg, bstrSessionName, Reserved);
        }

        /// <summary>
        /// Parses the login XML and records the session as connected; the event is raised even when
        /// parsing or the table update throws, because that is caught and logged inside the lock.
        /// </summary>
        private void m_Feeder_OnLoginReceived(string Msg, int Mode, int MsgType, int Status, 
            string xml, string bstrSessionName, int Reserved)
        {
            lock (syncLock)
            {
                try
                {
                    // If the clsLogin constructor throws, the table is left untouched for this
                    // session.
                    clsLogin LoginObj = new clsLogin(xml);

                    if (_dictConnections.ContainsKey(bstrSessionName))
                    {
                        _dictConnections[bstrSessionName].SetLogin(LoginObj);
                        _dictConnections[bstrSessionName].iConnected = 1;
                    }
                    else
                    {
                        // A session not registered through Connect is added with the exchange
                        // fixed to GTN_Exchange and the login's UserName in both of the first two
                        // constructor arguments.
                        LoginConnection loginconn = new LoginConnection(LoginObj.UserName, LoginObj.UserName,
                                                     LoginObj.HostName, LoginObj.Port, eExchange.GTN_Exchange);
                        loginconn.SetLogin(LoginObj);
                        _dictConnections[bstrSessionName] = loginconn;
                        _dictConnections[bstrSessionName].iConnected = 1;
                    }

                    if (LoginObj.CState == 0)
                    {
                        _dictConnections[bstrSessionName].iConnected = 1;
                    }
                }
                catch (Exception ex)
                {
                    clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error,
                                                                                ex.Message + " " + ex.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }
            // Raised after the lock is released so subscriber code never runs while holding
            // syncLock. The outgoing order puts the session name before the XML, the reverse of
            // this method's parameters.
            if (OnLoginReceived != null) this.OnLoginReceived(Msg, Mode, MsgType, Status, bstrSessionName, xml, Reserved);
        }

        /// <summary>
        /// Marks a known session disconnected but keeps its entry; an unknown session name is
        /// ignored. Only RemoveConnection deletes entries.
        /// </summary>
        private void m_Feeder_OnDisconnectReceived(string Msg, string bstrSessionName, int Reserved)
        {
            lock (syncLock)
            {
                try
                {
                    if (_dictConnections.ContainsKey(bstrSessionName))
                    {
                        _dictConnections[bstrSessionName].iConnected = 0;
                    }
                }
                catch (Exception ex)
                {
                    clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error,
                        ex.Message + " " + ex.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }

            if (OnDisconnectReceived != null)
                this.OnDisconnectReceived(Msg, bstrSessionName, Reserved);
        }

        /// <summary>
        /// Empty, so nothing in this class raises OnHeartbeatReceived.
        /// </summary>
        private void m_Feeder_OnHeartbeatReceived(string Msg, string bstrSessionName)
        {

        }


        /// <summary>
        /// Moves the session name to the front, then error code and message, to fit
        /// OnErrorDelegate.
        /// </summary>
        private void m_Feeder_OnErrorReceived(int EiCErr, string Msg, string bstrSessionName, int Reserved)
        {
            if (OnErrorReceived != null)
                this.OnErrorReceived(bstrSessionName, EiCErr, Msg, Reserved);
        }

        /// <summary>
        /// The Level value is passed on in the _ierr position of OnMessageDelegate.
        /// </summary>
        private void m_Feeder_OnMessageReceived(string Msg, string bstrSessionName, int Level, int Reserved)
        {
            if (OnMessageReceived != null)
                this.OnMessageReceived(bstrSessionName, Msg, Level, Reserved);
        }
        #endregion


        /// <summary>
        /// Returns true only when a new entry was added; for an existing alias, CheckIfExists
        /// overwrites its credentials and the stored exchange is kept even if _exch differs. The
        /// nested lock in CheckIfExists is fine because Monitor locks are re-entrant.
        /// </summary>
        private bool AddConnection(string _alias, string _user, string _pwd, string _host, string _port, eExchange _exch)
        {
            lock (syncLock)
            {
                eExchange existingExchange;
                if (!CheckIfExists(_alias, _user, _pwd, _host, _port, out existingExchange))
                {
                    try
                    {
                        LoginConnection connection = new LoginConnection(_user, _pwd, _host, _port, _exch);
                        // Add cannot hit a duplicate key here because the existence check ran
                        // under the same lock.
                        _dictConnections.Add(_alias, connection);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error,
                                                                            ex.Message + " " + ex.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
                        System.Console.WriteLine("Error in Connect: " + ex.Message);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the interface's own result, or -1 after a COMException and -2 after any other
        /// exception. The exchange sent is always this call's _exch, converted through cExchange,
        /// even when the table entry keeps an older one.
        /// </summary>
        public int Connect(string _alias, string _user, string _pwd, string _host, string _port, eExchange _exch)
        {

            // The result is ignored, so an existing alias still proceeds to connect with the
            // updated credentials.
            AddConnection(_alias, _user, _pwd, _host, _port, _exch);
            cExchange exch = new cExchange(_exch);
            try
            {
                return m_intf.Connect(_alias, _user, _pwd, _host, _port, exch.intEx);
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error,
                    "**COM Error** " + comEx.Message + " " + comEx.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
                System.Console.WriteLine("COM Error in Connect: " + comEx.Message);
                return -1;
            }
            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error,
                                                                            ex.Message + " " + ex.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
                System.Console.WriteLine("Error in Connect: " + ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// Uses the exchange stored for the alias rather than one supplied by the caller, and
        /// leaves the table entry in place.
        /// </summary>
        public int Disconnect(string _alias)
        {
            // Overwritten by the out parameter in either branch.
            eExchange existingExchange = eExchange.GTN_Exchange;
            if (CheckIfExists(_alias, out existingExchange))
            {
                cExchange exch = new cExchange(existingExchange);
                try
                {
                    return m_intf.TerminateWId(_alias, exch.intEx);
                }
                catch (System.Runtime.InteropServices.COMException comEx)
                {
                    clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error,
                        "**COM Error** " + comEx.Message + " " + comEx.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    return -1;
                }
                catch (Exception ex)
                {
                    clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error,
                                                                                ex.Message + " " + ex.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    return -2;
                }
            }
            else
            {
                // An unknown alias returns -1, the same code as a COMException, so callers cannot
                // tell the two apart.
                return -1;
            }
        }
        /// <summary>
        /// Only drops the local entry; it does not end the session on the interface.
        /// </summary>
        public bool RemoveConnection(string _alias)
        {
            lock (syncLock)
            {
                if (_dictConnections.ContainsKey(_alias))
                {
                    _dictConnections.Remove(_alias);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Besides testing for the alias, this overwrites the stored user, password, host and port
        /// with the supplied values and returns the stored exchange, or UNKNOWN_Exchange when
        /// absent.
        /// </summary>
        private bool CheckIfExists(string _alias, string _user, string _pwd,
                                string _host, string _port, out eExchange _exch)
        {
            lock (syncLock)
            {
                if (_dictConnections.ContainsKey(_alias))
                {
                    _dictConnections[_alias].strUserName = _user;
                    _dictConnections[_alias].strPassword = _pwd;
                    _dictConnections[_alias].strHost = _host;
                    _dictConnections[_alias].strPort = _port;
                    _exch = _dictConnections[_alias].eExchangeID;

                    return true;
                }
                _exch = eExchange.UNKNOWN_Exchange;
                return false;
            }
        }

        /// <summary>
        /// Read-only variant: reports the stored exchange without changing the entry.
        /// </summary>
        private bool CheckIfExists(string _alias, out eExchange _exch)
        {
            lock (syncLock)
            {
                if (_dictConnections.ContainsKey(_alias))
                {
                    _exch = _dictConnections[_alias].eExchangeID;
                    return true;
                }
                _exch = eExchange.UNKNOWN_Exchange;
                return false;
            }
        }

        /// <summary>
        /// Any failure, including an InvalidCastException from the cast, is logged and yields 0, so
        /// a caller cannot tell a failure from an interface result of 0. Query mode and the last
        /// argument are both fixed at 0.
        /// </summary>
        public int RequestIssueList(string _alias, int MarketID)
        {
            try
            {
                int iQueryMode = 0;
                ZalleVik.IMarketData iM = (ZalleVik.IMarketData)m_intf;
                return iM.RequestIssueList(_alias, MarketID, iQueryMode, 0);
            }
            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error,
                                                                            ex.Message + " " + ex.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return 0;
        }
        /// <summary>
        /// Same pattern as RequestIssueList, with a numeric page id.
        /// </summary>
        public int RequestPage(string _alias, int PageID)
        {
            try
            {
                int iQueryMode = 0;
                ZalleVik.IMarketData iM = (ZalleVik.IMarketData)m_intf;
                return iM.RequestPage(_alias, PageID, iQueryMode, 0);
            }

            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error,
                                                                            ex.Message + " " + ex.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return 0;
        }

        /// <summary>
        /// Same pattern again, with the page identified by a string.
        /// </summary>
        public int RequestPageOM(string _alias, string PageID)
        {
            try
            {
                int iQueryMode = 0;
                ZalleVik.IMarketData iM = (ZalleVik.IMarketData)m_intf;
                return iM.RequestPageOM(_alias, PageID, iQueryMode, 0);
            }
            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error,
                            ex.Message + " " + ex.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return 0;
        }
        /// <summary>
        /// The second argument is fixed at 0, while both reserved values are passed through
        /// unchanged; any exception yields 0.
        /// </summary>
        public int RequestRefresh(string _alias, int lReserved1, int lReserved2)
        {
            try
            {
                return m_intf.Refresh(_alias, 0, lReserved1, lReserved2);
            }
            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error,
                                                                            ex.Message + " " + ex.Source + " " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return 0;
        }
    }

}
