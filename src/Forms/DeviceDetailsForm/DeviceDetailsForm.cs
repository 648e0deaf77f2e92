/*
 * Shows one device's details on four tabs: summary, interfaces, sensors and alarms. Each tab is
 * filled the first time it is selected while it still looks empty. GetData first asks
 * WebServiceHistory for cached results. If there are none, RefreshClick starts an asynchronous
 * WebServiceCreator request. Each callback completes the call, which leaves the results on
 * WebServiceCreator.Instance, then hands off to an AddDataTo... method that moves onto the UI
 * thread with Invoke and fills the controls. A per-tab flag stops a second request for a tab while
 * one is in flight. The sensors tab loads in two steps, with counters added after the sensors.
 * DeviceId must be set before DeviceDetailsForm_Activated starts loading.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Net;
using System.Resources;
using System.Windows.Forms;
using NorvaVo.NorvaVoWebService;
using NorvaVo.WebService;
#endregion

#region Class DeviceDetailsForm
namespace NorvaVo.Forms.DeviceDetailsForm
{
    /// <summary>
    /// Fields such as titleLabel, menuMenuItem, logMenuItem, centerPanel, topPanel, vScrollBar,
    /// aboutWindow, ProgressBar and the four status image lists are not declared here, and the
    /// class is not partial, so they come from TemplateForm.
    /// </summary>
    public class DeviceDetailsForm : TemplateForm
    {
        #region Type TabPages
        /// <summary>
        /// Values are compared with deviceDetailsTabControl.SelectedIndex, so the first four must
        /// follow the order in which InitializeComponent adds the pages: 0 summary, 1 interfaces, 2
        /// sensors, 3 alarms. Counters has no page; counter rows go into the sensors list.
        /// </summary>
        private enum TabPages
        {
            Summary,
            Interfaces,
            Sensors,
            Alarms,
            Counters
        }
        #endregion

        #region Delegate AddDataToTabPage
        /// <summary>
        /// Parameterless signature matching the AddDataTo... methods, so each can pass itself to
        /// Control.Invoke when called off the UI thread.
        /// </summary>
        private delegate void AddDataToTabPage();
        #endregion

        #region Attributes
        private System.ComponentModel.IContainer components = null;
        private TabControl deviceDetailsTabControl;
        private TabPage ifacesTabPage;
        private TabPage sensorsTabPage;
        private TabPage alarmsTabPage;
        private PictureBox pictureBox1;
        private TabPage summaryTabPage;
        private Panel panel1;
        private Label summaryDeviceStatusLabel;
        private Label summaryDeviceAvailibiltyLabel;
        private Label summaryDeviceCategoryLabel;
        private Label summaryDeviceModelLabel;
        private Label summaryDeviceTypeLabel;
        private Label summaryDeviceAddressLabel;
        private Label summaryDeviceNameLabel;
        private Label summaryAddressLabel;
        private Label summaryNameLabel;
        private Label summaryStatusLabel;
        private Label summaryAvailibiltyLabel;
        private Label summaryCategoryLabel;
        private Label summaryModelLabel;
        private Label summaryTypeLabel;
        private ListView interfacesListView;
        private ColumnHeader ifacesNameColumnHeader;
        private ColumnHeader ifacesAddressColumnHeader;
        private ListView sensorsListView;
        private ColumnHeader sensorsNameColumnHeader;
        private ColumnHeader sensorsResponseTimeColumnHeader;
        private ListView alarmsListView;
        private ColumnHeader alarmsDescriptionColumnHeader;
        private ColumnHeader alarmsCreatedOnColumHeader;
        private PictureBox summaryStatusPictureBox;
        private Label noInterfacesLabel;
        private Label noSensorsLabel;
        private Label noAlarmsLabel;
        /// <summary>
        /// Device id used by every web-service request and history lookup in this form; set only
        /// through DeviceId.
        /// </summary>
        private long _deviceId;
        /// <summary>
        /// Localized title captured at the end of SetLanguage. DeviceName builds the title from
        /// this plus the name, so setting a new name replaces the old one instead of appending to
        /// it.
        /// </summary>
        private string _formTitle;
        /// <summary>
        /// There is one flag per tab, all starting true. RefreshClick sets a tab's flag to false
        /// when it starts a request and ignores refreshes of that tab while it is false. The
        /// matching AddDataTo... finally block sets it back; for sensors that happens only after
        /// counters finish.
        /// </summary>
        private bool _summaryDownloadEnabled = true;
        private bool _interfacesDownloadEnabled = true;
        private bool _sensorsDownloadEnabled = true;
        private bool _alarmsDownloadEnabled = true;
        private MenuItem refreshMenuItem;
        private MenuItem lineMenuItem;
        private MenuItem devicesMenuItem;
        private MenuItem alarmsMenuItem;
        private MenuItem historyMenuItem;
        private MenuItem settingsMenuItem;
        private MenuItem aboutMenuItem;
        private MenuItem homeMenuItem;
        #endregion

        #region DeviceDetailsForm
        public DeviceDetailsForm()
        {
            // Must run before SetLanguage and the image setup, because it creates the controls
            // they write to.
            InitializeComponent();

            SetLanguage();

            //------------------------------------------------------------------------
            var iconsDirector = new IconsDirector { IconsBuilder = new AlarmSeverityIconsBuilder() };
            // One director is reused by swapping its builder. Each built list is read from
            // IconsImageList before the next builder replaces it. Icon sizes come from the login
            // form's dimensions.
            iconsDirector.ConstructStatusIcons(FormsCreator.Instance.LoginForm.Width, FormsCreator.Instance.LoginForm.Height);
            alarmSeverityImageList = iconsDirector.IconsImageList;
            // Assigned again here because InitializeComponent set SmallImageList from these fields
            // before this constructor built them.
            alarmsListView.SmallImageList = alarmSeverityImageList;
            //------------------------------------------------------------------------
            iconsDirector.IconsBuilder = new DeviceStatusIconsBuilder();
            iconsDirector.ConstructStatusIcons(FormsCreator.Instance.LoginForm.Width, FormsCreator.Instance.LoginForm.Height);
            // No list view uses device-status icons; AddDataToSummaryTabPage picks the summary
            // picture from this list.
            deviceStatusImageList = iconsDirector.IconsImageList;
            //------------------------------------------------------------------------
            iconsDirector.IconsBuilder = new InterfaceStatusIconsBuilder();
            iconsDirector.ConstructStatusIcons(FormsCreator.Instance.LoginForm.Width, FormsCreator.Instance.LoginForm.Height);
            interfaceStatusImageList = iconsDirector.IconsImageList;
            interfacesListView.SmallImageList = interfaceStatusImageList;
            //------------------------------------------------------------------------
            iconsDirector.IconsBuilder = new SensorStatusIconsBuilder();
            iconsDirector.ConstructStatusIcons(FormsCreator.Instance.LoginForm.Width, FormsCreator.Instance.LoginForm.Height);
            sensorStatusImageList = iconsDirector.IconsImageList;
            sensorsListView.SmallImageList = sensorStatusImageList;

            refreshMenuItem.Click += RefreshMenuItemClick;
            devicesMenuItem.Click += DevicesMenuItemClick;
            alarmsMenuItem.Click += AlarmsMenuItemClick;
            historyMenuItem.Click += HistoryMenuItemClick;
            settingsMenuItem.Click += SettingsMenuItemClick;
            aboutMenuItem.Click += AboutMenuItemClick;
            homeMenuItem.Click += HomeMenuItemClick;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the component container when disposing explicitly, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Positions, sizes and default texts come from the form's resources; SetLanguage later
        /// overwrites the visible texts. The order of the tab Controls.Add calls fixes the page
        /// indices that TabPages relies on. This method also wires the tab change, alarm activation
        /// and Resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDetailsForm));
            deviceDetailsTabControl = new TabControl();
            summaryTabPage = new TabPage();
            panel1 = new Panel();
            summaryStatusPictureBox = new PictureBox();
            summaryStatusLabel = new Label();
            summaryAvailibiltyLabel = new Label();
            summaryCategoryLabel = new Label();
            summaryModelLabel = new Label();
            summaryTypeLabel = new Label();
            summaryAddressLabel = new Label();
            summaryNameLabel = new Label();
            summaryDeviceStatusLabel = new Label();
            summaryDeviceAvailibiltyLabel = new Label();
            summaryDeviceCategoryLabel = new Label();
            summaryDeviceModelLabel = new Label();
            summaryDeviceTypeLabel = new Label();
            summaryDeviceAddressLabel = new Label();
            summaryDeviceNameLabel = new Label();
            ifacesTabPage = new TabPage();
            noInterfacesLabel = new Label();
            interfacesListView = new ListView();
            ifacesNameColumnHeader = new ColumnHeader();
            ifacesAddressColumnHeader = new ColumnHeader();
            sensorsTabPage = new TabPage();
            noSensorsLabel = new Label();
            sensorsListView = new ListView();
            sensorsNameColumnHeader = new ColumnHeader();
            sensorsResponseTimeColumnHeader = new ColumnHeader();
            alarmsTabPage = new TabPage();
            noAlarmsLabel = new Label();
            alarmsListView = new ListView();
            alarmsDescriptionColumnHeader = new ColumnHeader();
            alarmsCreatedOnColumHeader = new ColumnHeader();
            pictureBox1 = new PictureBox();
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
            deviceDetailsTabControl.SuspendLayout();
            summaryTabPage.SuspendLayout();
            panel1.SuspendLayout();
            ifacesTabPage.SuspendLayout();
            sensorsTabPage.SuspendLayout();
            alarmsTabPage.SuspendLayout();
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
            centerPanel.Controls.Add(deviceDetailsTabControl);
            resources.ApplyResources(centerPanel, "centerPanel");
            centerPanel.Controls.SetChildIndex(vScrollBar, 0);
            centerPanel.Controls.SetChildIndex(aboutWindow, 0);
            centerPanel.Controls.SetChildIndex(deviceDetailsTabControl, 0);
            // 
            // topPanel
            // 
            resources.ApplyResources(topPanel, "topPanel");
            // 
            // aboutWindow
            // 
            resources.ApplyResources(aboutWindow, "aboutWindow");
            // 
            // deviceDetailsTabControl
            // 
            deviceDetailsTabControl.Controls.Add(summaryTabPage);
            deviceDetailsTabControl.Controls.Add(ifacesTabPage);
            deviceDetailsTabControl.Controls.Add(sensorsTabPage);
            deviceDetailsTabControl.Controls.Add(alarmsTabPage);
            resources.ApplyResources(deviceDetailsTabControl, "deviceDetailsTabControl");
            deviceDetailsTabControl.Name = "deviceDetailsTabControl";
            deviceDetailsTabControl.SelectedIndex = 0;
            deviceDetailsTabControl.SelectedIndexChanged += DeviceDetailsTabControlSelectedIndexChanged;
            // 
            // summaryTabPage
            // 
            resources.ApplyResources(summaryTabPage, "summaryTabPage");
            summaryTabPage.Controls.Add(panel1);
            summaryTabPage.Name = "summaryTabPage";
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(summaryStatusPictureBox);
            panel1.Controls.Add(summaryStatusLabel);
            panel1.Controls.Add(summaryAvailibiltyLabel);
            panel1.Controls.Add(summaryCategoryLabel);
            panel1.Controls.Add(summaryModelLabel);
            panel1.Controls.Add(summaryTypeLabel);
            panel1.Controls.Add(summaryAddressLabel);
            panel1.Controls.Add(summaryNameLabel);
            panel1.Controls.Add(summaryDeviceStatusLabel);
            panel1.Controls.Add(summaryDeviceAvailibiltyLabel);
            panel1.Controls.Add(summaryDeviceCategoryLabel);
            panel1.Controls.Add(summaryDeviceModelLabel);
            panel1.Controls.Add(summaryDeviceTypeLabel);
            panel1.Controls.Add(summaryDeviceAddressLabel);
            panel1.Controls.Add(summaryDeviceNameLabel);
            panel1.Name = "panel1";
            // 
            // summaryStatusPictureBox
            // 
            resources.ApplyResources(summaryStatusPictureBox, "summaryStatusPictureBox");
            summaryStatusPictureBox.Name = "summaryStatusPictureBox";
            // 
            // summaryStatusLabel
            // 
            resources.ApplyResources(summaryStatusLabel, "summaryStatusLabel");
            summaryStatusLabel.Name = "summaryStatusLabel";
            // 
            // summaryAvailibiltyLabel
            // 
            resources.ApplyResources(summaryAvailibiltyLabel, "summaryAvailibiltyLabel");
            summaryAvailibiltyLabel.Name = "summaryAvailibiltyLabel";
            // 
            // summaryCategoryLabel
            // 
            resources.ApplyResources(summaryCategoryLabel, "summaryCategoryLabel");
            summaryCategoryLabel.Name = "summaryCategoryLabel";
            // 
            // summaryModelLabel
            // 
            resources.ApplyResources(summaryModelLabel, "summaryModelLabel");
            summaryModelLabel.Name = "summaryModelLabel";
            // 
            // summaryTypeLabel
            // 
            resources.ApplyResources(summaryTypeLabel, "summaryTypeLabel");
            summaryTypeLabel.Name = "summaryTypeLabel";
            // 
            // summaryAddressLabel
            // 
            resources.ApplyResources(summaryAddressLabel, "summaryAddressLabel");
            summaryAddressLabel.Name = "summaryAddressLabel";
            // 
            // summaryNameLabel
            // 
            resources.ApplyResources(summaryNameLabel, "summaryNameLabel");
            summaryNameLabel.Name = "summaryNameLabel";
            // 
            // summaryDeviceStatusLabel
            // 
            resources.ApplyResources(summaryDeviceStatusLabel, "summaryDeviceStatusLabel");
            summaryDeviceStatusLabel.Name = "summaryDeviceStatusLabel";
            // 
            // summaryDeviceAvailibiltyLabel
            // 
            resources.ApplyResources(summaryDeviceAvailibiltyLabel, "summaryDeviceAvailibiltyLabel");
            summaryDeviceAvailibiltyLabel.Name = "summaryDeviceAvailibiltyLabel";
            // 
            // summaryDeviceCategoryLabel
            // 
            resources.ApplyResources(summaryDeviceCategoryLabel, "summaryDeviceCategoryLabel");
            summaryDeviceCategoryLabel.Name = "summaryDeviceCategoryLabel";
            // 
            // summaryDeviceModelLabel
            // 
            resources.ApplyResources(summaryDeviceModelLabel, "summaryDeviceModelLabel");
            summaryDeviceModelLabel.Name = "summaryDeviceModelLabel";
            // 
            // summaryDeviceTypeLabel
            // 
            resources.ApplyResources(summaryDeviceTypeLabel, "summaryDeviceTypeLabel");
            summaryDeviceTypeLabel.Name = "summaryDeviceTypeLabel";
            // 
            // summaryDeviceAddressLabel
            // 
            resources.ApplyResources(summaryDeviceAddressLabel, "summaryDeviceAddressLabel");
            summaryDeviceAddressLabel.Name = "summaryDeviceAddressLabel";
            // 
            // summaryDeviceNameLabel
            // 
            resources.ApplyResources(summaryDeviceNameLabel, "summaryDeviceNameLabel");
            summaryDeviceNameLabel.Name = "summaryDeviceNameLabel";
            // 
            // ifacesTabPage
            // 
            ifacesTabPage.Controls.Add(noInterfacesLabel);
            ifacesTabPage.Controls.Add(interfacesListView);
            resources.ApplyResources(ifacesTabPage, "ifacesTabPage");
            ifacesTabPage.Name = "ifacesTabPage";
            // 
            // noInterfacesLabel
            // 
            resources.ApplyResources(noInterfacesLabel, "noInterfacesLabel");
            noInterfacesLabel.Name = "noInterfacesLabel";
            // 
            // interfacesListView
            // 
            interfacesListView.Columns.Add(ifacesNameColumnHeader);
            interfacesListView.Columns.Add(ifacesAddressColumnHeader);
            resources.ApplyResources(interfacesListView, "interfacesListView");
            interfacesListView.FullRowSelect = true;
            interfacesListView.HeaderStyle = ColumnHeaderStyle.None;
            interfacesListView.Name = "interfacesListView";
            interfacesListView.SmallImageList = interfaceStatusImageList;
            interfacesListView.View = View.Details;
            // 
            // ifacesNameColumnHeader
            // 
            resources.ApplyResources(ifacesNameColumnHeader, "ifacesNameColumnHeader");
            // 
            // ifacesAddressColumnHeader
            // 
            resources.ApplyResources(ifacesAddressColumnHeader, "ifacesAddressColumnHeader");
            // 
            // sensorsTabPage
            // 
            sensorsTabPage.Controls.Add(noSensorsLabel);
            sensorsTabPage.Controls.Add(sensorsListView);
            resources.ApplyResources(sensorsTabPage, "sensorsTabPage");
            sensorsTabPage.Name = "sensorsTabPage";
            // 
            // noSensorsLabel
            // 
            resources.ApplyResources(noSensorsLabel, "noSensorsLabel");
            noSensorsLabel.Name = "noSensorsLabel";
            // 
            // sensorsListView
            // 
            sensorsListView.Columns.Add(sensorsNameColumnHeader);
            sensorsListView.Columns.Add(sensorsResponseTimeColumnHeader);
            resources.ApplyResources(sensorsListView, "sensorsListView");
            sensorsListView.FullRowSelect = true;
            sensorsListView.HeaderStyle = ColumnHeaderStyle.None;
            sensorsListView.Name = "sensorsListView";
            sensorsListView.SmallImageList = sensorStatusImageList;
            sensorsListView.View = View.Details;
            // 
            // sensorsNameColumnHeader
            // 
            resources.ApplyResources(sensorsNameColumnHeader, "sensorsNameColumnHeader");
            // 
            // sensorsResponseTimeColumnHeader
            // 
            resources.ApplyResources(sensorsResponseTimeColumnHeader, "sensorsResponseTimeColumnHeader");
            // 
            // alarmsTabPage
            // 
            alarmsTabPage.Controls.Add(noAlarmsLabel);
            alarmsTabPage.Controls.Add(alarmsListView);
            resources.ApplyResources(alarmsTabPage, "alarmsTabPage");
            alarmsTabPage.Name = "alarmsTabPage";
            // 
            // noAlarmsLabel
            // 
            resources.ApplyResources(noAlarmsLabel, "noAlarmsLabel");
            noAlarmsLabel.Name = "noAlarmsLabel";
            // 
            // alarmsListView
            // 
            alarmsListView.Activation = ItemActivation.OneClick;
            alarmsListView.Columns.Add(alarmsDescriptionColumnHeader);
            alarmsListView.Columns.Add(alarmsCreatedOnColumHeader);
            resources.ApplyResources(alarmsListView, "alarmsListView");
            alarmsListView.FullRowSelect = true;
            alarmsListView.HeaderStyle = ColumnHeaderStyle.None;
            alarmsListView.Name = "alarmsListView";
            alarmsListView.SmallImageList = alarmSeverityImageList;
            alarmsListView.View = View.Details;
            alarmsListView.ItemActivate += AlarmsListViewItemActivate;
            // 
            // alarmsDescriptionColumnHeader
            // 
            resources.ApplyResources(alarmsDescriptionColumnHeader, "alarmsDescriptionColumnHeader");
            // 
            // alarmsCreatedOnColumHeader
            // 
            resources.ApplyResources(alarmsCreatedOnColumHeader, "alarmsCreatedOnColumHeader");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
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
            // DeviceDetailsForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            Name = "DeviceDetailsForm";
            Resize += DeviceDetailsForm_Resize;
            centerPanel.ResumeLayout(false);
            topPanel.ResumeLayout(false);
            deviceDetailsTabControl.ResumeLayout(false);
            summaryTabPage.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ifacesTabPage.ResumeLayout(false);
            sensorsTabPage.ResumeLayout(false);
            alarmsTabPage.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Write-only and starts no loading; call DeviceDetailsForm_Activated afterwards so the
        /// tabs are cleared and reloaded for the new id.
        /// </summary>
        public long DeviceId
        {
            set { _deviceId = value; }
        }

        /// <summary>
        /// If the localized title is T and the value is N, the title becomes T followed directly by
        /// N. This relies on SetLanguage having already stored T.
        /// </summary>
        public string DeviceName
        {
            set { titleLabel.Text = _formTitle + value; }
        }
        #endregion

        #region SetLanguage
        /// <summary>
        /// Calls the base version first, then points LanguageCreator at this form before reading
        /// any keys, so every lookup below is resolved for this form.
        /// </summary>
        public sealed override void SetLanguage()
        {
            base.SetLanguage();

            LanguageCreator languageCreator = LanguageCreator.Instance;
            languageCreator.FormName = ToString();

            aboutMenuItem.Text = languageCreator.GetString("aboutMenuItem");
            alarmsCreatedOnColumHeader.Text = languageCreator.GetString("alarmsCreatedOnColumHeader");
            alarmsDescriptionColumnHeader.Text = languageCreator.GetString("alarmsDescriptionColumnHeader");
            alarmsMenuItem.Text = languageCreator.GetString("alarmsMenuItem");
            alarmsTabPage.Text = languageCreator.GetString("alarmsTabPage");
            devicesMenuItem.Text = languageCreator.GetString("devicesMenuItem");
            historyMenuItem.Text = languageCreator.GetString("historyMenuItem");
            homeMenuItem.Text = languageCreator.GetString("homeMenuItem");
            ifacesAddressColumnHeader.Text = languageCreator.GetString("ifacesAddressColumnHeader");
            ifacesNameColumnHeader.Text = languageCreator.GetString("ifacesNameColumnHeader");
            ifacesTabPage.Text = languageCreator.GetString("ifacesTabPage");
            // The key differs from the field name; the base logMenuItem gets the string stored
            // under logoutMenuItem.
            logMenuItem.Text = languageCreator.GetString("logoutMenuItem");
            noAlarmsLabel.Text = languageCreator.GetString("noAlarmsLabel");
            noInterfacesLabel.Text = languageCreator.GetString("noInterfacesLabel");
            noSensorsLabel.Text = languageCreator.GetString("noSensorsLabel");
            refreshMenuItem.Text = languageCreator.GetString("refreshMenuItem");
            sensorsNameColumnHeader.Text = languageCreator.GetString("sensorsNameColumnHeader");
            sensorsResponseTimeColumnHeader.Text = languageCreator.GetString("sensorsResponseTimeColumnHeader");
            sensorsTabPage.Text = languageCreator.GetString("sensorsTabPage");
            settingsMenuItem.Text = languageCreator.GetString("settingsMenuItem");
            summaryDeviceAddressLabel.Text = languageCreator.GetString("summaryDeviceAddressLabel");
            summaryDeviceAvailibiltyLabel.Text = languageCreator.GetString("summaryDeviceAvailibiltyLabel");
            summaryDeviceCategoryLabel.Text = languageCreator.GetString("summaryDeviceCategoryLabel");
            summaryDeviceModelLabel.Text = languageCreator.GetString("summaryDeviceModelLabel");
            summaryDeviceNameLabel.Text = languageCreator.GetString("summaryDeviceNameLabel");
            summaryDeviceStatusLabel.Text = languageCreator.GetString("summaryDeviceStatusLabel");
            summaryDeviceTypeLabel.Text = languageCreator.GetString("summaryDeviceTypeLabel");
            summaryTabPage.Text = languageCreator.GetString("summaryTabPage");

            // Read last, so it holds whatever title text the base call left on titleLabel.
            _formTitle = titleLabel.Text;
        }
        #endregion

        #region ClearData
        /// <summary>
        /// An empty summaryNameLabel and empty lists with hidden no-data labels are exactly the
        /// states DeviceDetailsTabControlSelectedIndexChanged treats as not loaded. Clearing
        /// therefore makes every tab reload on its next selection. Download flags are left
        /// untouched.
        /// </summary>
        public void ClearData()
        {
            summaryNameLabel.Text = "";
            summaryAddressLabel.Text = "";
            summaryTypeLabel.Text = "";
            summaryModelLabel.Text = "";
            summaryCategoryLabel.Text = "";
            summaryAvailibiltyLabel.Text = "";
            summaryStatusLabel.Text = "";
            summaryStatusPictureBox.Image = null;

            noAlarmsLabel.Visible = false;
            noInterfacesLabel.Visible = false;
            noSensorsLabel.Visible = false;

            interfacesListView.Items.Clear();
            sensorsListView.Items.Clear();
            alarmsListView.Items.Clear();
        }
        #endregion

        #region RefreshClick
        /// <summary>
        /// Acts only on the selected tab, and only if that tab has no request in flight. It clears
        /// the tab, starts the progress indicator and fires the asynchronous request; the matching
        /// callback finishes the work.
        /// </summary>
        protected override void RefreshClick()
        {
            int pageIndex = deviceDetailsTabControl.SelectedIndex;

            if ((pageIndex == (int)TabPages.Summary) && _summaryDownloadEnabled)
            {
                _summaryDownloadEnabled = false;
                ProgressBar.TurnOnStatusBar();
                summaryNameLabel.Text = "";
                summaryAddressLabel.Text = "";
                summaryTypeLabel.Text = "";
                summaryModelLabel.Text = "";
                summaryCategoryLabel.Text = "";
                summaryAvailibiltyLabel.Text = "";
                summaryStatusLabel.Text = "";
                summaryStatusPictureBox.Image = null;
                // Forces a repaint now, so the cleared tab and progress indicator show before the
                // request goes out.
                Refresh();

                WebServiceCreator.Instance.GetAsyncDeviceDetailsByDeviceID(_deviceId, SummaryAsyncCallBack);
            }
            else if ((pageIndex == (int)TabPages.Interfaces) && _interfacesDownloadEnabled)
            {
                _interfacesDownloadEnabled = false;
                ProgressBar.TurnOnStatusBar();
                interfacesListView.Items.Clear();
                Refresh();

                WebServiceCreator.Instance.GetAsyncInterfacesByDeviceId(_deviceId, InterfacesAsyncCallBack);
            }
            else if ((pageIndex == (int)TabPages.Sensors) && _sensorsDownloadEnabled)
            {
                _sensorsDownloadEnabled = false;
                ProgressBar.TurnOnStatusBar();
                // Only the list is cleared; sensor rows and then counter rows are added back into
                // it by the two-step load.
                sensorsListView.Items.Clear();
                Refresh();

                WebServiceCreator.Instance.GetAsyncSensorsByDeviceId(_deviceId, SensorsAsyncCallBack);
            }
            else if ((pageIndex == (int)TabPages.Alarms) && _alarmsDownloadEnabled)
            {
                _alarmsDownloadEnabled = false;
                ProgressBar.TurnOnStatusBar();
                alarmsListView.Items.Clear();
                Refresh();

                // Requests alarms for this device filtered to the New alarm status; the remaining
                // arguments are passed as they stand.
                WebServiceCreator.Instance.GetAsyncAlarms(false, _deviceId, (int)StatusCreator.AlarmStatusId.New, -1, -1, 0, AlarmsAsyncCallBack);
            }
        }

        /// <summary>
        /// Runs on the web-service thread. Completing the call stores the result where
        /// AddDataToSummaryTabPage reads it, through DeviceDetailsMDTO.
        /// </summary>
        private void SummaryAsyncCallBack(IAsyncResult asResult)
        {
            WebServiceCreator.Instance.DeviceDetailsCallBack(_deviceId, asResult);

            AddDataToSummaryTabPage();
        }

        /// <summary>
        /// Off the UI thread it re-enters itself through a blocking Invoke, and the second pass
        /// takes the else branch. GetData also calls it directly on the UI thread with history
        /// data. Any exception stops filling where it occurred and is swallowed, and the finally
        /// block always stops the progress indicator and re-enables summary refresh.
        /// </summary>
        private void AddDataToSummaryTabPage()
        {
            //необходимо для обращения в основному потоку из потока веб службы
            if (InvokeRequired)
            {
                Invoke(new AddDataToTabPage(AddDataToSummaryTabPage));
            }
            else
            {
                try
                {
                    summaryNameLabel.Text = WebServiceCreator.Instance.DeviceDetailsMDTO.name;
                    summaryAddressLabel.Text = WebServiceCreator.Instance.DeviceDetailsMDTO.address;
                    summaryTypeLabel.Text = WebServiceCreator.Instance.DeviceDetailsMDTO.type;
                    summaryModelLabel.Text = WebServiceCreator.Instance.DeviceDetailsMDTO.model;
                    summaryCategoryLabel.Text = WebServiceCreator.Instance.DeviceDetailsMDTO.category;

                    // Rounded to two decimals, so 99.456 becomes 99.46 and the label reads "99.46%
                    // (30 days)".
                    double value = Math.Round(WebServiceCreator.Instance.DeviceDetailsMDTO.availibilty, 2);
                    summaryAvailibiltyLabel.Text = value + "% (30 days)";

                    // SimpleDeviceStatus status and alarms count as parameters
                    int deviceStatusImageIndex;
                    string deviceStatusName;
                    // StatusCreator combines the alarm count and simple status into an index into
                    // deviceStatusImageList and a display name for the status.
                    StatusCreator.GetDeviceStatus(
                        WebServiceCreator.Instance.DeviceDetailsMDTO.simpleAlarmCount, 
                        WebServiceCreator.Instance.DeviceDetailsMDTO.simpleStatus, 
                        out deviceStatusImageIndex, 
                        out deviceStatusName);

                    summaryStatusLabel.Text = deviceStatusName.ToUpper();
                    summaryStatusPictureBox.Image = deviceStatusImageList.Images[deviceStatusImageIndex];
                }
                catch (Exception)
                {
                }
                finally
                {
                    ProgressBar.TurnOffStatusBar();
                    _summaryDownloadEnabled = true;
                }
            }
        }

        private void InterfacesAsyncCallBack(IAsyncResult asResult)
        {
            WebServiceCreator.Instance.InterfacesCallBack(_deviceId, asResult);

            AddDataToInterfacesTabPage();
        }

        /// <summary>
        /// Same thread hand-off and cleanup as the summary method. A null collection shows
        /// noInterfacesLabel. An empty but non-null collection adds no rows and keeps the label
        /// hidden, so the tab still looks unloaded and is fetched again on its next selection.
        /// </summary>
        private void AddDataToInterfacesTabPage()
        {
            //необходимо для обращения в основному потоку из потока веб службы
            if (InvokeRequired)
            {
                Invoke(new AddDataToTabPage(AddDataToInterfacesTabPage));
            }
            else
            {
                try
                {
                    if (WebServiceCreator.Instance.DeviceInterfaceMDTO != null)
                    {
                        noInterfacesLabel.Visible = false;

                        foreach (InterfaceMDTO interf in WebServiceCreator.Instance.DeviceInterfaceMDTO)
                        {
                            var item = new ListViewItem(interf.name);

                            // A missing address is shown as "0" and a missing mask as prefix 0, so
                            // an interface with neither reads "0/0".
                            string interfaceAddress = "0";
                            
                            if (interf.address != null)
                            {
                                interfaceAddress = interf.address;
                            }

                            byte prefix = 0;

                            if (interf.mask != null)
                            {
                                // The mask text must parse as an IP address. A malformed mask
                                // throws, and the catch ends the loop, keeping the rows already
                                // added.
                                var mask = IPAddress.Parse(interf.mask);
                                prefix = IpCidr.ToCidr(mask);
                            }

                            item.SubItems.Add(interfaceAddress + "/" + prefix);
                            // The server's status value is used directly as an index into
                            // interfaceStatusImageList, so status codes must match the order of
                            // that list's icons.
                            item.ImageIndex = interf.status;

                            interfacesListView.Items.Add(item);
                        }
                    }
                    else
                    {
                        noInterfacesLabel.Visible = true;
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    ProgressBar.TurnOffStatusBar();
                    _interfacesDownloadEnabled = true;
                }
            }
        }

        private void SensorsAsyncCallBack(IAsyncResult asResult)
        {
            WebServiceCreator.Instance.SensorsCallBack(_deviceId, asResult);

            AddDataToSensorsTabPage();
        }

        /// <summary>
        /// Fills sensor rows only; a null collection adds nothing and leaves noSensorsLabel for the
        /// counters step to decide. The progress indicator and _sensorsDownloadEnabled are not
        /// reset here, because loading continues with counters.
        /// </summary>
        private void AddDataToSensorsTabPage()
        {
            //необходимо для обращения в основному потоку из потока веб службы
            if (InvokeRequired)
            {
                Invoke(new AddDataToTabPage(AddDataToSensorsTabPage));
            }
            else
            {
                try
                {
                    if (WebServiceCreator.Instance.DeviceSensorMDTO != null)
                    {
                        foreach (SensorMDTO sens in WebServiceCreator.Instance.DeviceSensorMDTO)
                        {
                            var item = new ListViewItem(sens.name);

                            // A successful sensor shows its response time, such as "12 ms". Any
                            // other code shows the name found at that index in SensorStatusNames.
                            if (sens.responseCode == (int)StatusCreator.SensorStatusId.Success)
                            {
                                item.SubItems.Add(sens.responseTime + " ms");
                            }
                            else
                            {
                                item.SubItems.Add(StatusCreator.SensorStatusNames[sens.responseCode]);
                            }
                            item.ImageIndex = sens.responseCode;

                            sensorsListView.Items.Add(item);
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // This runs in finally, so counters load even if sensor filling threw. They
                    // come from history synchronously when cached, otherwise asynchronously
                    // through CountersAsyncCallBack.
                    bool isCountersInHistory = WebServiceHistory.Instance.IsDeviceCountersInHistory(_deviceId);

                    if (!isCountersInHistory)
                    {
                        WebServiceCreator.Instance.GetAsyncCountersByDeviceId(_deviceId, CountersAsyncCallBack);
                    }
                    else
                    {
                        WebServiceCreator.Instance.GetDeviceCountersFromHistory(_deviceId);
                        AddDataToCountersTabPage();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the web-service thread; completing the call fills DeviceCounterMDTO before the
        /// counter rows are built.
        /// </summary>
        private void CountersAsyncCallBack(IAsyncResult asResult)
        {
            WebServiceCreator.Instance.CountersCallBack(_deviceId, asResult);

            AddDataToCountersTabPage();
        }

        /// <summary>
        /// Reports only the largest non-zero unit. One day and 5 hours gives "1 day(s) ago", and 3
        /// minutes 20 seconds gives "3 minute(s) ago". A span under one second gives "No data". A
        /// negative span keeps its sign, so minus 2 hours gives "-2 hour(s) ago".
        /// </summary>
        private string CounterTimeSpan(TimeSpan timeSpan)
        {
            if (timeSpan.Days != 0)
            {
                return timeSpan.Days + " day(s) ago";
            }

            if (timeSpan.Hours != 0)
            {
                return timeSpan.Hours + " hour(s) ago";
            }

            if (timeSpan.Minutes != 0)
            {
                return timeSpan.Minutes + " minute(s) ago";
            }

            if (timeSpan.Seconds != 0)
            {
                return timeSpan.Seconds + " second(s) ago";
            }

            return "No data";
        }

        /// <summary>
        /// Appends counter rows after any sensor rows in sensorsListView. noSensorsLabel is shown
        /// only when both the counter and sensor collections are null. Its finally block ends the
        /// sensors tab load.
        /// </summary>
        private void AddDataToCountersTabPage()
        {
            //необходимо для обращения в основному потоку из потока веб службы
            if (InvokeRequired)
            {
                Invoke(new AddDataToTabPage(AddDataToCountersTabPage));
            }
            else
            {
                try
                {
                    if (WebServiceCreator.Instance.DeviceCounterMDTO != null)
                    {
                        noSensorsLabel.Visible = false;

                        foreach (CounterMDTO counter in WebServiceCreator.Instance.DeviceCounterMDTO)
                        {
                            var item = new ListViewItem(counter.name);
                            DateTime now = DateTime.Now;

                            if (counter.lastCounterDataTime != null)
                            {
                                // The server timestamp is shifted by the server's utcOffset hours
                                // before being compared with local time. With a timestamp of
                                // 10:00, an offset of 3 and a local time of 13:05, the span is 5
                                // minutes.
                                TimeSpan timeSpan =
                                    now.Subtract(
                                        counter.lastCounterDataTime.Value.AddHours(WebServiceCreator.Instance.ServerInfoMDTO.utcOffset));

                                // A missing value shows as 0; otherwise it is rounded to two
                                // decimals.
                                double lastCounterDataValue = 0;

                                if (counter.lastCounterDataValue != null)
                                {
                                    lastCounterDataValue = Math.Round(counter.lastCounterDataValue.Value, 2);
                                }

                                if (counter.responseCode == (int)StatusCreator.SensorStatusId.Success)
                                {
                                    // Success rows read as value, graph type and age, for example
                                    // "42.5 " plus graphType plus ", 5 minute(s) ago". Counters
                                    // without a timestamp get no second column.
                                    item.SubItems.Add(lastCounterDataValue + " " + counter.graphType +
                                                      ", " + CounterTimeSpan(timeSpan));
                                }
                                else
                                {
                                    item.SubItems.Add(StatusCreator.SensorStatusNames[counter.responseCode] +
                                                      ", " + CounterTimeSpan(timeSpan));
                                }
                            }

                            // Set even when there is no timestamp; the response code doubles as
                            // the index into sensorStatusImageList.
                            item.ImageIndex = counter.responseCode;

                            sensorsListView.Items.Add(item);
                        }
                    }
                    else if ((WebServiceCreator.Instance.DeviceCounterMDTO == null)
                        && WebServiceCreator.Instance.DeviceSensorMDTO == null)
                    {
                        noSensorsLabel.Visible = true;
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    ProgressBar.TurnOffStatusBar();
                    _sensorsDownloadEnabled = true;
                }
            }
        }

        private void AlarmsAsyncCallBack(IAsyncResult asResult)
        {
            WebServiceCreator.Instance.DeviceAlarmsCallBack(_deviceId, asResult);

            AddDataToAlarmsTabPage();
        }

        /// <summary>
        /// Same thread hand-off and cleanup as the summary method. A null collection shows
        /// noAlarmsLabel.
        /// </summary>
        private void AddDataToAlarmsTabPage()
        {
            //необходимо для обращения в основному потоку из потока веб службы
            if (InvokeRequired)
            {
                Invoke(new AddDataToTabPage(AddDataToAlarmsTabPage));
            }
            else
            {
                try
                {
                    if (WebServiceCreator.Instance.DeviceAlarmMDTO != null)
                    {
                        noAlarmsLabel.Visible = false;

                        foreach (AlarmMDTO alarm in WebServiceCreator.Instance.DeviceAlarmMDTO)
                        {
                            var item = new ListViewItem(alarm.descr);

                            if (alarm.createdOn != null)
                            {
                                // The creation time is shifted by the server's utcOffset hours and
                                // formatted as day-month-two-digit-year and 24-hour time, using
                                // the application's culture.
                                item.SubItems.Add(alarm.createdOn.Value.
                                                      AddHours(WebServiceCreator.Instance.ServerInfoMDTO.utcOffset).
                                                      ToString("dd-MM-yy HH:mm:ss", LanguageCreator.Instance.Culture));
                            }

                            // Severity is used directly as an index into the alarm severity image
                            // list.
                            item.ImageIndex = alarm.severity;

                            // Rows are added in collection order, so list position N is
                            // DeviceAlarmMDTO[N]; AlarmsListViewItemActivate depends on this.
                            alarmsListView.Items.Add(item);
                        }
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
                    ProgressBar.TurnOffStatusBar();
                    _alarmsDownloadEnabled = true;
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// The caller's entry point after setting DeviceId. The handler is called directly because
        /// setting SelectedIndex to the page already selected does not raise SelectedIndexChanged,
        /// and the cleared summary would otherwise stay empty.
        /// </summary>
        public void DeviceDetailsForm_Activated()
        {
            ClearData();

            deviceDetailsTabControl.SelectedIndex = (int)TabPages.Summary;
            DeviceDetailsTabControlSelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Loads only a tab that looks unloaded. Summary counts as unloaded when its name label is
        /// empty; the other tabs when the list is empty and the no-data label is hidden. Returning
        /// to a filled tab therefore shows the existing data; only Refresh fetches it again.
        /// </summary>
        private void DeviceDetailsTabControlSelectedIndexChanged(object sender, EventArgs e)
        {
            if ((((deviceDetailsTabControl.SelectedIndex == (int)TabPages.Summary)
                && (summaryNameLabel.Text == ""))
                || ((deviceDetailsTabControl.SelectedIndex == (int)TabPages.Interfaces)
                && ((interfacesListView.Items.Count == 0)
                && (!noInterfacesLabel.Visible)))
                || ((deviceDetailsTabControl.SelectedIndex == (int)TabPages.Sensors)
                && ((sensorsListView.Items.Count == 0)
                && (!noSensorsLabel.Visible)))
                || ((deviceDetailsTabControl.SelectedIndex == (int)TabPages.Alarms)
                && (alarmsListView.Items.Count == 0)
                && (!noAlarmsLabel.Visible))))
            {
                GetData(deviceDetailsTabControl.SelectedIndex);
            }
        }

        /// <summary>
        /// History is checked first. A cached result is loaded synchronously and filled on the UI
        /// thread; the progress indicator is turned on here because the fill method turns it off.
        /// Without a cache, RefreshClick downloads whatever tab is selected, which matches here
        /// because the argument is always the current SelectedIndex.
        /// </summary>
        private void GetData(int selectedTabControl)
        {
            switch (selectedTabControl)
            {
                case (int)TabPages.Summary:
                    {
                        bool isDeviceDetailsInHistory = WebServiceHistory.Instance.IsDeviceDetailsInHistory(_deviceId);

                        if (isDeviceDetailsInHistory)
                        {
                            ProgressBar.TurnOnStatusBar();
                            WebServiceCreator.Instance.GetDeviceDetailsFromHistory(_deviceId);
                            AddDataToSummaryTabPage();
                        }
                        else
                        {
                            RefreshClick();

                            break;
                        }
                        break;
                    }
                case (int)TabPages.Interfaces:
                    {
                        bool isDeviceInterfacesInHistory =
                            WebServiceHistory.Instance.IsDeviceInterfacesInHistory(_deviceId);

                        if (isDeviceInterfacesInHistory)
                        {
                            ProgressBar.TurnOnStatusBar();
                            WebServiceCreator.Instance.GetDeviceInterfacesFromHistory(_deviceId);
                            AddDataToInterfacesTabPage();
                        }
                        else
                        {
                            RefreshClick();

                            break;
                        }
                        break;
                    }
                case (int)TabPages.Sensors:
                    {
                        bool isDeviceSensorsInHistory = WebServiceHistory.Instance.IsDeviceSensorsInHistory(_deviceId);

                        if (isDeviceSensorsInHistory)
                        {
                            ProgressBar.TurnOnStatusBar();
                            WebServiceCreator.Instance.GetDeviceSensorsFromHistory(_deviceId);
                            AddDataToSensorsTabPage();
                        }
                        else
                        {
                            RefreshClick();

                            break;
                        }
                        break;
                    }
                case (int)TabPages.Alarms:
                    {
                        bool isDeviceAlarmsInHistory = WebServiceHistory.Instance.IsDeviceAlarmsInHistory(_deviceId);

                        if (isDeviceAlarmsInHistory)
                        {
                            ProgressBar.TurnOnStatusBar();
                            WebServiceCreator.Instance.GetDeviceAlarmsFromHistory(_deviceId);
                            AddDataToAlarmsTabPage();
                        }
                        else
                        {
                            RefreshClick();

                            break;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the index of the first selected item, or -1 when none is selected.
        /// </summary>
        private int SelectedListViewItem(ListView listView)
        {
            int selectedListViewItem = -1;

            ListView.ListViewItemCollection items = listView.Items;

            foreach (ListViewItem item in items)
            {
                if (item.Selected)
                {
                    selectedListViewItem = item.Index;
                    break;
                }
            }

            return selectedListViewItem;
        }

        /// <summary>
        /// Registers this form as the one to return to, passes the alarm's id to the alarm details
        /// form and queues the same alarm object into history. It then shows that form, hides this
        /// one and activates the details form last. The list index maps to DeviceAlarmMDTO only
        /// because the rows were added in that order.
        /// </summary>
        private void AlarmsListViewItemActivate(object sender, EventArgs e)
        {
            FormsCreator.Instance.PushForm = this;

            //передача в форму алармов индекса с алармом
            int selectedListViewItem = SelectedListViewItem(alarmsListView);
            FormsCreator.Instance.AlarmDetailsForm.AlarmId = WebServiceCreator.Instance.DeviceAlarmMDTO[selectedListViewItem].id;

            //передача в историю деталей выбранного аларма
            WebServiceHistory.Instance.EnAlarmQueue = WebServiceCreator.Instance.DeviceAlarmMDTO[selectedListViewItem];
            FormsCreator.Instance.AlarmDetailsForm.Show();
            Hide();

            FormsCreator.Instance.AlarmDetailsForm.AlarmDetailsForm_Activated();
        }

        /// <summary>
        /// The first column of each list takes whatever the form width leaves after the scroll bar
        /// and the second column. With a width of 240, a scroll bar of 13 and a second column of
        /// 80, the first column gets 147.
        /// </summary>
        private void DeviceDetailsForm_Resize(object sender, EventArgs e)
        {
            int width = Width - vScrollBar.Width;
            interfacesListView.Columns[0].Width = width - interfacesListView.Columns[1].Width;
            sensorsListView.Columns[0].Width = width - sensorsListView.Columns[1].Width;
            alarmsListView.Columns[0].Width = width - alarmsListView.Columns[1].Width;
        }
        #endregion
    }
}
#endregion
