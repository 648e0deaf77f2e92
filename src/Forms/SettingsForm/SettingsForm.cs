/*
 * Lets the user edit the NMS server address and the interface language, and stores both. When the
 * form is shown, its controls are filled from the WebServiceCreator and LanguageCreator
 * singletons. Saving writes both values to settings.dat and applies them to those singletons. It
 * then re-translates the screens through FormsCreator and returns to the previous form.
 */
using System;
using NorvaVo.WebService;

namespace NorvaVo.Forms.SettingsForm
{
    /// <summary>
    /// Settings form: the NMS server address and the language.
    /// </summary>
    public partial class SettingsForm : TemplateForm
    {
        #region Ctor

        public SettingsForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the LanguageCreator strings replace the texts the
            // designer loaded from resources.
            SetLanguage();
        }

        #endregion

        #region EventsFunctions

        /// <summary>
        /// Shows the current settings each time the form opens
        /// </summary>
        private void SettingsForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form is hidden, and only showing refreshes the
            // fields.
            if (!Visible)
                return;

            // A null URL leaves whatever text the box already holds.
            if (WebServiceCreator.Instance.WebServiceNmsUrl != null)
                hostTextBox.Text = WebServiceCreator.Instance.WebServiceNmsUrl;
            // The enum value is used directly as the item position, so value 0 selects the first
            // item and 1 the second; the enum order and the two combo items must stay aligned.
            languageComboBox.SelectedIndex = (int)LanguageCreator.Instance.LanguageShortcut;
        }

        private void SaveButtonClick(object sender, EventArgs e)
        {
            LogClick();
        }

        #endregion

        #region LogFunctions

        /// <summary>
        /// Saves the settings to settings.dat, applies them and goes back
        /// </summary>
        protected override void LogClick()
        {
            // Overrides the base logout, so both the log soft key and the save button save here.
            // The language is stored as the index text, for example "1".
            var settingsDo = new SettingsDo(hostTextBox.Text, languageComboBox.SelectedIndex.ToString());
            var os = new ObjectSerializer("settings.dat");
            os.Serialize(settingsDo);

            WebServiceCreator.Instance.WebServiceNmsUrl = hostTextBox.Text;
            WebServiceCreator.Instance.SetWebServiceNmsUrl();

            LanguageCreator.Instance.LanguageShortcut = (LanguageCreator.Language)languageComboBox.SelectedIndex;
            FormsCreator.Instance.ChangeLanguage();

            BackClick();
        }

        #endregion

        #region Language

        public sealed override void SetLanguage()
        {
            base.SetLanguage();

            LanguageCreator languageCreator = LanguageCreator.Instance;
            languageCreator.FormName = ToString();

            hostLabel.Text = languageCreator.GetString("hostLabel");
            languageLabel.Text = languageCreator.GetString("languageLabel");
            // The base log soft key is relabelled as save, since LogClick is overridden to save.
            logMenuItem.Text = languageCreator.GetString("saveButton");
            saveButton.Text = languageCreator.GetString("saveButton");
            // Appends to the shared title that base.SetLanguage has just reset. That call must
            // come first, or repeated SetLanguage calls would keep growing the title.
            titleLabel.Text += languageCreator.GetString("titleLabel");
        }

        #endregion
    }
}
