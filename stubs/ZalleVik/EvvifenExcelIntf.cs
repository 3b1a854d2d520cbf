// Stand-in for the ZalleVik market-data service library, a COM server with a feed server behind
// it, which can't be had here. It keeps the sessions in memory and answers from a feed file
// (feed.xml beside the add-in, or the file that the ZALLEVIK_FEED variable names); each reply is
// raised as its event before the call returns.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ZalleVik
{
    public delegate void _IEvvifenExcelIntfEvents_OnConnectedEventHandler(string Msg, string bstrSessionName, int Reserved);
    public delegate void _IEvvifenExcelIntfEvents_OnDisconnectedEventHandler(string Msg, string bstrSessionName, int Reserved);
    public delegate void _IEvvifenExcelIntfEvents_OnErrorEventHandler(int EiCErr, string Msg, string bstrSessionName, int Reserved);
    public delegate void _IEvvifenExcelIntfEvents_OnLoginResponseEventHandler(string Msg, int Mode, int MsgType, int Status, string sxml, string bstrSessionName, int Reserved);
    public delegate void _IEvvifenExcelIntfEvents_OnMarketCompleteUpdateEventHandler(int MarketId, string MarketString, string bstrSessionName, int Reserved);
    public delegate void _IEvvifenExcelIntfEvents_OnPageUpdateEventHandler(int PageNumber, string PageXMLString, string bstrSessionName, int Reserved);

    /// <summary>The service's event interface, as its clients implement it.</summary>
    public interface _IEvvifenExcelIntfEvents
    {
        void OnConnected(string Msg, string bstrSessionName, int Reserved);
        void OnLoginResponse(string Msg, int Mode, int MsgType, int Status, string xml, string bstrSessionName, int Reserved);
        void OnDisconnected(string Msg, string bstrSessionName, int Reserved);
        void OnError(int EiCErr, string Msg, string bstrSessionName, int Reserved);
        void OnHeartBeat(string Msg, string bstrSessionName);
        void OnLogoutResponse(string Msg, int Mode, int MsgType, int Status, string bstrSessionName, int Reserved);
        void OnMessage(string Msg, string bstrSessionName, int Level, int Reserved);
        void OnMarketComplete(int mid, string bstrSessionName, string sxml, int Reserved);
        void OnIssueLookUp(int mid, string bstrSessionName, string sxml, int Reserved);
        void OnPageUpdate(int mid, string bstrSessionName, string sxml, int Reserved);
        void OnTickerUpdate(string bstrSessionName, string sxml, int Reserved);
        void OnMarketCompleteUpdate(int mid, string bstrSessionName, string sxml, int Reserved);
        void OnBindChange(int mid, int ii, string bstrSessionName, int Reserved);
    }

    public interface IMarketData
    {
        int RequestIssueList(string bstrSessionName, int MarketId, int QueryMode, int Reserved);
        int RequestPage(string bstrSessionName, int PageNumber, int QueryMode, int Reserved);
        int RequestPageOM(string bstrSessionName, string PageName, int QueryMode, int Reserved);
    }

    public class EvvifenExcelIntf : IMarketData
    {
        /// <summary>The exchange number of a session whose pages are asked for by name.</summary>
        const int OM_EXCHANGE = 2;

        public event _IEvvifenExcelIntfEvents_OnConnectedEventHandler OnConnected;
        public event _IEvvifenExcelIntfEvents_OnDisconnectedEventHandler OnDisconnected;
        public event _IEvvifenExcelIntfEvents_OnErrorEventHandler OnError;
        public event _IEvvifenExcelIntfEvents_OnLoginResponseEventHandler OnLoginResponse;
        public event _IEvvifenExcelIntfEvents_OnMarketCompleteEventHandler OnMarketComplete;
        public event _IEvvifenExcelIntfEvents_OnMarketCompleteUpdateEventHandler OnMarketCompleteUpdate;
        public event _IEvvifenExcelIntfEvents_OnPageUpdateEventHandler OnPageUpdate;

        class Session
        {
            public int Exchange;
            public List<XmlElement> Markets = new List<XmlElement>();
            public List<XmlElement> Pages = new List<XmlElement>();
        }

        readonly XmlDocument m_feed = new XmlDocument();
        readonly Dictionary<string, Session> m_sessions = new Dictionary<string, Session>();

        public EvvifenExcelIntf()
        {
            string file = Environment.GetEnvironmentVariable("ZALLEVIK_FEED");
            if (string.IsNullOrEmpty(file))
                file = Path.Combine(Path.GetDirectoryName(typeof(EvvifenExcelIntf).Assembly.Location), "feed.xml");
            m_feed.Load(file);
        }

        public int Connect(string bstrSessionName, string User, string Password, string Host, string Port, int Exchange)
        {
            int port;
            if (string.IsNullOrEmpty(User) || string.IsNullOrEmpty(Host) || !int.TryParse(Port, out port))
                return Error(1, "Login refused: a user, a host and a numeric port are needed", bstrSessionName);

            m_sessions[bstrSessionName] = new Session { Exchange = Exchange };
            if (OnConnected != null)
                OnConnected("Connected to " + Host + ":" + Port, bstrSessionName, 0);

            XmlDocument login = new XmlDocument();
            XmlElement root = Add(login, "Login", null);
            XmlElement header = Add(root, "Header", null);
            Add(header, "UserName", User);
            Add(header, "Host", Host);
            Add(header, "Port", Port);
            Add(header, "Exchange", Exchange.ToString());
            Add(header, "Status", "0");
            XmlElement markets = Add(root, "Markets", null);
            foreach (XmlElement market in m_feed.SelectNodes("/Feed/Market"))
            {
                XmlElement entry = Add(markets, "Market", null);
                Add(entry, "Name", market["Name"].InnerText);
                Add(entry, "MarketId", market["MarketID"].InnerText);
            }
            XmlElement pages = Add(root, "Pages", null);
            foreach (XmlElement page in m_feed.SelectNodes("/Feed/Page"))
                Add(Add(pages, "Page", null), "Name", page[Exchange == OM_EXCHANGE ? "Name" : "PageNumber"].InnerText);

            if (OnLoginResponse != null)
                OnLoginResponse("Login accepted", 0, 0, 0, login.OuterXml, bstrSessionName, 0);
            return 0;
        }

        public int TerminateWId(string bstrSessionName, int Exchange)
        {
            if (!m_sessions.Remove(bstrSessionName))
                return 1;
            if (OnDisconnected != null)
                OnDisconnected("Disconnected", bstrSessionName, 0);
            return 0;
        }

        /// <summary>Sends again every market and page that the session has requested.</summary>
        public int Refresh(string bstrSessionName, int Reserved, int Reserved1, int Reserved2)
        {
            Session session;
            if (!Find(bstrSessionName, out session))
                return 2;
            foreach (XmlElement market in session.Markets)
                if (OnMarketCompleteUpdate != null)
                    OnMarketCompleteUpdate(ReportedId(session, market), MarketXml(market, 5), bstrSessionName, 0);
            foreach (XmlElement page in session.Pages)
                SendPage(page, bstrSessionName);
            return 0;
        }

        public int RequestIssueList(string bstrSessionName, int MarketId, int QueryMode, int Reserved)
        {
            Session session;
            if (!Find(bstrSessionName, out session))
                return 2;
            XmlElement market = (XmlElement)m_feed.SelectSingleNode("/Feed/Market[MarketID='" + MarketId + "']");
            if (market == null)
                return Error(3, "Unknown market " + MarketId, bstrSessionName);
            if (!session.Markets.Contains(market))
                session.Markets.Add(market);
            if (OnMarketComplete != null)
                OnMarketComplete(ReportedId(session, market), MarketXml(market, 0), bstrSessionName, 0);
            return 0;
        }

        public int RequestPage(string bstrSessionName, int PageNumber, int QueryMode, int Reserved)
        {
            return RequestPage(bstrSessionName, "PageNumber", PageNumber.ToString());
        }

        public int RequestPageOM(string bstrSessionName, string PageName, int QueryMode, int Reserved)
        {
            return RequestPage(bstrSessionName, "Name", PageName);
        }

        int RequestPage(string bstrSessionName, string field, string value)
        {
            Session session;
            if (!Find(bstrSessionName, out session))
                return 2;
            XmlElement page = null;
            foreach (XmlElement candidate in m_feed.SelectNodes("/Feed/Page"))
                if (candidate[field].InnerText == value)
                    page = candidate;
            if (page == null)
                return Error(4, "Unknown page " + value, bstrSessionName);
            if (!session.Pages.Contains(page))
                session.Pages.Add(page);
            SendPage(page, bstrSessionName);
            return 0;
        }

        void SendPage(XmlElement page, string bstrSessionName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = Add(doc, "PageUpdate", null);
            XmlElement header = Add(root, "Header", null);
            foreach (string field in new[] { "PageNumber", "PageRows", "PageColumns" })
                Add(header, field, page[field].InnerText);
            root.AppendChild(doc.ImportNode(page["Instruments"], true));
            if (OnPageUpdate != null)
                OnPageUpdate(int.Parse(page["PageNumber"].InnerText), doc.OuterXml, bstrSessionName, 0);
        }

        /// <summary>The market's id as its events carry it: only the low byte for an OM session.</summary>
        static int ReportedId(Session session, XmlElement market)
        {
            int id = int.Parse(market["MarketID"].InnerText);
            return session.Exchange == OM_EXCHANGE ? id & 0xFF : id;
        }

        static string MarketXml(XmlElement market, int updateMode)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = Add(doc, "MarketComplete", null);
            XmlElement header = Add(root, "Header", null);
            XmlNodeList divisions = market.SelectNodes("Division");
            Add(header, "MarketID", market["MarketID"].InnerText);
            Add(header, "DivisionCount", divisions.Count.ToString());
            Add(header, "UpdateMode", updateMode.ToString());
            XmlElement list = Add(root, "Divisions", null);
            foreach (XmlNode division in divisions)
                list.AppendChild(doc.ImportNode(division, true));
            return doc.OuterXml;
        }

        bool Find(string bstrSessionName, out Session session)
        {
            if (m_sessions.TryGetValue(bstrSessionName, out session))
                return true;
            Error(2, "Unknown session " + bstrSessionName, bstrSessionName);
            return false;
        }

        int Error(int code, string message, string bstrSessionName)
        {
            if (OnError != null)
                OnError(code, message, bstrSessionName, 0);
            return code;
        }

        static XmlElement Add(XmlNode parent, string name, string text)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement element = doc.CreateElement(name);
            if (text != null)
                element.InnerText = text;
            parent.AppendChild(element);
            return element;
        }
    }
}
