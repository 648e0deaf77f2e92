/*
 * Sensor id, name, response code and response time for XML serialization, each value-type member
 * with a Specified flag that XmlSerializer uses for presence.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NorvaVo.NorvaVoWebService
{
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://mdto.mobilegateway.eNetworkManagementSystem.zenterix.com/xsd")]
    public class SensorMDTO
    {
        public long id
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false, so a newly built object omits id unless the flag is set.
        /// </summary>
        [XmlIgnore]
        public bool idSpecified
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

        public long responseTime
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool responseTimeSpecified
        {
            get;
            set;
        }
    }
}
