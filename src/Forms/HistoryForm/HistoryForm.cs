/*
 * Lists device and alarm history in two tabs, filling rows from the lists held by
 * WebServiceHistory.Instance and drawing status and severity icons from image lists built at
 * construction. The constructor localises the text and builds both image lists. RefreshClick then
 * rebuilds only the tab that is selected. It runs on every tab change and from
 * HistoryFormActivated, which first switches back to the Devices tab. Each refresh adds rows in
 * source-list order, so a row's index equals its item's position in that list. The activation
 * handlers rely on this to look up the id they pass to a details form before hiding this one.
 */
using System;
using System.Windows.Forms;

using NorvaVo.WebService;

namespace NorvaVo.Forms.HistoryForm
{
    public partial class HistoryForm : TemplateForm
    {
        #region Variables

        /// <summary>
        /// Tab index read from historyTabControl at the start of each refresh and compared against
        /// the TabPages values.
        /// </summary>
        private int _selectedTabPage;

        #endregion

        #region Enums

        /// <summary>
        /// The values follow the order in which the designer adds the pages, devicesTabPage then
        /// alarmsTabPage, so Devices is 0 and Alarms is 1; reordering the pages means changing this
        /// enum too.
        /// </summary>
        private enum TabPages
        {
            Devices,
            Alarms
        }

        #endregion

        #region Constructor

        public HistoryForm()
        {
            InitializeComponent();

            SetLanguage();

            // One director is reused for both lists: each IconsImageList is read right after its
            // ConstructStatusIcons call and before the builder is swapped, with icon size taken
            // from the login form's width and height.
            var iconsDirector = new IconsDirector();

            iconsDirector.IconsBuilder = new AlarmSeverityIconsBuilder();
            iconsDirector.ConstructStatusIcons(FormsCreator.Instance.LoginForm.Width, FormsCreator.Instance.LoginForm.Height);

            alarmSeverityImageList = iconsDirector.IconsImageList;
            // The designer bound SmallImageList to the field's earlier value, so the new list must
            // be assigned here again; replacing only the field would leave the view on the old
            // list.
            alarmsListView.SmallImageList = alarmSeverityImageList;

            iconsDirector.IconsBuilder = new DeviceStatusIconsBuilder();
            iconsDirector.ConstructStatusIcons(FormsCreator.Instance.LoginForm.Width, FormsCreator.Instance.LoginForm.Height);

            deviceStatusImageList = iconsDirector.IconsImageList;
            devicesListView.SmallImageList = deviceStatusImageList;

            // Six of the seven entries the designer added to menuMenuItem get handlers here;
            // lineMenuItem gets none.
            devicesMenuItem.Click += DevicesMenuItemClick;
            alarmsMenuItem.Click += AlarmsMenuItemClick;
            historyMenuItem.Click += HistoryMenuItemClick;
            settingsMenuItem.Click += SettingsMenuItemClick;
            aboutMenuItem.Click += AboutMenuItemClick;
            homeMenuItem.Click += HomeMenuItemClick;
        }

        #endregion

        #region Set Language

        public sealed override void SetLanguage()
        {
            base.SetLanguage();

            var languageCreator = LanguageCreator.Instance;

            // The form name is set before any GetString call below.
            languageCreator.FormName = ToString();

            logMenuItem.Text = languageCreator.GetString("logoutMenuItem");
            // Appends to whatever the title already holds rather than replacing it.
            titleLabel.Text += languageCreator.GetString("titleLabel");
            aboutMenuItem.Text = languageCreator.GetString("aboutMenuItem");

            alarmsCreatedOnColumHeader.Text = languageCreator.GetString("alarmsCreatedOnColumHeader");
            alarmsDescriptionColumnHeader.Text = languageCreator.GetString("alarmsDescriptionColumnHeader");
            alarmsDeviceColumnHeader.Text = languageCreator.GetString("alarmsDeviceColumnHeader");
            alarmsMenuItem.Text = languageCreator.GetString("alarmsMenuItem");
            alarmsTabPage.Text = languageCreator.GetString("alarmsTabPage");
            devicesDeviceNameColumnHeader.Text = languageCreator.GetString("devicesDeviceNameColumnHeader");
            devicesIpAddressColumnHeader.Text = languageCreator.GetString("devicesIpAddressColumnHeader");
            devicesMenuItem.Text = languageCreator.GetString("devicesMenuItem");
            devicesStatusColumnHeader.Text = languageCreator.GetString("devicesStatusColumnHeader");
            devicesTabPage.Text = languageCreator.GetString("devicesTabPage");
            historyMenuItem.Text = languageCreator.GetString("historyMenuItem");
            homeMenuItem.Text = languageCreator.GetString("homeMenuItem");
            noAlarmsLabel.Text = languageCreator.GetString("noAlarmsLabel");
            noDevicesLabel.Text = languageCreator.GetString("noDevicesLabel");
            settingsMenuItem.Text = languageCreator.GetString("settingsMenuItem");
        }

        #endregion

        #region Refresh Click

        protected override void RefreshClick()
        {
            _selectedTabPage = historyTabControl.SelectedIndex;

            // Any exception inside stops the refresh without a message, leaving whatever rows were
            // added so far.
            try
            {
                // Only the visible tab is rebuilt; the other keeps its previous rows until it is
                // selected.
                if (_selectedTabPage == (int)TabPages.Devices)
                {
                    devicesListView.Items.Clear();

                    // With an empty list the view stays cleared and the no-devices label is shown
                    // instead.
                    if (WebServiceHistory.Instance.DevicesList.Count != 0)
                    {
                        noDevicesLabel.Visible = false;

                        foreach (var device in WebServiceHistory.Instance.DevicesList)
                        {
                            int imageIndex;
                            string statusMessage;

                            var listViewItem = new ListViewItem(device.name);
                            listViewItem.SubItems.Add(device.address);
                            // StatusCreator fills in both the image index and the status text from
                            // the alarm count and the simple status.
                            StatusCreator.GetDeviceStatus(device.simpleAlarmCount, device.simpleStatus, out imageIndex, out statusMessage);
                            listViewItem.ImageIndex = imageIndex;

                            // Rows in the Ok state show only the message; others prefix the alarm
                            // count, so a count of 3 gives "3 " followed by the message.
                            if (imageIndex == (int)StatusCreator.DeviceStatusId.Ok)
                            {
                                listViewItem.SubItems.Add(statusMessage);
                            }
                            else
                            {
                                listViewItem.SubItems.Add(device.simpleAlarmCount + " " + statusMessage);
                            }

                            devicesListView.Items.Add(listViewItem);
                        }
                    }
                    else
                    {
                        noDevicesLabel.Visible = true;
                    }
                }
                else if (_selectedTabPage == (int)TabPages.Alarms)
                {
                    alarmsListView.Items.Clear();

                    if (WebServiceHistory.Instance.AlarmsList.Count != 0)
                    {
                        noAlarmsLabel.Visible = false;

                        foreach (var alarm in WebServiceHistory.Instance.AlarmsList)
                        {
                            var listViewItem = new ListViewItem(alarm.parentDeviceName);
                            listViewItem.SubItems.Add(alarm.descr);

                            // With no creation time the row has only two sub-items and the date
                            // column stays blank.
                            if (alarm.createdOn != null)
                            {
                                // Shifts the time by the server's utcOffset in hours, e.g.
                                // 10:00:00 with an offset of 2 shows as 12:00:00, formatted
                                // day-month-year with the current language culture.
                                listViewItem.SubItems.Add(alarm.createdOn.Value.AddHours(WebServiceCreator.Instance.ServerInfoMDTO.utcOffset).ToString("dd-MM-yy HH:mm:ss", LanguageCreator.Instance.Culture));
                            }

                            // Cleared alarms use image 7; all others use their severity value
                            // directly as the index into the severity image list.
                            if (alarm.status == (int)StatusCreator.AlarmStatusId.Cleared)
                            {
                                listViewItem.ImageIndex = 7;
                            }
                            else
                            {
                                listViewItem.ImageIndex = alarm.severity;
                            }

                            alarmsListView.Items.Add(listViewItem);
                        }
                    }
                    else
                    {
                        noAlarmsLabel.Visible = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region History Form Activated

        /// <summary>
        /// If Alarms was showing, setting the index raises SelectedIndexChanged, which refreshes
        /// once, and the call below refreshes again; if Devices was already selected, only the
        /// explicit call runs.
        /// </summary>
        public void HistoryFormActivated()
        {
            historyTabControl.SelectedIndex = (int)TabPages.Devices;
            RefreshClick();
        }

        #endregion

        #region Selected ListView Item

        /// <summary>
        /// Returns the index of the first selected row, or -1 when no row is selected.
        /// </summary>
        private int SelectedListViewItem(ListView listView)
        {
            var selectedIndex = -1;

            var listViewItems = listView.Items;

            foreach (ListViewItem listViewItem in listViewItems)
            {
                if (listViewItem.Selected)
                {
                    selectedIndex = listViewItem.Index;
                    break;
                }
            }

            return selectedIndex;
        }

        #endregion

        #region Devices ListView Item Activate

        private void DevicesListViewItemActivate(object sender, EventArgs e)
        {
            // This form is recorded as PushForm before switching to the details form.
            FormsCreator.Instance.PushForm = this;

            var selectedIndex = SelectedListViewItem(devicesListView);

            // selectedIndex is used directly on DevicesList, which matches because RefreshClick
            // added the rows in the same order.
            FormsCreator.Instance.DeviceDetailsForm.DeviceId = WebServiceHistory.Instance.DevicesList[selectedIndex].id;
            FormsCreator.Instance.DeviceDetailsForm.DeviceName = WebServiceHistory.Instance.DevicesList[selectedIndex].name;

            FormsCreator.Instance.DeviceDetailsForm.Show();

            Hide();

            // Called only after the details form is shown and this one hidden.
            FormsCreator.Instance.DeviceDetailsForm.DeviceDetailsForm_Activated();
        }

        #endregion

        #region Alarms ListView Item Activate

        private void AlarmsListViewItemActivate(object sender, EventArgs e)
        {
            FormsCreator.Instance.PushForm = this;

            var selectedIndex = SelectedListViewItem(alarmsListView);

            // Same row-to-list mapping as for devices; only the alarm id is passed on.
            FormsCreator.Instance.AlarmDetailsForm.AlarmId = WebServiceHistory.Instance.AlarmsList[selectedIndex].id;

            FormsCreator.Instance.AlarmDetailsForm.Show();

            Hide();

            FormsCreator.Instance.AlarmDetailsForm.AlarmDetailsForm_Activated();
        }

        #endregion

        #region History Form Resize

        private void HistoryForm_Resize(object sender, EventArgs e)
        {
            // Column 0 takes the width left after the scroll bar and the other two columns: a
            // 240-pixel form with a 13-pixel scroll bar and columns of 60 and 50 gives 117.
            var width = Width - vScrollBar.Width;

            alarmsListView.Columns[0].Width = width - alarmsListView.Columns[1].Width - alarmsListView.Columns[2].Width;
            devicesListView.Columns[0].Width = width - devicesListView.Columns[1].Width - devicesListView.Columns[2].Width;
        }

        #endregion

        #region History Tab Control Selected Index Changed

        private void historyTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab switch reloads the newly selected tab.
            RefreshClick();
        }

        #endregion
    }
}
