/*
 * Static helpers: DOMHelper reads the text of a named child of an XML node as a string or a long,
 * turning absent nodes and read failures into an empty string or 0, and HelperFuncs cuts one token
 * off the front of a string.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace QuadaLio
{
    static public class DOMHelper
    {
        public static string GetChildText(XmlNode NodeXml, string strChildName)
        {
            try
            {
                XmlNode child = NodeXml.SelectSingleNode(strChildName);
                if (child == null)
                {
                    return "";
                }
                // A null NodeXml, or a child with no inner node such as an empty element, throws
                // here, and the catch turns that into an empty string.
                return child.FirstChild.Value;
            }
            catch (Exception e)
            {
            }
            return "";
        }

        /// <summary>
        /// Missing or non-numeric text gives 0.
        /// </summary>
        public static long GetChildLong(XmlNode NodeXml, string strChildName)
        {
            try
            {
                string strValue = GetChildText(NodeXml, strChildName);
                long val = 0;
                if (Int64.TryParse(strValue, out val))
                {
                    return val;
                }
                return 0;
            }
            catch (Exception e)
            {
            }
            return -1;
        }      
    }

    static public class HelperFuncs
    {
        public static string StrTok( ref string tstr, string delim )
        {
            string tmpstr;
            int i;
            string trimstr = tstr;
            // Example: tstr "a,b,c" with delim "," returns "a" and leaves "b,c" in tstr; when the
            // delimiter is absent, the whole string comes back and tstr becomes empty.
            i= trimstr.IndexOf(delim);
            if ( i == -1)
            { 
               tstr = "";
               return trimstr;
            }
            else
            { 
               tmpstr = tstr.Substring( 0, i );
               tstr = tstr.Substring( i + delim.Length );
               return tmpstr;
            }
        }   
    }

}
