using NorvaVo.Properties;

namespace NorvaVo.Forms.DevicesForm
{
    partial class DevicesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevicesForm));
            this.devicesTabControl = new System.Windows.Forms.TabControl();
            this.failedDevicesTabPage = new System.Windows.Forms.TabPage();
            this.noFailedDevicesLabel = new System.Windows.Forms.Label();
            this.failedDevicesListView = new System.Windows.Forms.ListView();
            this.allDeviceColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.allIpColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.allStatusColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.allDevicesTabPage = new System.Windows.Forms.TabPage();
            this.noAllDevicesLabel = new System.Windows.Forms.Label();
            this.allDevicesListView = new System.Windows.Forms.ListView();
            this.failedDeviceColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.failedIpColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.failedStatusColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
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
            this.devicesTabControl.SuspendLayout();
            this.failedDevicesTabPage.SuspendLayout();
            this.allDevicesTabPage.SuspendLayout();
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
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.devicesTabControl);
            resources.ApplyResources(this.centerPanel, "centerPanel");
            this.centerPanel.Controls.SetChildIndex(this.vScrollBar, 0);
            this.centerPanel.Controls.SetChildIndex(this.aboutWindow, 0);
            this.centerPanel.Controls.SetChildIndex(this.devicesTabControl, 0);
            // 
            // topPanel
            // 
            resources.ApplyResources(this.topPanel, "topPanel");
            // 
            // aboutWindow
            // 
            resources.ApplyResources(this.aboutWindow, "aboutWindow");
            // 
            // devicesTabControl
            // 
            this.devicesTabControl.Controls.Add(this.failedDevicesTabPage);
            this.devicesTabControl.Controls.Add(this.allDevicesTabPage);
            resources.ApplyResources(this.devicesTabControl, "devicesTabControl");
            this.devicesTabControl.Name = "devicesTabControl";
            this.devicesTabControl.SelectedIndex = 0;
            this.devicesTabControl.SelectedIndexChanged += new System.EventHandler(this.DevicesTabControlSelectedIndexChanged);
            // 
            // failedDevicesTabPage
            // 
            this.failedDevicesTabPage.Controls.Add(this.noFailedDevicesLabel);
            this.failedDevicesTabPage.Controls.Add(this.failedDevicesListView);
            resources.ApplyResources(this.failedDevicesTabPage, "failedDevicesTabPage");
            this.failedDevicesTabPage.Name = "failedDevicesTabPage";
            // 
            // noFailedDevicesLabel
            // 
            resources.ApplyResources(this.noFailedDevicesLabel, "noFailedDevicesLabel");
            this.noFailedDevicesLabel.Name = "noFailedDevicesLabel";
            // 
            // failedDevicesListView
            // 
            this.failedDevicesListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.failedDevicesListView.Columns.Add(this.failedDeviceColumnHeader);
            this.failedDevicesListView.Columns.Add(this.failedIpColumnHeader);
            this.failedDevicesListView.Columns.Add(this.failedStatusColumnHeader);
            resources.ApplyResources(this.failedDevicesListView, "failedDevicesListView");
            this.failedDevicesListView.FullRowSelect = true;
            this.failedDevicesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.failedDevicesListView.Name = "failedDevicesListView";
            this.failedDevicesListView.SmallImageList = this.deviceStatusImageList;
            this.failedDevicesListView.View = System.Windows.Forms.View.Details;
            this.failedDevicesListView.ItemActivate += new System.EventHandler(this.FailedDevicesListViewItemActivate);
            // 
            // allDeviceColumnHeader
            // 
            resources.ApplyResources(this.allDeviceColumnHeader, "allDeviceColumnHeader");
            // 
            // allIpColumnHeader
            // 
            resources.ApplyResources(this.allIpColumnHeader, "allIpColumnHeader");
            // 
            // allStatusColumnHeader
            // 
            resources.ApplyResources(this.allStatusColumnHeader, "allStatusColumnHeader");
            // 
            // allDevicesTabPage
            // 
            this.allDevicesTabPage.Controls.Add(this.noAllDevicesLabel);
            this.allDevicesTabPage.Controls.Add(this.allDevicesListView);
            resources.ApplyResources(this.allDevicesTabPage, "allDevicesTabPage");
            this.allDevicesTabPage.Name = "allDevicesTabPage";
            // 
            // noAllDevicesLabel
            // 
            resources.ApplyResources(this.noAllDevicesLabel, "noAllDevicesLabel");
            this.noAllDevicesLabel.Name = "noAllDevicesLabel";
            // 
            // allDevicesListView
            // 
            this.allDevicesListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.allDevicesListView.Columns.Add(this.allDeviceColumnHeader);
            this.allDevicesListView.Columns.Add(this.allIpColumnHeader);
            this.allDevicesListView.Columns.Add(this.allStatusColumnHeader);
            resources.ApplyResources(this.allDevicesListView, "allDevicesListView");
            this.allDevicesListView.FullRowSelect = true;
            this.allDevicesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.allDevicesListView.Name = "allDevicesListView";
            this.allDevicesListView.SmallImageList = this.deviceStatusImageList;
            this.allDevicesListView.View = System.Windows.Forms.View.Details;
            this.allDevicesListView.ItemActivate += new System.EventHandler(this.AllDevicesListViewItemActivate);
            // 
            // failedDeviceColumnHeader
            // 
            resources.ApplyResources(this.failedDeviceColumnHeader, "failedDeviceColumnHeader");
            // 
            // failedIpColumnHeader
            // 
            resources.ApplyResources(this.failedIpColumnHeader, "failedIpColumnHeader");
            // 
            // failedStatusColumnHeader
            // 
            resources.ApplyResources(this.failedStatusColumnHeader, "failedStatusColumnHeader");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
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
            // DevicesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Name = "DevicesForm";
            this.Resize += new System.EventHandler(this.DevicesForm_Resize);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.devicesTabControl.ResumeLayout(false);
            this.failedDevicesTabPage.ResumeLayout(false);
            this.allDevicesTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private const int Count = 20;
        private string _allDevicesTabPageText;
        private string _failedDevicesTabPageText;
        private string _getMoreDevicesText;
        private bool _allDevicesDownloadEnabled = true;
        private bool _failedDevicesDownloadEnabled = true;
        private int _allCountOfAllDevices;
        private int _allCountOfFailedDevices;
        private int _countOfAllDevices;
        private int _countOfFailedDevices;
        private int _allDevicesOffset;
        private int _failedDevicesOffset;

        private int _getMoreAllDevicesIndex = -1;
        private int _getMoreFailedDevicesIndex = -1;

        private System.Windows.Forms.TabControl devicesTabControl;
        private System.Windows.Forms.TabPage failedDevicesTabPage;
        private System.Windows.Forms.ListView failedDevicesListView;
        private System.Windows.Forms.ColumnHeader allDeviceColumnHeader;
        private System.Windows.Forms.ColumnHeader allIpColumnHeader;
        private System.Windows.Forms.ColumnHeader allStatusColumnHeader;
        private System.Windows.Forms.TabPage allDevicesTabPage;
        private System.Windows.Forms.ListView allDevicesListView;
        private System.Windows.Forms.ColumnHeader failedDeviceColumnHeader;
        private System.Windows.Forms.ColumnHeader failedIpColumnHeader;
        private System.Windows.Forms.ColumnHeader failedStatusColumnHeader;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label noFailedDevicesLabel;
        private System.Windows.Forms.Label noAllDevicesLabel;
        private System.Windows.Forms.MenuItem refreshMenuItem;
        private System.Windows.Forms.MenuItem lineMenuItem;
        private System.Windows.Forms.MenuItem devicesMenuItem;
        private System.Windows.Forms.MenuItem alarmsMenuItem;
        private System.Windows.Forms.MenuItem historyMenuItem;
        private System.Windows.Forms.MenuItem settingsMenuItem;
        private System.Windows.Forms.MenuItem aboutMenuItem;
        private System.Windows.Forms.MenuItem homeMenuItem;
        private enum DeviceTabPage
        {
            FailedDevices = 0,
            AllDevices = 1
        }
    }
}
