/*
 * Shows the monitored devices on two tabs, failed and all, each filled page by page from the web
 * service. Clicking a device row opens the details form. Clicking the trailing "get more" row asks
 * for the next page of Count devices. Each tab has its own offset, its own busy flag and its own
 * index for the "get more" row. Requests start in RefreshClick or in the item-activate handlers.
 * Results come back on DevicesAsyncCallBack, are marshalled to the UI thread and are appended by
 * AddDevice. Finally CountDevices rewrites the tab captions as loaded/total.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorvaVo.Forms.DeviceDetailsForm;
using NorvaVo.Forms.HistoryForm;
using NorvaVo.NorvaVoWebService;
using NorvaVo.WebService;

namespace NorvaVo.Forms.DevicesForm
{
    public partial class DevicesForm : TemplateForm
    {
        #region Construction

        /// <summary>
        /// Runs InitializeComponent first because SetLanguage and the assignments below write to
        /// the controls it creates.
        /// </summary>
        public DevicesForm()
        {
            InitializeComponent();
            SetLanguage();

            // Builds the status icon list sized from the login form's dimensions, so the icons
            // match the size used there.
            IconsDirector iconsDirector = new IconsDirector
            {
                IconsBuilder = new DeviceStatusIconsBuilder()
            };
            iconsDirector.ConstructStatusIcons(
                FormsCreator.Instance.LoginForm.Width, FormsCreator.Instance.LoginForm.Height);
            deviceStatusImageList = iconsDirector.IconsImageList;

            // Both list views are pointed at the newly built image list; the designer assigned
            // them the list before it was replaced.
            failedDevicesListView.SmallImageList = deviceStatusImageList;
            allDevicesListView.SmallImageList = deviceStatusImageList;

            // Menu handlers are wired here rather than in the designer code, so each is attached
            // once per form instance.
            refreshMenuItem.Click += RefreshMenuItemClick;
            devicesMenuItem.Click += DevicesMenuItemClick;
            alarmsMenuItem.Click += AlarmsMenuItemClick;
            historyMenuItem.Click += HistoryMenuItemClick;
            settingsMenuItem.Click += SettingsMenuItemClick;
            aboutMenuItem.Click += AboutMenuItemClick;
            homeMenuItem.Click += HomeMenuItemClick;
            
        }

        /// <summary>
        /// Reloads every visible string from this form's resources and keeps the tab names and "get
        /// more" text in fields, because the tab captions are rebuilt by CountDevices and the "get
        /// more" text is compared against row text later.
        /// </summary>
        public sealed override void SetLanguage()
        {
            base.SetLanguage();

            LanguageCreator languageCreator = LanguageCreator.Instance;
            // Form.ToString returns the type's full name followed by ", Text: ...";
            // LanguageCreator keeps only the part before the first comma as the resource base
            // name.
            languageCreator.FormName = ToString();

            aboutMenuItem.Text = languageCreator.GetString("aboutMenuItem");
            alarmsMenuItem.Text = languageCreator.GetString("alarmsMenuItem");
            _allDevicesTabPageText = languageCreator.GetString("allDevicesTabPage");
            allDeviceColumnHeader.Text = languageCreator.GetString("deviceColumnHeader");
            allIpColumnHeader.Text = languageCreator.GetString("ipColumnHeader");
            allStatusColumnHeader.Text = languageCreator.GetString("statusColumnHeader");
            devicesMenuItem.Text = languageCreator.GetString("devicesMenuItem");
            _failedDevicesTabPageText = languageCreator.GetString("failedDevicesTabPage");
            failedDeviceColumnHeader.Text = languageCreator.GetString("deviceColumnHeader");
            failedIpColumnHeader.Text = languageCreator.GetString("ipColumnHeader");
            failedStatusColumnHeader.Text = languageCreator.GetString("statusColumnHeader");
            _getMoreDevicesText = languageCreator.GetString("getMoreDevices");

            // An already shown "get more" row is renamed to the new text, so the text comparison
            // in the activate handlers still recognises it after a language change.
            if (_getMoreAllDevicesIndex != -1)
                allDevicesListView.Items[_getMoreAllDevicesIndex].Text = _getMoreDevicesText;

            if (_getMoreFailedDevicesIndex != -1)
                failedDevicesListView.Items[_getMoreFailedDevicesIndex].Text = _getMoreDevicesText;

            historyMenuItem.Text = languageCreator.GetString("historyMenuItem");
            homeMenuItem.Text = languageCreator.GetString("homeMenuItem");
            logMenuItem.Text = languageCreator.GetString("logoutMenuItem");
            noAllDevicesLabel.Text = languageCreator.GetString("noDevicesLabel");
            noFailedDevicesLabel.Text = languageCreator.GetString("noDevicesLabel");
            refreshMenuItem.Text = languageCreator.GetString("refreshMenuItem");
            settingsMenuItem.Text = languageCreator.GetString("settingsMenuItem");
            titleLabel.Text += languageCreator.GetString("titleLabel");

            // Rebuilds the tab captions so they use the newly loaded tab names.
            CountDevices();
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Empties both lists and zeroes the loaded and total counts, so both captions read "(0/0)"
        /// and no "get more" row is tracked.
        /// </summary>
        public void ClearData()
        {
            allDevicesListView.Items.Clear();
            failedDevicesListView.Items.Clear();
            _allCountOfAllDevices = _allCountOfFailedDevices = 0;
            _countOfAllDevices = _countOfFailedDevices = 0;
            _getMoreAllDevicesIndex = _getMoreFailedDevicesIndex = -1;
            CountDevices();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Returns the index of the first selected row, or -1 when nothing is selected.
        /// </summary>
        private int SelectedListViewItem(ListView listView)
        {
            int selectedItem = -1;
            ListView.ListViewItemCollection items = listView.Items;

            foreach (ListViewItem item in
                items.Cast<ListViewItem>().Where(item => item.Selected))
            {
                selectedItem = item.Index;
                break;
            }
            return selectedItem;
        }

        /// <summary>
        /// A device row's index is also its index into AllDeviceMDTO, because rows are appended in
        /// array order and the "get more" row is always last.
        /// </summary>
        private void AllDevicesListViewItemActivate(object sender, EventArgs e)
        {
            int selectedListViewItem = SelectedListViewItem(allDevicesListView);
            if (allDevicesListView.Items[selectedListViewItem].Text != _getMoreDevicesText)
            {
                // Records this form as the one to return to, then fills the details form and swaps
                // it in. DeviceDetailsForm_Activated is called only after Show.
                FormsCreator.Instance.PushForm = this;

                FormsCreator.Instance.DeviceDetailsForm.DeviceId =
                    WebServiceCreator.Instance.AllDeviceMDTO[selectedListViewItem].id;
                FormsCreator.Instance.DeviceDetailsForm.DeviceName =
                    WebServiceCreator.Instance.AllDeviceMDTO[selectedListViewItem].name;
                WebServiceHistory.Instance.EnDeviceQueue =
                    WebServiceCreator.Instance.AllDeviceMDTO[selectedListViewItem];
                FormsCreator.Instance.DeviceDetailsForm.Show();
                Hide();
                FormsCreator.Instance.DeviceDetailsForm.DeviceDetailsForm_Activated();
            }
            else
            {
                // The busy flag blocks RefreshClick for this tab until AddDataToTabPage clears it
                // when the page arrives.
                _allDevicesDownloadEnabled = false;
                ProgressBar.TurnOnStatusBar();

                // The "get more" row is removed before the next page is appended, so that row
                // indices stay equal to array indices. The offset then moves one page forward; for
                // example, 0 becomes 20, and the request asks for 20 devices starting at 20.
                allDevicesListView.Items.RemoveAt(selectedListViewItem);
                _allDevicesOffset += Count;
                WebServiceCreator.Instance.GetAsyncDevicesByFilter(true, 1, _allDevicesOffset, Count,
                    DevicesAsyncCallBack);
            }
        }

        /// <summary>
        /// Same flow as the all-devices handler, but it uses FailedDeviceMDTO, filter 0 and the
        /// failed tab's offset and busy flag.
        /// </summary>
        private void FailedDevicesListViewItemActivate(object sender, EventArgs e)
        {
            int selectedListViewItem = SelectedListViewItem(failedDevicesListView);
            if (failedDevicesListView.Items[selectedListViewItem].Text != _getMoreDevicesText)
            {
                FormsCreator.Instance.PushForm = this;

                FormsCreator.Instance.DeviceDetailsForm.DeviceId =
                    WebServiceCreator.Instance.FailedDeviceMDTO[selectedListViewItem].id;
                FormsCreator.Instance.DeviceDetailsForm.DeviceName =
                    WebServiceCreator.Instance.FailedDeviceMDTO[selectedListViewItem].name;
                WebServiceHistory.Instance.EnDeviceQueue =
                    WebServiceCreator.Instance.FailedDeviceMDTO[selectedListViewItem];
                FormsCreator.Instance.DeviceDetailsForm.Show();
                Hide();
                FormsCreator.Instance.DeviceDetailsForm.DeviceDetailsForm_Activated();
            }
            else
            {
                _failedDevicesDownloadEnabled = false;
                ProgressBar.TurnOnStatusBar();

                failedDevicesListView.Items.RemoveAt(selectedListViewItem);
                _failedDevicesOffset += Count;
                WebServiceCreator.Instance.GetAsyncDevicesByFilter(true, 0, _failedDevicesOffset, Count,
                    DevicesAsyncCallBack);
            }
        }

        /// <summary>
        /// Reloads only the selected tab from its first page. Nothing happens while that tab's
        /// download is still in progress.
        /// </summary>
        protected override void RefreshClick()
        {
            int index = devicesTabControl.SelectedIndex;

            if (index == (int)DeviceTabPage.AllDevices && _allDevicesDownloadEnabled)
            {
                _allDevicesDownloadEnabled = false;
                ProgressBar.TurnOnStatusBar();
                allDevicesListView.Items.Clear();

                // Repaints so the emptied list shows before the count calls below run; those calls
                // fill the totals through ref.
                Refresh();

                // Both totals are fetched whichever tab is refreshed, so both captions show
                // current totals.
                WebServiceCreator.Instance.GetDevicesCountByFilter(1, ref _allCountOfAllDevices);
                WebServiceCreator.Instance.GetDevicesCountByFilter(0, ref _allCountOfFailedDevices);
                _allDevicesOffset = _countOfAllDevices = 0;
                _getMoreAllDevicesIndex = -1;

                // Resets the offset and loaded count, then requests the first page. The first
                // argument is false here and true for "get more" requests.
                WebServiceCreator.Instance.GetAsyncDevicesByFilter(false, 1, _allDevicesOffset, Count,
                    DevicesAsyncCallBack);
            }
            else if (index == (int)DeviceTabPage.FailedDevices && _failedDevicesDownloadEnabled)
            {
                _failedDevicesDownloadEnabled = false;
                ProgressBar.TurnOnStatusBar();
                failedDevicesListView.Items.Clear();

                Refresh();

                WebServiceCreator.Instance.GetDevicesCountByFilter(1, ref _allCountOfAllDevices);
                WebServiceCreator.Instance.GetDevicesCountByFilter(0, ref _allCountOfFailedDevices);
                _failedDevicesOffset = _countOfFailedDevices = 0;
                _getMoreFailedDevicesIndex = -1;

                WebServiceCreator.Instance.GetAsyncDevicesByFilter(false, 0, _failedDevicesOffset, Count,
                    DevicesAsyncCallBack);
            }
        }

        /// <summary>
        /// Runs when the web request completes, possibly off the UI thread. DevicesCallBack stores
        /// the result first, and then the tab named by AsyncState is updated from the stored data.
        /// </summary>
        private void DevicesAsyncCallBack(IAsyncResult asResult)
        {
            WebServiceCreator.Instance.DevicesCallBack(asResult);
            AddDataToTabPage((string)asResult.AsyncState);
        }

        /// <summary>
        /// Builds captions of the form name (loaded/total); for example, 20 loaded of 45 gives
        /// "(20/45)".
        /// </summary>
        private void CountDevices()
        {
            allDevicesTabPage.Text = _allDevicesTabPageText + @" (" + _countOfAllDevices +
                    @"/" + _allCountOfAllDevices + @")";
            failedDevicesTabPage.Text = _failedDevicesTabPageText + @" (" + _countOfFailedDevices +
                    @"/" + _allCountOfFailedDevices + @")";
        }

        private delegate void AddDeviceDelegate(string tabPage);

        /// <summary>
        /// Controls may only be touched on the UI thread, so a call from another thread re-enters
        /// itself through Invoke.
        /// </summary>
        private void AddDataToTabPage(string tabPage)
        {
            if (!InvokeRequired)
            {
                // Exceptions from AddDevice are caught so that the finally block always updates
                // the captions, re-enables downloads for the tab and turns off the progress bar.
                try
                {
                    AddDevice(tabPage);
                }
                catch (Exception)
                {
                }
                finally
                {
                    CountDevices();

                    if (tabPage == "getAllDevices" || tabPage == "getMoreAllDevices")
                    {
                        _allDevicesDownloadEnabled = true;
                        ProgressBar.TurnOffStatusBar();
                    }
                    else if (tabPage == "getFailedDevices" || tabPage == "getMoreFailedDevices")
                    {
                        _failedDevicesDownloadEnabled = true;
                        ProgressBar.TurnOffStatusBar();
                    }
                }
            }
            else
            {
                Invoke(new AddDeviceDelegate(AddDataToTabPage), new object[] {tabPage});
            }
        }

        /// <summary>
        /// Appends the newly fetched page to the tab named by the request key. A null device array
        /// shows that tab's "no devices" label instead.
        /// </summary>
        private void AddDevice(string tabPage)
        {
            switch (tabPage)
            {
                case "getAllDevices":
                case "getMoreAllDevices":
                    if (WebServiceCreator.Instance.AllDeviceMDTO != null)
                    {
                        noAllDevicesLabel.Visible = false;

                        // The array holds every page fetched so far, so skipping the current
                        // offset adds only the new page's devices.
                        foreach (DeviceMDTO allDevicesMDTO in
                            WebServiceCreator.Instance.AllDeviceMDTO.Skip(_allDevicesOffset))
                        {
                            AddDeviceToListView(allDevicesMDTO, allDevicesListView);
                        }

                        // A "get more" row is added only when the last page came back full and the
                        // total was not reached. For example, with a total of 45: 20 == 20+0 gives
                        // a row, 40 == 20+20 gives a row, and 45 != 20+40 gives none.
                        if (WebServiceCreator.Instance.AllDeviceMDTO.Count() == Count + _allDevicesOffset &&
                            WebServiceCreator.Instance.AllDeviceMDTO.Count() != _allCountOfAllDevices)
                        {
                            ListViewItem getMoreDevicesItem = new ListViewItem(_getMoreDevicesText);
                            allDevicesListView.Items.Add(getMoreDevicesItem);
                            _getMoreAllDevicesIndex = allDevicesListView.Items.IndexOf(getMoreDevicesItem);
                        }
                        else
                            _getMoreAllDevicesIndex = -1;

                        // The loaded count is the size of the whole accumulated array, not of the
                        // last page.
                        _countOfAllDevices = WebServiceCreator.Instance.AllDeviceMDTO.Count();
                    }
                    else
                        noAllDevicesLabel.Visible = true;

                    break;
                case "getFailedDevices":
                case "getMoreFailedDevices":
                    if (WebServiceCreator.Instance.FailedDeviceMDTO != null)
                    {
                        noFailedDevicesLabel.Visible = false;

                        foreach (
                            DeviceMDTO failedDeviceMDTO in
                                WebServiceCreator.Instance.FailedDeviceMDTO.Skip(_failedDevicesOffset))
                        {
                            AddDeviceToListView(failedDeviceMDTO, failedDevicesListView);
                        }

                        if (WebServiceCreator.Instance.FailedDeviceMDTO.Count() == Count + _failedDevicesOffset &&
                            WebServiceCreator.Instance.FailedDeviceMDTO.Count() != _allCountOfFailedDevices)
                        {
                            ListViewItem getMoreDevicesItem = new ListViewItem(_getMoreDevicesText);
                            failedDevicesListView.Items.Add(getMoreDevicesItem);
                            _getMoreFailedDevicesIndex = failedDevicesListView.Items.IndexOf(getMoreDevicesItem);
                        }
                        else
                            _getMoreFailedDevicesIndex = -1;

                        _countOfFailedDevices = WebServiceCreator.Instance.FailedDeviceMDTO.Count();
                    }
                    else
                        noFailedDevicesLabel.Visible = true;

                    break;
            }
        }

        /// <summary>
        /// Adds one row made of name, address and status. The icon and the status text both come
        /// from StatusCreator, based on alarm count and simple status.
        /// </summary>
        private void AddDeviceToListView(DeviceMDTO device, ListView listView)
        {
            int imageIndex;
            string status;

            ListViewItem listViewItem = new ListViewItem(device.name);
            listViewItem.SubItems.Add(device.address);
            StatusCreator.GetDeviceStatus(device.simpleAlarmCount, device.simpleStatus, out imageIndex, out status);
            listViewItem.ImageIndex = imageIndex;

            // The Ok status shows its text alone; any other status is prefixed with the alarm
            // count, for example "3 " followed by the status text.
            if (imageIndex == (int)StatusCreator.DeviceStatusId.Ok)
                listViewItem.SubItems.Add(status);
            else
                listViewItem.SubItems.Add(device.simpleAlarmCount + @" " + status);

            listView.Items.Add(listViewItem);
        }

        private void DevicesTabControlSelectedIndexChanged(object sender, EventArgs e)
        {
            DevicesFormActivated();
        }

        /// <summary>
        /// Loads the selected tab only when its list is empty, no download is running and its "no
        /// devices" label is hidden; once that label shows, only an explicit refresh reloads the
        /// tab.
        /// </summary>
        public void DevicesFormActivated()
        {
            if ((allDevicesListView.Items.Count == 0 && _allDevicesDownloadEnabled && !noAllDevicesLabel.Visible &&
                devicesTabControl.SelectedIndex == (int)DeviceTabPage.AllDevices) ||
                (failedDevicesListView.Items.Count == 0 && _failedDevicesDownloadEnabled && !noFailedDevicesLabel.Visible &&
                devicesTabControl.SelectedIndex == (int)DeviceTabPage.FailedDevices))
            {
                RefreshClick();
            }
        }

        /// <summary>
        /// Gives the device column whatever width is left. For example, a form 240 wide with a
        /// 13-pixel scrollbar and columns of 70 and 60 leaves 97.
        /// </summary>
        private void DevicesForm_Resize(object sender, EventArgs e)
        {
            int width = Width - vScrollBar.Width;
            
            failedDevicesListView.Columns[0].Width = width - failedDevicesListView.Columns[1].Width - 
                failedDevicesListView.Columns[2].Width;
            allDevicesListView.Columns[0].Width = width - allDevicesListView.Columns[1].Width -
                allDevicesListView.Columns[2].Width;
        }

        #endregion
    }
}
