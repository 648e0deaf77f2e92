/*
 * Runs each job of the client end to end through its own forms, against one stub server shared by
 * the class. Every test starts from App.Restart or App.LogIn so that earlier tests leave no forms,
 * data or files behind. Handlers are fired by reflection, and then the test waits for the list or
 * label a call fills, since replies come after the action returns. Expected counts and texts come
 * from the stub's data file and its rules: failed devices are those with an alarm not cleared, the
 * client shows pages of 20 plus a Get more row, and alarms come newest first. No test here changes
 * the stub's alarms, so the counts hold in any order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorvaVo.Forms;
using NorvaVo.WebService;
using Xunit;

namespace NorvaVo.Tests
{
    /// <summary>
    /// The program's jobs (start, log in, remember me, settings, language, main menu, devices, device details,
    /// alarms, alarm details, history, about, navigation, logout), each from the program's start through its
    /// own forms, against the stub NMS server.
    /// </summary>
    public class JobTests : IClassFixture<NmsStub>
    {
        private readonly NmsStub _stub;

        public JobTests(NmsStub stub)
        {
            _stub = stub;
        }

        private static FormsCreator Forms
        {
            get { return FormsCreator.Instance; }
        }

        /// <summary>Opens Devices on its Failed tab and waits for the failed devices.</summary>
        private static ListView OpenFailedDevices(TemplateForm from)
        {
            from.DevicesClick();
            // Tab 0 is the Failed tab; selecting it makes the failed list the one that loads.
            App.Get<TabControl>(Forms.DevicesForm, "devicesTabControl").SelectedIndex = 0;
            var failed = App.Get<ListView>(Forms.DevicesForm, "failedDevicesListView");
            // 12 is the stub data's count of devices with at least one alarm whose status is not
            // 2, the answer to filter 0.
            Ui.WaitFor(() => failed.Items.Count == 12, "the failed devices");
            return failed;
        }

        [Fact]
        public void StartShowsLoginScreenWithLoginDisabledUntilBothFieldsAreTyped()
        {
            Ui.Run(() =>
            {
                App.Restart(_stub);
                var login = Forms.LoginForm;

                Assert.True(login.Visible);
                Assert.Equal("NorvaVo - Login", App.Text(login, "titleLabel"));
                Assert.Equal("User name:", App.Text(login, "usernameLabel"));
                // Both fields are empty after Restart, so Login starts disabled and the log menu
                // item follows the same rule.
                Assert.False(App.Get<Button>(login, "loginButton").Enabled);

                App.Get<TextBox>(login, "usernameTextBox").Text = "admin";
                Assert.False(App.Get<Button>(login, "loginButton").Enabled);
                Assert.False(App.Get<MenuItem>(login, "logMenuItem").Enabled);

                App.Get<TextBox>(login, "passwordTextBox").Text = "admin";
                Assert.True(App.Get<Button>(login, "loginButton").Enabled);
                Assert.True(App.Get<MenuItem>(login, "logMenuItem").Enabled);
            });
        }

        [Fact]
        public void LogInOpensTheMainMenu()
        {
            Ui.Run(() =>
            {
                App.LogIn(_stub);

                // LogIn already waited for the menu, so the login form can be checked as hidden
                // without another wait.
                Assert.False(Forms.LoginForm.Visible);
                Assert.Equal("NorvaVo - Main menu", App.Text(Forms.MenuForm, "titleLabel"));
            });
        }

        [Fact]
        public void WrongPasswordWarnsAndEmptiesThePassword()
        {
            Ui.Run(() =>
            {
                App.Restart(_stub);

                // The stub's CheckUser fails for this password and it replies with an
                // authentication fault, which must reach the user as this text.
                Assert.Equal("Username or password is invalid.", Ui.CloseMessageBox(() => App.TypeLogin("admin", "wrong")));
                // The password is emptied only after the reply, so it is awaited; the user name
                // stays as typed.
                Ui.WaitFor(() => App.Text(Forms.LoginForm, "passwordTextBox") == "", "the password to be emptied");
                Assert.Equal("admin", App.Text(Forms.LoginForm, "usernameTextBox"));
                Assert.False(Forms.MenuForm.Visible);
            });
        }

        [Fact]
        public void UnreachableServerWarnsWithTheError()
        {
            Ui.Run(() =>
            {
                App.Restart(_stub);
                // Nothing is expected to listen on port 1, so the call fails on the connection
                // rather than with a SOAP fault; the test asks only for a message other than the
                // bad-password one.
                WebServiceCreator.Instance.WebServiceNmsUrl = "http://localhost:1";
                WebServiceCreator.Instance.SetWebServiceNmsUrl();

                string message = Ui.CloseMessageBox(() => App.TypeLogin("admin", "admin"));
                Assert.False(string.IsNullOrEmpty(message));
                Assert.NotEqual("Username or password is invalid.", message);
                Ui.WaitFor(() => App.Text(Forms.LoginForm, "passwordTextBox") == "", "the password to be emptied");
            });
        }

        [Fact]
        public void RememberMeFillsTheFieldsAtTheNextStartOnlyWhenTicked()
        {
            Ui.Run(() =>
            {
                App.LogIn(_stub);
                // With remember ticked login.dat is written, yet the user name must not appear in
                // it as plain text.
                Assert.DoesNotContain("admin", File.ReadAllText(App.DataFile("login.dat")));

                // Form.Load is raised only the first time a form is shown, so the handler is
                // called directly to read the kept login.dat.
                App.Restart(_stub, true);
                App.Call(Forms.LoginForm, "LoginForm_Load", null, EventArgs.Empty);
                Assert.Equal("admin", App.Text(Forms.LoginForm, "usernameTextBox"));
                Assert.Equal("admin", App.Text(Forms.LoginForm, "passwordTextBox"));

                // Unticking before the next login must empty what is saved, as the following start
                // shows.
                App.Get<CheckBox>(Forms.LoginForm, "rememberCheckBox").Checked = false;
                App.TypeLogin("admin", "admin");
                Ui.WaitFor(() => Forms.MenuForm.Visible, "the main menu");

                App.Restart(_stub, true);
                App.Call(Forms.LoginForm, "LoginForm_Load", null, EventArgs.Empty);
                Assert.Equal("", App.Text(Forms.LoginForm, "usernameTextBox"));
                Assert.Equal("", App.Text(Forms.LoginForm, "passwordTextBox"));

                // A user name and password with non-ASCII letters check that the saved file keeps
                // them; the stub data must hold this user for the menu to appear.
                App.TypeLogin("łukasz", "hasło");
                Ui.WaitFor(() => Forms.MenuForm.Visible, "the main menu");
                App.Restart(_stub, true);
                App.Call(Forms.LoginForm, "LoginForm_Load", null, EventArgs.Empty);
                Assert.Equal("łukasz", App.Text(Forms.LoginForm, "usernameTextBox"));
                Assert.Equal("hasło", App.Text(Forms.LoginForm, "passwordTextBox"));
            });
        }

        [Fact]
        public void SettingsSaveTheAddressThatTheNextCallUses()
        {
            Ui.Run(() =>
            {
                App.Restart(_stub);
                // The client first points at a dead address, so only the saved value can make the
                // later login work.
                WebServiceCreator.Instance.WebServiceNmsUrl = "http://localhost:1";
                WebServiceCreator.Instance.SetWebServiceNmsUrl();

                App.ClickMenu(Forms.LoginForm, "settingsMenuItem");
                var settings = Forms.SettingsForm;
                Assert.True(settings.Visible);
                // The settings screen starts from the address in use.
                Assert.Equal("http://localhost:1", App.Text(settings, "hostTextBox"));
                App.Get<TextBox>(settings, "hostTextBox").Text = _stub.Url;
                App.Click(settings, "saveButton");

                Assert.True(Forms.LoginForm.Visible);
                Assert.False(settings.Visible);
                // The file is read back through the client's own ObjectSerializer; with Restart
                // having set English, the stored language is 0.
                NorvaVo.Forms.IDataObject saved = new SettingsDo();
                new ObjectSerializer("settings.dat").Deserialize(ref saved);
                Assert.Equal(_stub.Url, ((SettingsDo)saved).Host);
                Assert.Equal("0", ((SettingsDo)saved).Language);

                // The login succeeding shows the saved address is the one the next call uses.
                App.TypeLogin("admin", "admin");
                Ui.WaitFor(() => Forms.MenuForm.Visible, "the main menu");
            });
        }

        [Fact]
        public void LanguageChangesTheScreensMadeBeforeAndAfter()
        {
            Ui.Run(() =>
            {
                App.LogIn(_stub);
                Forms.MenuForm.SettingsClick();
                // Index 1 gives the Polish texts asserted below.
                App.Get<ComboBox>(Forms.SettingsForm, "languageComboBox").SelectedIndex = 1;
                // Leaving through the log menu item, not Save, still applies the language, to the
                // screen shown and to screens not visible alike.
                App.ClickMenu(Forms.SettingsForm, "logMenuItem");

                Assert.True(Forms.MenuForm.Visible);
                Assert.Equal("NorvaVo - Menu główne", App.Text(Forms.MenuForm, "titleLabel"));
                Assert.Equal("Zaloguj", App.Text(Forms.LoginForm, "loginButton"));
                Assert.Equal("Wstecz", App.Get<MenuItem>(Forms.SettingsForm, "backMenuItem").Text);
                Assert.Equal("Brak alarmów", App.Text(Forms.AlarmsForm, "noAlarmsLabel"));

                Forms.MenuForm.SettingsClick();
                App.Get<ComboBox>(Forms.SettingsForm, "languageComboBox").SelectedIndex = 0;
                // Switching back with Save shows that this path also applies the language, and it
                // leaves English for what follows.
                App.Click(Forms.SettingsForm, "saveButton");
                Assert.Equal("NorvaVo - Main menu", App.Text(Forms.MenuForm, "titleLabel"));
                Assert.Equal("Login", App.Text(Forms.LoginForm, "loginButton"));
            });
        }

        [Fact]
        public void MainMenuShowsTheNetworkStatusAndItsButtonsOpenEveryScreen()
        {
            Ui.Run(() =>
            {
                App.LogIn(_stub);
                var menu = Forms.MenuForm;

                // The stub counts 24 devices, 12 of them failed. The centre label names only the
                // Emergency, Alert and Critical counts, each followed by two spaces, though the
                // data also holds Error alarms.
                Assert.Equal("Devices: 24  Failed: 12", App.Text(menu, "statusUpLabel"));
                Assert.Equal("1 Emergency  1 Alert  5 Critical  ", App.Text(menu, "statusCenterLabel"));
                Assert.Equal(Color.FromArgb(155, 0, 0), App.Get<Panel>(menu, "statusPanel").BackColor);

                foreach (var target in new[]
                {
                    Tuple.Create("devicesImageButton", (Form)Forms.DevicesForm),
                    Tuple.Create("alarmsImageButton", (Form)Forms.AlarmsForm),
                    Tuple.Create("historyImageButton", (Form)Forms.HistoryForm),
                    Tuple.Create("settingsImageButton", (Form)Forms.SettingsForm)
                })
                {
                    // Each image button's click is raised on its inner picture box, the child
                    // control whose handler does the work.
                    App.Click(App.Get<Control>(menu, target.Item1), "imageButtonPictureBox");
                    Assert.True(target.Item2.Visible, target.Item1);
                    Assert.False(menu.Visible, target.Item1);
                    // Back from each screen must bring the menu back before the next button is
                    // tried.
                    App.ClickMenu(target.Item2, "backMenuItem");
                    Assert.True(menu.Visible, target.Item1);
                }

                App.Click(App.Get<Control>(menu, "aboutImageButton"), "imageButtonPictureBox");
                Assert.True(App.Get<Control>(menu, "aboutWindow").Visible);

                // The screens opened above may still have calls running; logout waits until none
                // are pending.
                App.WaitForCalls("the screens' calls");
                App.Click(App.Get<Control>(menu, "logoutImageButton"), "imageButtonPictureBox");
                Ui.WaitFor(() => Forms.LoginForm.Visible, "the login screen");
            });
        }

        [Fact]
        public void DevicesListFailedAndAllWithCountsAndGetMore()
        {
            Ui.Run(() =>
            {
                App.LogIn(_stub);
                App.ClickMenu(Forms.MenuForm, "devicesMenuItem");
                var devices = Forms.DevicesForm;
                App.Get<TabControl>(devices, "devicesTabControl").SelectedIndex = 0;
                var failed = App.Get<ListView>(devices, "failedDevicesListView");
                var all = App.Get<ListView>(devices, "allDevicesListView");

                Ui.WaitFor(() => failed.Items.Count == 12, "the failed devices");
                Assert.Equal("Failed (12/12)", App.Get<TabPage>(devices, "failedDevicesTabPage").Text);
                Assert.Equal(new[] { "access-switch-01", "10.0.1.2", "1 Error" }, App.Row(failed, 0));
                Assert.Equal(2, failed.Items[0].ImageIndex);

                // The All list is awaited after its tab is selected: 20 devices and the Get more
                // row.
                App.Get<TabControl>(devices, "devicesTabControl").SelectedIndex = 1;
                Ui.WaitFor(() => all.Items.Count == 21, "the first 20 devices and the get more row");
                Assert.Equal("All (20/24)", App.Get<TabPage>(devices, "allDevicesTabPage").Text);
                // Both lists keep the stub's order by device id; the first device overall is not
                // failed, so the two lists start differently.
                Assert.Equal(new[] { "core-router-01", "10.0.0.1", "OK" }, App.Row(all, 0));
                Assert.Equal("Get more...", all.Items[20].Text);

                // Activating the Get more row asks for the page from offset 20; the 4 devices left
                // replace that row, giving 24 items and no further Get more.
                App.Activate(all, 20);
                Ui.WaitFor(() => all.Items.Count == 24, "the next devices");
                Assert.Equal("All (24/24)", App.Get<TabPage>(devices, "allDevicesTabPage").Text);
                Assert.Equal("edge-firewall-05", all.Items[23].Text);
            });
        }

        [Fact]
        public void DeviceDetailsShowEveryTabAndCachedDataWhenSeenBefore()
        {
            Ui.Run(() =>
            {
                App.LogIn(_stub);
                var failed = OpenFailedDevices(Forms.MenuForm);
                // Row 3 of the failed list is core-router-02 in the stub data.
                App.Activate(failed, 3);

                var details = Forms.DeviceDetailsForm;
                Assert.True(details.Visible);
                Assert.Equal("NorvaVo - core-router-02", App.Text(details, "titleLabel"));
                // The title is set at once, but the summary labels wait for the details call.
                Ui.WaitFor(() => App.Text(details, "summaryNameLabel") != "", "the summary");
                Assert.Equal("10.0.0.6", App.Text(details, "summaryAddressLabel"));
                Assert.Equal("Router", App.Text(details, "summaryTypeLabel"));
                Assert.Equal("Cisco 7206VXR", App.Text(details, "summaryModelLabel"));
                Assert.Equal("Core", App.Text(details, "summaryCategoryLabel"));
                Assert.Equal("99.08% (30 days)", App.Text(details, "summaryAvailibiltyLabel"));
                Assert.Equal("WARNING", App.Text(details, "summaryStatusLabel"));

                var tabs = App.Get<TabControl>(details, "deviceDetailsTabControl");
                var interfaces = App.Get<ListView>(details, "interfacesListView");
                tabs.SelectedIndex = 1;
                // Interfaces load when their tab is chosen. The stub gives each child the id
                // device id × 100 + its 1-based position, for example 701, 702 and 703 for a
                // device with id 7.
                Ui.WaitFor(() => interfaces.Items.Count == 3, "the interfaces");
                Assert.Equal(new[] { "eth1", "192.168.6.1/30" }, App.Row(interfaces, 1));
                Assert.Equal(new[] { "mgmt0", "0/16" }, App.Row(interfaces, 2));
                Assert.Equal(7, interfaces.Items[2].ImageIndex);

                var sensors = App.Get<ListView>(details, "sensorsListView");
                tabs.SelectedIndex = 2;
                // The five rows are the device's sensors and counters together in one list.
                Ui.WaitFor(() => sensors.Items.Count == 5, "the sensors and counters");
                Assert.Equal(new[] { "ICMP ping", "24 ms" }, App.Row(sensors, 0));
                Assert.Equal(new[] { "HTTP", "Error" }, App.Row(sensors, 1));
                Assert.Equal(new[] { "SNMP", "Never probed" }, App.Row(sensors, 2));
                // The stub sends a counter's last time as now minus minutesAgo, shifted back by
                // its utcOffset, so the age reads the same few minutes whenever the test runs.
                Assert.Equal(new[] { "CPU load", "36.01 %, 4 minute(s) ago" }, App.Row(sensors, 3));

                var alarms = App.Get<ListView>(details, "alarmsListView");
                tabs.SelectedIndex = 3;
                // The device's alarms tab lists only its new alarms, one here.
                Ui.WaitFor(() => alarms.Items.Count == 1, "the device's new alarms");
                Assert.Equal(new[] { "High CPU load", "01-12-26 10:33:00" }, App.Row(alarms, 0));

                // The opened device is recorded first in the client's history.
                Assert.Equal("core-router-02", WebServiceHistory.Instance.DevicesList[0].name);
                Forms.DeviceDetailsForm.HistoryClick();
                App.Activate(App.Get<ListView>(Forms.HistoryForm, "devicesListView"), 0);
                // Reopening from History shows the stored summary at once, with no wait for a
                // call.
                Assert.Equal("core-router-02", App.Text(details, "summaryNameLabel"));
            });
        }

        [Fact]
        public void AlarmsListPagesByTwentyAndFilter()
        {
            Ui.Run(() =>
            {
                App.LogIn(_stub);
                Forms.MenuForm.AlarmsClick();
                var alarms = Forms.AlarmsForm;
                var list = App.Get<ListView>(alarms, "alarmsListView");

                // The count label reads shown / total: 20 of the stub's 26 alarms.
                Ui.WaitFor(() => App.Text(alarms, "alarmsCountLabel") == "20 / 26", "the first alarms");
                Assert.Equal(new[] { "edge-firewall-01", "Interface flapping", "07-12-26 23:02:00" }, App.Row(list, 0));
                // The image index equals the alarm's severity number, so the Error alarm below,
                // severity 3, has image 3.
                Assert.Equal(7, list.Items[0].ImageIndex);
                Assert.Equal(new[] { "edge-firewall-02", "Service HTTP not responding", "07-12-26 20:59:00" }, App.Row(list, 1));
                Assert.Equal(3, list.Items[1].ImageIndex);
                Assert.Equal("Get more...", list.Items[20].Text);

                // The stub pages by alarm id: it skips to the alarm whose id is sent and returns
                // those after it, 26 − 20 = 6 here.
                App.Activate(list, 20);
                Ui.WaitFor(() => App.Text(alarms, "alarmsCountLabel") == "26 / 26", "the next alarms");
                Assert.Equal(26, list.Items.Count);
                Assert.Equal(new[] { "app-server-04", "Service HTTP not responding", "01-12-26 16:39:00" }, App.Row(list, 20));

                App.Click(alarms, "filtersLinkLabel");
                Assert.Equal("Hide filters", App.Text(alarms, "filtersLinkLabel"));
                // The severity box stays disabled until its check box is ticked.
                Assert.False(App.Get<ComboBox>(alarms, "severityComboBox").Enabled);
                App.Get<CheckBox>(alarms, "severityCheckBox").Checked = true;
                // Index 3 picks Error, and ticking the status box keeps the new alarms, giving the
                // 3 awaited below.
                App.Get<ComboBox>(alarms, "severityComboBox").SelectedIndex = 3;
                App.Get<CheckBox>(alarms, "statusCheckBox").Checked = true;
                App.Click(alarms, "applyButton");
                Ui.WaitFor(() => App.Text(alarms, "alarmsCountLabel") == "3 / 3", "the new error alarms");
                // Every filtered row has image 3, the Error severity.
                Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.Equal(3, item.ImageIndex));

                // Clear drops both filters and reloads the first page of 20 out of 26.
                App.Click(alarms, "clearButton");
                Ui.WaitFor(() => App.Text(alarms, "alarmsCountLabel") == "20 / 26", "all alarms again");
                App.Click(alarms, "filtersLinkLabel");
                Assert.Equal("Show filters", App.Text(alarms, "filtersLinkLabel"));
            });
        }

        [Fact]
        public void HistoryListsWhatWasOpenedNewestFirst()
        {
            Ui.Run(() =>
            {
                App.LogIn(_stub);
                Forms.MenuForm.HistoryClick();
                var history = Forms.HistoryForm;
                // Both history tabs start empty because LogIn's Restart cleared the client's data.
                Assert.True(App.Get<Label>(history, "noDevicesLabel").Visible);
                App.Get<TabControl>(history, "historyTabControl").SelectedIndex = 1;
                Assert.True(App.Get<Label>(history, "noAlarmsLabel").Visible);

                var failed = OpenFailedDevices(history);
                App.Activate(failed, 0);
                App.ClickMenu(Forms.DeviceDetailsForm, "backMenuItem");
                // The second device is opened after going back, so it becomes the newest history
                // entry.
                App.Activate(failed, 1);
                Forms.DeviceDetailsForm.AlarmsClick();
                var alarms = App.Get<ListView>(Forms.AlarmsForm, "alarmsListView");
                Ui.WaitFor(() => alarms.Items.Count == 21, "the alarms");
                // Alarm row 1 is the same alarm that the alarm action tests open.
                App.Activate(alarms, 1);
                Forms.AlarmDetailsForm.HistoryClick();

                var devices = App.Get<ListView>(history, "devicesListView");
                Assert.False(App.Get<Label>(history, "noDevicesLabel").Visible);
                // Newest first: app-server-01, opened from failed row 1, comes before
                // access-switch-01, opened from row 0.
                Assert.Equal(new[] { "app-server-01", "10.0.2.3", "1 Critical" }, App.Row(devices, 0));
                Assert.Equal("access-switch-01", devices.Items[1].Text);
                App.Get<TabControl>(history, "historyTabControl").SelectedIndex = 1;
                Assert.Equal(new[] { "edge-firewall-02", "Service HTTP not responding", "07-12-26 20:59:00" },
                    App.Row(App.Get<ListView>(history, "alarmsListView"), 0));

                App.Get<TabControl>(history, "historyTabControl").SelectedIndex = 0;
                // Activating a history row opens that device's details screen.
                App.Activate(devices, 1);
                Assert.True(Forms.DeviceDetailsForm.Visible);
                Assert.Equal("NorvaVo - access-switch-01", App.Text(Forms.DeviceDetailsForm, "titleLabel"));
            });
        }

        [Fact]
        public void AboutShowsServerAndClientVersionsUntilClosed()
        {
            Ui.Run(() =>
            {
                App.Restart(_stub);
                App.ClickMenu(Forms.LoginForm, "aboutMenuItem");
                var about = App.Get<NorvaVo.Components.AboutWindow.AboutWindow>(Forms.LoginForm, "aboutWindow");

                Assert.True(about.Visible);
                // The stub answers the version call without a session, so it works from the login
                // screen; the client's own version is shown at once.
                Ui.WaitFor(() => about.aboutServerVersionLabel.Text == "NMS 5.2.1", "the server's version");
                Assert.Equal("1.0.0", about.aboutClientVersionLabel.Text);

                App.Click(about, "aboutCloseButton");
                Assert.False(about.Visible);
            });
        }

        [Fact]
        public void BackReturnsToTheScreenBeforeAndHomeToTheMainMenu()
        {
            Ui.Run(() =>
            {
                App.LogIn(_stub);
                App.ClickMenu(Forms.MenuForm, "devicesMenuItem");
                // Opening Alarms from Devices puts Devices on the way back.
                App.ClickMenu(Forms.DevicesForm, "alarmsMenuItem");
                Assert.True(Forms.AlarmsForm.Visible);

                App.ClickMenu(Forms.AlarmsForm, "backMenuItem");
                Assert.True(Forms.DevicesForm.Visible);
                Assert.False(Forms.AlarmsForm.Visible);
                App.ClickMenu(Forms.DevicesForm, "backMenuItem");
                Assert.True(Forms.MenuForm.Visible);

                App.ClickMenu(Forms.MenuForm, "alarmsMenuItem");
                App.ClickMenu(Forms.AlarmsForm, "settingsMenuItem");
                // Settings opened from Alarms goes back to Alarms, not to the main menu.
                App.ClickMenu(Forms.SettingsForm, "backMenuItem");
                Assert.True(Forms.AlarmsForm.Visible);
                App.ClickMenu(Forms.AlarmsForm, "homeMenuItem");
                Assert.True(Forms.MenuForm.Visible);
                Assert.False(Forms.AlarmsForm.Visible);
                // After Home no earlier screen is left, and PeekForm throws.
                Assert.Throws<InvalidOperationException>(() => Forms.PeekForm);
            });
        }

        [Fact]
        public void LogoutEndsTheSessionClearsTheDataAndShowsTheLoginScreen()
        {
            Ui.Run(() =>
            {
                App.LogIn(_stub);
                var failed = OpenFailedDevices(Forms.MenuForm);

                // Logging out ends the stub's session for this cookie.
                App.ClickMenu(Forms.DevicesForm, "logMenuItem");
                Ui.WaitFor(() => Forms.LoginForm.Visible, "the login screen");

                Assert.False(Forms.DevicesForm.Visible);
                // Logout empties the lists and status labels rather than only hiding the screens.
                Assert.Empty(failed.Items);
                Assert.Equal("", App.Text(Forms.MenuForm, "statusUpLabel"));
                Assert.Null(WebServiceCreator.Instance.NetworkStatusMDTO);
                Assert.Empty(WebServiceHistory.Instance.DevicesList);
                // -1 is never a count the server returns, so its staying -1 shows the call gave no
                // result once the session had ended.
                int count = -1;
                WebServiceCreator.Instance.GetDevicesCountByFilter(1, ref count);
                Assert.Equal(-1, count);
            });
        }
    }
}
