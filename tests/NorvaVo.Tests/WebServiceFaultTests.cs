using System;
using NorvaVo.WebService;
using Xunit;

namespace NorvaVo.Tests
{
    /// <summary>
    /// The two fault paths of the web service that the jobs rest on, through WebServiceCreator against the stub server.
    /// </summary>
    public class WebServiceFaultTests : IClassFixture<NmsStub>
    {
        [Fact]
        public void WrongPasswordIsRefusedWithAWarning()
        {
            Ui.Run(() =>
            {
                bool? thrown = null;
                WebServiceCreator.Instance.AsyncLogin("admin", "wrong", asResult =>
                {
                    try
                    {
                        WebServiceCreator.Instance.LoginCallBack(asResult);
                        thrown = false;
                    }
                    catch (Exception)
                    {
                        thrown = true;
                    }
                });

                Assert.Equal("Username or password is invalid.", Ui.CloseMessageBox());
                Ui.WaitFor(() => thrown != null, "the login callback");
                Assert.True(thrown);
            });
        }

        [Fact]
        public void CallWithoutSessionReportsInvalidSession()
        {
            Ui.Run(() =>
            {
                bool done = false;
                WebServiceCreator.Instance.GetAsyncNetworkStatus(asResult =>
                {
                    WebServiceCreator.Instance.NetworkStatusCallBack(asResult);
                    done = true;
                });

                Assert.Equal("Session is invalid. Logout and login again.", Ui.CloseMessageBox());
                Ui.WaitFor(() => done, "the network status callback");
                Assert.Null(WebServiceCreator.Instance.NetworkStatusMDTO);
            });
        }
    }
}
