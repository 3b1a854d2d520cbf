using System;

namespace QuadaLio
{
    ///<summary>
    ///Abstract class
    ///</summary>
    
    public abstract class clsBaseInit
    {    
        ///<summary>
        ///Initializes the various data elements
        ///</summary>
        public virtual Boolean Initialize(string sXML)
        {
            // Base version always reports failure; derived classes override it to parse their XML.
            return false;
        }
    }
   
}
