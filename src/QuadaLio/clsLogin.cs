/*
 * Holds the account, connection and customer details from a login reply, along with the markets
 * and page names it lists. The XML constructor or Intialize fills the properties from the Header
 * and CustomerInfo sections and appends Market and Page entries to the two lists, which MarketList
 * and PageList hand out directly. A single value that cannot be read turns into 0 or an empty
 * string, while a missing Markets or Pages section stops parsing with -1 and puts the message in
 * ExMessage.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
namespace QuadaLio
{
   #region class clsLogin
   /// <summary>
   /// Summary description for Login.
   /// </summary>
   public class clsLogin
   {
      #region Variables
      ///<summary>
      ///Exception message
      ///</summary>
      private String ExceptionMessage;
      #endregion

      #region Properties
      public long FillFlag { get; set; }
      public long Priority { get; set; }
      public long Mode { get; set; }
      public long AccountNumber { get; set; }
      public long AccountID { get; set; }
      public long DefaultMarketID { get; set; }
      public String AccountName { get; set; }
      public String APIVersion { get; set; }
      public String AccessLevel { get; set; }
      public String UserName { get; set; }
      public String HostName { get; set; }

      public String Port { get; set; }
      public String PageString { get; set; }
      public String Msg { get; set; }
      public String MaxAmount { get; set; }
      public long Exchange { get; set; }
      public long CState { get; set; }
      public String ExMessage
      {
         // Stays null until Intialize catches an exception, so a non-null value marks a failed
         // parse.
         get { return ExceptionMessage; }
      }
      #endregion

      #region Variables
      ///<summary>
      ///List of markets
      ///</summary>
      private List<clsLoginMarket> Markets = new List<clsLoginMarket>();
      ///<summary>
      ///list of pages
      ///</summary>
      private List<String> Pages = new List<String>();
      #endregion

      #region Functions
      ///<summary>
      ///Default constructor
      ///</summary>
      public clsLogin()
      {
         FillFlag = 0;
         Priority = 0;
         Mode = 0;
         AccountNumber = 0;
         AccountID = 0;
         DefaultMarketID = 0;
         AccountName = "";
         APIVersion = "";
         AccessLevel = "";
         UserName = "";
         HostName = "";
         Port = "";
         PageString = "";
         Msg = "";
         MaxAmount = "";
         // This -1 differs from the 0 that Intialize stores when Status is missing or not numeric.
         CState = -1;
         Exchange = 0;
      }

      ///<summary>
      ///Constructor that initializes from an XML string
      ///</summary>
      ///<param name="strXml">
      ///Xml string
      ///</param>
      public clsLogin(string strXml)
      {
         try
         {
            // This constructor sets no defaults first, so Priority and AccessLevel, which
            // Intialize never assigns, stay at 0 and null; the return code is dropped, so callers
            // must check ExMessage instead.
            Intialize(strXml);
         }
         catch (System.Exception e)
         {
         }
      }

      /// <summary>
      /// Runs on the finalizer thread; it lets go of the lists rather than emptying them, as
      /// callers may still hold the lists returned by MarketList or PageList.
      /// </summary>
      ~clsLogin()
      {
         Markets = new List<clsLoginMarket>();
         Pages = new List<String>();
      }

      ///<summary>
      /// Retrives the MarketList.
      ///</summary>
      public List<clsLoginMarket> MarketList()
      {
         // Returns the list itself, not a copy, so changes a caller makes show up in this object.
         return Markets;
      }

      ///<summary>
      /// Retrieves the Pagelist.
      ///</summary>
      public List<String> PageList()
      {
         return Pages;
      }

      ///<summary>
      /// This function Initializes the member variables with the data in the XML string.
      ///</summary>
      public int Intialize(string strXml)
      {
         try
         {
            XmlDocument root = new XmlDocument();
            // With no resolver, external DTDs and entities named in the reply are not fetched.
            root.XmlResolver = null;
            root.LoadXml(strXml);
            XmlElement el = root.DocumentElement;
            // If Header or CustomerInfo is absent, SelectSingleNode gives null, and each DOMHelper
            // call below falls back to 0 or an empty string instead of failing.
            XmlNode header = el.SelectSingleNode("Header");
            DefaultMarketID = DOMHelper.GetChildLong(header, "MarketID");
            Exchange = DOMHelper.GetChildLong(header, "Exchange");
            Msg = DOMHelper.GetChildText(header, "Msg");
            FillFlag = DOMHelper.GetChildLong(header, "FillFlag");
            APIVersion = DOMHelper.GetChildText(header, "APIVersion");
            HostName = DOMHelper.GetChildText(header, "Host");
            Port = DOMHelper.GetChildText(header, "Port");
            UserName = DOMHelper.GetChildText(header, "UserName");
            // Example: <Status>abc</Status>, or no Status element at all, gives CState 0.
            CState = DOMHelper.GetChildLong(header, "Status");
            XmlNode customerinfo = el.SelectSingleNode("CustomerInfo");
            Mode = DOMHelper.GetChildLong(customerinfo, "Mode");
            MaxAmount = DOMHelper.GetChildText(customerinfo, "MaxAmount");
            AccountNumber = DOMHelper.GetChildLong(customerinfo, "AccountNumber");
            AccountID = DOMHelper.GetChildLong(customerinfo, "AccountId");
            AccountName = DOMHelper.GetChildText(customerinfo, "AccountName");
            XmlNode marketsNode = el.SelectSingleNode("Markets");
            // A missing Markets element makes marketsNode null and this line throws, so Intialize
            // returns -1 with the header and customer fields already set.
            if (marketsNode.ChildNodes.Count > 0)
            {
               XmlNodeList markets = marketsNode.SelectNodes("Market");
               foreach (XmlNode mk in markets)
               {
                  String strName = DOMHelper.GetChildText(mk, "Name");
                  long lId = DOMHelper.GetChildLong(mk, "MarketId");
                  clsLoginMarket market = new clsLoginMarket(strName, lId);
                  // Entries are appended without clearing, so a second Intialize call adds to the
                  // entries of the first.
                  Markets.Add(market);
               }
            }
            XmlNode pagesNode = el.SelectSingleNode("Pages");
            // As with Markets, a missing Pages element makes this throw, and any markets already
            // added stay in the list.
            if (pagesNode.ChildNodes.Count > 0)
            {
               XmlNodeList pages = pagesNode.SelectNodes("Page");
               foreach (XmlNode pg in pages)
               {
                  String strPageName = DOMHelper.GetChildText(pg, "Name");
                  Pages.Add(strPageName);
               }
            }
         }
         catch (System.Exception e)
         {
            ExceptionMessage = e.Message;
            return -1;
         }
         return 0;
      }
      #endregion
   }
   #endregion
}
