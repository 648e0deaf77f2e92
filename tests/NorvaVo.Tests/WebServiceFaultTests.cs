using System;
using System.Threading.Tasks;
using NorvaVo.WebService;
using Xunit;

namespace NorvaVo.Tests
{
    /// <summary>
    /// The two fault paths of the web service that the jobs rest on, through WebServiceCreator against the stub server.
    /// </summary>
    public class WebServiceFaultTests : IClassFixture<NmsStub>
    {
        private static IAsyncResult Answer(Action<AsyncCallback> call)
        {
            IAsyncResult result = null;
            call(asResult => result = asResult);
            Ui.WaitFor(() => result != null, "the server's answer");
            return result;
        }

        [Fact]
        public void WrongPasswordIsRefusedWithAWarning()
        {
            Ui.Run(() =>
            {
                IAsyncResult result = Answer(callback => WebServiceCreator.Instance.AsyncLogin("admin", "wrong", callback));
                Task login = Task.Run(() => WebServiceCreator.Instance.LoginCallBack(result));

                Assert.Equal("Username or password is invalid.", Ui.CloseMessageBox());
                Assert.ThrowsAny<Exception>(() => login.Wait());
            });
        }

        [Fact]
        public void CallWithoutSessionReportsInvalidSession()
        {
            Ui.Run(() =>
            {
                IAsyncResult result = Answer(callback => WebServiceCreator.Instance.GetAsyncNetworkStatus(callback));
                Task status = Task.Run(() => WebServiceCreator.Instance.NetworkStatusCallBack(result));

                Assert.Equal("Session is invalid. Logout and login again.", Ui.CloseMessageBox());
                status.Wait();
                Assert.Null(WebServiceCreator.Instance.NetworkStatusMDTO);
            });
        }
    }
}
