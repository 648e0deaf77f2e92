/*
 * Alarm data plus who it is assigned to and its source address, in the same XML namespace as the
 * base alarm type.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NorvaVo.NorvaVoWebService
{
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://mdto.mobilegateway.eNetworkManagementSystem.zenterix.com/xsd")]
    public class AlarmDetailsMDTO : AlarmMDTO
    {
        /// <summary>
        /// IsNullable writes a null string as an element marked xsi:nil rather than leaving the
        /// element out.
        /// </summary>
        [XmlElementAttribute(IsNullable = true)]
        public string assignedTo
        {
            get;
            set;
        }

        [XmlElementAttribute(IsNullable = true)]
        public string sourceIP
        {
            get;
            set;
        }
    }
}
