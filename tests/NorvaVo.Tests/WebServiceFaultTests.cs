using NorvaVo.WebService;
using Xunit;

namespace NorvaVo.Tests
{
    /// <summary>
    /// The fault path of the web service that the jobs rest on, through WebServiceCreator against the stub server.
    /// </summary>
    public class WebServiceFaultTests : IClassFixture<NmsStub>
    {
        [Fact]
        public void CallWithoutSessionReportsInvalidSession()
        {
            // Runs on the UI thread because the message box and the callback both come back there.
            Ui.Run(() =>
            {
                bool done = false;
                // No session was opened, so the stub's fault shows up as this message box.
                Assert.Equal("Session is invalid. Logout and login again.", Ui.CloseMessageBox(() =>
                    WebServiceCreator.Instance.GetAsyncNetworkStatus(asResult =>
                    {
                        WebServiceCreator.Instance.NetworkStatusCallBack(asResult);
                        done = true;
                    })));
                Ui.WaitFor(() => done, "the network status callback");
                // The failed call leaves the network status unset.
                Assert.Null(WebServiceCreator.Instance.NetworkStatusMDTO);
            });
        }
    }
}
