/*
 * Caches data received from the web service: two queues keep recently seen alarms and devices in
 * order of last use, and six hashtables keep per-key device details, interfaces, sensors,
 * counters, alarms and alarm details. Each cached value is wrapped in a small private holder class
 * before it is stored. The singleton is shared, and ClearData empties every collection at once.
 * Each table is written through its Add method, checked with its Is method, and read with its Get
 * method, which must come after a positive check.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using NorvaVo.Forms;
using NorvaVo.NorvaVoWebService;
using AlarmMDTO = NorvaVo.NorvaVoWebService.AlarmMDTO;
using CounterMDTO = NorvaVo.NorvaVoWebService.CounterMDTO;
using DeviceMDTO = NorvaVo.NorvaVoWebService.DeviceMDTO;
using InterfaceMDTO = NorvaVo.NorvaVoWebService.InterfaceMDTO;
using SensorMDTO = NorvaVo.NorvaVoWebService.SensorMDTO;

namespace NorvaVo.WebService
{
    #region Class :: WebServiceHistory

    internal class WebServiceHistory
    {
        #region Nested type: DeviceAlarmsHashTable

        /// <summary>
        /// Wraps one device's alarm array so the table stores a typed holder rather than a bare
        /// array; the Get method casts back to this type.
        /// </summary>
        private class DeviceAlarmsHashTable
        {
            #region Variables And Consts

            private readonly AlarmMDTO[] _deviceAlarmsMDTO;

            #endregion

            #region Class constructor

            public DeviceAlarmsHashTable(AlarmMDTO[] deviceAlarmsMDTO)
            {
                _deviceAlarmsMDTO = deviceAlarmsMDTO;
            }

            #endregion

            #region Properties

            public AlarmMDTO[] DeviceAlarmsMDTO
            {
                get { return _deviceAlarmsMDTO; }
            }

            #endregion
        }

        #endregion

        #region Nested type: DeviceCountersHashTable

        /// <summary>
        /// Holder for one device's counter array, read back by GetDeviceCountersFromHistory.
        /// </summary>
        private class DeviceCountersHashTable
        {
            #region Variables And Consts

            private readonly CounterMDTO[] _deviceCountersMDTO;

            #endregion

            #region Class constructor

            public DeviceCountersHashTable(CounterMDTO[] deviceCountersMDTO)
            {
                _deviceCountersMDTO = deviceCountersMDTO;
            }

            #endregion

            #region Properties

            public CounterMDTO[] DeviceCountersMDTO
            {
                get { return _deviceCountersMDTO; }
            }

            #endregion
        }

        #endregion

        #region Nested type: DeviceDetailsHashTable

        /// <summary>
        /// Holder for one device's details record.
        /// </summary>
        private class DeviceDetailsHashTable
        {
            #region Variables And Consts

            private readonly DeviceDetailsMDTO _deviceDetailsMDTO;

            #endregion

            #region Class constructor

            public DeviceDetailsHashTable(DeviceDetailsMDTO deviceDetailsMDTO)
            {
                _deviceDetailsMDTO = deviceDetailsMDTO;
            }

            #endregion

            #region Properties

            public DeviceDetailsMDTO DeviceDetailsMDTO
            {
                get { return _deviceDetailsMDTO; }
            }

            #endregion
        }

        #endregion

        #region Nested type: DeviceInterfacesHashTable

        /// <summary>
        /// Holder for one device's interface array.
        /// </summary>
        private class DeviceInterfacesHashTable
        {
            #region Variables And Consts

            private readonly InterfaceMDTO[] _deviceInterfacesMDTO;

            #endregion

            #region Class constructor

            public DeviceInterfacesHashTable(InterfaceMDTO[] deviceInterfacesMDTO)
            {
                _deviceInterfacesMDTO = deviceInterfacesMDTO;
            }

            #endregion

            #region Properties

            public InterfaceMDTO[] DeviceInterfacesMDTO
            {
                get { return _deviceInterfacesMDTO; }
            }

            #endregion
        }

        #endregion

        #region Nested type: DeviceSensorsHashTable

        /// <summary>
        /// Holder for one device's sensor array.
        /// </summary>
        private class DeviceSensorsHashTable
        {
            #region Variables And Consts

            private readonly SensorMDTO[] _deviceSensorsMDTO;

            #endregion

            #region Class constructor

            public DeviceSensorsHashTable(SensorMDTO[] deviceSensorsMDTO)
            {
                _deviceSensorsMDTO = deviceSensorsMDTO;
            }

            #endregion

            #region Properties

            public SensorMDTO[] DeviceSensorsMDTO
            {
                get { return _deviceSensorsMDTO; }
            }

            #endregion
        }

        #endregion

        #region Nested type: AlarmDetailsHashTable

        /// <summary>
        /// Holder for one alarm's details record.
        /// </summary>
        private class AlarmDetailsHashTable
        {
            #region Variables And Consts

            private readonly AlarmDetailsMDTO _alarmDetailsMDTO;

            #endregion

            #region Class constructor

            public AlarmDetailsHashTable(AlarmDetailsMDTO alarmDetailsMDTO)
            {
                _alarmDetailsMDTO = alarmDetailsMDTO;
            }

            #endregion

            #region Properties

            public AlarmDetailsMDTO AlarmDetailsMDTO
            {
                get { return _alarmDetailsMDTO; }
            }

            #endregion
        }

        #endregion

        #region WebServiceObjectId enum.

        /// <summary>
        /// Fixed numbers for five of the record kinds cached here; alarm details have no entry.
        /// </summary>
        public enum WebServiceObjectId
        {
            DeviceDetailsMDTO = 0,
            InterfaceMDTO = 1,
            SensorMDTO = 2,
            AlarmMDTO = 3,
            CounterMDTO = 4
        }

        #endregion

        #region Variables And Consts

        /// <summary>
        /// Created at type initialization; every caller shares these collections.
        /// </summary>
        private static readonly WebServiceHistory _instance = new WebServiceHistory();

        /// <summary>
        /// Recently seen alarms, oldest at the head; entries move to the tail when seen again, and
        /// no size limit is applied here.
        /// </summary>
        private readonly Queue<AlarmMDTO> _alarmsQueue;
        private readonly Queue<DeviceMDTO> _devicesQueue;

        /// <summary>
        /// Plain Hashtables: keys match by Equals and GetHashCode, so a boxed int 5 finds an entry
        /// stored under int 5 but not one stored under long 5.
        /// </summary>
        readonly Hashtable _deviceDetailsHashTable;
        readonly Hashtable _deviceInterfacesHashTable;
        readonly Hashtable _deviceSensorsHashTable;
        readonly Hashtable _deviceCountersHashTable;
        readonly Hashtable _deviceAlarmsHashTable;
        readonly Hashtable _alarmDetailsHashTable;

        #endregion

        #region Singleton

        private WebServiceHistory()
        {
            _alarmsQueue = new Queue<AlarmMDTO>();
            _devicesQueue = new Queue<DeviceMDTO>();

            _deviceDetailsHashTable = new Hashtable();
            _deviceInterfacesHashTable = new Hashtable();
            _deviceSensorsHashTable = new Hashtable();
            _deviceCountersHashTable = new Hashtable();
            _deviceAlarmsHashTable = new Hashtable();
            _alarmDetailsHashTable = new Hashtable();
        }

        public static WebServiceHistory Instance
        {
            get { return _instance; }
        }

        #endregion

        /// <summary>
        /// Empties both queues and all six tables; the wrapped arrays and records themselves are
        /// not altered.
        /// </summary>
        public void ClearData()
        {
            _alarmsQueue.Clear();
            _devicesQueue.Clear();

            _deviceDetailsHashTable.Clear();
            _deviceInterfacesHashTable.Clear();
            _deviceSensorsHashTable.Clear();
            _deviceCountersHashTable.Clear();
            _deviceAlarmsHashTable.Clear();
            _alarmDetailsHashTable.Clear();
        }

        public AlarmMDTO EnAlarmQueue
        {
            // An alarm equal by Equals to a queued one is moved to the tail; otherwise the first
            // queued alarm with the same id is dropped and the new one appended. With [A(id 1),
            // B(id 2)] queued, setting C(id 1) leaves [B, C].
            set
            {
                if (!_alarmsQueue.Contains(value))
                {
                    foreach (AlarmMDTO alarm in _alarmsQueue)
                    {
                        if (alarm.id == value.id)
                        {
                            // Queue has no way to remove a middle entry, so the queue is rebuilt
                            // from a list without the matching alarm.
                            List<AlarmMDTO> alarms = _alarmsQueue.ToList();
                            _alarmsQueue.Clear();
                            alarms.Remove(alarm);
                            foreach (AlarmMDTO alarm2 in alarms)
                            {
                                _alarmsQueue.Enqueue(alarm2);
                            }
                            // The queue was just rebuilt inside its own foreach, so the loop must
                            // stop here; another step would make the enumerator throw
                            // InvalidOperationException.
                            break;
                        }
                    }
                    _alarmsQueue.Enqueue(value);
                }
                else
                {
                    // Rebuilds without the equal entry, then appends it, so a repeated alarm moves
                    // to the tail instead of appearing twice.
                    List<AlarmMDTO> alarms = _alarmsQueue.ToList();
                    _alarmsQueue.Clear();
                    alarms.Remove(value);
                    foreach (AlarmMDTO alarm2 in alarms)
                    {
                        _alarmsQueue.Enqueue(alarm2);
                    }
                    _alarmsQueue.Enqueue(value);
                }
            }
        }

        public DeviceMDTO EnDeviceQueue
        {
            set
            {
                // Devices are matched only by Equals, with no id comparison; a repeated device is
                // moved to the tail and a new one is appended.
                if (!_devicesQueue.Contains(value))
                {
                    _devicesQueue.Enqueue(value);
                }
                else
                {
                    List<DeviceMDTO> devices = _devicesQueue.ToList();
                    _devicesQueue.Clear();
                    devices.Remove(value);
                    foreach (DeviceMDTO device in devices)
                    {
                        _devicesQueue.Enqueue(device);
                    }
                    _devicesQueue.Enqueue(value);
                }
            }
        } 

        public List<AlarmMDTO> AlarmsList
        {
            // Returns a new list on each call, newest first: for queue [B, C] it gives [C, B];
            // changing the list does not change the queue.
            get { return _alarmsQueue.Reverse().ToList(); }
        }

        public List<DeviceMDTO> DevicesList
        {
            // Same newest-first copy for devices.
            get { return _devicesQueue.Reverse().ToList(); }
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException on an existing key, so an old entry is removed
        /// first and the new value replaces it. The cast throws InvalidCastException if value is
        /// not a DeviceDetailsMDTO, and a null key makes the Hashtable throw ArgumentNullException.
        /// </summary>
        public void AddDeviceDetailsToHistory(object key, object value)
        {
            if(_deviceDetailsHashTable.ContainsKey(key))
            {
                _deviceDetailsHashTable.Remove(key);
            }
            _deviceDetailsHashTable.Add(key, new DeviceDetailsHashTable((DeviceDetailsMDTO)value));
        }

        /// <summary>
        /// True only when the key was added since the last ClearData.
        /// </summary>
        public bool IsDeviceDetailsInHistory(object key)
        {
            var result = false;
            if(_deviceDetailsHashTable.ContainsKey(key))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// The indexer returns null for a missing key, so calling this without a positive
        /// IsDeviceDetailsInHistory check throws NullReferenceException. The result is typed object
        /// and the caller casts it.
        /// </summary>
        public object GetDeviceDetailsFromHistory(object key)
        {
            var hashTable = (DeviceDetailsHashTable)_deviceDetailsHashTable[key];
            return hashTable.DeviceDetailsMDTO;
        }

        /// <summary>
        /// Same replace-on-add rule; value must be an InterfaceMDTO array or null.
        /// </summary>
        public void AddDeviceInterfacesToHistory(object key, object value)
        {
            if (_deviceInterfacesHashTable.ContainsKey(key))
            {
                _deviceInterfacesHashTable.Remove(key);
            }
            _deviceInterfacesHashTable.Add(key, new DeviceInterfacesHashTable((InterfaceMDTO[])value));
        }

        public bool IsDeviceInterfacesInHistory(object key)
        {
            var result = false;
            if (_deviceInterfacesHashTable.ContainsKey(key))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Throws NullReferenceException for a key not in the table; check
        /// IsDeviceInterfacesInHistory first.
        /// </summary>
        public object GetDeviceInterfacesFromHistory(object key)
        {
            var hashTable = (DeviceInterfacesHashTable)_deviceInterfacesHashTable[key];
            return hashTable.DeviceInterfacesMDTO;
        }

        /// <summary>
        /// Replaces any earlier entry for the key; value must be a SensorMDTO array or null.
        /// </summary>
        public void AddDeviceSensorsToHistory(object key, object value)
        {
            if (_deviceSensorsHashTable.ContainsKey(key))
            {
                _deviceSensorsHashTable.Remove(key);
            }
            _deviceSensorsHashTable.Add(key, new DeviceSensorsHashTable((SensorMDTO[])value));
        }

        public bool IsDeviceSensorsInHistory(object key)
        {
            var result = false;
            if (_deviceSensorsHashTable.ContainsKey(key))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// A missing key throws NullReferenceException, as in the other Get methods.
        /// </summary>
        public object GetDeviceSensorsFromHistory(object key)
        {
            var hashTable = (DeviceSensorsHashTable)_deviceSensorsHashTable[key];
            return hashTable.DeviceSensorsMDTO;
        }

        /// <summary>
        /// Replaces any earlier entry; value must be a CounterMDTO array or null.
        /// </summary>
        public void AddDeviceCountersToHistory(object key, object value)
        {
            if (_deviceCountersHashTable.ContainsKey(key))
            {
                _deviceCountersHashTable.Remove(key);
            }
            _deviceCountersHashTable.Add(key, new DeviceCountersHashTable((CounterMDTO[])value));
        }

        public bool IsDeviceCountersInHistory(object key)
        {
            var result = false;
            if (_deviceCountersHashTable.ContainsKey(key))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Check IsDeviceCountersInHistory first; a missing key throws NullReferenceException.
        /// </summary>
        public object GetDeviceCountersFromHistory(object key)
        {
            var hashTable = (DeviceCountersHashTable)_deviceCountersHashTable[key];
            return hashTable.DeviceCountersMDTO;
        }

        /// <summary>
        /// Per-key alarm arrays live here, apart from the recent-alarms queue; adding to one does
        /// not touch the other.
        /// </summary>
        public void AddDeviceAlarmsToHistory(object key, object value)
        {
            if (_deviceAlarmsHashTable.ContainsKey(key))
            {
                _deviceAlarmsHashTable.Remove(key);
            }
            _deviceAlarmsHashTable.Add(key, new DeviceAlarmsHashTable((AlarmMDTO[])value));
        }

        public bool IsDeviceAlarmsInHistory(object key)
        {
            var result = false;
            if (_deviceAlarmsHashTable.ContainsKey(key))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Throws NullReferenceException for a missing key.
        /// </summary>
        public object GetDeviceAlarmsFromHistory(object key)
        {
            var hashTable = (DeviceAlarmsHashTable)_deviceAlarmsHashTable[key];
            return hashTable.DeviceAlarmsMDTO;
        }

        /// <summary>
        /// Replaces any earlier entry; value must be an AlarmDetailsMDTO or null.
        /// </summary>
        public void AddAlarmDetailsToHistory(object key, object value)
        {
            if (_alarmDetailsHashTable.ContainsKey(key))
            {
                _alarmDetailsHashTable.Remove(key);
            }
            _alarmDetailsHashTable.Add(key, new AlarmDetailsHashTable((AlarmDetailsMDTO)value));
        }

        public bool IsAlarmDetailsInHistory(object key)
        {
            var result = false;
            if (_alarmDetailsHashTable.ContainsKey(key))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Check IsAlarmDetailsInHistory first; the record comes back typed as object.
        /// </summary>
        public object GetAlarmDetailsFromHistory(object key)
        {
            var hashTable = (AlarmDetailsHashTable)_alarmDetailsHashTable[key];
            return hashTable.AlarmDetailsMDTO;
        }
    }

    #endregion
}
