/*
 * Two int-backed enums with explicit values. One orders logging levels from None (0) to All (3).
 * The other lists exchanges, with the unknown exchange as 0, which is the enum's default.
 */
namespace QuadaLio
{
    #region Logging Enumerations
    /// <summary>
    /// Defines error logging levels.
    /// </summary>
    public enum eLogLevel:int 
    { 
        None    =0, 
        Warning =1, 
        Error   =2, 
        All     =3 
    }
    #endregion


    #region Exchange enumerations
    /// <summary>
    /// Defines exchanges.
    /// </summary>
    public enum eExchange:int 
    { 
        UNKNOWN_Exchange    =0, 
        GTN_Exchange        =1, 
        OM_Exchange         =2, 
        FIRP_Exchange       =3 
    }

    #endregion
}
