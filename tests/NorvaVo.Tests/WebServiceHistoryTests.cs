using NorvaVo.NorvaVoWebService;
using NorvaVo.WebService;
using Xunit;

namespace NorvaVo.Tests
{
    /// <summary>
    /// The session history: each device and alarm once, newest first, and the cache of what was loaded.
    /// </summary>
    public class WebServiceHistoryTests
    {
        [Fact]
        public void OpenedItemsStayOnceNewestFirst()
        {
            var history = WebServiceHistory.Instance;
            history.ClearData();
            var first = new DeviceMDTO { id = 1 };
            var second = new DeviceMDTO { id = 2 };

            history.EnDeviceQueue = first;
            history.EnDeviceQueue = second;
            history.EnDeviceQueue = first;
            history.EnAlarmQueue = new AlarmMDTO { id = 7 };
            history.EnAlarmQueue = new AlarmMDTO { id = 8 };
            var reloaded = new AlarmMDTO { id = 7 };
            history.EnAlarmQueue = reloaded;

            Assert.Equal(new[] { first, second }, history.DevicesList);
            Assert.Equal(2, history.AlarmsList.Count);
            Assert.Same(reloaded, history.AlarmsList[0]);
            Assert.Equal(8, history.AlarmsList[1].id);
        }

        [Fact]
        public void CacheKeepsTheLatestDataOfEachDeviceUntilCleared()
        {
            var history = WebServiceHistory.Instance;
            history.ClearData();
            var latest = new DeviceDetailsMDTO { name = "latest" };

            history.AddDeviceDetailsToHistory(5L, new DeviceDetailsMDTO { name = "first" });
            history.AddDeviceDetailsToHistory(5L, latest);
            history.AddDeviceInterfacesToHistory(5L, null);

            Assert.Same(latest, history.GetDeviceDetailsFromHistory(5L));
            Assert.False(history.IsDeviceDetailsInHistory(6L));
            Assert.True(history.IsDeviceInterfacesInHistory(5L));
            Assert.Null(history.GetDeviceInterfacesFromHistory(5L));

            history.ClearData();
            Assert.False(history.IsDeviceDetailsInHistory(5L));
        }
    }
}
