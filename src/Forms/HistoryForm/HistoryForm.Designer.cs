using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaVo.Forms.HistoryForm
{
    partial class HistoryForm
    {
        PictureBox pictureBox1;

        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HistoryForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.historyTabControl = new System.Windows.Forms.TabControl();
            this.devicesTabPage = new System.Windows.Forms.TabPage();
            this.noDevicesLabel = new System.Windows.Forms.Label();
            this.devicesListView = new System.Windows.Forms.ListView();
            this.devicesDeviceNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.devicesIpAddressColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.devicesStatusColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.alarmsTabPage = new System.Windows.Forms.TabPage();
            this.noAlarmsLabel = new System.Windows.Forms.Label();
            this.alarmsListView = new System.Windows.Forms.ListView();
            this.alarmsDeviceColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.alarmsDescriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.alarmsCreatedOnColumHeader = new System.Windows.Forms.ColumnHeader();
            this.lineMenuItem = new System.Windows.Forms.MenuItem();
            this.devicesMenuItem = new System.Windows.Forms.MenuItem();
            this.alarmsMenuItem = new System.Windows.Forms.MenuItem();
            this.historyMenuItem = new System.Windows.Forms.MenuItem();
            this.settingsMenuItem = new System.Windows.Forms.MenuItem();
            this.aboutMenuItem = new System.Windows.Forms.MenuItem();
            this.homeMenuItem = new System.Windows.Forms.MenuItem();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.historyTabControl.SuspendLayout();
            this.devicesTabPage.SuspendLayout();
            this.alarmsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            // 
            // menuMenuItem
            // 
            this.menuMenuItem.MenuItems.Add(this.lineMenuItem);
            this.menuMenuItem.MenuItems.Add(this.devicesMenuItem);
            this.menuMenuItem.MenuItems.Add(this.alarmsMenuItem);
            this.menuMenuItem.MenuItems.Add(this.historyMenuItem);
            this.menuMenuItem.MenuItems.Add(this.settingsMenuItem);
            this.menuMenuItem.MenuItems.Add(this.aboutMenuItem);
            this.menuMenuItem.MenuItems.Add(this.homeMenuItem);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.historyTabControl);
            resources.ApplyResources(this.centerPanel, "centerPanel");
            this.centerPanel.Controls.SetChildIndex(this.vScrollBar, 0);
            this.centerPanel.Controls.SetChildIndex(this.aboutWindow, 0);
            this.centerPanel.Controls.SetChildIndex(this.historyTabControl, 0);
            // 
            // topPanel
            // 
            resources.ApplyResources(this.topPanel, "topPanel");
            // 
            // aboutWindow
            // 
            resources.ApplyResources(this.aboutWindow, "aboutWindow");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            // 
            // historyTabControl
            // 
            this.historyTabControl.Controls.Add(this.devicesTabPage);
            this.historyTabControl.Controls.Add(this.alarmsTabPage);
            resources.ApplyResources(this.historyTabControl, "historyTabControl");
            this.historyTabControl.Name = "historyTabControl";
            this.historyTabControl.SelectedIndex = 0;
            this.historyTabControl.SelectedIndexChanged += new System.EventHandler(this.historyTabControl_SelectedIndexChanged);
            // 
            // devicesTabPage
            // 
            this.devicesTabPage.Controls.Add(this.noDevicesLabel);
            this.devicesTabPage.Controls.Add(this.devicesListView);
            resources.ApplyResources(this.devicesTabPage, "devicesTabPage");
            this.devicesTabPage.Name = "devicesTabPage";
            // 
            // noDevicesLabel
            // 
            resources.ApplyResources(this.noDevicesLabel, "noDevicesLabel");
            this.noDevicesLabel.Name = "noDevicesLabel";
            // 
            // devicesListView
            // 
            this.devicesListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.devicesListView.Columns.Add(this.devicesDeviceNameColumnHeader);
            this.devicesListView.Columns.Add(this.devicesIpAddressColumnHeader);
            this.devicesListView.Columns.Add(this.devicesStatusColumnHeader);
            resources.ApplyResources(this.devicesListView, "devicesListView");
            this.devicesListView.FullRowSelect = true;
            this.devicesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.devicesListView.Name = "devicesListView";
            this.devicesListView.SmallImageList = this.deviceStatusImageList;
            this.devicesListView.View = System.Windows.Forms.View.Details;
            this.devicesListView.ItemActivate += new System.EventHandler(this.DevicesListViewItemActivate);
            // 
            // devicesDeviceNameColumnHeader
            // 
            resources.ApplyResources(this.devicesDeviceNameColumnHeader, "devicesDeviceNameColumnHeader");
            // 
            // devicesIpAddressColumnHeader
            // 
            resources.ApplyResources(this.devicesIpAddressColumnHeader, "devicesIpAddressColumnHeader");
            // 
            // devicesStatusColumnHeader
            // 
            resources.ApplyResources(this.devicesStatusColumnHeader, "devicesStatusColumnHeader");
            // 
            // alarmsTabPage
            // 
            this.alarmsTabPage.Controls.Add(this.noAlarmsLabel);
            this.alarmsTabPage.Controls.Add(this.alarmsListView);
            resources.ApplyResources(this.alarmsTabPage, "alarmsTabPage");
            this.alarmsTabPage.Name = "alarmsTabPage";
            // 
            // noAlarmsLabel
            // 
            resources.ApplyResources(this.noAlarmsLabel, "noAlarmsLabel");
            this.noAlarmsLabel.Name = "noAlarmsLabel";
            // 
            // alarmsListView
            // 
            this.alarmsListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.alarmsListView.Columns.Add(this.alarmsDeviceColumnHeader);
            this.alarmsListView.Columns.Add(this.alarmsDescriptionColumnHeader);
            this.alarmsListView.Columns.Add(this.alarmsCreatedOnColumHeader);
            resources.ApplyResources(this.alarmsListView, "alarmsListView");
            this.alarmsListView.FullRowSelect = true;
            this.alarmsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.alarmsListView.Name = "alarmsListView";
            this.alarmsListView.SmallImageList = this.alarmSeverityImageList;
            this.alarmsListView.View = System.Windows.Forms.View.Details;
            this.alarmsListView.ItemActivate += new System.EventHandler(this.AlarmsListViewItemActivate);
            // 
            // alarmsDeviceColumnHeader
            // 
            resources.ApplyResources(this.alarmsDeviceColumnHeader, "alarmsDeviceColumnHeader");
            // 
            // alarmsDescriptionColumnHeader
            // 
            resources.ApplyResources(this.alarmsDescriptionColumnHeader, "alarmsDescriptionColumnHeader");
            // 
            // alarmsCreatedOnColumHeader
            // 
            resources.ApplyResources(this.alarmsCreatedOnColumHeader, "alarmsCreatedOnColumHeader");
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
            // HistoryForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Name = "HistoryForm";
            this.Resize += new System.EventHandler(this.HistoryForm_Resize);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.historyTabControl.ResumeLayout(false);
            this.devicesTabPage.ResumeLayout(false);
            this.alarmsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private TabControl historyTabControl;
        private TabPage devicesTabPage;
        private ListView devicesListView;
        private ColumnHeader devicesDeviceNameColumnHeader;
        private ColumnHeader devicesIpAddressColumnHeader;
        private ColumnHeader devicesStatusColumnHeader;
        private TabPage alarmsTabPage;
        private ListView alarmsListView;
        private ColumnHeader alarmsDescriptionColumnHeader;
        private ColumnHeader alarmsCreatedOnColumHeader;
        private Label noDevicesLabel;
        private Label noAlarmsLabel;
        private MenuItem lineMenuItem;
        private MenuItem devicesMenuItem;
        private MenuItem alarmsMenuItem;
        private MenuItem historyMenuItem;
        private MenuItem settingsMenuItem;
        private MenuItem aboutMenuItem;
        private MenuItem homeMenuItem;
        private ColumnHeader alarmsDeviceColumnHeader;
    }
}
