using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvaVo.Forms;

namespace NorvaVo.Components.ImageButton
{
    public class ImageButton : UserControl
    {
        protected enum Icons { AboutOff, AboutOn, AlarmsOff, AlarmsOn,
            DevicesOff, DevicesOn, HistoryOff, HistoryOn,
            LogoutOff, LogoutOn, SettingsOff, SettingsOn }

        private IContainer components;

        private Panel imageButtonPanel;

        public Label imageButtonLabel;

        public PictureBox imageButtonPictureBox;

        protected ImageList buttonsImageList;

        private Panel imagePanel;

/// <summary>
/// Kontruktor klasy ImageButton.
/// Klasa odpowiada za utworzenie przycisku graficznego.
/// </summary>
        protected ImageButton()
        {
            InitializeComponent();

            IconsDirector iconsDirector = new IconsDirector();
            iconsDirector.IconsBuilder = new ButtonsIconsBuilder();
            iconsDirector.ConstructButtonsIcons(FormsCreator.Instance.LoginForm.Width, FormsCreator.Instance.LoginForm.Height);
  
            buttonsImageList = iconsDirector.IconsImageList;
        }

/// <summary>
/// Metoda obsługująca zdarzenie "kliknięcia" w przycisk.
/// </summary>
/// <param name="sender">object, które wysłało zdarzenie "kliknięcia" w przycisk</param>
/// <param name="e">argumenty zdarzenia "kliknięcia"</param>
        private void ImageButton_Click(object sender, EventArgs e)
        {
            ImageButtonClick();
        }

/// <summary>
/// Metoda obsługująca zdarzenie "przyciśnięcia" lewego przycisku myszki na przycisku.
/// </summary>
/// <param name="sender">object, które wysłało zdarzenie "przyciśnięcia" przycisku myszki</param>
/// <param name="e">argumenty zdarzenia "przyciśnięcia" przycisku myszki</param>
        private void ImageButtonPictureBoxMouseDown(object sender, MouseEventArgs e)
        {
            ImageButtonMouseDown();
        }

/// <summary>
/// Metoda obsługująca zdarzenie "uniesienia" lewego przycisku myszki na przycisku.
/// </summary>
/// <param name="sender">object, które wysłało zdarzenie "uniesienia" przycisku myszki</param>
/// <param name="e">argumenty zdarzenia "uniesienia" przycisku myszki</param>
        private void ImageButtonPictureBoxMouseUp(object sender, MouseEventArgs e)
        {
            ImageButtonMouseUp();
        }
        #region Methods
/// <summary>
/// Metoda obsługująca zdarzenie "kliknięcia" przycisku.
/// </summary>
        protected virtual void ImageButtonClick()
        {
        }

/// <summary>
/// Metoda obsługująca zdarzenie "przyciśnięcia" lewego przycisku myszki na przycisku.
/// </summary>
        protected virtual void ImageButtonMouseDown()
        {
        }

/// <summary>
/// Metoda obsługująca zdarzenie "uniesienia" lewego przycisku myszki na przycisku.
/// </summary>
        protected virtual void ImageButtonMouseUp()
        {
        }
        #endregion

        #region Windows Forms Designer generated code
/// <summary>
/// Metoda odpowiedzialna za zwolnienie zajętych zasobów.
/// </summary>
/// <param name="disposing">true- zaczyna zwalnianie zasobów</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

/// <summary>
/// Metoda odpowiedzialna za ustawienie właściwości kontrolek.
/// </summary>
        private void InitializeComponent()
        {
            this.imageButtonPanel = new System.Windows.Forms.Panel();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.imageButtonLabel = new System.Windows.Forms.Label();
            this.imageButtonPictureBox = new System.Windows.Forms.PictureBox();
            this.buttonsImageList = new System.Windows.Forms.ImageList();
            this.imageButtonPanel.SuspendLayout();
            this.imagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageButtonPanel
            // 
            this.imageButtonPanel.Controls.Add(this.imagePanel);
            this.imageButtonPanel.Location = new System.Drawing.Point(0, 0);
            this.imageButtonPanel.Name = "imageButtonPanel";
            this.imageButtonPanel.Size = new System.Drawing.Size(100, 56);
            this.imageButtonPanel.Click += new System.EventHandler(this.ImageButton_Click);
            this.imageButtonPanel.MouseDown += new MouseEventHandler(this.ImageButtonPictureBoxMouseDown);
            this.imageButtonPanel.MouseUp += new MouseEventHandler(this.ImageButtonPictureBoxMouseUp);
            // 
            // imagePanel
            // 
            this.imagePanel.Controls.Add(this.imageButtonLabel);
            this.imagePanel.Controls.Add(this.imageButtonPictureBox);
            this.imagePanel.Location = new System.Drawing.Point(3, 3);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Size = new System.Drawing.Size(94, 50);
            this.imagePanel.Click += new System.EventHandler(this.ImageButton_Click);
            this.imagePanel.MouseDown += new MouseEventHandler(this.ImageButtonPictureBoxMouseDown);
            this.imagePanel.MouseUp += new MouseEventHandler(this.ImageButtonPictureBoxMouseUp);            
            // 
            // imageButtonLabel
            // 
            this.imageButtonLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.imageButtonLabel.Location = new System.Drawing.Point(7, 35);
            this.imageButtonLabel.Name = "imageButtonLabel";
            this.imageButtonLabel.Size = new System.Drawing.Size(80, 13);
            this.imageButtonLabel.Text = "ImageButton";
            this.imageButtonLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageButtonPictureBox
            // 
            this.imageButtonPictureBox.Location = new System.Drawing.Point(30, 1);
            this.imageButtonPictureBox.Name = "imageButtonPictureBox";
            this.imageButtonPictureBox.Size = new System.Drawing.Size(35, 35);
            this.imageButtonPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imageButtonPictureBox.Click += new System.EventHandler(this.ImageButton_Click);
            this.imageButtonPictureBox.MouseDown += new MouseEventHandler(this.ImageButtonPictureBoxMouseDown);
            this.imageButtonPictureBox.MouseUp += new MouseEventHandler(this.ImageButtonPictureBoxMouseUp);
            // 
            // buttonsImageList
            // 
            this.buttonsImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.imageButtonPanel);
            this.Name = "ImageButton";
            this.Size = new System.Drawing.Size(100, 56);
            this.imageButtonPanel.ResumeLayout(false);
            this.imagePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
