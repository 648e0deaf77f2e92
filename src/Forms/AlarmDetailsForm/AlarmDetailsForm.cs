/*
 * Shows the details of one alarm and lets the user assign it to themselves or clear it, with every
 * request going through the shared WebServiceCreator singleton. The AlarmId setter chooses the
 * alarm and blanks the display. Activation then shows cached details from WebServiceHistory, or
 * starts an asynchronous fetch through RefreshClick. Replies may arrive off the UI thread, so each
 * callback re-enters through Invoke before AddDataToAlarmForm copies the shared AlarmDetailsMDTO
 * into the labels and enables the action buttons. Captions and message texts come from
 * LanguageCreator.
 */
using System;
using System.Windows.Forms;
using NorvaVo.WebService;

namespace NorvaVo.Forms.AlarmDetailsForm
{
    public class AlarmDetailsForm : TemplateForm
    {
        /// <summary>
        /// Identifier of the alarm on display, written only by the AlarmId setter. Requests and
        /// callbacks read it, and it can change while a request is still in flight.
        /// </summary>
        private long _alarmId;

        /// <summary>
        /// Message box texts for a successful assign or clear, filled by SetLanguage.
        /// </summary>
        private string _alarmAssignedMessageText;
        private string _alarmAssignedMessageTitle;
        private string _alarmClearedMessageText;
        private string _alarmClearedMessageTitle;

        private System.ComponentModel.IContainer components;
        private Panel alarmDetailsPanel;
        private Button assignAlarmButton;
        private Button clearAlarmButton;
        private Label severityLabel;
        private Label alarmSeverityLabel;
        private Label deviceLabel;
        private Label alarmDeviceLabel;
        private Panel linePanel;
        private Label descriptionLabel;
        private PictureBox severityPictureBox;
        private Label createdOnLabel;
        private Label statusLabel;
        private Label alarmCreatedOnLabel;
        private Label alarmStatusLabel;
        private Label sourceIpLabel;
        private Label alarmSourceIpLabel;
        private Label assignedToLabel;
        private Label alarmAssignedToLabel;
        private MenuItem refreshMenuItem;
        private MenuItem lineMenuItem;
        private MenuItem devicesMenuItem;
        private MenuItem alarmsMenuItem;
        private MenuItem historyMenuItem;
        private MenuItem settingsMenuItem;
        private MenuItem aboutMenuItem;
        private MenuItem homeMenuItem;

        /// <summary>
        /// SetLanguage runs right after InitializeComponent because it writes to controls that
        /// InitializeComponent creates.
        /// </summary>
        public AlarmDetailsForm()
        {
            InitializeComponent();
            SetLanguage();
            // Builds the severity icon list at a size taken from the login form.
            // AddDataToAlarmForm indexes it by severity value and uses index 7 for cleared alarms.
            IconsDirector director = new IconsDirector();
            director.IconsBuilder = new AlarmSeverityIconsBuilder();
            director.ConstructStatusIcons(FormsCreator.Instance.LoginForm.Width,
                FormsCreator.Instance.LoginForm.Height);
            alarmSeverityImageList = director.IconsImageList;

            refreshMenuItem.Click += RefreshMenuItemClick;
            devicesMenuItem.Click += DevicesMenuItemClick;
            alarmsMenuItem.Click += AlarmsMenuItemClick;
            historyMenuItem.Click += HistoryMenuItemClick;
            settingsMenuItem.Click += SettingsMenuItemClick;
            aboutMenuItem.Click += AboutMenuItemClick;
            homeMenuItem.Click += HomeMenuItemClick;
        }

        /// <summary>
        /// Sets FormName to this form's ToString() result before any lookup, then reads each
        /// caption and message text by its key.
        /// </summary>
        public sealed override void SetLanguage()
        {
            base.SetLanguage();
            LanguageCreator languageCreator = LanguageCreator.Instance;
            languageCreator.FormName = ToString();
            aboutMenuItem.Text = languageCreator.GetString("aboutMenuItem");
            _alarmAssignedMessageText = languageCreator.GetString("alarmAssignedMessageText");
            _alarmAssignedMessageTitle = languageCreator.GetString("alarmAssignedMessageTitle");
            alarmAssignedToLabel.Text = languageCreator.GetString("alarmAssignedToLabel");
            _alarmClearedMessageText = languageCreator.GetString("alarmClearedMessageText");
            _alarmClearedMessageTitle = languageCreator.GetString("alarmClearedMessageTitle");
            alarmCreatedOnLabel.Text = languageCreator.GetString("alarmCreatedOnLabel");
            alarmDeviceLabel.Text = languageCreator.GetString("alarmDeviceLabel");
            alarmSeverityLabel.Text = languageCreator.GetString("alarmSeverityLabel");
            alarmsMenuItem.Text = languageCreator.GetString("alarmsMenuItem");
            alarmSourceIpLabel.Text = languageCreator.GetString("alarmSourceIpLabel");
            alarmStatusLabel.Text = languageCreator.GetString("alarmStatusLabel");
            assignAlarmButton.Text = languageCreator.GetString("assignAlarmButton");
            clearAlarmButton.Text = languageCreator.GetString("clearAlarmButton");
            devicesMenuItem.Text = languageCreator.GetString("devicesMenuItem");
            historyMenuItem.Text = languageCreator.GetString("historyMenuItem");
            homeMenuItem.Text = languageCreator.GetString("homeMenuItem");
            logMenuItem.Text = languageCreator.GetString("logoutMenuItem");
            refreshMenuItem.Text = languageCreator.GetString("refreshMenuItem");
            settingsMenuItem.Text = languageCreator.GetString("settingsMenuItem");
            // Appends rather than assigns, so the title keeps whatever text it already had.
            titleLabel.Text += languageCreator.GetString("titleLabel");
        }

        /// <summary>
        /// Write-only. It does not fetch anything: it blanks the old values and disables both
        /// buttons until AddDataToAlarmForm enables them for the new alarm.
        /// </summary>
        public long AlarmId
        {
            set
            {
                _alarmId = value;
                ClearData();
                clearAlarmButton.Enabled = false;
                assignAlarmButton.Enabled = false;
            }
        }

        /// <summary>
        /// Empties the value labels and the icon but leaves the caption labels alone.
        /// </summary>
        public void ClearData()
        {
            descriptionLabel.Text = "";
            deviceLabel.Text = "";
            sourceIpLabel.Text = "";
            severityLabel.Text = "";
            statusLabel.Text = "";
            createdOnLabel.Text = "";
            assignedToLabel.Text = "";
            severityPictureBox.Image = null;
        }

        #region Update Data

        /// <summary>
        /// Refresh() repaints at once, so the emptied form shows while the reply is awaited.
        /// AddDataToAlarmForm turns the status bar off again.
        /// </summary>
        protected override void RefreshClick()
        {
            ProgressBar.TurnOnStatusBar();
            ClearData();
            Refresh();
            // Copies the id at request time so the callback knows which alarm the reply belongs
            // to, even if _alarmId changes before it arrives.
            long alarmId = _alarmId;
            WebServiceCreator.Instance.GetAsyncAlarmDetailsByAlarmID(_alarmId,
                asResult => AlarmDetailsAsyncCallBack(alarmId, asResult));
        }

        /// <summary>
        /// Stores the reply first. If the user has since moved to another alarm that is cached,
        /// that alarm's history entry replaces it. Example: a request for 5 is pending, the form
        /// switches to cached alarm 9, and the reply for 5 arrives; alarm 9's details are loaded
        /// and shown.
        /// </summary>
        private void AlarmDetailsAsyncCallBack(long alarmId, IAsyncResult asResult)
        {
            WebServiceCreator.Instance.AlarmDetailsCallBack(alarmId, asResult);
            if (alarmId != _alarmId && WebServiceHistory.Instance.IsAlarmDetailsInHistory(_alarmId))
                WebServiceCreator.Instance.GetAlarmDetailsFromHistory(_alarmId);
            AddDataToAlarmForm();
        }

        private delegate void AddAlarmDetailsDataToForm();

        /// <summary>
        /// Off the UI thread it calls itself again through a synchronous Invoke. On the UI thread
        /// it reads the shared AlarmDetailsMDTO, so that must already hold the wanted alarm.
        /// </summary>
        private void AddDataToAlarmForm()
        {
            if (!InvokeRequired)
            {
                try
                {
                    descriptionLabel.Text = WebServiceCreator.Instance.AlarmDetailsMDTO.descr;
                    deviceLabel.Text = WebServiceCreator.Instance.AlarmDetailsMDTO.parentDeviceName;
                    sourceIpLabel.Text = WebServiceCreator.Instance.AlarmDetailsMDTO.sourceIP;
                    int severity = WebServiceCreator.Instance.AlarmDetailsMDTO.severity;
                    // Severity and status are used directly as array and image indexes. A value
                    // out of range throws, the empty catch swallows it, and the later fields stay
                    // blank.
                    severityLabel.Text = StatusCreator.AlarmSeverityNames[severity];
                    int status = WebServiceCreator.Instance.AlarmDetailsMDTO.status;
                    statusLabel.Text = StatusCreator.AlarmStatusNames[status];
                    // A cleared alarm always shows image 7, whatever its severity.
                    if (status == (int)StatusCreator.AlarmStatusId.Cleared)
                    {
                        severityPictureBox.Image = alarmSeverityImageList.Images[7];
                    }
                    else
                    {
                        severityPictureBox.Image = alarmSeverityImageList.Images[severity];
                    }
                    // createdOn may be null, in which case the date label stays empty.
                    if (WebServiceCreator.Instance.AlarmDetailsMDTO.createdOn != null)
                    {
                        // Shifts the time by the server's UTC offset in hours before formatting.
                        // Example: 10:00:00 on 03-04-24 with utcOffset 2 shows as "03-04-24
                        // 12:00:00".
                        createdOnLabel.Text =
                            WebServiceCreator.Instance.AlarmDetailsMDTO.createdOn.Value.AddHours(WebServiceCreator.Instance.ServerInfoMDTO.utcOffset
                                ).ToString(
                                "dd-MM-yy HH:mm:ss", LanguageCreator.Instance.Culture);
                    }
                    assignedToLabel.Text = WebServiceCreator.Instance.AlarmDetailsMDTO.assignedTo;
                    // Compares the shown status text with the literal "Cleared". Buttons are only
                    // enabled here; disabling happens in the AlarmId setter and the click
                    // handlers.
                    if (statusLabel.Text != "Cleared")
                    {
                        clearAlarmButton.Enabled = true;
                    }
                    // Assigning is offered only when the alarm is not already assigned to the
                    // logged-in user's login.
                    if (assignedToLabel.Text != WebServiceCreator.Instance.UserLogin)
                    {
                        assignAlarmButton.Enabled = true;   
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs even when filling the form threw, so the status bar never stays on
                    // after a failed display.
                    ProgressBar.TurnOffStatusBar();
                }
            }
            else
            {
                Invoke(new AddAlarmDetailsDataToForm(AddDataToAlarmForm));
            }
        }

        /// <summary>
        /// Cached details are shown without a network call; otherwise RefreshClick fetches them.
        /// The status bar goes on because AddDataToAlarmForm turns it off.
        /// </summary>
        public void AlarmDetailsForm_Activated()
        {
            bool isItInHistory = WebServiceHistory.Instance.IsAlarmDetailsInHistory(_alarmId);
            if (!isItInHistory)
            {
                RefreshClick();
                return;
            }
            ProgressBar.TurnOnStatusBar();
            WebServiceCreator.Instance.GetAlarmDetailsFromHistory(_alarmId);
            AddDataToAlarmForm();
        }

        #endregion

        #region Take Action on Alarms

        /// <summary>
        /// Disables the button before sending so a second click cannot send the request twice.
        /// AssignAlarmToMe enables it again if the request fails.
        /// </summary>
        private void AssignAlarmButtonClick(object sender, EventArgs e)
        {
            assignAlarmButton.Enabled = false;
            ProgressBar.TurnOnStatusBar();
            WebServiceCreator.Instance.AssignAsyncAlarmToMe(_alarmId, AssignAlarmToMeCallBack);
        }

        private void ClearAlarmButtonClick(object sender, EventArgs e)
        {
            clearAlarmButton.Enabled = false;
            ProgressBar.TurnOnStatusBar();
            WebServiceCreator.Instance.ClearAsyncAlarm(_alarmId, ClearAlarmCallBack);
        }

        /// <summary>
        /// Gets the service's success flag for the assign request, then hands it to
        /// AssignAlarmToMe, which moves the UI work onto the UI thread.
        /// </summary>
        private void AssignAlarmToMeCallBack(IAsyncResult asResult)
        {
            bool isAssigned = WebServiceCreator.Instance.AssignAlarmToMeCallBack(asResult);
            AssignAlarmToMe(isAssigned);
        }

        private delegate void AlarmAction(bool isTakeAction);

        /// <summary>
        /// On success it shows the message box and reloads the details, which may enable the
        /// buttons again. On failure it only enables the assign button again.
        /// </summary>
        private void AssignAlarmToMe(bool isAssigned)
        {
            if (!InvokeRequired)
            {
                if (isAssigned)
                {
                    MessageBox.Show(_alarmAssignedMessageText, _alarmAssignedMessageTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    RefreshClick();
                }
                else
                {
                    assignAlarmButton.Enabled = true;
                }
                ProgressBar.TurnOffStatusBar();
            }
            else
            {
                // Passes the bool as the one argument of the AlarmAction delegate.
                Invoke(new AlarmAction(AssignAlarmToMe), new object[] {isAssigned});
            }
        }

        private void ClearAlarmCallBack(IAsyncResult asResult)
        {
            bool isCleared = WebServiceCreator.Instance.ClearAlarmCallBack(asResult);
            ClearAlarm(isCleared);
        }

        /// <summary>
        /// Same flow as AssignAlarmToMe, for the clear button.
        /// </summary>
        private void ClearAlarm(bool isCleared)
        {
            if (!InvokeRequired)
            {
                if (isCleared)
                {
                    MessageBox.Show(_alarmClearedMessageText, _alarmClearedMessageTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    RefreshClick();
                }
                else
                {
                    clearAlarmButton.Enabled = true;
                }
                ProgressBar.TurnOffStatusBar();
            }
            else
            {
                Invoke(new AlarmAction(ClearAlarm), new object[] {isCleared});
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies layout and text from the form's resources, puts the menu
        /// items under the inherited menu, and wires the two button Click handlers. Layout stays
        /// suspended until every child has been added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(AlarmDetailsForm));
            alarmDetailsPanel = new Panel();
            assignedToLabel = new Label();
            alarmAssignedToLabel = new Label();
            sourceIpLabel = new Label();
            alarmSourceIpLabel = new Label();
            createdOnLabel = new Label();
            statusLabel = new Label();
            alarmCreatedOnLabel = new Label();
            alarmStatusLabel = new Label();
            assignAlarmButton = new Button();
            clearAlarmButton = new Button();
            severityLabel = new Label();
            alarmSeverityLabel = new Label();
            deviceLabel = new Label();
            alarmDeviceLabel = new Label();
            linePanel = new Panel();
            descriptionLabel = new Label();
            severityPictureBox = new PictureBox();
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
            alarmDetailsPanel.SuspendLayout();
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
            resources.ApplyResources(centerPanel, "centerPanel");
            centerPanel.Controls.Add(alarmDetailsPanel);
            centerPanel.Controls.SetChildIndex(vScrollBar, 0);
            centerPanel.Controls.SetChildIndex(aboutWindow, 0);
            centerPanel.Controls.SetChildIndex(alarmDetailsPanel, 0);
            // 
            // topPanel
            // 
            resources.ApplyResources(topPanel, "topPanel");
            // 
            // aboutWindow
            // 
            resources.ApplyResources(aboutWindow, "aboutWindow");
            // 
            // alarmDetailsPanel
            // 
            resources.ApplyResources(alarmDetailsPanel, "alarmDetailsPanel");
            alarmDetailsPanel.Controls.Add(assignedToLabel);
            alarmDetailsPanel.Controls.Add(alarmAssignedToLabel);
            alarmDetailsPanel.Controls.Add(sourceIpLabel);
            alarmDetailsPanel.Controls.Add(alarmSourceIpLabel);
            alarmDetailsPanel.Controls.Add(createdOnLabel);
            alarmDetailsPanel.Controls.Add(statusLabel);
            alarmDetailsPanel.Controls.Add(alarmCreatedOnLabel);
            alarmDetailsPanel.Controls.Add(alarmStatusLabel);
            alarmDetailsPanel.Controls.Add(assignAlarmButton);
            alarmDetailsPanel.Controls.Add(clearAlarmButton);
            alarmDetailsPanel.Controls.Add(severityLabel);
            alarmDetailsPanel.Controls.Add(alarmSeverityLabel);
            alarmDetailsPanel.Controls.Add(deviceLabel);
            alarmDetailsPanel.Controls.Add(alarmDeviceLabel);
            alarmDetailsPanel.Controls.Add(linePanel);
            alarmDetailsPanel.Controls.Add(descriptionLabel);
            alarmDetailsPanel.Controls.Add(severityPictureBox);
            alarmDetailsPanel.Name = "alarmDetailsPanel";
            // 
            // assignedToLabel
            // 
            resources.ApplyResources(assignedToLabel, "assignedToLabel");
            assignedToLabel.Name = "assignedToLabel";
            // 
            // alarmAssignedToLabel
            // 
            resources.ApplyResources(alarmAssignedToLabel, "alarmAssignedToLabel");
            alarmAssignedToLabel.Name = "alarmAssignedToLabel";
            // 
            // sourceIpLabel
            // 
            resources.ApplyResources(sourceIpLabel, "sourceIpLabel");
            sourceIpLabel.Name = "sourceIpLabel";
            // 
            // alarmSourceIpLabel
            // 
            resources.ApplyResources(alarmSourceIpLabel, "alarmSourceIpLabel");
            alarmSourceIpLabel.Name = "alarmSourceIpLabel";
            // 
            // createdOnLabel
            // 
            resources.ApplyResources(createdOnLabel, "createdOnLabel");
            createdOnLabel.Name = "createdOnLabel";
            // 
            // statusLabel
            // 
            resources.ApplyResources(statusLabel, "statusLabel");
            statusLabel.Name = "statusLabel";
            // 
            // alarmCreatedOnLabel
            // 
            resources.ApplyResources(alarmCreatedOnLabel, "alarmCreatedOnLabel");
            alarmCreatedOnLabel.Name = "alarmCreatedOnLabel";
            // 
            // alarmStatusLabel
            // 
            resources.ApplyResources(alarmStatusLabel, "alarmStatusLabel");
            alarmStatusLabel.Name = "alarmStatusLabel";
            // 
            // assignAlarmButton
            // 
            resources.ApplyResources(assignAlarmButton, "assignAlarmButton");
            assignAlarmButton.Name = "assignAlarmButton";
            assignAlarmButton.Click += AssignAlarmButtonClick;
            // 
            // clearAlarmButton
            // 
            resources.ApplyResources(clearAlarmButton, "clearAlarmButton");
            clearAlarmButton.Name = "clearAlarmButton";
            clearAlarmButton.Click += ClearAlarmButtonClick;
            // 
            // severityLabel
            // 
            resources.ApplyResources(severityLabel, "severityLabel");
            severityLabel.Name = "severityLabel";
            // 
            // alarmSeverityLabel
            // 
            resources.ApplyResources(alarmSeverityLabel, "alarmSeverityLabel");
            alarmSeverityLabel.Name = "alarmSeverityLabel";
            // 
            // deviceLabel
            // 
            resources.ApplyResources(deviceLabel, "deviceLabel");
            deviceLabel.Name = "deviceLabel";
            // 
            // alarmDeviceLabel
            // 
            resources.ApplyResources(alarmDeviceLabel, "alarmDeviceLabel");
            alarmDeviceLabel.Name = "alarmDeviceLabel";
            // 
            // linePanel
            // 
            resources.ApplyResources(linePanel, "linePanel");
            linePanel.BackColor = System.Drawing.SystemColors.WindowText;
            linePanel.Name = "linePanel";
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(descriptionLabel, "descriptionLabel");
            descriptionLabel.Name = "descriptionLabel";
            // 
            // severityPictureBox
            // 
            resources.ApplyResources(severityPictureBox, "severityPictureBox");
            severityPictureBox.Name = "severityPictureBox";
            // 
            // menu items
            // 
            resources.ApplyResources(refreshMenuItem, "refreshMenuItem");
            resources.ApplyResources(lineMenuItem, "lineMenuItem");
            resources.ApplyResources(devicesMenuItem, "devicesMenuItem");
            resources.ApplyResources(alarmsMenuItem, "alarmsMenuItem");
            resources.ApplyResources(historyMenuItem, "historyMenuItem");
            resources.ApplyResources(settingsMenuItem, "settingsMenuItem");
            resources.ApplyResources(aboutMenuItem, "aboutMenuItem");
            resources.ApplyResources(homeMenuItem, "homeMenuItem");
            // 
            // AlarmDetailsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            Name = "AlarmDetailsForm";
            centerPanel.ResumeLayout(false);
            topPanel.ResumeLayout(false);
            alarmDetailsPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
