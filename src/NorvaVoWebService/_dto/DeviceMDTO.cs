/*
 * Basic device record read from XML: address, id, name, alarm count and status, each value-type
 * member with its own Specified flag. HistoryForm shows the name, the address and a status derived
 * from simpleAlarmCount and simpleStatus.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NorvaVo.NorvaVoWebService
{
    /// <summary>
    /// XmlInclude lets the serializer handle DeviceDetailsMDTO instances where a DeviceMDTO is
    /// declared.
    /// </summary>
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://mdto.mobilegateway.eNetworkManagementSystem.zenterix.com/xsd")]
    [XmlIncludeAttribute(typeof(DeviceDetailsMDTO))]
    public class DeviceMDTO
    {
        [XmlElementAttribute(IsNullable = true)]
        public string address
        {
            get;
            set;
        }

        public long id
        {
            get;
            set;
        }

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

        /// <summary>
        /// Shown as a prefix of the status text in the history device list whenever the status is
        /// not Ok.
        /// </summary>
        public int simpleAlarmCount
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool simpleAlarmCountSpecified
        {
            get;
            set;
        }

        public int simpleStatus
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool simpleStatusSpecified
        {
            get;
            set;
        }
    }
}
