/*
 * Checks that WebServiceHistory keeps each device and alarm once, with the most recently assigned
 * one first.
 */
using NorvaVo.NorvaVoWebService;
using NorvaVo.WebService;
using Xunit;

namespace NorvaVo.Tests
{
    /// <summary>
    /// The session history: each device and alarm once, newest first.
    /// </summary>
    public class WebServiceHistoryTests
    {
        [Fact]
        public void OpenedItemsStayOnceNewestFirst()
        {
            var history = WebServiceHistory.Instance;
            // Instance is a shared singleton, so entries left by other tests are cleared first.
            history.ClearData();
            var first = new DeviceMDTO { id = 1 };
            var second = new DeviceMDTO { id = 2 };

            history.EnDeviceQueue = first;
            history.EnDeviceQueue = second;
            // Assigning first again moves it back to the front, so the order becomes first,
            // second.
            history.EnDeviceQueue = first;
            history.EnAlarmQueue = new AlarmMDTO { id = 7 };
            history.EnAlarmQueue = new AlarmMDTO { id = 8 };
            // A new object with an existing id replaces the earlier id-7 entry, which Assert.Same
            // confirms.
            var reloaded = new AlarmMDTO { id = 7 };
            history.EnAlarmQueue = reloaded;

            Assert.Equal(new[] { first, second }, history.DevicesList);
            Assert.Equal(2, history.AlarmsList.Count);
            Assert.Same(reloaded, history.AlarmsList[0]);
            Assert.Equal(8, history.AlarmsList[1].id);
        }
    }
}
