/*
 * Opens the second alarm of the full list in the client and checks the details the server returns
 * for it. It then assigns and clears the alarm on the details screen and checks that labels and
 * buttons follow. The run relies on the stub server's newest-first order of alarms. It also relies
 * on the stub's assign operation, which sets status 1 and the session's user, and its clear
 * operation, which sets status 2.
 */
using System.Windows.Forms;
using NorvaVo.Forms;
using NorvaVo.WebService;
using Xunit;

namespace NorvaVo.Tests
{
    /// <summary>
    /// Alarm details and the actions on an alarm; they change the server's data, so they have a server of their own.
    /// </summary>
    public class AlarmActionTests : IClassFixture<NmsStub>
    {
        private readonly NmsStub _stub;

        public AlarmActionTests(NmsStub stub)
        {
            _stub = stub;
        }

        [Fact]
        public void AlarmDetailsShowTheAlarmAndAssignAndClearIt()
        {
            Ui.Run(() =>
            {
                App.LogIn(_stub);
                FormsCreator.Instance.MenuForm.AlarmsClick();
                var list = App.Get<ListView>(FormsCreator.Instance.AlarmsForm, "alarmsListView");
                // The 21 rows are the first 20 alarms plus the Get more row.
                Ui.WaitFor(() => list.Items.Count == 21, "the alarms");
                App.Activate(list, 1);

                var details = FormsCreator.Instance.AlarmDetailsForm;
                Assert.True(details.Visible);
                // The form is shown before its details arrive, so the test waits for the
                // description to be filled.
                Ui.WaitFor(() => App.Text(details, "descriptionLabel") != "", "the alarm's details");
                Assert.Equal("Service HTTP not responding", App.Text(details, "descriptionLabel"));
                Assert.Equal("edge-firewall-02", App.Text(details, "deviceLabel"));
                Assert.Equal("10.0.3.9", App.Text(details, "sourceIpLabel"));
                Assert.Equal("Error", App.Text(details, "severityLabel"));
                Assert.Equal("New", App.Text(details, "statusLabel"));
                Assert.Equal("07-12-26 20:59:00", App.Text(details, "createdOnLabel"));
                Assert.Equal("", App.Text(details, "assignedToLabel"));
                // The alarm just opened is recorded first in the client's history.
                Assert.Equal(23, WebServiceHistory.Instance.AlarmsList[0].id);

                Assert.True(App.Get<Button>(details, "assignAlarmButton").Enabled);
                Assert.Equal("The alarm is assigned to you.", Ui.CloseMessageBox(() => App.Click(details, "assignAlarmButton")));
                // The stub stores the logged-in user's name, admin, as assignedTo, and the label
                // shows it once the details are read again.
                Ui.WaitFor(() => App.Text(details, "assignedToLabel") == "admin", "the alarm assigned");
                Assert.Equal("Assigned", App.Text(details, "statusLabel"));
                Assert.False(App.Get<Button>(details, "assignAlarmButton").Enabled);

                Assert.True(App.Get<Button>(details, "clearAlarmButton").Enabled);
                Assert.Equal("The alarm is cleared.", Ui.CloseMessageBox(() => App.Click(details, "clearAlarmButton")));
                // Clearing gives status 2, after which the clear button must also be disabled.
                Ui.WaitFor(() => App.Text(details, "statusLabel") == "Cleared", "the alarm cleared");
                Assert.False(App.Get<Button>(details, "clearAlarmButton").Enabled);
            });
        }
    }
}
