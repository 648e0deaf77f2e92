/*
 * Holds alarm fields as the gateway's XML carries them, and through XmlInclude the details type
 * may stand in its place. XmlSerializer keeps each ...Specified flag out of the XML itself. It
 * uses the flag to decide whether the matching element is written, and sets the flag when that
 * element is read.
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
    [XmlIncludeAttribute(typeof(AlarmDetailsMDTO))]
    public class AlarmMDTO
    {
        [XmlElementAttribute(IsNullable = true)]
        public DateTime? createdOn
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool createdOnSpecified
        {
            get;
            set;
        }

        [XmlElementAttribute(IsNullable = true)]
        public string descr
        {
            get;
            set;
        }

        /// <summary>
        /// While idSpecified is false the serializer leaves id out, so setting id alone sends
        /// nothing.
        /// </summary>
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
        public string parentDeviceName
        {
            get;
            set;
        }

        public int severity
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool severitySpecified
        {
            get;
            set;
        }

        public int status
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool statusSpecified
        {
            get;
            set;
        }
    }
}
