/*
 * Defines the XML shape of the connection settings: a configuration root with one connection
 * element per entry, each holding alias, user id, encrypted password, host, port, type and
 * autologin. Members marked XmlIgnore, including the display strings for state and exchange type,
 * exist only in memory. The password stays clear text in memory and becomes DPAPI ciphertext only
 * when the serializer reads ProtectedPassword, turning back when the serializer sets it.
 * ExchangeType and AutoLogin keep string codes and translate them on each access.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace QuadaLio
{
    [XmlRoot("configuration")]
    public class clsConnectionConfiguration
    {
        /// <summary>
        /// XmlElement on a list writes each entry as a repeated connection element directly under
        /// the root, with no wrapping element.
        /// </summary>
        [XmlElement("connection")]
        public List<clsConnection> Connections = new List<clsConnection>();

        public clsConnectionConfiguration()
        {

        }
	}

    public class clsConnection
    {
        private string _exchangetype;
        private string _autologin;

        /// <summary>
        /// A new connection defaults to exchange type code 1 and autologin off; text fields start
        /// empty rather than null, so the serializer still writes their elements.
        /// </summary>
        public clsConnection()
        {
            _autologin = "0";
            _exchangetype = "1";
            Alias = "";
            UserId = "";
            Host = "";
            Port = "";
            connectionstate = "Not Connected";
            exchangetypestr = "NA";
        }

        [XmlIgnore]
        public string exchangetypestr { get; set; }
        [XmlIgnore]
        public string connectionstate { get; set; }
        [XmlElement("alias")]
        public string Alias { get; set; }
        [XmlElement("userid")]
        public string UserId { get; set; }
        [XmlIgnore]
        public string Password { get; set; }
        /// <summary>
        /// The password as saved: encrypted for the current Windows user (DPAPI). A value that does
        /// not decrypt, such as a clear-text one from an older file, is read as it stands.
        /// </summary>
        [XmlElement("password")]
        public string ProtectedPassword
        {
            get
            {
                if (Password == null)
                {
                    return null;
                }
                // CurrentUser scope means only the same Windows account can decrypt it, and Base64
                // turns the bytes into text that fits an XML element.
                return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Password), null, DataProtectionScope.CurrentUser));
            }
            set
            {
                try
                {
                    // Any failure, such as text that is not Base64, ciphertext from another
                    // account, or a null value, falls to the catch and keeps the stored text as
                    // the password.
                    Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
                }
                catch (Exception)
                {
                    Password = value;
                }
            }
        }
        [XmlElement("host")]
        public string Host { get; set; }
        [XmlElement("port")]
        public string Port { get; set; }
        [XmlElement("type")]
        public string ExchangeType
        {
            get
            {
                // Recomputing the display text on every read keeps it in step with codes that
                // never passed through the setter, such as the default set in the constructor.
                if (_exchangetype == "0")
                {
                    exchangetypestr = "NA";
                }
                else if (_exchangetype == "1")
                {
                    exchangetypestr = "GTN";
                }
                else if (_exchangetype == "2")
                {
                    exchangetypestr = "OM";
                }
                else
                {
                    exchangetypestr = "NA";
                }
                return _exchangetype;
            }
            set 
            {
                // Maps 1 to GTN, 2 to OM, and anything else, including 0 and null, to NA; the raw
                // code is stored unchanged.
                if (value == "1")
                {
                    exchangetypestr = "GTN";
                }
                else if (value == "2")
                {
                    exchangetypestr = "OM";
                }
                else
                {
                    exchangetypestr = "NA";
                }
                _exchangetype = value;
            }
        }

        [XmlElement("autologin")]
        public bool AutoLogin
        {
            get 
            {
                if (_autologin == "0")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set 
            {
                if (value == true)
                {
                    _autologin = "1";
                }
                else
                {
                    _autologin = "0";
                }
            }
        }
    }
}
