/*
 * Carries one counter's name, graph type, id, response code and latest reading time and value for
 * XML serialization. Each value-type member has a paired Specified flag; XmlSerializer reads the
 * flag to decide whether to write the element and sets it when the element appears in input.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NorvaVo.NorvaVoWebService
{
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://mdto.mobilegateway.eNetworkManagementSystem.zenterix.com/xsd")]
    public class CounterMDTO
    {
        [XmlElementAttribute(IsNullable = true)]
        public string graphType
        {
            get;
            set;
        }

        public long id
        {
            get;
            set;
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool idSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable with IsNullable, so a missing reading can travel as an explicit nil element.
        /// </summary>
        [XmlElementAttribute(IsNullable = true)]
        public DateTime? lastCounterDataTime
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool lastCounterDataTimeSpecified
        {
            get;
            set;
        }

        [XmlElementAttribute(IsNullable = true)]
        public float? lastCounterDataValue
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool lastCounterDataValueSpecified
        {
            get;
            set;
        }

        [XmlElementAttribute(IsNullable = true)]
        public string name
        {
            get;
            set;
        }

        public int responseCode
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool responseCodeSpecified
        {
            get;
            set;
        }
    }
}
