/*
 * Extends the device record with availability, category, model and type; only availibilty has a
 * Specified flag, since the other three are reference types that can simply be null.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NorvaVo.NorvaVoWebService
{
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://mdto.mobilegateway.eNetworkManagementSystem.zenterix.com/xsd")]
    public class DeviceDetailsMDTO : DeviceMDTO
    {
        public float availibilty
        {
            get;
            set;
        }

        /// <summary>
        /// False leaves availibilty out of serialized output.
        /// </summary>
        [XmlIgnore]
        public bool availibiltySpecified
        {
            get;
            set;
        }

        [XmlElementAttribute(IsNullable = true)]
        public string category
        {
            get;
            set;
        }

        [XmlElementAttribute(IsNullable = true)]
        public string model
        {
            get;
            set;
        }

        [XmlElementAttribute(IsNullable = true)]
        public string type
        {
            get;
            set;
        }
    }
}
