namespace NorvaVo.Forms
{
    partial class TemplateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.MainMenu mainMenu;
        protected System.Windows.Forms.MenuItem logMenuItem;
        protected System.Windows.Forms.MenuItem menuMenuItem;
        protected System.Windows.Forms.MenuItem backMenuItem;
        protected System.Windows.Forms.Panel topPanel;
        protected System.Windows.Forms.Label titleLabel;
        protected System.Windows.Forms.Panel centerPanel;
        protected System.Windows.Forms.VScrollBar vScrollBar;
        protected NorvaVo.Components.AboutWindow.AboutWindow aboutWindow;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateForm));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.logMenuItem = new System.Windows.Forms.MenuItem();
            this.menuMenuItem = new System.Windows.Forms.MenuItem();
            this.backMenuItem = new System.Windows.Forms.MenuItem();
            this.topPanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.centerPanel = new System.Windows.Forms.Panel();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.aboutWindow = new NorvaVo.Components.AboutWindow.AboutWindow();
            this.topPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.logMenuItem);
            this.mainMenu.MenuItems.Add(this.menuMenuItem);
            // 
            // logMenuItem
            // 
            resources.ApplyResources(this.logMenuItem, "logMenuItem");
            // 
            // menuMenuItem
            // 
            this.menuMenuItem.MenuItems.Add(this.backMenuItem);
            resources.ApplyResources(this.menuMenuItem, "menuMenuItem");
            // 
            // backMenuItem
            // 
            resources.ApplyResources(this.backMenuItem, "backMenuItem");
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.topPanel.Controls.Add(this.titleLabel);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.titleLabel.Name = "titleLabel";
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.aboutWindow);
            this.centerPanel.Controls.Add(this.vScrollBar);
            resources.ApplyResources(this.centerPanel, "centerPanel");
            this.centerPanel.Name = "centerPanel";
            // 
            // vScrollBar
            // 
            resources.ApplyResources(this.vScrollBar, "vScrollBar");
            this.vScrollBar.Name = "vScrollBar";
            // 
            // aboutWindow
            // 
            resources.ApplyResources(this.aboutWindow, "aboutWindow");
            this.aboutWindow.Name = "aboutWindow";
            // 
            // TemplateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.centerPanel);
            this.Controls.Add(this.topPanel);
            this.Menu = this.mainMenu;
            resources.ApplyResources(this, "$this");
            this.Name = "TemplateForm";
            this.topPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
