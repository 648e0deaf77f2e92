namespace NorvaVo.Components.AboutWindow
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class AboutWindow
    {
        private IContainer components;

        private System.Windows.Forms.Panel aboutSubMainPanel;
        private System.Windows.Forms.Panel aboutCenterPanel;
        private System.Windows.Forms.Panel aboutBottomPanel;
        private System.Windows.Forms.Panel aboutTopPanel;
        public System.Windows.Forms.Label aboutSiteLabel;
        public System.Windows.Forms.Label aboutReservedLabel;
        public System.Windows.Forms.Label aboutCopyrightLabel;
        public System.Windows.Forms.Label aboutClientVersionLabel;
        public System.Windows.Forms.Label aboutServerVersionLabel;
        public System.Windows.Forms.Label aboutClientLabel;
        public System.Windows.Forms.Label aboutProgramNameLabel;
        public System.Windows.Forms.Label aboutServerLabel;
        public System.Windows.Forms.Button aboutCloseButton;
        public System.Windows.Forms.Label aboutTitleLabel;
        public System.Windows.Forms.Panel aboutMainPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.aboutMainPanel = new System.Windows.Forms.Panel();
            this.aboutSubMainPanel = new System.Windows.Forms.Panel();
            this.aboutCenterPanel = new System.Windows.Forms.Panel();
            this.aboutSiteLabel = new System.Windows.Forms.Label();
            this.aboutReservedLabel = new System.Windows.Forms.Label();
            this.aboutCopyrightLabel = new System.Windows.Forms.Label();
            this.aboutClientVersionLabel = new System.Windows.Forms.Label();
            this.aboutServerVersionLabel = new System.Windows.Forms.Label();
            this.aboutClientLabel = new System.Windows.Forms.Label();
            this.aboutProgramNameLabel = new System.Windows.Forms.Label();
            this.aboutServerLabel = new System.Windows.Forms.Label();
            this.aboutBottomPanel = new System.Windows.Forms.Panel();
            this.aboutCloseButton = new System.Windows.Forms.Button();
            this.aboutTopPanel = new System.Windows.Forms.Panel();
            this.aboutTitleLabel = new System.Windows.Forms.Label();

            this.aboutMainPanel.SuspendLayout();
            this.aboutSubMainPanel.SuspendLayout();
            this.aboutCenterPanel.SuspendLayout();
            this.aboutBottomPanel.SuspendLayout();
            this.aboutTopPanel.SuspendLayout();
            this.SuspendLayout();

            this.aboutMainPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.aboutMainPanel.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.aboutMainPanel.Controls.Add(this.aboutSubMainPanel);
            this.aboutMainPanel.Location = new System.Drawing.Point(0, 0);
            this.aboutMainPanel.Name = "aboutMainPanel";
            this.aboutMainPanel.Size = new System.Drawing.Size(210, 154);

            this.aboutSubMainPanel.BackColor = System.Drawing.SystemColors.Control;
            this.aboutSubMainPanel.Controls.Add(this.aboutCenterPanel);
            this.aboutSubMainPanel.Controls.Add(this.aboutBottomPanel);
            this.aboutSubMainPanel.Controls.Add(this.aboutTopPanel);
            this.aboutSubMainPanel.Location = new System.Drawing.Point(3, 3);
            this.aboutSubMainPanel.Name = "aboutSubMainPanel";
            this.aboutSubMainPanel.Size = new System.Drawing.Size(204, 148);

            this.aboutCenterPanel.Controls.Add(this.aboutSiteLabel);
            this.aboutCenterPanel.Controls.Add(this.aboutReservedLabel);
            this.aboutCenterPanel.Controls.Add(this.aboutCopyrightLabel);
            this.aboutCenterPanel.Controls.Add(this.aboutClientVersionLabel);
            this.aboutCenterPanel.Controls.Add(this.aboutServerVersionLabel);
            this.aboutCenterPanel.Controls.Add(this.aboutClientLabel);
            this.aboutCenterPanel.Controls.Add(this.aboutProgramNameLabel);
            this.aboutCenterPanel.Controls.Add(this.aboutServerLabel);
            this.aboutCenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aboutCenterPanel.Location = new System.Drawing.Point(0, 20);
            this.aboutCenterPanel.Name = "aboutCenterPanel";
            this.aboutCenterPanel.Size = new System.Drawing.Size(204, 108);

            this.aboutSiteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.aboutSiteLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.aboutSiteLabel.Location = new System.Drawing.Point(3, 87);
            this.aboutSiteLabel.Name = "aboutSiteLabel";
            this.aboutSiteLabel.Size = new System.Drawing.Size(198, 14);
            this.aboutSiteLabel.Text = "www.vendor-systems.example";
            this.aboutSiteLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.aboutReservedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.aboutReservedLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.aboutReservedLabel.Location = new System.Drawing.Point(3, 71);
            this.aboutReservedLabel.Name = "aboutReservedLabel";
            this.aboutReservedLabel.Size = new System.Drawing.Size(198, 14);
            this.aboutReservedLabel.Text = "All rights reserved";
            this.aboutReservedLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.aboutCopyrightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.aboutCopyrightLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.aboutCopyrightLabel.Location = new System.Drawing.Point(3, 55);
            this.aboutCopyrightLabel.Name = "aboutCopyrightLabel";
            this.aboutCopyrightLabel.Size = new System.Drawing.Size(198, 14);
            this.aboutCopyrightLabel.Text = "Copyright © Ralbero Systems";
            this.aboutCopyrightLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.aboutClientVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.aboutClientVersionLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.aboutClientVersionLabel.Location = new System.Drawing.Point(95, 34);
            this.aboutClientVersionLabel.Name = "aboutClientVersionLabel";
            this.aboutClientVersionLabel.Size = new System.Drawing.Size(106, 14);

            this.aboutServerVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.aboutServerVersionLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.aboutServerVersionLabel.Location = new System.Drawing.Point(95, 20);
            this.aboutServerVersionLabel.Name = "aboutServerVersionLabel";
            this.aboutServerVersionLabel.Size = new System.Drawing.Size(106, 14);

            this.aboutClientLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.aboutClientLabel.Location = new System.Drawing.Point(3, 34);
            this.aboutClientLabel.Name = "aboutClientLabel";
            this.aboutClientLabel.Size = new System.Drawing.Size(86, 14);
            this.aboutClientLabel.Text = "Client version:";
            this.aboutClientLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.aboutProgramNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.aboutProgramNameLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.aboutProgramNameLabel.Location = new System.Drawing.Point(3, 3);
            this.aboutProgramNameLabel.Name = "aboutProgramNameLabel";
            this.aboutProgramNameLabel.Size = new System.Drawing.Size(198, 16);
            this.aboutProgramNameLabel.Text = "NorvaVo Mobile Client";
            this.aboutProgramNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.aboutServerLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.aboutServerLabel.Location = new System.Drawing.Point(3, 20);
            this.aboutServerLabel.Name = "aboutServerLabel";
            this.aboutServerLabel.Size = new System.Drawing.Size(86, 14);
            this.aboutServerLabel.Text = "Server version:";
            this.aboutServerLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.aboutBottomPanel.BackColor = System.Drawing.SystemColors.GrayText;
            this.aboutBottomPanel.Controls.Add(this.aboutCloseButton);
            this.aboutBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aboutBottomPanel.Location = new System.Drawing.Point(0, 128);
            this.aboutBottomPanel.Name = "aboutBottomPanel";
            this.aboutBottomPanel.Size = new System.Drawing.Size(204, 20);

            this.aboutCloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.aboutCloseButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.aboutCloseButton.Location = new System.Drawing.Point(143, 3);
            this.aboutCloseButton.Name = "aboutCloseButton";
            this.aboutCloseButton.Size = new System.Drawing.Size(58, 15);
            this.aboutCloseButton.TabIndex = 0;
            this.aboutCloseButton.Text = "Close";
            this.aboutCloseButton.Click += new System.EventHandler(this.AboutCloseButtonClick);

            this.aboutTopPanel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.aboutTopPanel.Controls.Add(this.aboutTitleLabel);
            this.aboutTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.aboutTopPanel.Location = new System.Drawing.Point(0, 0);
            this.aboutTopPanel.Name = "aboutTopPanel";
            this.aboutTopPanel.Size = new System.Drawing.Size(204, 20);

            this.aboutTitleLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.aboutTitleLabel.Location = new System.Drawing.Point(3, 2);
            this.aboutTitleLabel.Name = "aboutTitleLabel";
            this.aboutTitleLabel.Size = new System.Drawing.Size(198, 15);
            this.aboutTitleLabel.Text = "About";

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.aboutMainPanel);
            this.Name = "AboutWindow";
            this.Size = new System.Drawing.Size(210, 154);

            this.aboutMainPanel.ResumeLayout(false);
            this.aboutSubMainPanel.ResumeLayout(false);
            this.aboutCenterPanel.ResumeLayout(false);
            this.aboutBottomPanel.ResumeLayout(false);
            this.aboutTopPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
