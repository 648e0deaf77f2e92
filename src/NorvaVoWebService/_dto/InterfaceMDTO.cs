/*
 * Network interface entry for XML serialization with address, mask, name, id, index and status.
 * The value-type id, index and status each pair with an XmlIgnore Specified flag that tells
 * XmlSerializer whether the element is present.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NorvaVo.NorvaVoWebService
{
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://mdto.mobilegateway.eNetworkManagementSystem.zenterix.com/xsd")]
    public class InterfaceMDTO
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

        /// <summary>
        /// index is a separate long from id, with its own presence flag.
        /// </summary>
        public long index
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool indexSpecified
        {
            get;
            set;
        }

        [XmlElementAttribute(IsNullable = true)]
        public string mask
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
        /// When statusSpecified is false the serializer does not write this element.
        /// </summary>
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
