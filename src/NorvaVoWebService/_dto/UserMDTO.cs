/*
 * An empty XML type in the gateway namespace; it serializes as an element with no children.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NorvaVo.NorvaVoWebService
{
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://mdto.mobilegateway.eNetworkManagementSystem.zenterix.com/xsd")]
    public class UserMDTO
    {
    }
}
