/*
 * Holds one market read from an XML message: header numbers plus divisions, each with its
 * instruments, keyed by division name. InitializeDOMWithXML does the loading, called by the XML
 * constructor or on an existing object. It reads the Header element, then builds a clsDivision for
 * every Division element. AddDivision and RemoveDivision edit the same dictionary afterwards, and
 * getDivisions hands out that dictionary itself.
 */
using System;
using System.Collections.Generic;
using System.Xml;


namespace QuadaLio
{
    public class clsMarket
    {
        private long m_lMarketID;
        /// <summary>
        /// Keys compare under the current culture ignoring case, so "East" and "EAST" share one
        /// entry, and enumeration follows that culture's sort order.
        /// </summary>
        private SortedDictionary<string, clsDivision> m_dictDivisions = new SortedDictionary<string,clsDivision>(StringComparer.CurrentCultureIgnoreCase);

        /// <summary>
        /// Number of divisions in the market, as its header gives it.
        /// </summary>
        private long m_lNumberOfDivisions;
		
	/// <summary>
        /// Market Name
        /// </summary>
        private string m_strMarketName;		

        private long m_lMaxDivisionNumber;
        private long m_lUpdateMode;


        public long getMarketID()
        {
            return m_lMarketID;
        }

        public long getNumberOfDivisions()
        {
            return m_lNumberOfDivisions;
        }

        public string getMarketName()
        {
            return m_strMarketName;
        }

        public long getMaxDivisionNumber()
        {
            return m_lMaxDivisionNumber;
        }

        public long getUpdateMode()
        {
            return m_lUpdateMode;
        }

        public SortedDictionary<string, clsDivision> getDivisions()
        {
            return m_dictDivisions;
        }

        public clsMarket()
        {
            // -1 marks a market not loaded from XML; the XML constructor skips this, so its ID
            // defaults to 0 and its name to null.
            m_lMarketID = -1;
            m_lNumberOfDivisions = 0;
            m_lMaxDivisionNumber = 0;
            m_lUpdateMode = 0;
            m_strMarketName = "NA";
        }

        /// <summary>
        /// Failures are swallowed and the -1 result ignored, so a failed load is invisible here;
        /// the market name is never set by loading.
        /// </summary>
        public clsMarket(string strXml)
        {
            try
            {
                this.InitializeDOMWithXML(strXml);
            }
            catch (Exception ex)
            {
            }
        }
		
        public bool RemoveDivision(string sname)
        {
            try
            {
                // A null name makes ContainsKey throw, which the catch turns into false.
                if (m_dictDivisions.ContainsKey(sname) == true)
                {
                    m_dictDivisions.Remove(sname);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        
        public bool AddDivision(string sname, clsDivision cDivision)
        {
            try
            {
                // Removing first turns Add into a replace: true means an entry of that name, in
                // any case, was replaced; false means new or failed.
                bool bret=this.RemoveDivision(sname);

                m_dictDivisions.Add(sname, cDivision);

                return bret;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public int InitializeDOMWithXML(string strXML)
        {
            XmlDocument xmldoc = new XmlDocument();
            // A null resolver stops LoadXml from fetching external DTDs or entities.
            xmldoc.XmlResolver = null;
            try
            {
                xmldoc.LoadXml(strXML);
                XmlElement xmle = xmldoc.DocumentElement;
                XmlNode xmlnHeader = xmle.SelectSingleNode("Header");

                m_lMarketID = DOMHelper.GetChildLong(xmlnHeader, "MarketID");
                m_lNumberOfDivisions = DOMHelper.GetChildLong(xmlnHeader, "DivisionCount");
                m_lMaxDivisionNumber = DOMHelper.GetChildLong(xmlnHeader, "MaxDivisionNumber");
                m_lUpdateMode = DOMHelper.GetChildLong(xmlnHeader, "UpdateMode");

                // Matches Division elements at any depth in the document, not only under the root.
                XmlNodeList lstDivisions = xmldoc.GetElementsByTagName("Division");

                foreach (XmlNode xmln in lstDivisions)
                {
                    string strDivisonName = DOMHelper.GetChildText(xmln, "Name");
                    //get rid of all crap that DataManager sends in ad-hoc division names
                    strDivisonName=HelperFuncs.StrTok(ref strDivisonName, "\r");
                    clsDivision cDivision = new clsDivision();
                    cDivision.m_strName = strDivisonName;
                    cDivision.m_lDivision = DOMHelper.GetChildLong(xmln, "DivisionNumber");
                    XmlNode xmlnInstruments = xmln.SelectSingleNode("Instruments");
                    if (xmlnInstruments != null)
                    {
                        XmlNodeList xmlnstr = xmlnInstruments.SelectNodes("Instrument");
                        foreach (XmlNode xstr in xmlnstr)
                        {

                            string strInstDesc = DOMHelper.GetChildText(xstr, "Description");
                            long lInstrumentID = DOMHelper.GetChildLong(xstr, "InstrumentID");
                            cDivision.AddInstrument(strInstDesc,lInstrumentID);
                        }
                    }
                    // The first division wins; a later one whose name matches ignoring case is
                    // dropped with its instruments.
                    if (m_dictDivisions.ContainsKey(cDivision.m_strName) == false)
                    {
                        m_dictDivisions.Add(cDivision.m_strName, cDivision);
                    }
                   
                }
            }
            catch (Exception ex)
            {
                // Header fields and divisions set before the failure stay in place.
                return -1;

            }
            return 0;
        }


    }
}
