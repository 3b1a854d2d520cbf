using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuadaLio
{
    /// <summary>
    /// The templates that the market and page windows post with, read by clsTemplateHelper.
    /// </summary>
    [XmlRoot("configuration")]
    public class clsTemplateConfiguration
    {
        [XmlElement("template")]
        public List<clsTemplate> Templates = new List<clsTemplate>();
    }

    public class clsTemplate
    {
        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("topic")]
        public List<clsTopic> Topics = new List<clsTopic>();
    }

    public class clsTopic
    {
        /// <summary>
        /// The field asked for through RTD, also the column heading.
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }
    }
}
