/*
 * Response wrapper for the user details call, whose single return element carries a UserMDTO or
 * nil; the @ prefix lets the C# keyword serve as the element name.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NorvaVo.NorvaVoWebService
{
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://webservice.mobilegateway.eNetworkManagementSystem.zenterix.com")]
    public class getUserDetailsResponse
    {
        [XmlElementAttribute(IsNullable = true)]
        public UserMDTO @return
        {
            get;
            set;
        }
    }
}
