/*
 * A paged, filterable alarm list that fetches alarms from the web service in pages of Count and
 * shows device, description and local creation time. RefreshClick clears the list and gets the
 * total matching count. It then starts an asynchronous fetch whose callback,
 * AddDataToAlarmsListView, appends rows on the UI thread and adds a trailing "get more" row when
 * another page exists. Activating that row requests the next page after the last shown alarm, and
 * activating any other row opens the details form for that alarm. The severity and status filters
 * are stored as combo indices, or -1 for none, and are sent with every fetch.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using NorvaVo.WebService;
using System;
using System.Drawing.Imaging;
using System.Linq;
using NorvaVo.NorvaVoWebService;

namespace NorvaVo.Forms.AlarmsForm
{
    /// <summary>
    ///     Represents an alarm form view
    /// </summary>
    public class AlarmsForm : TemplateForm
    {
        /// <summary>
        /// Page size for each fetch; the "get more" test in AddDataToAlarmsListView compares the
        /// fetched total against _offset + Count.
        /// </summary>
        private const Int32 Count = 20;
        private IContainer components;
        /// <summary>
        /// Set to false while a fetch is in flight so RefreshClick cannot start an overlapping
        /// download; the finally block in AddDataToAlarmsListView sets it back to true.
        /// </summary>
        private bool _alarmsDownloadEnabled = true;
        /// <summary>
        /// List index of the "get more" row, or -1 when no such row is shown.
        /// </summary>
        private Int32 _getMoreAlarmsIndex = -1;
        /// <summary>
        /// Filter values sent to the web service: the selected combo index when its checkbox was
        /// ticked at Apply, otherwise -1.
        /// </summary>
        private Int32 _severitySelectedIndex = -1;
        private Int32 _statusSelectedIndex = -1;
        private PictureBox pictureBox1;
        private Panel filtersBottomPanel;
        private ListView alarmsListView;
        private ColumnHeader alarmsDescriptionColumnHeader;
        private LinkLabel filtersLinkLabel;
        private ColumnHeader alarmsCreatedOnColumHeader;
        private ComboBox statusComboBox;
        private ComboBox severityComboBox;
        private CheckBox statusCheckBox;
        private CheckBox severityCheckBox;
        private Button clearButton;
        private Button applyButton;
        private Label noAlarmsLabel;
        private Label countLabel;
        private Label alarmsCountLabel;
        private MenuItem refreshMenuItem;
        private MenuItem lineMenuItem;
        private MenuItem devicesMenuItem;
        private MenuItem alarmsMenuItem;
        private MenuItem historyMenuItem;
        private MenuItem settingsMenuItem;
        private MenuItem aboutMenuItem;
        private ColumnHeader alarmsDeviceColumnHeader;
        private MenuItem homeMenuItem;
        private Boolean _showFilters;
        private String _showFiltersLinkLabelText;
        private String _hideFiltersLinkLabelText;
        private String _getMoreAlarmsText;
        /// <summary>
        /// Number of entries in AlarmMDTO that are already listed; new rows are built only from
        /// entries past it.
        /// </summary>
        private Int32 _offset;
        /// <summary>
        /// Shown as "_alarmsCount / _allAlarmsCount" in alarmsCountLabel, for example "20 / 45"
        /// after the first page of 45 matches.
        /// </summary>
        private Int32 _alarmsCount;
        private Int32 _allAlarmsCount;
        private readonly Int32 _minimizedFiltersPanelHeight;
        private readonly Int32 _maximizedFiltersPanelHeight;

        #region Default

        /// <summary>
        ///     Dispose
        /// </summary>
        /// 
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AlarmsForm));
            pictureBox1 = new PictureBox();
            filtersBottomPanel = new Panel();
            alarmsCountLabel = new Label();
            countLabel = new Label();
            clearButton = new Button();
            applyButton = new Button();
            statusCheckBox = new CheckBox();
            severityCheckBox = new CheckBox();
            statusComboBox = new ComboBox();
            severityComboBox = new ComboBox();
            filtersLinkLabel = new LinkLabel();
            alarmsListView = new ListView();
            alarmsDeviceColumnHeader = new ColumnHeader();
            alarmsDescriptionColumnHeader = new ColumnHeader();
            alarmsCreatedOnColumHeader = new ColumnHeader();
            noAlarmsLabel = new Label();
            refreshMenuItem = new MenuItem();
            lineMenuItem = new MenuItem();
            devicesMenuItem = new MenuItem();
            alarmsMenuItem = new MenuItem();
            historyMenuItem = new MenuItem();
            settingsMenuItem = new MenuItem();
            aboutMenuItem = new MenuItem();
            homeMenuItem = new MenuItem();
            centerPanel.SuspendLayout();
            topPanel.SuspendLayout();
            filtersBottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // titleLabel
            // 
            resources.ApplyResources(titleLabel, "titleLabel");
            // 
            // menuMenuItem
            // 
            menuMenuItem.MenuItems.Add(refreshMenuItem);
            menuMenuItem.MenuItems.Add(lineMenuItem);
            menuMenuItem.MenuItems.Add(devicesMenuItem);
            menuMenuItem.MenuItems.Add(alarmsMenuItem);
            menuMenuItem.MenuItems.Add(historyMenuItem);
            menuMenuItem.MenuItems.Add(settingsMenuItem);
            menuMenuItem.MenuItems.Add(aboutMenuItem);
            menuMenuItem.MenuItems.Add(homeMenuItem);
            // 
            // centerPanel
            // 
            centerPanel.Controls.Add(noAlarmsLabel);
            centerPanel.Controls.Add(alarmsListView);
            centerPanel.Controls.Add(filtersBottomPanel);
            resources.ApplyResources(centerPanel, "centerPanel");
            centerPanel.Controls.SetChildIndex(vScrollBar, 0);
            centerPanel.Controls.SetChildIndex(aboutWindow, 0);
            centerPanel.Controls.SetChildIndex(filtersBottomPanel, 0);
            centerPanel.Controls.SetChildIndex(alarmsListView, 0);
            centerPanel.Controls.SetChildIndex(noAlarmsLabel, 0);
            // 
            // topPanel
            // 
            resources.ApplyResources(topPanel, "topPanel");
            // 
            // aboutWindow
            // 
            resources.ApplyResources(aboutWindow, "aboutWindow");
            // 
            // vScrollBar
            // 
            resources.ApplyResources(vScrollBar, "vScrollBar");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            // 
            // filtersBottomPanel
            // 
            filtersBottomPanel.Controls.Add(alarmsCountLabel);
            filtersBottomPanel.Controls.Add(countLabel);
            filtersBottomPanel.Controls.Add(clearButton);
            filtersBottomPanel.Controls.Add(applyButton);
            filtersBottomPanel.Controls.Add(statusCheckBox);
            filtersBottomPanel.Controls.Add(severityCheckBox);
            filtersBottomPanel.Controls.Add(statusComboBox);
            filtersBottomPanel.Controls.Add(severityComboBox);
            filtersBottomPanel.Controls.Add(filtersLinkLabel);
            resources.ApplyResources(filtersBottomPanel, "filtersBottomPanel");
            filtersBottomPanel.Name = "filtersBottomPanel";
            // 
            // alarmsCountLabel
            // 
            resources.ApplyResources(alarmsCountLabel, "alarmsCountLabel");
            alarmsCountLabel.Name = "alarmsCountLabel";
            // 
            // countLabel
            // 
            resources.ApplyResources(countLabel, "countLabel");
            countLabel.Name = "countLabel";
            // 
            // clearButton
            // 
            resources.ApplyResources(clearButton, "clearButton");
            clearButton.Name = "clearButton";
            clearButton.Click += new global::System.EventHandler(ClearButtonClick);
            // 
            // applyButton
            // 
            resources.ApplyResources(applyButton, "applyButton");
            applyButton.Name = "applyButton";
            applyButton.Click += new global::System.EventHandler(ApplyButtonClick);
            // 
            // statusCheckBox
            // 
            resources.ApplyResources(statusCheckBox, "statusCheckBox");
            statusCheckBox.Name = "statusCheckBox";
            statusCheckBox.CheckStateChanged += new global::System.EventHandler(StatusCheckBoxCheckStateChanged);
            // 
            // severityCheckBox
            // 
            resources.ApplyResources(severityCheckBox, "severityCheckBox");
            severityCheckBox.Name = "severityCheckBox";
            severityCheckBox.CheckStateChanged += new global::System.EventHandler(SeverityCheckBoxCheckStateChanged);
            // 
            // statusComboBox
            // 
            resources.ApplyResources(statusComboBox, "statusComboBox");
            statusComboBox.Name = "statusComboBox";
            statusComboBox.SelectedIndexChanged += new global::System.EventHandler(StatusComboBoxSelectedIndexChanged);
            // 
            // severityComboBox
            // 
            resources.ApplyResources(severityComboBox, "severityComboBox");
            severityComboBox.Name = "severityComboBox";
            severityComboBox.SelectedIndexChanged += new global::System.EventHandler(SeverityComboBoxSelectedIndexChanged);
            // 
            // filtersLinkLabel
            // 
            resources.ApplyResources(filtersLinkLabel, "filtersLinkLabel");
            filtersLinkLabel.ForeColor = global::System.Drawing.SystemColors.WindowText;
            filtersLinkLabel.Name = "filtersLinkLabel";
            filtersLinkLabel.Click += new global::System.EventHandler(ShowFiltersLinkLabelClick);
            // 
            // alarmsListView
            // 
            alarmsListView.Activation = ItemActivation.OneClick;
            alarmsListView.Columns.Add(alarmsDeviceColumnHeader);
            alarmsListView.Columns.Add(alarmsDescriptionColumnHeader);
            alarmsListView.Columns.Add(alarmsCreatedOnColumHeader);
            resources.ApplyResources(alarmsListView, "alarmsListView");
            alarmsListView.FullRowSelect = true;
            alarmsListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            alarmsListView.Name = "alarmsListView";
            alarmsListView.SmallImageList = alarmSeverityImageList;
            alarmsListView.View = View.Details;
            alarmsListView.ItemActivate += new global::System.EventHandler(AlarmsListViewItemActivate);
            // 
            // alarmsDeviceColumnHeader
            // 
            resources.ApplyResources(alarmsDeviceColumnHeader, "alarmsDeviceColumnHeader");
            // 
            // alarmsDescriptionColumnHeader
            // 
            resources.ApplyResources(alarmsDescriptionColumnHeader, "alarmsDescriptionColumnHeader");
            // 
            // alarmsCreatedOnColumHeader
            // 
            resources.ApplyResources(alarmsCreatedOnColumHeader, "alarmsCreatedOnColumHeader");
            // 
            // noAlarmsLabel
            // 
            resources.ApplyResources(noAlarmsLabel, "noAlarmsLabel");
            noAlarmsLabel.Name = "noAlarmsLabel";
            // 
            // refreshMenuItem
            // 
            resources.ApplyResources(refreshMenuItem, "refreshMenuItem");
            // 
            // lineMenuItem
            // 
            resources.ApplyResources(lineMenuItem, "lineMenuItem");
            // 
            // devicesMenuItem
            // 
            resources.ApplyResources(devicesMenuItem, "devicesMenuItem");
            // 
            // alarmsMenuItem
            // 
            resources.ApplyResources(alarmsMenuItem, "alarmsMenuItem");
            // 
            // historyMenuItem
            // 
            resources.ApplyResources(historyMenuItem, "historyMenuItem");
            // 
            // settingsMenuItem
            // 
            resources.ApplyResources(settingsMenuItem, "settingsMenuItem");
            // 
            // aboutMenuItem
            // 
            resources.ApplyResources(aboutMenuItem, "aboutMenuItem");
            // 
            // homeMenuItem
            // 
            resources.ApplyResources(homeMenuItem, "homeMenuItem");
            // 
            // AlarmsForm
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            Name = "AlarmsForm";
            Resize += new global::System.EventHandler(AlarmsForm_Resize);
            centerPanel.ResumeLayout(false);
            topPanel.ResumeLayout(false);
            filtersBottomPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        #region CustomCode

        /// <summary>
        ///     Constructor
        /// </summary>
        public AlarmsForm()
        {
            // Controls must exist before SetLanguage sets their texts and before their sizes are
            // measured below.
            InitializeComponent();

            SetLanguage();

            // The designer height shows the whole filter area, while the minimized height ends at
            // the bottom of the link label, so only the show/hide link stays visible.
            _maximizedFiltersPanelHeight = filtersBottomPanel.Height;
            _minimizedFiltersPanelHeight = filtersLinkLabel.Location.Y + filtersLinkLabel.Height;

            filtersBottomPanel.Height = _minimizedFiltersPanelHeight;

            // The combo boxes are filled in name order, so a SelectedIndex stored in the filter
            // fields is a position in these name lists.
            foreach (var severityName in StatusCreator.AlarmSeverityNames)
            {
                severityComboBox.Items.Add(severityName);
            }
            severityComboBox.Text = StatusCreator.AlarmSeverityNames[0];

            foreach (var statusName in StatusCreator.AlarmStatusNames)
            {
                statusComboBox.Items.Add(statusName);
            }
            statusComboBox.Text = StatusCreator.AlarmStatusNames[0];

            // Severity icons are built at a size derived from the login form's dimensions, and the
            // list view is pointed at the new image list.
            var iconsDirector = new IconsDirector {IconsBuilder = new AlarmSeverityIconsBuilder()};
            iconsDirector.ConstructStatusIcons(FormsCreator.Instance.LoginForm.Width, FormsCreator.Instance.LoginForm.Height);
            alarmSeverityImageList = iconsDirector.IconsImageList;
            alarmsListView.SmallImageList = alarmSeverityImageList;

            // Menu handlers are attached here rather than in InitializeComponent; lineMenuItem
            // gets none.
            refreshMenuItem.Click += RefreshMenuItemClick;
            devicesMenuItem.Click += DevicesMenuItemClick;
            alarmsMenuItem.Click += AlarmsMenuItemClick;
            historyMenuItem.Click += HistoryMenuItemClick;
            settingsMenuItem.Click += SettingsMenuItemClick;
            aboutMenuItem.Click += AboutMenuItemClick;
            homeMenuItem.Click += HomeMenuItemClick;
        }

        /// <summary>
        ///     Reinitilizes all components on the form with another language
        /// </summary>
        public override sealed void SetLanguage()
        {
            base.SetLanguage();
            var languageCreator = LanguageCreator.Instance;
            languageCreator.FormName = ToString();
            aboutMenuItem.Text = languageCreator.GetString("aboutMenuItem");
            alarmsCreatedOnColumHeader.Text = languageCreator.GetString("alarmsCreatedOnColumHeader");
            alarmsDescriptionColumnHeader.Text = languageCreator.GetString("alarmsDescriptionColumnHeader");
            alarmsDeviceColumnHeader.Text = languageCreator.GetString("alarmsDeviceColumnHeader");
            alarmsMenuItem.Text = languageCreator.GetString("alarmsMenuItem");
            applyButton.Text = languageCreator.GetString("applyButton");
            clearButton.Text = languageCreator.GetString("clearButton");
            countLabel.Text = languageCreator.GetString("countLabel");
            devicesMenuItem.Text = languageCreator.GetString("devicesMenuItem");
            _getMoreAlarmsText = languageCreator.GetString("getMoreAlarms");
            // Relabels an existing "get more" row in the new language, because
            // AlarmsListViewItemActivate identifies that row by comparing its text with
            // _getMoreAlarmsText.
            if (_getMoreAlarmsIndex != -1)
            {
                alarmsListView.Items[_getMoreAlarmsIndex].Text = _getMoreAlarmsText;
            }
            _hideFiltersLinkLabelText = languageCreator.GetString("hideFiltersLinkLabel");
            _showFiltersLinkLabelText = languageCreator.GetString("showFiltersLinkLabel");
            // Both link texts are kept so that toggling filters later needs no lookup; the current
            // text is chosen by the panel state.
            if (!_showFilters)
            {
                filtersLinkLabel.Text = _showFiltersLinkLabelText;
            }
            else
            {
                filtersLinkLabel.Text = _hideFiltersLinkLabelText;
            }
            historyMenuItem.Text = languageCreator.GetString("historyMenuItem");
            homeMenuItem.Text = languageCreator.GetString("homeMenuItem");
            noAlarmsLabel.Text = languageCreator.GetString("noAlarmsLabel");
            refreshMenuItem.Text = languageCreator.GetString("refreshMenuItem");
            settingsMenuItem.Text = languageCreator.GetString("settingsMenuItem");
            severityCheckBox.Text = languageCreator.GetString("severityCheckBox");
            statusCheckBox.Text = languageCreator.GetString("statusCheckBox");
            logMenuItem.Text = languageCreator.GetString("logoutMenuItem");
            titleLabel.Text += languageCreator.GetString("titleLabel");
        }

        /// <summary>
        ///     Clears the data from all components
        /// </summary>
        public void ClearData()
        {
            // Puts the form back to its initial state: empty list, counts at zero, filters
            // collapsed and unticked with the first entries selected.
            alarmsListView.Items.Clear();
            _alarmsCount = _allAlarmsCount = 0;
            _getMoreAlarmsIndex = -1;
            alarmsCountLabel.Text = _alarmsCount + " / " + _allAlarmsCount;

            _showFilters = false;
            filtersLinkLabel.Text = _showFiltersLinkLabelText;
            filtersBottomPanel.Height = _minimizedFiltersPanelHeight;
            // Unticking the checkboxes fires their CheckStateChanged handlers, which disable the
            // combos and the Apply button.
            statusComboBox.SelectedIndex = 0;
            statusCheckBox.Checked = false;
            severityComboBox.SelectedIndex = 0;
            severityCheckBox.Checked = false;
        }

        /// <summary>
        ///     Refreshes the alarms list view
        /// </summary>
        protected override void RefreshClick()
        {
            // Ignored while a download is running; both buttons are also disabled so no filter
            // change can restart it midway.
            if (_alarmsDownloadEnabled)
            {
                _alarmsDownloadEnabled = false;
                ProgressBar.TurnOnStatusBar();

                alarmsListView.Items.Clear();
                _alarmsCount = _allAlarmsCount = 0;
                alarmsCountLabel.Text = _alarmsCount + " / " + _allAlarmsCount;
                applyButton.Enabled = false;
                clearButton.Enabled = false;
                // Repaints right away so the emptied list and "0 / 0" show before the count
                // request below runs.
                Refresh();
                // Fills _allAlarmsCount through the ref argument with the total matching the
                // current filters, which is needed later to decide whether a "get more" row is
                // shown.
                WebServiceCreator.Instance.GetAlarmsCount(-1, _statusSelectedIndex, _severitySelectedIndex, ref _allAlarmsCount);
                _alarmsCount = _offset = 0;
                _getMoreAlarmsIndex = -1;
                // Requests the first page of Count alarms; the result arrives in
                // AlarmsAsyncCallBack.
                WebServiceCreator.Instance.GetAsyncAlarms(false, -1, _statusSelectedIndex, _severitySelectedIndex, -1, Count, AlarmsAsyncCallBack);
            }
        }

        private void AlarmsAsyncCallBack(IAsyncResult asResult)
        {
            // The web service wrapper finishes the call and stores the result in AlarmMDTO before
            // the rows are built from it.
            WebServiceCreator.Instance.AlarmsCallBack(asResult);
            AddDataToAlarmsListView();
        }

        private void AddDataToAlarmsListView()
        {
            // The callback can run off the UI thread; in that case the method re-enters itself
            // through Invoke so all control access happens on the UI thread.
            if (!InvokeRequired)
            {
                try
                {
                    if (WebServiceCreator.Instance.AlarmMDTO != null)
                    {
                        noAlarmsLabel.Visible = false;
                        // List row i matches AlarmMDTO[i], which AlarmsListViewItemActivate relies
                        // on; entries before _offset are already listed and are skipped.
                        foreach (var alarmMdto in WebServiceCreator.Instance.AlarmMDTO.Skip(_offset))
                        {
                            var alarmListViewItem = new ListViewItem(alarmMdto.parentDeviceName);
                            alarmListViewItem.SubItems.Add(alarmMdto.descr);
                            // Without a creation time the row has only two subitems and the date
                            // column stays blank; otherwise the server UTC offset in hours is
                            // added before formatting.
                            if (alarmMdto.createdOn != null)
                            {
                                alarmListViewItem.SubItems.Add(alarmMdto.createdOn.Value.AddHours(WebServiceCreator.Instance.ServerInfoMDTO.utcOffset).ToString("dd-MM-yy HH:mm:ss", LanguageCreator.Instance.Culture));
                            }
                            // Cleared alarms all use image slot 7 whatever their severity; other
                            // alarms use the severity value as the image index.
                            if (alarmMdto.status == (int)StatusCreator.AlarmStatusId.Cleared)
                            {
                                alarmListViewItem.ImageIndex = 7;
                            }
                            else
                            {
                                alarmListViewItem.ImageIndex = alarmMdto.severity;
                            }
                            alarmsListView.Items.Add(alarmListViewItem);
                        }
                        // Another page exists when this fetch filled a full page and the total is
                        // not yet reached. With 45 matches: 20 == 0+20 and 20 != 45 adds the row,
                        // 40 == 20+20 and 40 != 45 adds it again, and 45 != 40+20 ends paging.
                        if (WebServiceCreator.Instance.AlarmMDTO.Count() == _offset + Count && WebServiceCreator.Instance.AlarmMDTO.Count() != _allAlarmsCount)
                        {
                            var getMoreAlarmsItem = new ListViewItem(_getMoreAlarmsText);
                            alarmsListView.Items.Add(getMoreAlarmsItem);
                            _getMoreAlarmsIndex = alarmsListView.Items.IndexOf(getMoreAlarmsItem);
                        }
                        else
                        {
                            _getMoreAlarmsIndex = -1;
                        }

                        _alarmsCount = WebServiceCreator.Instance.AlarmMDTO.Count();
                    }
                    else
                    {
                        noAlarmsLabel.Visible = true;
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs even if building rows throws, so the count, the download flag, the
                    // buttons and the status bar are always restored.
                    alarmsCountLabel.Text = _alarmsCount + " / " + _allAlarmsCount;
                    _alarmsDownloadEnabled = true;
                    // Apply is re-enabled only when a filter is ticked, matching the rule in the
                    // checkbox handlers.
                    if (severityCheckBox.Checked || statusCheckBox.Checked)
                    {
                        applyButton.Enabled = true;
                    }
                    clearButton.Enabled = true;
                    ProgressBar.TurnOffStatusBar();
                }
            }
            else
            {
                Invoke(new AddDataToListView(AddDataToAlarmsListView));
            }
        }

        private delegate void AddDataToListView();

        /// <summary>
        ///     Refreshes the alarms list view if it is on display
        /// </summary>
        public void AlarmsFormActivated()
        {
            // Loads automatically only when nothing has been fetched yet; an earlier empty result
            // leaves noAlarmsLabel visible, so no reload happens.
            if (alarmsListView.Items.Count == 0)
            {
                if (!noAlarmsLabel.Visible)
                {
                    RefreshClick();
                }
            }
        }

        /// <summary>
        /// Returns the index of the first selected item, or -1 when none is selected.
        /// </summary>
        private Int32 SelectedListViewItem(ListView listView)
        {
            var index = -1;

            var collection = listView.Items;

            foreach (ListViewItem item in collection)
            {
                if (item.Selected)
                {
                    index = item.Index;
                    break;
                }
            }

            return index;
        }

        private void AlarmsListViewItemActivate(object sender, EventArgs e)
        {
            var alarmIndex = SelectedListViewItem(alarmsListView);
            // Any row whose text differs from the "get more" text is treated as an alarm.
            if (alarmsListView.Items[alarmIndex].Text != _getMoreAlarmsText)
            {
                // This form is recorded for return navigation, and the alarm id and record are
                // handed over before the details form is shown and activated.
                FormsCreator.Instance.PushForm = this;
                FormsCreator.Instance.AlarmDetailsForm.AlarmId = WebServiceCreator.Instance.AlarmMDTO[alarmIndex].id;
                WebServiceHistory.Instance.EnAlarmQueue = WebServiceCreator.Instance.AlarmMDTO[alarmIndex];

                FormsCreator.Instance.AlarmDetailsForm.Show();
                Hide();
                FormsCreator.Instance.AlarmDetailsForm.AlarmDetailsForm_Activated();
            }
            else
            {
                _alarmsDownloadEnabled = false;
                ProgressBar.TurnOnStatusBar();
                // The "get more" row is removed before the next page is appended, so that row
                // indexes keep matching AlarmMDTO positions.
                alarmsListView.Items.RemoveAt(alarmIndex);

                applyButton.Enabled = false;
                clearButton.Enabled = false;
                _offset += Count;
                // The next page starts after the alarm just above the removed row, whose id is
                // passed as the starting point; _offset was advanced so only the new entries are
                // listed.
                WebServiceCreator.Instance.GetAsyncAlarms(true, -1, _statusSelectedIndex, _severitySelectedIndex, WebServiceCreator.Instance.AlarmMDTO[alarmIndex - 1].id, Count, AlarmsAsyncCallBack);
            }
        }

        private void ShowFiltersLinkLabelClick(object sender, EventArgs e)
        {
            // Toggles between the full and the minimized panel height and swaps the link text to
            // match.
            if (!_showFilters)
            {
                _showFilters = true;
                filtersLinkLabel.Text = _hideFiltersLinkLabelText;
                filtersBottomPanel.Height = _maximizedFiltersPanelHeight;
            }
            else
            {
                _showFilters = false;
                filtersLinkLabel.Text = _showFiltersLinkLabelText;
                filtersBottomPanel.Height = _minimizedFiltersPanelHeight;
            }
        }

        private void AlarmsForm_Resize(object sender, EventArgs e)
        {
            // The first column takes whatever width is left. For example, a width of 240, a
            // scrollbar of 13 and other columns of 100 and 60 give it 67.
            var firstColumnWidth = Width - vScrollBar.Width;
            alarmsListView.Columns[0].Width = firstColumnWidth - alarmsListView.Columns[1].Width - alarmsListView.Columns[2].Width;
        }

        private void ApplyButtonClick(object sender, EventArgs e)
        {
            // Only ticked filters are copied from the combos; unticked ones become -1 so the fetch
            // ignores them.
            if (severityCheckBox.Checked)
            {
                _severitySelectedIndex = severityComboBox.SelectedIndex;
            }
            else
            {
                _severitySelectedIndex = -1;
            }
            if (statusCheckBox.Checked)
            {
                _statusSelectedIndex = statusComboBox.SelectedIndex;
            }
            else
            {
                _statusSelectedIndex = -1;
            }

            applyButton.Enabled = false;
            RefreshClick();
        }

        private void ClearButtonClick(object sender, EventArgs e)
        {
            // Unticking both boxes disables their combos and Apply through the CheckStateChanged
            // handlers before the unfiltered reload.
            severityCheckBox.Checked = false;
            statusCheckBox.Checked = false;

            _severitySelectedIndex = -1;
            _statusSelectedIndex = -1;

            RefreshClick();
        }

        private void SeverityCheckBoxCheckStateChanged(object sender, EventArgs e)
        {
            if (severityCheckBox.Checked)
            {
                severityComboBox.Enabled = true;
            }
            else
            {
                severityComboBox.Enabled = false;
            }

            // Apply is enabled only while at least one filter is ticked.
            if (severityCheckBox.Checked || statusCheckBox.Checked)
            {
                applyButton.Enabled = true;
            }
            else
            {
                applyButton.Enabled = false;
            }
        }

        private void StatusCheckBoxCheckStateChanged(object sender, EventArgs e)
        {
            if (statusCheckBox.Checked)
            {
                statusComboBox.Enabled = true;
            }
            else
            {
                statusComboBox.Enabled = false;
            }
            if (severityCheckBox.Checked || statusCheckBox.Checked)
            {
                applyButton.Enabled = true;
            }
            else
            {
                applyButton.Enabled = false;
            }
        }

        private void SeverityComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Any combo change enables Apply, even when its checkbox is unticked.
            applyButton.Enabled = true;
        }

        private void StatusComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        #endregion
    }
}
