/*
 * Network-wide counts of devices and alarms, one per alarm severity plus totals, each paired with
 * a Specified flag for XmlSerializer. The computed nbOfAlarmsPerSeverity property gathers the
 * eight severity counts into an array ordered Emergency through Debug so callers can index by
 * position.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace NorvaVo.NorvaVoWebService
{
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://mdto.mobilegateway.eNetworkManagementSystem.zenterix.com/xsd")]
    public class NetworkStatusMDTO
    {
        /// <summary>
        /// One eight-slot array owned by the instance: every read of nbOfAlarmsPerSeverity refills
        /// and returns this same array, so a caller keeping the reference sees later values, and
        /// anything written into it is overwritten on the next read.
        /// </summary>
        private readonly int[] nbOfAlarmsPerSeverityField = new int[8];

        public int[] nbOfAlarmsPerSeverity
        {
            get
            {
                // Positions follow severity, not declaration order: for 2 emergency and 5 warning
                // alarms the array is [2,0,0,0,5,0,0,0].
                nbOfAlarmsPerSeverityField[0] = nbOfEmergencyAlarms;
                nbOfAlarmsPerSeverityField[1] = nbOfAlertAlarms;
                nbOfAlarmsPerSeverityField[2] = nbOfCriticalAlarms;
                nbOfAlarmsPerSeverityField[3] = nbOfErrorAlarms;
                nbOfAlarmsPerSeverityField[4] = nbOfWarningAlarms;
                nbOfAlarmsPerSeverityField[5] = nbOfNoticeAlarms;
                nbOfAlarmsPerSeverityField[6] = nbOfInformationalAlarms;
                nbOfAlarmsPerSeverityField[7] = nbOfDebugAlarms;

                return nbOfAlarmsPerSeverityField;
            }
        }

        public int nbOfAlertAlarms
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool nbOfAlertAlarmsSpecified
        {
            get;
            set;
        }

        /// <summary>
        /// A field of its own, not computed from the severity counts.
        /// </summary>
        public int nbOfAllAlarms
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool nbOfAllAlarmsSpecified
        {
            get;
            set;
        }

        public int nbOfAllDevices
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool nbOfAllDevicesSpecified
        {
            get;
            set;
        }

        public int nbOfCriticalAlarms
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool nbOfCriticalAlarmsSpecified
        {
            get;
            set;
        }

        public int nbOfDebugAlarms
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool nbOfDebugAlarmsSpecified
        {
            get;
            set;
        }

        public int nbOfEmergencyAlarms
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool nbOfEmergencyAlarmsSpecified
        {
            get;
            set;
        }

        public int nbOfErrorAlarms
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool nbOfErrorAlarmsSpecified
        {
            get;
            set;
        }

        public int nbOfFailedDevices
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool nbOfFailedDevicesSpecified
        {
            get;
            set;
        }

        public int nbOfInformationalAlarms
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool nbOfInformationalAlarmsSpecified
        {
            get;
            set;
        }

        public int nbOfNoticeAlarms
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool nbOfNoticeAlarmsSpecified
        {
            get;
            set;
        }

        public int nbOfWarningAlarms
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool nbOfWarningAlarmsSpecified
        {
            get;
            set;
        }
    }
}
