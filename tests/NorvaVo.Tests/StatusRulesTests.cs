/*
 * Checks how StatusCreator.GetDeviceStatus maps an alarm count and a simple status to a numeric
 * status and name. It also checks that a status bar turned on from a worker thread can be turned
 * off from the Ui test thread.
 */
using System.Threading;
using NorvaVo.Forms;
using NorvaVo.WebService;
using Xunit;

namespace NorvaVo.Tests
{
    public class StatusRulesTests
    {
        /// <summary>
        /// With no alarms the result is 4 "OK"; two alarms give 0 "Emergency"; with one alarm,
        /// simple statuses 2, 3, 4 and 6 give 1, 2, 3 and 4.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 4, "OK")]
        [InlineData(2, 0, 0, "Emergency")]
        [InlineData(1, 2, 1, "Critical")]
        [InlineData(1, 3, 2, "Error")]
        [InlineData(1, 4, 3, "Warning")]
        [InlineData(1, 6, 4, "OK")]
        public void DeviceStatusFollowsAlarmsAndSimpleStatus(int alarmCount, int simpleStatus, int expectedStatus, string expectedName)
        {
            int status;
            string name;
            StatusCreator.GetDeviceStatus(alarmCount, simpleStatus, out status, out name);

            Assert.Equal(expectedStatus, status);
            Assert.Equal(expectedName, name);
        }

        [Fact]
        public void StatusBarTurnedOnByOneThreadIsTurnedOffByAnother()
        {
            var turnedOn = new ManualResetEventSlim();
            var turnedOff = new ManualResetEventSlim();
            var callThread = new Thread(() =>
            {
                ProgressBar.TurnOnStatusBar();
                turnedOn.Set();
                // The worker stays alive until the turn-off call has finished, so the state is
                // switched off from a different, still running thread.
                turnedOff.Wait();
            });
            callThread.Start();
            turnedOn.Wait();
            try
            {
                Ui.Run(ProgressBar.TurnOffStatusBar);
            }
            finally
            {
                // The worker is released even if Ui.Run throws, so Join cannot block forever.
                turnedOff.Set();
                callThread.Join();
            }
        }
    }
}
