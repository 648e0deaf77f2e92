using System.Net;
using NorvaVo.Forms.DeviceDetailsForm;
using NorvaVo.WebService;
using Xunit;

namespace NorvaVo.Tests
{
    public class StatusRulesTests
    {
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

        [Theory]
        [InlineData("255.255.255.0", 24)]
        [InlineData("255.255.255.252", 30)]
        [InlineData("0.0.0.0", 0)]
        public void MaskBecomesPrefix(string mask, int prefix)
        {
            Assert.Equal(prefix, IpCidr.ToCidr(IPAddress.Parse(mask)));
        }
    }
}
