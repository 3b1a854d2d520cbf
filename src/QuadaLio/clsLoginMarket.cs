/*
 * Holds a market name and numeric ID that are set only by a constructor and read through getters;
 * the parameterless constructor gives "NA" and 0.
 */
namespace QuadaLio
{
    public class clsLoginMarket
    {
        private string _MarketName;
        private long _MarketID;

        public clsLoginMarket()
        {
            _MarketName = "NA";
            _MarketID = 0;
        }

        public clsLoginMarket(string name, long id)
        {
            _MarketName = name;
            _MarketID = id;
        }

        public string MarketName
        {
            get { return _MarketName; }
        }

        public long MarketID
        {
            get { return _MarketID; }
        }
    }
}
