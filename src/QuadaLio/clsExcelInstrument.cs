/*
 * Holds one instrument reference as plain mutable data: source name, instrument ID as a string, a
 * page flag, a market ID, a page number and a position. Four constructors fill different subsets,
 * and the properties read and write the fields directly with no checks.
 */
using System;


namespace QuadaLio
{
    public class clsExcelInstrument
    {
                #region class data
    	private string _sSourceName;
        private string _sInstrumentID;
        private bool _bPage;
        private string _sMarketID;
		private string _sPageNumber;
		private int _iPosition;
        #endregion

        #region public
        /// <summary>
        /// Fills every field except the page number, which stays null. Position starts at 1.
        /// </summary>
        public clsExcelInstrument()
        {
        	_sSourceName="NA";
        	_sInstrumentID = "99999999";
			_bPage=false;
			_sMarketID="0";
			_iPosition=1;
        }        
        
        /// <summary>
        /// The page number is left null and the position is fixed at 1.
        /// </summary>
        public clsExcelInstrument(string sFrom,string sID, bool bPage, string sMarketID)
        {
        	_sSourceName=sFrom;
        	_sInstrumentID=sID;
        	_bPage=bPage;
        	_sMarketID=sMarketID;
			_iPosition=1;        	
        }
		
        /// <summary>
        /// Copies every argument as given, with no validation of the position or the strings.
        /// </summary>
        public clsExcelInstrument(string sFrom,string sID, bool bPage, string sMarketID,string sPageNumber,int iposition)
        {
        	_sSourceName=sFrom;
        	_sInstrumentID=sID;
        	_bPage=bPage;
        	_sMarketID=sMarketID;
        	_sPageNumber = sPageNumber;
			_iPosition=iposition;        	
        }
        
        /// <summary>
        /// Only the source name and the ID are set. The ID is formatted as a decimal string, so 42
        /// becomes "42". IsPage is false, MarketID and PageNumber are null and Position is 0,
        /// unlike the other constructors, which set it to 1.
        /// </summary>
        public clsExcelInstrument(string sFrom,int iID)
        {
        	try{
        		_sSourceName=sFrom;
        		_sInstrumentID=iID.ToString();
        	}catch(Exception){}
        }
        #endregion

        #region properties
        
        public string SourceName
        {
        	get { return _sSourceName;}
        	set { _sSourceName = value;}
        }
        
        public string InstrumentID
        {
        	get { return _sInstrumentID;}
        	set { _sInstrumentID = value;}
        }
        
        public bool IsPage
        {
        	get { return _bPage;}
        	set { _bPage = value;}
        }
        
        public string MarketID
        {
        	get { return _sMarketID;}
        	set { _sMarketID = value;}
        }
        
        public string PageNumber
        {
        	get { return _sPageNumber;}
        	set { _sPageNumber = value;}
        }

        public int Position
        {
        	get { return _iPosition;}
        	set { _iPosition = value;}
        }

        #endregion

   }
}
