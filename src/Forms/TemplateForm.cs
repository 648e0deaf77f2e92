/*
 * Supplies the frame and navigation shared by the app's screens. Derived forms call SetLanguage
 * after construction, override LogClick or RefreshClick where they differ, and wire their own menu
 * items to the protected handlers. Navigation goes through FormsCreator: ShowForm records the
 * current form as PushForm before showing the target, and BackClick shows PopForm. Logging out
 * runs asynchronously, and Log then clears the cached data on the UI thread and returns to the
 * login form.
 */
using System;
using System.Windows.Forms;
using NorvaVo.WebService;

namespace NorvaVo.Forms
{
    /// <summary>
    /// Base form of all screens: title bar, center panel with the About window,
    /// soft keys (log in/out and menu) and the navigation shared by the screens.
    /// </summary>
    public partial class TemplateForm : Form
    {
        #region Variables And Consts

        /// <summary>
        /// Lets Log be re-invoked on the UI thread when it is reached from the web service
        /// callback.
        /// </summary>
        protected delegate void LogDelegate(bool isLogged);

        protected ImageList alarmSeverityImageList;
        protected ImageList deviceStatusImageList;
        protected ImageList interfaceStatusImageList;
        protected ImageList sensorStatusImageList;

        #endregion

        #region Construction

        public TemplateForm()
        {
            InitializeComponent();

            // Only log and back are wired here; the other handlers are protected so derived forms
            // can attach their own menu items.
            logMenuItem.Click += LogMenuItemClick;
            backMenuItem.Click += BackMenuItemClick;
        }

        #endregion

        #region Language

        /// <summary>
        /// Sets the texts shared by all screens; the forms append their own title.
        /// </summary>
        public virtual void SetLanguage()
        {
            LanguageCreator languageCreator = LanguageCreator.Instance;
            // Looks up the shared keys under TemplateForm's name; derived forms switch FormName
            // afterwards for their own keys.
            languageCreator.FormName = typeof(TemplateForm).FullName;

            backMenuItem.Text = languageCreator.GetString("backMenuItem");
            menuMenuItem.Text = languageCreator.GetString("menuMenuItem");
            titleLabel.Text = languageCreator.GetString("titleLabel");
        }

        #endregion

        #region LogFunctions

        protected virtual void LogClick()
        {
            // The status bar stays on until Log turns it off once the logout reply has been
            // handled.
            ProgressBar.TurnOnStatusBar();
            WebServiceCreator.Instance.AsyncLogout(LogAsyncCallBack);
        }

        /// <summary>
        /// Runs on the thread that completes the asynchronous call, not necessarily the UI thread.
        /// </summary>
        protected virtual void LogAsyncCallBack(IAsyncResult asResult)
        {
            // Completes the logout call before the session data is cleared.
            WebServiceCreator.Instance.LogoutCallBack(asResult);
            Log(false);
        }

        protected virtual void Log(bool isLogged)
        {
            // On a worker thread, Invoke blocks until the UI thread has run Log with the same
            // argument. The return keeps the body from running a second time on the worker.
            if (InvokeRequired)
            {
                Invoke(new LogDelegate(Log), new object[] {isLogged});
                return;
            }

            // Web service data, form data and the form list are all cleared before the login form
            // appears, so the next session starts empty.
            WebServiceCreator.Instance.ClearData();
            FormsCreator.Instance.ClearData();
            FormsCreator.Instance.ClearList();
            ProgressBar.TurnOffStatusBar();

            FormsCreator.Instance.LoginForm.Show();
            Hide();
        }

        #endregion

        #region Navigation

        /// <summary>
        /// The default does nothing; screens that can refresh override it.
        /// </summary>
        protected virtual void RefreshClick()
        {
        }

        public void DevicesClick()
        {
            // The activation hook runs only when ShowForm actually switched forms, not when the
            // user picks the screen already shown.
            if (ShowForm(FormsCreator.Instance.DevicesForm))
                FormsCreator.Instance.DevicesForm.DevicesFormActivated();
        }

        public void AlarmsClick()
        {
            if (ShowForm(FormsCreator.Instance.AlarmsForm))
                FormsCreator.Instance.AlarmsForm.AlarmsFormActivated();
        }

        public void HistoryClick()
        {
            if (ShowForm(FormsCreator.Instance.HistoryForm))
                FormsCreator.Instance.HistoryForm.HistoryFormActivated();
        }

        public void SettingsClick()
        {
            ShowForm(FormsCreator.Instance.SettingsForm);
        }

        public void AboutClick()
        {
            // Shown over the center panel without leaving the current screen; the NMS version is
            // requested each time.
            aboutWindow.Visible = true;
            aboutWindow.BringToFront();
            aboutWindow.GetNmsVersion();
        }

        public void LogoutClick()
        {
            LogClick();
        }

        protected void BackClick()
        {
            // Returns to whatever form FormsCreator hands back as PopForm.
            FormsCreator.Instance.PopForm.Show();
            Hide();
        }

        private void HomeClick()
        {
            if (ShowForm(FormsCreator.Instance.MenuForm))
                FormsCreator.Instance.MenuForm.MenuFormActivated();
            // Runs even when ShowForm returned false, so the list is emptied whenever Home is
            // chosen.
            FormsCreator.Instance.ClearList();
        }

        private bool ShowForm(Form form)
        {
            // Choosing the current screen returns false without touching PushForm or hiding
            // anything.
            if (form == this)
                return false;

            // Recorded before the switch, so BackClick on the target can come back here.
            FormsCreator.Instance.PushForm = this;
            form.Show();
            Hide();
            return true;
        }

        #endregion

        #region EventsFunctions

        private void LogMenuItemClick(object sender, EventArgs e)
        {
            LogClick();
        }

        private void BackMenuItemClick(object sender, EventArgs e)
        {
            BackClick();
        }

        protected void RefreshMenuItemClick(object sender, EventArgs e)
        {
            RefreshClick();
        }

        protected void DevicesMenuItemClick(object sender, EventArgs e)
        {
            DevicesClick();
        }

        protected void AlarmsMenuItemClick(object sender, EventArgs e)
        {
            AlarmsClick();
        }

        protected void HistoryMenuItemClick(object sender, EventArgs e)
        {
            HistoryClick();
        }

        protected void SettingsMenuItemClick(object sender, EventArgs e)
        {
            SettingsClick();
        }

        protected void AboutMenuItemClick(object sender, EventArgs e)
        {
            AboutClick();
        }

        protected void HomeMenuItemClick(object sender, EventArgs e)
        {
            HomeClick();
        }

        #endregion
    }
}
