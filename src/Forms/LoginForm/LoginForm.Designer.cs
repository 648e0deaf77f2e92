namespace NorvaVo.Forms.LoginForm
{
	partial class LoginForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel loginPanel;
		private System.Windows.Forms.CheckBox rememberCheckBox;
		private System.Windows.Forms.Button loginButton;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.TextBox usernameTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem settingsMenuItem;
		private System.Windows.Forms.MenuItem aboutMenuItem;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
			this.loginPanel = new System.Windows.Forms.Panel();
			this.rememberCheckBox = new System.Windows.Forms.CheckBox();
			this.loginButton = new System.Windows.Forms.Button();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.usernameTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.settingsMenuItem = new System.Windows.Forms.MenuItem();
			this.aboutMenuItem = new System.Windows.Forms.MenuItem();
			this.centerPanel.SuspendLayout();
			this.topPanel.SuspendLayout();
			this.loginPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			resources.ApplyResources(this.titleLabel, "titleLabel");
			// 
			// menuMenuItem
			// 
			this.menuMenuItem.MenuItems.Add(this.menuItem1);
			this.menuMenuItem.MenuItems.Add(this.settingsMenuItem);
			this.menuMenuItem.MenuItems.Add(this.aboutMenuItem);
			// 
			// logMenuItem
			// 
			resources.ApplyResources(this.logMenuItem, "logMenuItem");
			// 
			// backMenuItem
			// 
			resources.ApplyResources(this.backMenuItem, "backMenuItem");
			// 
			// centerPanel
			// 
			this.centerPanel.Controls.Add(this.loginPanel);
			resources.ApplyResources(this.centerPanel, "centerPanel");
			this.centerPanel.Controls.SetChildIndex(this.vScrollBar, 0);
			this.centerPanel.Controls.SetChildIndex(this.aboutWindow, 0);
			this.centerPanel.Controls.SetChildIndex(this.loginPanel, 0);
			// 
			// topPanel
			// 
			resources.ApplyResources(this.topPanel, "topPanel");
			// 
			// aboutWindow
			// 
			resources.ApplyResources(this.aboutWindow, "aboutWindow");
			// 
			// loginPanel
			// 
			resources.ApplyResources(this.loginPanel, "loginPanel");
			this.loginPanel.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.loginPanel.Controls.Add(this.rememberCheckBox);
			this.loginPanel.Controls.Add(this.loginButton);
			this.loginPanel.Controls.Add(this.passwordTextBox);
			this.loginPanel.Controls.Add(this.usernameTextBox);
			this.loginPanel.Controls.Add(this.passwordLabel);
			this.loginPanel.Controls.Add(this.usernameLabel);
			this.loginPanel.Name = "loginPanel";
			// 
			// rememberCheckBox
			// 
			this.rememberCheckBox.Checked = true;
			this.rememberCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.rememberCheckBox, "rememberCheckBox");
			this.rememberCheckBox.Name = "rememberCheckBox";
			// 
			// loginButton
			// 
			resources.ApplyResources(this.loginButton, "loginButton");
			this.loginButton.Name = "loginButton";
			this.loginButton.Click += new System.EventHandler(this.LoginButtonClick);
			// 
			// passwordTextBox
			// 
			resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.TextChanged += new System.EventHandler(this.LoginTextBox_TextChanged);
			// 
			// usernameTextBox
			// 
			resources.ApplyResources(this.usernameTextBox, "usernameTextBox");
			this.usernameTextBox.Name = "usernameTextBox";
			this.usernameTextBox.TextChanged += new System.EventHandler(this.LoginTextBox_TextChanged);
			// 
			// passwordLabel
			// 
			resources.ApplyResources(this.passwordLabel, "passwordLabel");
			this.passwordLabel.Name = "passwordLabel";
			// 
			// usernameLabel
			// 
			resources.ApplyResources(this.usernameLabel, "usernameLabel");
			this.usernameLabel.Name = "usernameLabel";
			// 
			// imageList1
			// 
			resources.ApplyResources(this.imageList1, "imageList1");
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			// 
			// menuItem1
			// 
			resources.ApplyResources(this.menuItem1, "menuItem1");
			// 
			// settingsMenuItem
			// 
			resources.ApplyResources(this.settingsMenuItem, "settingsMenuItem");
			// 
			// aboutMenuItem
			// 
			resources.ApplyResources(this.aboutMenuItem, "aboutMenuItem");
			// 
			// LoginForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.Name = "LoginForm";
			this.Load += new System.EventHandler(this.LoginForm_Load);
			this.centerPanel.ResumeLayout(false);
			this.topPanel.ResumeLayout(false);
			this.loginPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		#endregion
	}
}
