// Stand-in for the NMS mobile gateway web service (SOAP 1.1 over HTTP on localhost).
// It answers the operations the NorvaVo client calls, computed from NmsData.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace NmsServer
{
    internal static class Program
    {
        private const string ServicePath = "/mobilegateway/services/MobileGatewayWebService";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ws = "http://webservice.mobilegateway.eNetworkManagementSystem.zenterix.com";
        private static readonly XNamespace Mdto = "http://mdto.mobilegateway.eNetworkManagementSystem.zenterix.com/xsd";

        private static readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
        private static NmsData _data;

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NmsData.xml");
            _data = new NmsData(XDocument.Load(dataFile));

            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("NMS stub server on http://localhost:" + port + ServicePath);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Reply(context, 500, Fault("FAULT_GENERAL_ERROR"));
                    Console.WriteLine(ex);
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            if (context.Request.Url.AbsolutePath.TrimEnd('/') != ServicePath)
            {
                Reply(context, 404, null);
                return;
            }

            string operation = (context.Request.Headers["SOAPAction"] ?? "").Trim('"').Replace("urn:", "");
            XElement request = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().FirstOrDefault();
            Func<string, long> arg = name => long.Parse(request.Elements().First(e => e.Name.LocalName == name).Value);

            Cookie cookie = context.Request.Cookies["JSESSIONID"];
            string user = null;
            bool inSession = cookie != null && Sessions.TryGetValue(cookie.Value, out user);

            if (operation == "login")
            {
                string name = request.Elements().First(e => e.Name.LocalName == "username").Value;
                string password = request.Elements().First(e => e.Name.LocalName == "password").Value;
                if (!_data.CheckUser(name, password))
                {
                    Reply(context, 500, Fault("FAULT_AUTENTICATION_FAILED"));
                    return;
                }
                string session = Guid.NewGuid().ToString("N");
                Sessions[session] = name;
                context.Response.AppendHeader("Set-Cookie", "JSESSIONID=" + session + "; Path=/");
                Reply(context, 200, Wrapped(operation, Return(true)));
                return;
            }

            if (operation == "getNmsVersion")
            {
                Reply(context, 200, Wrapped(operation, Return(_data.Version)));
                return;
            }
            if (operation == "getNmsServerInfo")
            {
                Reply(context, 200, Wrapped(operation, Return(new XElement(Mdto + "utcOffset", _data.UtcOffset))));
                return;
            }
            if (!inSession)
            {
                Reply(context, 500, Fault("FAULT_SESSION_INVALID"));
                return;
            }

            object[] result;
            switch (operation)
            {
                case "logout":
                    Sessions.Remove(cookie.Value);
                    result = new object[0];
                    break;
                case "getNetworkStatus":
                    result = new object[] { Return(_data.NetworkStatus(Mdto)) };
                    break;
                case "getDevicesByFilter":
                    result = _data.Devices((int)arg("filter"), (int)arg("offset"), (int)arg("count"))
                        .Select(d => Return(_data.DeviceElements(d, Mdto, false))).ToArray();
                    break;
                case "getDevicesCountByFilter":
                    result = new object[] { Return(_data.Devices((int)arg("filter"), 0, 0).Count()) };
                    break;
                case "getDeviceDetailsByDeviceID":
                    result = new object[] { Return(_data.DeviceElements(_data.Device(arg("id")), Mdto, true)) };
                    break;
                case "getInterfacesByDeviceId":
                    result = _data.Children(arg("id"), "interface", Mdto).Select(Return).ToArray();
                    break;
                case "getSensorsByDeviceId":
                    result = _data.Children(arg("id"), "sensor", Mdto).Select(Return).ToArray();
                    break;
                case "getCountersByDeviceId":
                    result = _data.Children(arg("id"), "counter", Mdto).Select(Return).ToArray();
                    break;
                case "getAlarms":
                    result = _data.Alarms(arg("id"), (int)arg("status"), (int)arg("severity"), arg("alarmId"), (int)arg("count"))
                        .Select(a => Return(_data.AlarmElements(a, Mdto, false))).ToArray();
                    break;
                case "getAlarmsCount":
                    result = new object[] { Return(_data.Alarms(arg("id"), (int)arg("status"), (int)arg("severity"), -1, 0).Count()) };
                    break;
                case "getAlarmDetailsByAlarmID":
                    result = new object[] { Return(_data.AlarmElements(_data.Alarm(arg("id")), Mdto, true)) };
                    break;
                case "assignAlarmToMe":
                    _data.Alarm(arg("id")).SetAttributeValue("status", 1);
                    _data.Alarm(arg("id")).SetAttributeValue("assignedTo", user);
                    result = new object[] { Return(true) };
                    break;
                case "clearAlarm":
                    _data.Alarm(arg("id")).SetAttributeValue("status", 2);
                    result = new object[] { Return(true) };
                    break;
                default:
                    Reply(context, 500, Fault("FAULT_GENERAL_ERROR"));
                    return;
            }
            Reply(context, 200, Wrapped(operation, result));
        }

        private static XElement Return(object content)
        {
            return new XElement(Ws + "return", content is bool ? content.ToString().ToLowerInvariant() : content);
        }

        private static XElement Wrapped(string operation, params object[] content)
        {
            return new XElement(Ws + (operation + "Response"), new XAttribute(XNamespace.Xmlns + "ns", Ws),
                new XAttribute(XNamespace.Xmlns + "ax", Mdto), content);
        }

        private static XElement Fault(string message)
        {
            return new XElement(Soap + "Fault",
                new XElement("faultcode", "soapenv:Server"),
                new XElement("faultstring", message));
        }

        private static void Reply(HttpListenerContext context, int status, XElement body)
        {
            context.Response.StatusCode = status;
            if (body != null)
            {
                var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", Soap),
                    new XElement(Soap + "Body", body));
                byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            context.Response.Close();
        }
    }
}
