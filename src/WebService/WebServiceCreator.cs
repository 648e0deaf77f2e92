/*
 * Wraps a single web-service proxy as a shared singleton and keeps the latest result of each
 * request in a field that forms read through properties. Most requests run in two steps: a
 * GetAsync/Async method starts the call with a caller-supplied callback and a state string, and
 * that callback is expected to call the matching CallBack method, which ends the call and stores
 * the result. Per-device and per-alarm results are also recorded in WebServiceHistory under the
 * caller's id, and the FromHistory methods later copy cached entries back into the same fields
 * without a request. A state string of "get…" replaces a list and "getMore…" appends a page to it.
 * Server faults become localized warning boxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorvaVo.Forms;
using NorvaVo.Properties;
using NorvaVo.NorvaVoWebService;

namespace NorvaVo.WebService
{
    internal class WebServiceCreator
    {
        /// <summary>
        /// Created eagerly, so every form reads and refreshes the same cached results through
        /// Instance.
        /// </summary>
        private static readonly WebServiceCreator _instance = new WebServiceCreator();
        /// <summary>
        /// Each result field holds only the most recent answer for its request type: callbacks
        /// overwrite it, the FromHistory methods replace it from the cache, and ClearData resets it
        /// to null.
        /// </summary>
        private AlarmMDTO[] _alarmMDTO;
        private AlarmMDTO[] _deviceAlarmMDTO;
        private AlarmDetailsMDTO _alarmDetailsMDTO;
        private DeviceMDTO[] _allDeviceMDTO;
        private DeviceMDTO[] _failedDeviceMDTO;
        private DeviceDetailsMDTO _deviceDetailsMDTO;
        private InterfaceMDTO[] _deviceInterfaceMDTO;
        private SensorMDTO[] _deviceSensorMDTO;
        private CounterMDTO[] _deviceCounterMDTO;
        private NetworkStatusMDTO _networkStatusMDTO;
        private ServerInfoMDTO _serverInfoMDTO;
        private string _webServiceNmsVersion;
        /// <summary>
        /// Base address typed by the user; the proxy does not use it until SetWebServiceNmsUrl
        /// copies it over.
        /// </summary>
        private string _webServiceNmsUrl;
        /// <summary>
        /// Set when login starts, before the server answers, so it holds the name even if that
        /// login later fails.
        /// </summary>
        private string _userLogin;
        /// <summary>
        /// One proxy serves every request, so the Url and Timeout set on it apply to all calls made
        /// afterwards.
        /// </summary>
        private readonly MobileGatewayWebService _webService;

        private WebServiceCreator()
        {
            _webService = new MobileGatewayWebService();
        }

        public static WebServiceCreator Instance
        {
            get { return _instance; }
        }

        public string WebServiceNmsUrl
        {
            get { return _webServiceNmsUrl; }
            set { _webServiceNmsUrl = value; }
        }

        public void SetWebServiceNmsUrl()
        {
            // Appends the resource path to the stored base address. Changing WebServiceNmsUrl
            // later has no effect on requests until this is called again.
            _webService.Url = _webServiceNmsUrl + Resources.webServiceNmsUrl;
        }

        public int WebServiceTimeout
        {
            // Passes straight through to the proxy, so no value is kept here.
            get { return _webService.Timeout; }
            set { _webService.Timeout = value; }
        }

        public AlarmMDTO[] AlarmMDTO
        {
            get { return _alarmMDTO; }
        }

        public AlarmMDTO[] DeviceAlarmMDTO
        {
            get { return _deviceAlarmMDTO; }
        }

        public AlarmDetailsMDTO AlarmDetailsMDTO
        {
            get { return _alarmDetailsMDTO; }
        }

        public DeviceDetailsMDTO DeviceDetailsMDTO
        {
            get { return _deviceDetailsMDTO; }
        }

        public DeviceMDTO[] AllDeviceMDTO
        {
            get { return _allDeviceMDTO; }
        }

        public DeviceMDTO[] FailedDeviceMDTO
        {
            get { return _failedDeviceMDTO; }
        }

        public InterfaceMDTO[] DeviceInterfaceMDTO
        {
            get { return _deviceInterfaceMDTO; }
        }

        public NetworkStatusMDTO NetworkStatusMDTO
        {
            get { return _networkStatusMDTO; }
        }

        public SensorMDTO[] DeviceSensorMDTO
        {
            get { return _deviceSensorMDTO; }
        }

        public CounterMDTO[] DeviceCounterMDTO
        {
            get { return _deviceCounterMDTO; }
        }

        public ServerInfoMDTO ServerInfoMDTO
        {
            get { return _serverInfoMDTO; }
        }

        public string WebServiceNmsVersion
        {
            get { return _webServiceNmsVersion; }
        }

        public string UserLogin
        {
            get { return _userLogin; }
        }

        /// <summary>
        /// Turns a failed call into a warning box in the current UI language, choosing the text
        /// from the exception's type or message.
        /// </summary>
        private void WebServiceException(Exception ex)
        {
            string exceptionMessage = "";

            // An InvalidCastException carries no fault code, so it is mapped to its own key and
            // shares the general-error text. Any other exception is matched on its message. For
            // example, a message of "FAULT_SESSION_INVALID" with Polish selected shows the Polish
            // session text, and an unknown message is shown unchanged.
            switch (ex is InvalidCastException ? "InvalidCastException" : ex.Message)
            {
                case "FAULT_AUTENTICATION_FAILED":
                    // Only En and Pl set the text. Any other language leaves the message empty for
                    // the known fault codes.
                    switch (LanguageCreator.Instance.LanguageShortcut)
                    {
                        case LanguageCreator.Language.En:
                            exceptionMessage = "Username or password is invalid.";
                            break;
                        case LanguageCreator.Language.Pl:
                            exceptionMessage = "Użytkownik lub hasło jest nieprawidłowe.";
                            break;
                    }
                    break;
                case "FAULT_SESSION_INVALID":
                    switch (LanguageCreator.Instance.LanguageShortcut)
                    {
                        case LanguageCreator.Language.En:
                            exceptionMessage = "Session is invalid. Logout and login again.";
                            break;
                        case LanguageCreator.Language.Pl:
                            exceptionMessage = "Sesja wygasła. Wyloguj i zaloguj się jeszcze raz.";
                            break;
                    }
                    break;
                case "FAULT_GENERAL_ERROR":
                case "InvalidCastException":
                    switch (LanguageCreator.Instance.LanguageShortcut)
                    {
                        case LanguageCreator.Language.En:
                            exceptionMessage = "There was a problem with web service. Please logout and login again.";
                            break;
                        case LanguageCreator.Language.Pl:
                            exceptionMessage = "Wystąpił problem z web serwisem. Wyloguj i zaloguj się jeszcze raz.";
                            break;
                    }
                    break;
                default:
                    exceptionMessage = ex.Message;
                    break;
            }

            string messageTitle = "";

            // The title follows the same two languages; any other language leaves it empty.
            switch (LanguageCreator.Instance.LanguageShortcut)
            {
                case LanguageCreator.Language.En:
                    messageTitle = "Information";
                    break;
                case LanguageCreator.Language.Pl:
                    messageTitle = "Informacja";
                    break;
            }

            MessageBox.Show(exceptionMessage, messageTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Resets every cached result and the history cache. The login name, server version, URL
        /// and timeout are kept.
        /// </summary>
        public void ClearData()
        {
            _alarmMDTO = null;
            _alarmDetailsMDTO = null;
            _allDeviceMDTO = null;
            _failedDeviceMDTO = null;
            _deviceDetailsMDTO = null;
            _deviceInterfaceMDTO = null;
            _deviceSensorMDTO = null;
            _deviceCounterMDTO = null;
            _deviceAlarmMDTO = null;
            _networkStatusMDTO = null;
            _serverInfoMDTO = null;

            WebServiceHistory.Instance.ClearData();
        }

        public void AsyncLogin(string username, string password, AsyncCallback callback)
        {
            _userLogin = username;
            // The "login" state string is passed to the proxy along with the call.
            _webService.Beginlogin(username, password, callback.Invoke, "login");
        }

        /// <summary>
        /// Must be called from the callback given to AsyncLogin. On failure it shows the warning
        /// and then throws a plain Exception, so the caller's callback can tell a failed login from
        /// a successful one.
        /// </summary>
        public void LoginCallBack(IAsyncResult asResult)
        {
            try
            {
                bool success, nmsLight;
                _webService.Endlogin(asResult, out success, out nmsLight);
            }
            catch (Exception ex)
            {
                WebServiceException(ex);
                throw new Exception();
            }
        }

        public void AsyncLogout(AsyncCallback callback)
        {
            // The "logout" state string is passed to the proxy with the request.
            _webService.Beginlogout(callback.Invoke, "logout");
        }

        /// <summary>
        /// Logout failures show no message and are not rethrown, so the caller continues as if
        /// logout succeeded.
        /// </summary>
        public void LogoutCallBack(IAsyncResult asResult)
        {
            try
            {
                _webService.Endlogout(asResult);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Blocking variant of the version request. The version is cleared first, so a failed call
        /// leaves it null rather than stale. The failure is rethrown as a plain Exception without a
        /// warning box.
        /// </summary>
        public void GetNmsVersion()
        {
            try
            {
                _webServiceNmsVersion = null;

                var response = _webService.getNmsVersion();
                _webServiceNmsVersion = response.@return;
            }
            catch (Exception)
            {
                throw new Exception();
            }
        }

        public void GetAsyncNmsVersion(AsyncCallback callback)
        {
            // Unlike most starters, the callback is handed to the proxy directly rather than
            // through Invoke.
            _webService.BegingetNmsVersion(callback, "nmsVersion");
        }

        /// <summary>
        /// Call from the callback given to GetAsyncNmsVersion. It behaves like GetNmsVersion: the
        /// version is null on failure, and the error is rethrown without a message box.
        /// </summary>
        public void NmsVersionCallBack(IAsyncResult asResult)
        {
            try
            {
                _webServiceNmsVersion = null;

                var response = _webService.EndgetNmsVersion(asResult);
                _webServiceNmsVersion = response.@return;
            }
            catch (Exception)
            {
                throw new Exception();
            }
        }

        public void GetAsyncNmsServerInfo(AsyncCallback callback)
        {
            _webService.BegingetNmsServerInfo(callback, "nmsServerInfo");
        }

        /// <summary>
        /// Failures leave _serverInfoMDTO null and show no message.
        /// </summary>
        public void NmsServerInfoCallBack(IAsyncResult asResult)
        {
            try
            {
                _serverInfoMDTO = null;

                var response = _webService.EndgetNmsServerInfo(asResult);
                _serverInfoMDTO = response.@return;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both branches send the same request, and only the state string differs. AlarmsCallBack
        /// reads that string to decide whether to replace the list or append to it. Each true after
        /// a value marks that value as supplied to the proxy.
        /// </summary>
        public void GetAsyncAlarms(bool getMore, long id, int status, int severity, long alarmId, int count, AsyncCallback callback)
        {
            if (!getMore)
                _webService.BegingetAlarms(id, true, status, true, severity, true, alarmId, true, count, true, callback.Invoke,
                    "getAlarms");
            else
                _webService.BegingetAlarms(id, true, status, true, severity, true, alarmId, true, count, true, callback.Invoke,
                    "getMoreAlarms");
        }

        public void AlarmsCallBack(IAsyncResult asResult)
        {
            try
            {
                // The state string set in GetAsyncAlarms selects the branch. Any other state ends
                // nothing and changes nothing.
                if (asResult.AsyncState.ToString() == "getAlarms")
                {
                    // Cleared before ending the call, so a failure leaves no stale first page.
                    _alarmMDTO = null;
                    _alarmMDTO = _webService.EndgetAlarms(asResult);
                }
                else if (asResult.AsyncState.ToString() == "getMoreAlarms")
                {
                    var response = _webService.EndgetAlarms(asResult);

                    // Appends the new page after the alarms already held. For example, 20 held
                    // plus a page of 20 gives 40, and a null page keeps the 20.
                    var mergedAlarms = _alarmMDTO.Concat(response ?? new AlarmMDTO[0]);
                    _alarmMDTO = mergedAlarms.ToArray();
                }
            }
            catch (Exception ex)
            {
                WebServiceException(ex);
            }
        }

        /// <summary>
        /// Ends the same alarm request as AlarmsCallBack, but ignores the state string and stores
        /// the result apart from the main alarm list. It then caches the result under the caller's
        /// id for GetDeviceAlarmsFromHistory.
        /// </summary>
        public void DeviceAlarmsCallBack(long id, IAsyncResult asResult)
        {
            try
            {
                _deviceAlarmMDTO = null;
                _deviceAlarmMDTO = _webService.EndgetAlarms(asResult);

                WebServiceHistory.Instance.AddDeviceAlarmsToHistory(id, _deviceAlarmMDTO);
            }
            catch (Exception ex)
            {
                WebServiceException(ex);
            }
        }

        /// <summary>
        /// A blocking call that writes the server's count into the caller's variable. Failures show
        /// no message and are not rethrown.
        /// </summary>
        public void GetAlarmsCount(long id, int status, int severity, ref int count)
        {
            try
            {
                bool nmsLight;
                _webService.getAlarmsCount(id, true, status, true, severity, true, out count, out nmsLight);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only starting the request is guarded, and errors at that point are ignored without a
        /// message.
        /// </summary>
        public void GetAsyncAlarmDetailsByAlarmID(long id, AsyncCallback callback)
        {
            try
            {
                _webService.BegingetAlarmDetailsByAlarmID(id, true, callback.Invoke, "alarmDetails");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The result is stored and then cached under id, so a later GetAlarmDetailsFromHistory
        /// with the same key restores it without a request.
        /// </summary>
        public void AlarmDetailsCallBack(long id, IAsyncResult asResult)
        {
            try
            {
                _alarmDetailsMDTO = null;
                _alarmDetailsMDTO = _webService.EndgetAlarmDetailsByAlarmID(asResult);

                WebServiceHistory.Instance.AddAlarmDetailsToHistory(id, AlarmDetailsMDTO);
            }
            catch (Exception ex)
            {
                WebServiceException(ex);
            }
        }

        public void AssignAsyncAlarmToMe(long id, AsyncCallback callback)
        {
            // The callback is passed directly, and AssignAlarmToMeCallBack must be called from it
            // to end the request.
            _webService.BeginassignAlarmToMe(id, true, callback, "assignAlarmToMe");
        }

        /// <summary>
        /// Returns the server's success flag. On an exception it shows the warning and returns
        /// false, so false means either a refused assignment or a failed call.
        /// </summary>
        public bool AssignAlarmToMeCallBack(IAsyncResult asResult)
        {
            try
            {
                bool success, nmsLight;
                _webService.EndassignAlarmToMe(asResult, out success, out nmsLight);

                return success;
            }
            catch (Exception ex)
            {
                WebServiceException(ex);
                return false;
            }
        }

        public void ClearAsyncAlarm(long id, AsyncCallback callback)
        {
            _webService.BeginclearAlarm(id, true, callback, "clearAlarm");
        }

        /// <summary>
        /// Same pattern as AssignAlarmToMeCallBack: the server's flag on success, and a warning
        /// plus false on any exception.
        /// </summary>
        public bool ClearAlarmCallBack(IAsyncResult asResult)
        {
            try
            {
                bool success, nmsLight;
                _webService.EndclearAlarm(asResult, out success, out nmsLight);

                return success;
            }
            catch (Exception ex)
            {
                WebServiceException(ex);
                return false;
            }
        }

        public void GetAsyncDeviceDetailsByDeviceID(long id, AsyncCallback callback)
        {
            _webService.BegingetDeviceDetailsByDeviceID(id, true, callback.Invoke, "deviceDetails");
        }

        /// <summary>
        /// Stores the details and caches them under id for GetDeviceDetailsFromHistory.
        /// </summary>
        public void DeviceDetailsCallBack(long id, IAsyncResult asResult)
        {
            try
            {
                _deviceDetailsMDTO = null;
                _deviceDetailsMDTO = _webService.EndgetDeviceDetailsByDeviceID(asResult);

                WebServiceHistory.Instance.AddDeviceDetailsToHistory(id, DeviceDetailsMDTO);
            }
            catch (Exception ex)
            {
                WebServiceException(ex);
            }
        }

        /// <summary>
        /// Filter 0 requests failed devices and filter 1 requests all devices, each paged by offset
        /// and count. Any other filter starts no request, so the callback never runs.
        /// </summary>
        public void GetAsyncDevicesByFilter(bool getMore, int filter, int offset, int count, AsyncCallback callback)
        {
            if (filter == 0)
            {
                if (!getMore)
                    _webService.BegingetDevicesByFilter(filter, true, offset, true, count, true, callback.Invoke, "getFailedDevices");
                else
                    _webService.BegingetDevicesByFilter(filter, true, offset, true, count, true, callback.Invoke, "getMoreFailedDevices");
            }
            else if (filter == 1)
            {
                if (!getMore)
                    _webService.BegingetDevicesByFilter(filter, true, offset, true, count, true, callback.Invoke, "getAllDevices");
                else
                    _webService.BegingetDevicesByFilter(filter, true, offset, true, count, true, callback.Invoke, "getMoreAllDevices");
            }
        }

        /// <summary>
        /// The four state strings keep the failed and all-device lists apart. A "getMore" state
        /// appends to its list: for example, 50 held plus 25 returned gives 75, and a null page
        /// keeps 50.
        /// </summary>
        public void DevicesCallBack(IAsyncResult asResult)
        {
            try
            {
                if (asResult.AsyncState.ToString() == "getFailedDevices")
                {
                    _failedDeviceMDTO = null;
                    _failedDeviceMDTO = _webService.EndgetDevicesByFilter(asResult);
                }
                else if (asResult.AsyncState.ToString() == "getMoreFailedDevices")
                {
                    var response = _webService.EndgetDevicesByFilter(asResult);

                    var mergedDevices = _failedDeviceMDTO.Concat(response ?? new DeviceMDTO[0]);
                    _failedDeviceMDTO = mergedDevices.ToArray();
                }
                else if (asResult.AsyncState.ToString() == "getAllDevices")
                {
                    _allDeviceMDTO = null;
                    _allDeviceMDTO = _webService.EndgetDevicesByFilter(asResult);
                }
                else if (asResult.AsyncState.ToString() == "getMoreAllDevices")
                {
                    var response = _webService.EndgetDevicesByFilter(asResult);

                    var mergedDevices = _allDeviceMDTO.Concat(response ?? new DeviceMDTO[0]);
                    _allDeviceMDTO = mergedDevices.ToArray();
                }
            }
            catch (Exception ex)
            {
                WebServiceException(ex);
            }
        }

        /// <summary>
        /// A blocking count for a filter, written into the caller's variable. Failures show no
        /// message and are not rethrown.
        /// </summary>
        public void GetDevicesCountByFilter(int filter, ref int count)
        {
            try
            {
                bool nmsLight;
                _webService.getDevicesCountByFilter(filter, true, out count, out nmsLight);
            }
            catch (Exception)
            {
            }
        }

        public void GetAsyncInterfacesByDeviceId(long id, AsyncCallback callback)
        {
            _webService.BegingetInterfacesByDeviceId(id, true, callback.Invoke, "interfaces");
        }

        /// <summary>
        /// Stores the interfaces and caches them under id for GetDeviceInterfacesFromHistory.
        /// </summary>
        public void InterfacesCallBack(long id, IAsyncResult asResult)
        {
            try
            {
                _deviceInterfaceMDTO = null;
                _deviceInterfaceMDTO = _webService.EndgetInterfacesByDeviceId(asResult);

                WebServiceHistory.Instance.AddDeviceInterfacesToHistory(id, _deviceInterfaceMDTO);
            }
            catch (Exception ex)
            {
                WebServiceException(ex);
            }
        }

        public void GetAsyncNetworkStatus(AsyncCallback callback)
        {
            _webService.BegingetNetworkStatus(callback.Invoke, "networkStatus");
        }

        /// <summary>
        /// The status is unwrapped from the response object and is cleared first, so a failure
        /// leaves it null.
        /// </summary>
        public void NetworkStatusCallBack(IAsyncResult asResult)
        {
            try
            {
                _networkStatusMDTO = null;
                var response = _webService.EndgetNetworkStatus(asResult);
                _networkStatusMDTO = response.@return;
            }
            catch (Exception ex)
            {
                WebServiceException(ex);
            }
        }

        public void GetAsyncSensorsByDeviceId(long id, AsyncCallback callback)
        {
            _webService.BegingetSensorsByDeviceId(id, true, callback.Invoke, "sensors");
        }

        /// <summary>
        /// Stores the sensors and caches them under id for GetDeviceSensorsFromHistory.
        /// </summary>
        public void SensorsCallBack(long id, IAsyncResult asResult)
        {
            try
            {
                _deviceSensorMDTO = null;
                _deviceSensorMDTO = _webService.EndgetSensorsByDeviceId(asResult);

                WebServiceHistory.Instance.AddDeviceSensorsToHistory(id, _deviceSensorMDTO);
            }
            catch (Exception ex)
            {
                WebServiceException(ex);
            }
        }

        public void GetAsyncCountersByDeviceId(long id, AsyncCallback callback)
        {
            _webService.BegingetCountersByDeviceId(id, true, callback.Invoke, "counters");
        }

        /// <summary>
        /// Stores the counters and caches them under id for GetDeviceCountersFromHistory.
        /// </summary>
        public void CountersCallBack(long id, IAsyncResult asResult)
        {
            try
            {
                _deviceCounterMDTO = null;
                _deviceCounterMDTO = _webService.EndgetCountersByDeviceId(asResult);

                WebServiceHistory.Instance.AddDeviceCountersToHistory(id, _deviceCounterMDTO);
            }
            catch (Exception ex)
            {
                WebServiceException(ex);
            }
        }

        /// <summary>
        /// Restores cached device details into the same field that DeviceDetailsCallBack fills, so
        /// forms read DeviceDetailsMDTO the same way in both cases. The cast requires the cached
        /// entry to be a DeviceDetailsMDTO.
        /// </summary>
        public void GetDeviceDetailsFromHistory(object key)
        {
            _deviceDetailsMDTO = (DeviceDetailsMDTO)WebServiceHistory.Instance.GetDeviceDetailsFromHistory(key);
        }

        public void GetDeviceInterfacesFromHistory(object key)
        {
            // The key must be the id that InterfacesCallBack passed to the history, and the cached
            // entry must be an InterfaceMDTO array.
            _deviceInterfaceMDTO = (InterfaceMDTO[])WebServiceHistory.Instance.GetDeviceInterfacesFromHistory(key);
        }

        public void GetDeviceSensorsFromHistory(object key)
        {
            _deviceSensorMDTO = (SensorMDTO[])WebServiceHistory.Instance.GetDeviceSensorsFromHistory(key);
        }

        public void GetDeviceCountersFromHistory(object key)
        {
            _deviceCounterMDTO = (CounterMDTO[])WebServiceHistory.Instance.GetDeviceCountersFromHistory(key);
        }

        public void GetDeviceAlarmsFromHistory(object key)
        {
            // This restores device alarms only. The main alarm list filled by AlarmsCallBack is
            // not changed.
            _deviceAlarmMDTO = (AlarmMDTO[])WebServiceHistory.Instance.GetDeviceAlarmsFromHistory(key);
        }

        public void GetAlarmDetailsFromHistory(object key)
        {
            // This restores the entry that AlarmDetailsCallBack cached under the same key.
            _alarmDetailsMDTO = (AlarmDetailsMDTO)WebServiceHistory.Instance.GetAlarmDetailsFromHistory(key);
        }
    }
}
