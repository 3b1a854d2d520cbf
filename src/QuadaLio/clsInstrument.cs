namespace QuadaLio
{
    /// <summary>
    /// One instrument of a market division; clsDivision.AddInstrument fills it.
    /// </summary>
    public class clsInstrument
    {
        public string m_strDescription;
        public long m_lngInstrumentID;
        public long m_lngInstrumentType;
        public long m_lngInstrumentNumber;
    }
}
