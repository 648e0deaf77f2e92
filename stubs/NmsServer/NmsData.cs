// Stand-in for the NMS mobile gateway web service: the data it answers from (NmsData.xml),
// with the queries of the operations the NorvaVo client calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace NmsServer
{
    internal class NmsData
    {
        private readonly XElement _root;

        public NmsData(XDocument document)
        {
            _root = document.Root;
        }

        public string Version
        {
            get { return (string)_root.Element("server").Attribute("version"); }
        }

        public int UtcOffset
        {
            get { return (int)_root.Element("server").Attribute("utcOffset"); }
        }

        public bool CheckUser(string name, string password)
        {
            return _root.Element("users").Elements("user")
                .Any(u => (string)u.Attribute("name") == name && (string)u.Attribute("password") == password);
        }

        private IEnumerable<XElement> OpenAlarms(XElement device)
        {
            return _root.Element("alarms").Elements("alarm")
                .Where(a => (int)a.Attribute("status") != 2 && (device == null || (long)a.Attribute("device") == (long)device.Attribute("id")));
        }

        public IEnumerable<XElement> NetworkStatus(XNamespace ns)
        {
            string[] severities = { "Emergency", "Alert", "Critical", "Error", "Warning", "Notice", "Informational", "Debug" };
            var devices = _root.Element("devices").Elements("device").ToList();
            var alarms = OpenAlarms(null).ToList();

            yield return new XElement(ns + "nbOfAllAlarms", alarms.Count);
            yield return new XElement(ns + "nbOfAllDevices", devices.Count);
            yield return new XElement(ns + "nbOfFailedDevices", devices.Count(d => OpenAlarms(d).Any()));
            for (int i = 0; i < severities.Length; i++)
                yield return new XElement(ns + ("nbOf" + severities[i] + "Alarms"), alarms.Count(a => (int)a.Attribute("severity") == i));
        }

        /// <summary>filter 0: failed devices (with alarms not cleared), 1: all; count 0: all that follow offset</summary>
        public IEnumerable<XElement> Devices(int filter, int offset, int count)
        {
            var devices = _root.Element("devices").Elements("device")
                .Where(d => filter == 1 || OpenAlarms(d).Any())
                .OrderBy(d => (long)d.Attribute("id"))
                .Skip(offset);
            return count > 0 ? devices.Take(count) : devices;
        }

        public XElement Device(long id)
        {
            return _root.Element("devices").Elements("device").Single(d => (long)d.Attribute("id") == id);
        }

        public IEnumerable<XElement> DeviceElements(XElement device, XNamespace ns, bool details)
        {
            yield return new XElement(ns + "address", (string)device.Attribute("address"));
            yield return new XElement(ns + "id", (long)device.Attribute("id"));
            yield return new XElement(ns + "name", (string)device.Attribute("name"));
            yield return new XElement(ns + "simpleAlarmCount", OpenAlarms(device).Count());
            yield return new XElement(ns + "simpleStatus", (int)device.Attribute("simpleStatus"));
            if (!details)
                yield break;
            yield return new XElement(ns + "availibilty", (float)device.Attribute("availability"));
            yield return new XElement(ns + "category", (string)device.Attribute("category"));
            yield return new XElement(ns + "model", (string)device.Attribute("model"));
            yield return new XElement(ns + "type", (string)device.Attribute("type"));
        }

        /// <summary>The device's interfaces, sensors or counters, each as the elements of one MDTO</summary>
        public IEnumerable<IEnumerable<XElement>> Children(long deviceId, string kind, XNamespace ns)
        {
            int index = 0;
            foreach (XElement child in Device(deviceId).Elements(kind))
            {
                index++;
                var elements = new List<XElement> { new XElement(ns + "id", deviceId * 100 + index), new XElement(ns + "name", (string)child.Attribute("name")) };
                if (kind == "interface")
                {
                    if (child.Attribute("address") != null)
                        elements.Add(new XElement(ns + "address", (string)child.Attribute("address")));
                    elements.Add(new XElement(ns + "index", index));
                    elements.Add(new XElement(ns + "mask", (string)child.Attribute("mask")));
                    elements.Add(new XElement(ns + "status", (int)child.Attribute("status")));
                }
                else
                {
                    elements.Add(new XElement(ns + "responseCode", (int)child.Attribute("responseCode")));
                }
                if (kind == "sensor")
                    elements.Add(new XElement(ns + "responseTime", (long)child.Attribute("responseTime")));
                if (kind == "counter")
                {
                    // times are sent as UTC of a server whose clock is this machine's, as the client reads them back
                    DateTime last = DateTime.Now.AddMinutes(-(int)child.Attribute("minutesAgo")).AddHours(-UtcOffset);
                    elements.Add(new XElement(ns + "graphType", (string)child.Attribute("unit")));
                    elements.Add(new XElement(ns + "lastCounterDataTime", last.ToString("yyyy-MM-ddTHH:mm:ss")));
                    elements.Add(new XElement(ns + "lastCounterDataValue", (float)child.Attribute("value")));
                }
                yield return elements;
            }
        }

        /// <summary>Alarms newest first; -1 leaves a filter out; alarmId: the page after that alarm; count 0: all</summary>
        public IEnumerable<XElement> Alarms(long deviceId, int status, int severity, long alarmId, int count)
        {
            var alarms = _root.Element("alarms").Elements("alarm")
                .Where(a => deviceId == -1 || (long)a.Attribute("device") == deviceId)
                .Where(a => status == -1 || (int)a.Attribute("status") == status)
                .Where(a => severity == -1 || (int)a.Attribute("severity") == severity)
                .OrderByDescending(a => (DateTime)a.Attribute("createdOn"))
                .ThenByDescending(a => (long)a.Attribute("id"))
                .ToList();
            IEnumerable<XElement> page = alarmId == -1 ? alarms : alarms.SkipWhile(a => (long)a.Attribute("id") != alarmId).Skip(1);
            return count > 0 ? page.Take(count) : page;
        }

        public XElement Alarm(long id)
        {
            return _root.Element("alarms").Elements("alarm").Single(a => (long)a.Attribute("id") == id);
        }

        public IEnumerable<XElement> AlarmElements(XElement alarm, XNamespace ns, bool details)
        {
            yield return new XElement(ns + "createdOn", (string)alarm.Attribute("createdOn"));
            yield return new XElement(ns + "descr", (string)alarm.Attribute("descr"));
            yield return new XElement(ns + "id", (long)alarm.Attribute("id"));
            yield return new XElement(ns + "parentDeviceName", (string)Device((long)alarm.Attribute("device")).Attribute("name"));
            yield return new XElement(ns + "severity", (int)alarm.Attribute("severity"));
            yield return new XElement(ns + "status", (int)alarm.Attribute("status"));
            if (!details)
                yield break;
            yield return new XElement(ns + "assignedTo", (string)alarm.Attribute("assignedTo"));
            yield return new XElement(ns + "sourceIP", (string)alarm.Attribute("sourceIP"));
        }
    }
}
