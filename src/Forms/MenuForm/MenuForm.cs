/*
 * Runs the menu screen: its six image buttons and menu items lead to other screens, and a status
 * panel shows device counts and alarm totals fetched asynchronously from the web service.
 * RefreshClick clears the labels, turns on the progress bar and starts the network-status request,
 * plus the server-info request when none is cached. The network-status callback stores the reply
 * in WebServiceCreator, then AddStatusesToLabels moves back to the UI thread to color the panel
 * and fill both labels. MenuFormActivated reloads only when both labels are empty, so ClearData is
 * what makes the next activation fetch again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvaVo.WebService;

namespace NorvaVo.Forms.MenuForm
{
    public class MenuForm : TemplateForm
    {
        /// <summary>
        /// Used by Invoke to re-enter AddStatusesToLabels on the UI thread.
        /// </summary>
        private delegate void AddStatusesDelegate();

        /// <summary>
        /// Localized prefixes for the status line, filled in SetLanguage and reused each time
        /// AddStatusesToLabels rebuilds the text.
        /// </summary>
        private string _nbOfAllDevicesText;
        private string _nbOfFailedDevicesText;
        private IContainer components;
        private Panel statusPanel;
        private Panel buttonsPanel;

        public Label statusCenterLabel;
        public Label statusUpLabel;
        /// <summary>
        /// Stay -1 until AddStatusesToLabels copies the counts from a network-status reply.
        /// </summary>
        private int _nbOfAllDevices = -1;
        private int _nbOfFailedDevices = -1;
        private MenuItem refreshMenuItem;
        private MenuItem lineMenuItem;
        private MenuItem devicesMenuItem;
        private MenuItem alarmsMenuItem;
        private MenuItem historyMenuItem;
        private MenuItem settingsMenuItem;
        private MenuItem aboutMenuItem;
        private MenuItem homeMenuItem;
        private NorvaVo.Components.ImageButton.DevicesImageButton devicesImageButton;
        private NorvaVo.Components.ImageButton.LogoutImageButton logoutImageButton;
        private NorvaVo.Components.ImageButton.AboutImageButton aboutImageButton;
        private NorvaVo.Components.ImageButton.SettingsImageButton settingsImageButton;
        private NorvaVo.Components.ImageButton.HistoryImageButton historyImageButton;
        private NorvaVo.Components.ImageButton.AlarmsImageButton alarmsImageButton;

/// <summary>
/// Klasa odpowiedzialna za utworzenie formularza menu.
/// </summary>
        public MenuForm()
        {
            // SetLanguage must follow InitializeComponent because it writes the Text of controls
            // created there.
            InitializeComponent();
            SetLanguage();

            refreshMenuItem.Click += RefreshMenuItemClick;
            devicesMenuItem.Click += DevicesMenuItemClick;
            alarmsMenuItem.Click += AlarmsMenuItemClick;
            historyMenuItem.Click += HistoryMenuItemClick;
            settingsMenuItem.Click += SettingsMenuItemClick;
            aboutMenuItem.Click += AboutMenuItemClick;
            homeMenuItem.Click += HomeMenuItemClick;
        }
        
        #region Methods
/// <summary>
/// Metoda ustawiająca język w formularzu.
/// </summary>
        public sealed override void SetLanguage()
        {
            base.SetLanguage();
            LanguageCreator languageCreator = LanguageCreator.Instance;
            // The form name is set on the shared LanguageCreator before any of the GetString
            // lookups below.
            languageCreator.FormName = this.ToString();

            aboutImageButton.imageButtonLabel.Text = languageCreator.GetString("aboutImageButton");
            aboutMenuItem.Text = languageCreator.GetString("aboutMenuItem");
            alarmsImageButton.imageButtonLabel.Text = languageCreator.GetString("alarmsImageButton");
            alarmsMenuItem.Text = languageCreator.GetString("alarmsMenuItem");
            devicesImageButton.imageButtonLabel.Text = languageCreator.GetString("devicesImageButton");
            devicesMenuItem.Text = languageCreator.GetString("devicesMenuItem");
            historyImageButton.imageButtonLabel.Text = languageCreator.GetString("historyImageButton");
            historyMenuItem.Text = languageCreator.GetString("historyMenuItem");
            homeMenuItem.Text = languageCreator.GetString("homeMenuItem");
            // The log menu item reuses the logout button's key, so both show the same text.
            logMenuItem.Text = languageCreator.GetString("logoutImageButton");
            logoutImageButton.imageButtonLabel.Text = languageCreator.GetString("logoutImageButton");
            refreshMenuItem.Text = languageCreator.GetString("refreshMenuItem");
            settingsImageButton.imageButtonLabel.Text = languageCreator.GetString("settingsImageButton");
            settingsMenuItem.Text = languageCreator.GetString("settingsMenuItem");
            // Appends to the title's existing text instead of replacing it.
            titleLabel.Text += languageCreator.GetString("titleLabel");

            _nbOfAllDevicesText = languageCreator.GetString("nbOfAllDevicesText");
            _nbOfFailedDevicesText = languageCreator.GetString("nbOfFailedDevicesText");
            // The status line is rebuilt only once a network-status reply is cached, so a language
            // change re-renders it with the new prefixes.
            if (WebServiceCreator.Instance.NetworkStatusMDTO != null)
            {
                statusUpLabel.Text = _nbOfAllDevicesText + " " + _nbOfAllDevices
                + "  " + _nbOfFailedDevicesText + " " + _nbOfFailedDevices;
            }
        }
/// <summary>
/// Metoda wywyoływana przy aktywacji formularza.
/// </summary>
        public void MenuFormActivated()
        {
            // Empty labels mean nothing has loaded yet or ClearData ran; if a previous load left
            // text, no request is made.
            if (statusUpLabel.Text == "" && statusCenterLabel.Text == "")
            {
                RefreshClick();
            }
        }
/// <summary>
/// Metoda czyszcząca dane wyświetlane na formularzu.
/// </summary>
        public void ClearData()
        {
            statusUpLabel.Text = "";
            statusCenterLabel.Text = "";
        }

/// <summary>
/// Metoda odpowiedzialna za uaktualnienie informacji stanowych.
/// </summary>
        protected override void RefreshClick()
        {
            // The panel gets a fixed color while the request is outstanding; AddStatusesToLabels
            // replaces it with a severity color.
            statusPanel.BackColor = Color.FromArgb(201, 220, 233);
            ClearData();
            // Turned off in the finally block of AddStatusesToLabels.
            ProgressBar.TurnOnStatusBar();
            WebServiceCreator.Instance.GetAsyncNetworkStatus(
                new AsyncCallback(NetworkStatusAsyncCallBack));
            
            // Server info is requested only while WebServiceCreator holds none, so later refreshes
            // skip it.
            if (WebServiceCreator.Instance.ServerInfoMDTO == null)
            {
                WebServiceCreator.Instance.GetAsyncNmsServerInfo(
                    new AsyncCallback(NmsServerCallBack));
            }
        }

/// <summary>
/// Metoda obsługująca zwrócenie wyniku z WebService w wyniku żądania informacji o serwerze.
/// </summary>
/// <param name="asResult">wynik operacji asynchronicznej</param>
        private void NmsServerCallBack(IAsyncResult asResult)
        {
            WebServiceCreator.Instance.NmsServerInfoCallBack(asResult);
        }

/// <summary>
/// Metoda obsługująca zwrócenie wyniku z WebService.
/// </summary>
/// <param name="asResult">wynik operacji asynchronicznej</param>
        private void NetworkStatusAsyncCallBack(IAsyncResult asResult)
        {
            // The reply must be stored before AddStatusesToLabels reads NetworkStatusMDTO. This
            // callback may run off the UI thread, which AddStatusesToLabels handles.
            WebServiceCreator.Instance.NetworkStatusCallBack(asResult);
            AddStatusesToLabels();
        }

/// <summary>
/// Metoda obsługująca wyświetlenie statusów i informacji o alarmach.
/// </summary>
        private void AddStatusesToLabels()
        {
            // Off the UI thread, the else branch invokes this same method on the UI thread, where
            // InvokeRequired is false.
            if (!InvokeRequired)
            {
                try
                {
                    // Row 6 of StatusColors is the fallback color, used when every severity count
                    // is zero.
                    int i = 6;
                    int[,] colors = StatusCreator.StatusColors;
                    Color col = Color.FromArgb(colors[i, 0], colors[i, 1], colors[i, 2]);
                    i = 0;
                    // The first severity with a nonzero count picks the color row; for counts
                    // {0,0,3,1} the loop stops at i = 2.
                    foreach (int val in WebServiceCreator.Instance.NetworkStatusMDTO.nbOfAlarmsPerSeverity)
                    {
                        if (val > 0)
                        {
                            col = Color.FromArgb(colors[i, 0], colors[i, 1], colors[i, 2]);
                            break;
                        }
                        i++;
                    }
                    statusPanel.BackColor = col;

                    _nbOfAllDevices = WebServiceCreator.Instance.NetworkStatusMDTO.nbOfAllDevices;
                    _nbOfFailedDevices = WebServiceCreator.Instance.NetworkStatusMDTO.nbOfFailedDevices;
                    // Produces, for example, "<all prefix> 120  <failed prefix> 4".
                    statusUpLabel.Text = _nbOfAllDevicesText + " " + _nbOfAllDevices
                                    + "  " + _nbOfFailedDevicesText + " " + _nbOfFailedDevices;
                    i = 0;

                    // j counts listed severities, so at most three nonzero entries are shown; i
                    // indexes AlarmSeverityNames in step with the counts. For {0,2,0,5,1,7} the
                    // text is "2 name1  5 name3  1 name4  " and 7 is left out.
                    int j = 0;
                    foreach (int val in WebServiceCreator.Instance.NetworkStatusMDTO.nbOfAlarmsPerSeverity)
                    {
                        if (j < 3)
                        {
                            if (val != 0)
                            {
                                // Appends, relying on ClearData in RefreshClick having emptied the
                                // label first.
                                statusCenterLabel.Text += val + " " +
                                    StatusCreator.AlarmSeverityNames[i] + "  ";
                                j++;
                            }
                            i++;
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs even when the catch above swallowed an exception, so the progress bar
                    // started in RefreshClick is always stopped.
                    ProgressBar.TurnOffStatusBar();
                }
            }
            else
            {
                // Invoke blocks the calling thread until the UI thread finishes the repeated call.
                Invoke(new AddStatusesDelegate(AddStatusesToLabels));
            }
        }
        #endregion

        #region Windows Form Designer generated code

/// <summary>
/// Metoda zwalniająca zajęte zasoby.
/// </summary>
/// <param name="disposing">true - jeżeli należy zwolnić zasoby zarządzane, false w przeciwnym wypadku</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

/// <summary>
/// Metoda tworząca stronę.
/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorvaVo.Forms.MenuForm.MenuForm));
            this.statusPanel = new System.Windows.Forms.Panel();
            this.statusCenterLabel = new System.Windows.Forms.Label();
            this.statusUpLabel = new System.Windows.Forms.Label();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.logoutImageButton = new NorvaVo.Components.ImageButton.LogoutImageButton();
            this.aboutImageButton = new NorvaVo.Components.ImageButton.AboutImageButton();
            this.settingsImageButton = new NorvaVo.Components.ImageButton.SettingsImageButton();
            this.historyImageButton = new NorvaVo.Components.ImageButton.HistoryImageButton();
            this.alarmsImageButton = new NorvaVo.Components.ImageButton.AlarmsImageButton();
            this.devicesImageButton = new NorvaVo.Components.ImageButton.DevicesImageButton();
            this.refreshMenuItem = new System.Windows.Forms.MenuItem();
            this.lineMenuItem = new System.Windows.Forms.MenuItem();
            this.devicesMenuItem = new System.Windows.Forms.MenuItem();
            this.alarmsMenuItem = new System.Windows.Forms.MenuItem();
            this.historyMenuItem = new System.Windows.Forms.MenuItem();
            this.settingsMenuItem = new System.Windows.Forms.MenuItem();
            this.aboutMenuItem = new System.Windows.Forms.MenuItem();
            this.homeMenuItem = new System.Windows.Forms.MenuItem();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.statusPanel.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            // 
            // menuMenuItem
            // 
            this.menuMenuItem.MenuItems.Add(this.refreshMenuItem);
            this.menuMenuItem.MenuItems.Add(this.lineMenuItem);
            this.menuMenuItem.MenuItems.Add(this.devicesMenuItem);
            this.menuMenuItem.MenuItems.Add(this.alarmsMenuItem);
            this.menuMenuItem.MenuItems.Add(this.historyMenuItem);
            this.menuMenuItem.MenuItems.Add(this.settingsMenuItem);
            this.menuMenuItem.MenuItems.Add(this.aboutMenuItem);
            this.menuMenuItem.MenuItems.Add(this.homeMenuItem);
            // 
            // backMenuItem
            // 
            resources.ApplyResources(this.backMenuItem, "backMenuItem");
            // 
            // centerPanel
            // 
            resources.ApplyResources(this.centerPanel, "centerPanel");
            this.centerPanel.Controls.Add(this.statusPanel);
            this.centerPanel.Controls.Add(this.buttonsPanel);
            this.centerPanel.Controls.SetChildIndex(this.vScrollBar, 0);
            this.centerPanel.Controls.SetChildIndex(this.aboutWindow, 0);
            this.centerPanel.Controls.SetChildIndex(this.buttonsPanel, 0);
            this.centerPanel.Controls.SetChildIndex(this.statusPanel, 0);
            // 
            // topPanel
            // 
            resources.ApplyResources(this.topPanel, "topPanel");
            // 
            // aboutWindow
            // 
            resources.ApplyResources(this.aboutWindow, "aboutWindow");
            // 
            // statusPanel
            // 
            this.statusPanel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.statusPanel.Controls.Add(this.statusCenterLabel);
            this.statusPanel.Controls.Add(this.statusUpLabel);
            resources.ApplyResources(this.statusPanel, "statusPanel");
            this.statusPanel.Name = "statusPanel";
            // 
            // statusCenterLabel
            // 
            resources.ApplyResources(this.statusCenterLabel, "statusCenterLabel");
            this.statusCenterLabel.ForeColor = System.Drawing.Color.Black;
            this.statusCenterLabel.Name = "statusCenterLabel";
            // 
            // statusUpLabel
            // 
            resources.ApplyResources(this.statusUpLabel, "statusUpLabel");
            this.statusUpLabel.ForeColor = System.Drawing.Color.Black;
            this.statusUpLabel.Name = "statusUpLabel";
            // 
            // buttonsPanel
            // 
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Controls.Add(this.logoutImageButton);
            this.buttonsPanel.Controls.Add(this.aboutImageButton);
            this.buttonsPanel.Controls.Add(this.settingsImageButton);
            this.buttonsPanel.Controls.Add(this.historyImageButton);
            this.buttonsPanel.Controls.Add(this.alarmsImageButton);
            this.buttonsPanel.Controls.Add(this.devicesImageButton);
            this.buttonsPanel.Name = "buttonsPanel";
            // 
            // logoutImageButton
            // 
            resources.ApplyResources(this.logoutImageButton, "logoutImageButton");
            this.logoutImageButton.Name = "logoutImageButton";
            // 
            // aboutImageButton
            // 
            resources.ApplyResources(this.aboutImageButton, "aboutImageButton");
            this.aboutImageButton.Name = "aboutImageButton";
            // 
            // settingsImageButton
            // 
            resources.ApplyResources(this.settingsImageButton, "settingsImageButton");
            this.settingsImageButton.Name = "settingsImageButton";
            // 
            // historyImageButton
            // 
            resources.ApplyResources(this.historyImageButton, "historyImageButton");
            this.historyImageButton.Name = "historyImageButton";
            // 
            // alarmsImageButton
            // 
            resources.ApplyResources(this.alarmsImageButton, "alarmsImageButton");
            this.alarmsImageButton.Name = "alarmsImageButton";
            // 
            // devicesImageButton
            // 
            resources.ApplyResources(this.devicesImageButton, "devicesImageButton");
            this.devicesImageButton.Name = "devicesImageButton";
            // 
            // refreshMenuItem
            // 
            resources.ApplyResources(this.refreshMenuItem, "refreshMenuItem");
            // 
            // lineMenuItem
            // 
            resources.ApplyResources(this.lineMenuItem, "lineMenuItem");
            // 
            // devicesMenuItem
            // 
            resources.ApplyResources(this.devicesMenuItem, "devicesMenuItem");
            // 
            // alarmsMenuItem
            // 
            resources.ApplyResources(this.alarmsMenuItem, "alarmsMenuItem");
            // 
            // historyMenuItem
            // 
            resources.ApplyResources(this.historyMenuItem, "historyMenuItem");
            // 
            // settingsMenuItem
            // 
            resources.ApplyResources(this.settingsMenuItem, "settingsMenuItem");
            // 
            // aboutMenuItem
            // 
            resources.ApplyResources(this.aboutMenuItem, "aboutMenuItem");
            // 
            // homeMenuItem
            // 
            resources.ApplyResources(this.homeMenuItem, "homeMenuItem");
            // 
            // MenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Name = "MenuForm";
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.statusPanel.ResumeLayout(false);
            this.buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
