/*
 * Client proxy that sends each NMS mobile gateway operation as a SOAP 1.1 document/literal request
 * over HTTP. Every operation has a blocking form that calls Invoke, and most also have a Begin/End
 * pair built on BeginInvoke and EndInvoke. Each End method must receive the IAsyncResult that its
 * own Begin returned. Results come back as an object array: slot 0 holds the return value, and for
 * bool or int returns slot 1 holds its Specified flag. The cookie container keeps cookies the
 * server sets and sends them on later calls through the same instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NorvaVo.NorvaVoWebService
{
    /// <summary>
    /// Client proxy of the NMS mobile gateway web service (SOAP 1.1, document/literal).
    /// </summary>
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "MobileGatewayWebServiceSoap11Binding", Namespace = Ns)]
    public class MobileGatewayWebService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Namespace of every request and response element and of the binding declared on the
        /// class.
        /// </summary>
        private const string Ns = "http://webservice.mobilegateway.eNetworkManagementSystem.zenterix.com";

        public MobileGatewayWebService()
        {
            // Default endpoint; set Url before calling to reach another server.
            Url = "http://localhost:8080/mobilegateway/services/MobileGatewayWebService";
            // Without a container, cookies the server returns are neither stored nor sent back on
            // later calls.
            CookieContainer = new CookieContainer();
        }

        /// <summary>
        /// The first argument is the SOAPAction header value. Wrapped style puts username and
        /// password inside a login element. With IsNullable, a null argument is sent as an element
        /// marked nil instead of being left out.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:login", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void login([XmlElementAttribute(IsNullable = true)] string username, [XmlElementAttribute(IsNullable = true)] string password, out bool @return, [XmlIgnoreAttribute] out bool returnSpecified)
        {
            object[] results = Invoke("login", new object[] {username, password});
            // If the response lacks the return element, @return stays false and returnSpecified is
            // false, so the flag separates a missing answer from an explicit false.
            @return = (bool)results[0];
            returnSpecified = (bool)results[1];
        }

        /// <summary>
        /// Starts the same request without blocking. The callback runs when the reply arrives, and
        /// the result is read with Endlogin.
        /// </summary>
        public IAsyncResult Beginlogin(string username, string password, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("login", new object[] {username, password}, callback, asyncState);
        }

        public void Endlogin(IAsyncResult asyncResult, out bool @return, out bool returnSpecified)
        {
            // EndInvoke rethrows any SOAP or transport error from the request, so such failures
            // surface here.
            object[] results = EndInvoke(asyncResult);
            @return = (bool)results[0];
            returnSpecified = (bool)results[1];
        }

        /// <summary>
        /// Takes no arguments and returns nothing; success means only that no exception was thrown.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:logout", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void logout()
        {
            Invoke("logout", new object[0]);
        }

        public IAsyncResult Beginlogout(AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("logout", new object[0], callback, asyncState);
        }

        /// <summary>
        /// Must be called with the Beginlogout result to complete the call and observe its errors.
        /// </summary>
        public void Endlogout(IAsyncResult asyncResult)
        {
            EndInvoke(asyncResult);
        }

        /// <summary>
        /// Bare style deserializes the response element itself, getNmsVersionResponse, into the
        /// return type, rather than reading a return element inside a wrapper.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:getNmsVersion", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("getNmsVersionResponse", Namespace = Ns)]
        public getNmsVersionResponse getNmsVersion()
        {
            object[] results = Invoke("getNmsVersion", new object[0]);
            // The cast assumes the serializer produced this type for slot 0.
            return (getNmsVersionResponse)results[0];
        }

        public IAsyncResult BegingetNmsVersion(AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("getNmsVersion", new object[0], callback, asyncState);
        }

        public getNmsVersionResponse EndgetNmsVersion(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (getNmsVersionResponse)results[0];
        }

        /// <summary>
        /// Same bare shape as getNmsVersion, with its own response element type.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:getNmsServerInfo", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("getNmsServerInfoResponse", Namespace = Ns)]
        public getNmsServerInfoResponse getNmsServerInfo()
        {
            object[] results = Invoke("getNmsServerInfo", new object[0]);
            return (getNmsServerInfoResponse)results[0];
        }

        public IAsyncResult BegingetNmsServerInfo(AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("getNmsServerInfo", new object[0], callback, asyncState);
        }

        public getNmsServerInfoResponse EndgetNmsServerInfo(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (getNmsServerInfoResponse)results[0];
        }

        /// <summary>
        /// Same bare, argument-less shape, returning the network status response object.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:getNetworkStatus", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("getNetworkStatusResponse", Namespace = Ns)]
        public getNetworkStatusResponse getNetworkStatus()
        {
            object[] results = Invoke("getNetworkStatus", new object[0]);
            return (getNetworkStatusResponse)results[0];
        }

        public IAsyncResult BegingetNetworkStatus(AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("getNetworkStatus", new object[0], callback, asyncState);
        }

        public getNetworkStatusResponse EndgetNetworkStatus(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (getNetworkStatusResponse)results[0];
        }

        /// <summary>
        /// Each value parameter travels with an XmlIgnore'd Specified flag, and a false flag leaves
        /// that element out of the request. For example, getAlarms(7, true, 0, false, 0, false, 0,
        /// false, 20, true) sends only id 7 and count 20.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:getAlarms", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("return", IsNullable = true)]
        public AlarmMDTO[] getAlarms(long id, [XmlIgnoreAttribute] bool idSpecified, int status, [XmlIgnoreAttribute] bool statusSpecified, int severity, [XmlIgnoreAttribute] bool severitySpecified, long alarmId, [XmlIgnoreAttribute] bool alarmIdSpecified, int count, [XmlIgnoreAttribute] bool countSpecified)
        {
            object[] results = Invoke("getAlarms", new object[] {id, idSpecified, status, statusSpecified, severity, severitySpecified, alarmId, alarmIdSpecified, count, countSpecified});
            // IsNullable on the return lets a nil return element come back as null.
            return (AlarmMDTO[])results[0];
        }

        public IAsyncResult BegingetAlarms(long id, bool idSpecified, int status, bool statusSpecified, int severity, bool severitySpecified, long alarmId, bool alarmIdSpecified, int count, bool countSpecified, AsyncCallback callback, object asyncState)
        {
            // The argument array keeps the order of the synchronous signature, because the proxy
            // maps it onto the method's parameters by position.
            return BeginInvoke("getAlarms", new object[] {id, idSpecified, status, statusSpecified, severity, severitySpecified, alarmId, alarmIdSpecified, count, countSpecified}, callback, asyncState);
        }

        public AlarmMDTO[] EndgetAlarms(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (AlarmMDTO[])results[0];
        }

        [SoapDocumentMethodAttribute("urn:getAlarmsCount", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void getAlarmsCount(long id, [XmlIgnoreAttribute] bool idSpecified, int status, [XmlIgnoreAttribute] bool statusSpecified, int severity, [XmlIgnoreAttribute] bool severitySpecified, out int @return, [XmlIgnoreAttribute] out bool returnSpecified)
        {
            object[] results = Invoke("getAlarmsCount", new object[] {id, idSpecified, status, statusSpecified, severity, severitySpecified});
            @return = (int)results[0];
            returnSpecified = (bool)results[1];
        }

        /// <summary>
        /// Wrapped call keyed by one id with its flag; a nil return element yields a null details
        /// object.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:getAlarmDetailsByAlarmID", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("return", IsNullable = true)]
        public AlarmDetailsMDTO getAlarmDetailsByAlarmID(long id, [XmlIgnoreAttribute] bool idSpecified)
        {
            object[] results = Invoke("getAlarmDetailsByAlarmID", new object[] {id, idSpecified});
            return (AlarmDetailsMDTO)results[0];
        }

        public IAsyncResult BegingetAlarmDetailsByAlarmID(long id, bool idSpecified, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("getAlarmDetailsByAlarmID", new object[] {id, idSpecified}, callback, asyncState);
        }

        public AlarmDetailsMDTO EndgetAlarmDetailsByAlarmID(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (AlarmDetailsMDTO)results[0];
        }

        [SoapDocumentMethodAttribute("urn:assignAlarmToMe", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void assignAlarmToMe(long id, [XmlIgnoreAttribute] bool idSpecified, out bool @return, [XmlIgnoreAttribute] out bool returnSpecified)
        {
            object[] results = Invoke("assignAlarmToMe", new object[] {id, idSpecified});
            @return = (bool)results[0];
            returnSpecified = (bool)results[1];
        }

        public IAsyncResult BeginassignAlarmToMe(long id, bool idSpecified, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("assignAlarmToMe", new object[] {id, idSpecified}, callback, asyncState);
        }

        public void EndassignAlarmToMe(IAsyncResult asyncResult, out bool @return, out bool returnSpecified)
        {
            object[] results = EndInvoke(asyncResult);
            @return = (bool)results[0];
            returnSpecified = (bool)results[1];
        }

        /// <summary>
        /// Same shape as assignAlarmToMe, sent with the clearAlarm action.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:clearAlarm", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void clearAlarm(long id, [XmlIgnoreAttribute] bool idSpecified, out bool @return, [XmlIgnoreAttribute] out bool returnSpecified)
        {
            object[] results = Invoke("clearAlarm", new object[] {id, idSpecified});
            @return = (bool)results[0];
            returnSpecified = (bool)results[1];
        }

        public IAsyncResult BeginclearAlarm(long id, bool idSpecified, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("clearAlarm", new object[] {id, idSpecified}, callback, asyncState);
        }

        public void EndclearAlarm(IAsyncResult asyncResult, out bool @return, out bool returnSpecified)
        {
            object[] results = EndInvoke(asyncResult);
            @return = (bool)results[0];
            returnSpecified = (bool)results[1];
        }

        [SoapDocumentMethodAttribute("urn:getDeviceDetailsByDeviceID", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("return", IsNullable = true)]
        public DeviceDetailsMDTO getDeviceDetailsByDeviceID(long id, [XmlIgnoreAttribute] bool idSpecified)
        {
            object[] results = Invoke("getDeviceDetailsByDeviceID", new object[] {id, idSpecified});
            return (DeviceDetailsMDTO)results[0];
        }

        public IAsyncResult BegingetDeviceDetailsByDeviceID(long id, bool idSpecified, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("getDeviceDetailsByDeviceID", new object[] {id, idSpecified}, callback, asyncState);
        }

        public DeviceDetailsMDTO EndgetDeviceDetailsByDeviceID(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (DeviceDetailsMDTO)results[0];
        }

        /// <summary>
        /// filter, offset and count are each sent only when their flag is true; a false
        /// offsetSpecified omits the offset element entirely.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:getDevicesByFilter", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("return", IsNullable = true)]
        public DeviceMDTO[] getDevicesByFilter(int filter, [XmlIgnoreAttribute] bool filterSpecified, int offset, [XmlIgnoreAttribute] bool offsetSpecified, int count, [XmlIgnoreAttribute] bool countSpecified)
        {
            object[] results = Invoke("getDevicesByFilter", new object[] {filter, filterSpecified, offset, offsetSpecified, count, countSpecified});
            return (DeviceMDTO[])results[0];
        }

        public IAsyncResult BegingetDevicesByFilter(int filter, bool filterSpecified, int offset, bool offsetSpecified, int count, bool countSpecified, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("getDevicesByFilter", new object[] {filter, filterSpecified, offset, offsetSpecified, count, countSpecified}, callback, asyncState);
        }

        public DeviceMDTO[] EndgetDevicesByFilter(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (DeviceMDTO[])results[0];
        }

        /// <summary>
        /// Uses the same filter parameter and Specified convention as getDevicesByFilter, returning
        /// a count instead of devices.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:getDevicesCountByFilter", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void getDevicesCountByFilter(int filter, [XmlIgnoreAttribute] bool filterSpecified, out int @return, [XmlIgnoreAttribute] out bool returnSpecified)
        {
            object[] results = Invoke("getDevicesCountByFilter", new object[] {filter, filterSpecified});
            @return = (int)results[0];
            returnSpecified = (bool)results[1];
        }

        /// <summary>
        /// The interface, sensor and counter queries share one shape: a device id with its flag,
        /// answered by a nullable array of result objects.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:getInterfacesByDeviceId", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("return", IsNullable = true)]
        public InterfaceMDTO[] getInterfacesByDeviceId(long id, [XmlIgnoreAttribute] bool idSpecified)
        {
            object[] results = Invoke("getInterfacesByDeviceId", new object[] {id, idSpecified});
            return (InterfaceMDTO[])results[0];
        }

        public IAsyncResult BegingetInterfacesByDeviceId(long id, bool idSpecified, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("getInterfacesByDeviceId", new object[] {id, idSpecified}, callback, asyncState);
        }

        public InterfaceMDTO[] EndgetInterfacesByDeviceId(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (InterfaceMDTO[])results[0];
        }

        /// <summary>
        /// Same id-and-flag request as getInterfacesByDeviceId, answered with sensor objects.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:getSensorsByDeviceId", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("return", IsNullable = true)]
        public SensorMDTO[] getSensorsByDeviceId(long id, [XmlIgnoreAttribute] bool idSpecified)
        {
            object[] results = Invoke("getSensorsByDeviceId", new object[] {id, idSpecified});
            return (SensorMDTO[])results[0];
        }

        public IAsyncResult BegingetSensorsByDeviceId(long id, bool idSpecified, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("getSensorsByDeviceId", new object[] {id, idSpecified}, callback, asyncState);
        }

        public SensorMDTO[] EndgetSensorsByDeviceId(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (SensorMDTO[])results[0];
        }

        /// <summary>
        /// Same id-and-flag request again, answered with counter objects.
        /// </summary>
        [SoapDocumentMethodAttribute("urn:getCountersByDeviceId", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute("return", IsNullable = true)]
        public CounterMDTO[] getCountersByDeviceId(long id, [XmlIgnoreAttribute] bool idSpecified)
        {
            object[] results = Invoke("getCountersByDeviceId", new object[] {id, idSpecified});
            return (CounterMDTO[])results[0];
        }

        public IAsyncResult BegingetCountersByDeviceId(long id, bool idSpecified, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("getCountersByDeviceId", new object[] {id, idSpecified}, callback, asyncState);
        }

        /// <summary>
        /// EndInvoke completes the call started by BegingetCountersByDeviceId and rethrows its
        /// errors before the cast.
        /// </summary>
        public CounterMDTO[] EndgetCountersByDeviceId(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (CounterMDTO[])results[0];
        }
    }
}
