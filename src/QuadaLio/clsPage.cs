/*
 * Builds a page model from an XML string. Initialize reads header values from the Header child of
 * the root element. It then turns each Instruments/Instrument element into a clsPageInstrument and
 * appends it to the public list. A nonzero GTSPage header value turns on extra header fields and,
 * for each instrument, a set number and a visibility flag. Initialize never clears the list, so
 * calling it a second time appends to the entries already there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;


namespace QuadaLio
{
    public class clsPage : clsBaseInit
    {
        private bool _bGTSPage;
        private int _iPageRows=0;
        private int _iPageColumns=0;
        private int _iPageNumber=0;
        private int _iPageDisplayRows=0;
        private int _iPageDisplayColumns=0;
        private int _iNumberOfSets=0;
        private int _iGTSNumberOfInstruments=0;
        private string _sPageName="";
        /// <summary>
        /// This is a public field, filled only by Initialize in document order, and callers may
        /// read or change it directly.
        /// </summary>
        public List<clsPageInstrument> _lstPagesInstruments = new List<clsPageInstrument>();


        public bool GTSPage
        {
            get { return _bGTSPage; }
            set {_bGTSPage=value;}
        }

        public int PageRows
        {
            get { return _iPageRows; }
            set { _iPageRows = value; }
        }

        public int PageColumns
        {
            get { return _iPageColumns; }
            set { _iPageColumns = value; }
        }

        public int PageNumber
        {
            get { return _iPageNumber; }
            set { _iPageNumber = value; }
        }

        public int PageDisplayRows
        {
            get { return _iPageDisplayRows; }
            set { _iPageDisplayRows = value; }
        }

        public int PageDisplayColumns
        {
            get { return _iPageDisplayColumns; }
            set { _iPageDisplayColumns = value; }
        }

        public int NumberOfSets
        {
            get { return _iNumberOfSets; }
            set { _iNumberOfSets = value; }
        }

        public int GTSNumberOfInstruments
        {
            get { return _iGTSNumberOfInstruments; }
            set { _iGTSNumberOfInstruments = value; }
        }

        public string PageName
        {
            get { return _sPageName; }
            set { _sPageName = value; }
        }


        public clsPage()
        {
            _bGTSPage = false;
            _iPageColumns = 0;
            _iPageRows = 0;
            _iPageNumber=0;
            _iPageDisplayRows = 0;
            _iPageDisplayColumns = 0;
            _iNumberOfSets = 0;
            _iGTSNumberOfInstruments = 0;
            _sPageName = "";
        }

        ~clsPage()
        {

            _lstPagesInstruments.Clear();
        }

        /// <summary>
        /// Returns true once the whole document has been read, and false if any exception is
        /// thrown.
        /// </summary>
        public override bool Initialize(string strXML)
        {
            XmlDocument dom = new XmlDocument();
            // Setting the resolver to null stops the document from loading external resources such
            // as DTDs or external entities.
            dom.XmlResolver = null;
            try
            {

                dom.LoadXml(strXML);
                XmlElement docElem = dom.DocumentElement;
                
                string sName="";
                int iID = 0;
                int iType=0;
                int iSetNumber =0;

                XmlNode hdrNode = docElem.SelectSingleNode("Header");
                
                // Any nonzero value, such as 1 or -1, marks the page as GTS. The flag is never
                // reset to false here, so a value of true left from an earlier call stays true.
                long lGTSPage = DOMHelper.GetChildLong(hdrNode, "GTSPage");
                if (lGTSPage != 0) {
                    _bGTSPage = true;
                }


                // In the default unchecked context these long-to-int casts keep only the low 32
                // bits, so values outside the int range wrap around.
                _iPageNumber = (int) DOMHelper.GetChildLong(hdrNode, "PageNumber");
                _iPageRows = (int)DOMHelper.GetChildLong(hdrNode, "PageRows");
                _iPageColumns = (int)DOMHelper.GetChildLong(hdrNode, "PageColumns");
                // For non-GTS pages these four fields keep their earlier values, which are 0 on a
                // new object.
                if (_bGTSPage) {
                    _iPageDisplayRows = (int)DOMHelper.GetChildLong(hdrNode, "DisplayRows");
                    _iPageDisplayColumns = (int)DOMHelper.GetChildLong(hdrNode, "DisplayColumns");
                    _iNumberOfSets = (int)DOMHelper.GetChildLong(hdrNode, "NumberOfSets");
                    _iGTSNumberOfInstruments = (int)DOMHelper.GetChildLong(hdrNode, "NumberOfInstruments");
                }


                // If there is no Instruments element, no instruments are added and the method
                // still returns true.
                XmlNode insNode = docElem.SelectSingleNode("Instruments");
                if (insNode != null)
                {
                    XmlNodeList insList = insNode.SelectNodes("Instrument");
                    
                    foreach (XmlNode insItem in insList) {
                        sName=DOMHelper.GetChildText(insItem, "Name");
                        iID = (int)DOMHelper.GetChildLong(insItem, "IssueNumber");
                        iType = (int)DOMHelper.GetChildLong(insItem, "IssueType");
                        // The type goes in bits 16 to 31 and the issue number is added, not ORed,
                        // into the low bits. For example, type 3 and issue 1234 give 196608 + 1234
                        // = 197842 (0x304D2). Type bits above bit 15 are masked away. An issue
                        // number outside 0 to 65535 spills into the type bits, or subtracts from
                        // them if it is negative.
                        long lInstrID = ((iType << 16) & 0xFFFF0000) + iID;
                        
                        // These are reset on every pass, so each instrument on a non-GTS page gets
                        // set number 0 and visibility false.
                        int iVisable=0;
                        iSetNumber = 0;
                        bool bVisable = false;
                        if (_bGTSPage)
                        {
                            iSetNumber = (int)DOMHelper.GetChildLong(insItem,"InstrumentSetNumber");
                            iVisable=(int)DOMHelper.GetChildLong(insItem,"VisableFlag");
                            if (iVisable != 0) {
                                bVisable = true;
                            }
                        }
                        
                        clsPageInstrument pgInstrument= new clsPageInstrument(lInstrID, iType,iID,iSetNumber,sName,bVisable);
                        _lstPagesInstruments.Add(pgInstrument);
                    }
                }

                // Any parse error is swallowed and returns false, and instruments added before the
                // error stay in the list.
                return true;
            }
            catch (Exception)
            {
            }
            return false;

        }


//End class clsPage
    }
}
