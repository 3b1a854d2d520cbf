namespace QuadaLio
{
    /// <summary>
    /// One session to the service: what Connect was given, and the login that came back. Until a
    /// login arrives it holds an empty clsLogin, whose market and page lists are empty.
    /// </summary>
    public class LoginConnection
    {
        public string strUserName;
        public string strPassword;
        public string strHost;
        public string strPort;
        public eExchange eExchangeID;

        /// <summary>
        /// 1 while the session is connected, 0 otherwise.
        /// </summary>
        public int iConnected;
        public clsLogin cLogin = new clsLogin();

        public LoginConnection(string _user, string _pwd, string _host, string _port, eExchange _exch)
        {
            strUserName = _user;
            strPassword = _pwd;
            strHost = _host;
            strPort = _port;
            eExchangeID = _exch;
            iConnected = 0;
        }

        public void SetLogin(clsLogin login)
        {
            cLogin = login;
        }

        public clsLogin GetLogin()
        {
            return cLogin;
        }
    }

    /// <summary>
    /// An exchange in the numeric form that the service takes.
    /// </summary>
    public class cExchange
    {
        public int intEx;

        public cExchange(eExchange _exch)
        {
            intEx = (int)_exch;
        }
    }
}
