/*
 * Turns numeric status codes for devices, alarms, interfaces and sensors into display names, and
 * derives a device status from an alarm count and an interface-scale status. Each name array is
 * indexed by the integer value of its matching enum, so the arrays and enums must stay in the same
 * order. GetDeviceStatus returns both the derived code and its name.
 */
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace NorvaVo.WebService {
	internal static class StatusCreator {

		private static readonly string[] _deviceStatusNames =
				new string[] { "Emergency", "Critical", "Error", "Warning", "OK" };

		private static readonly string[] _alarmSeverityNames =
				new string[] { "Emergency", "Alert", "Critical", "Error", "Warning", "Notice", "Informational", "Debug" };

		private static readonly string[] _alarmStatusNames =
				new string[] { "New", "Assigned", "Cleared" };

		private static readonly string[] _interfaceStatusNames =
				new string[] { "Emergency", "Critical", "Error", "Warning", "OK", "Disabled", "Unknown", "Unmanaged" };

		private static readonly string[] _sensorStatusNames =
				new string[] { "Success", "Warning", "Error", "Disabled", "Never probed" };

		/// <summary>
		/// Eight rows of three values, each value in the 0 to 255 range; callers pick a row by
		/// index.
		/// </summary>
		private static readonly int[,] _statusColors =
				new int[,] { { 155, 0, 0 }, { 205, 15, 0 }, { 255, 0, 0 }, { 255, 175, 55 }, { 255, 200, 0 }, { 75, 195, 35 }, { 125, 175, 25 }, { 115, 115, 115 } };

		/// <summary>
		/// Each getter returns the static array itself, so any write by a caller changes the names
		/// every other caller sees.
		/// </summary>
		public static string[] DeviceStatusNames {
			get {
				return _deviceStatusNames;
			}
		}

		public static string[] AlarmSeverityNames {
			get {
				return _alarmSeverityNames;
			}
		}

		public static string[] AlarmStatusNames {
			get {
				return _alarmStatusNames;
			}
		}

		public static string[] InterfaceStatusNames {
			get {
				return _interfaceStatusNames;
			}
		}

		public static string[] SensorStatusNames {
			get {
				return _sensorStatusNames;
			}
		}

		public static int[,] StatusColors {
			get {
				return _statusColors;
			}
		}

		public enum DeviceStatusId {
			Emergency = 0,
			Critical = 1,
			Error = 2,
			Warning = 3,
			Ok = 4
		}

		public enum AlarmSeverityId {
			Emergency = 0,
			Alert,
			Critical,
			Error,
			Warning,
			Notice,
			Informational,
			Debug
		}

		public enum AlarmStatusId {
			New = 0,
			Assigned = 1,
			Cleared = 2,
		}

		public enum InterfaceStatusId {
			Emergency = 0,
			Critical = 1,
			Error = 2,
			Warning = 3,
			Ok = 4,
			Disabled = 5,
			Unknown = 6,
			Unmanaged = 7
		}

		public enum SensorStatusId {
			Success = 0,
			Warning,
			Error,
			Disabled,
			NeverProbed
		}

		/// <summary>
		/// Without alarms the result is always Ok. With alarms, simpleStatus is read on the
		/// InterfaceStatusId scale and mapped one step more severe onto the device scale. Values
		/// outside 0 to 7 match no case and leave Ok.
		/// </summary>
		public static void GetDeviceStatus (int alarmCount, int simpleStatus, out int status, out string statusName) {
			status = (int)DeviceStatusId.Ok;
			statusName = _deviceStatusNames [status];

			// Example: alarmCount 2 and simpleStatus 3 (Warning) give status 2 with the name
			// "Error".
			if(alarmCount > 0) {
				switch(simpleStatus) {
					case (int)InterfaceStatusId.Emergency:
					case (int)InterfaceStatusId.Critical:
						status = (int)DeviceStatusId.Emergency;
						break;
					case (int)InterfaceStatusId.Error:
						status = (int)DeviceStatusId.Critical;
						break;
					case (int)InterfaceStatusId.Warning:
						status = (int)DeviceStatusId.Error;
						break;
					case (int)InterfaceStatusId.Ok:
					case (int)InterfaceStatusId.Disabled:
						status = (int)DeviceStatusId.Warning;
						break;
					case (int)InterfaceStatusId.Unknown:
					case (int)InterfaceStatusId.Unmanaged:
						status = (int)DeviceStatusId.Ok;
						break;
				}

				// The name is looked up again here because the switch may have changed status.
				statusName = _deviceStatusNames [status];
			}
		}
	}
}
