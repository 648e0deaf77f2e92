/*
 * Keeps one shared instance of each application form and a stack of forms for navigation. The
 * login form is built together with the singleton; every other form is built on the first read of
 * its property and then reused. Screens push forms through PushForm and read them back with
 * PeekForm or PopForm, so the top of the stack is the form pushed last. ChangeLanguage and
 * ClearData reach only forms already created, testing the backing fields so that no form is built
 * merely to be updated.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NorvaVo.Forms
{

    #region Class :: FormsCreator

    public sealed class FormsCreator
    {
        #region Variables And Consts

        /// <summary>
        /// Built during type initialization, so the login form exists before any caller reads
        /// Instance.
        /// </summary>
        private static readonly FormsCreator _instance = new FormsCreator();

        private readonly LoginForm.LoginForm _loginForm;
        private MenuForm.MenuForm _menuForm;
        private DevicesForm.DevicesForm _devicesForm;
        private DeviceDetailsForm.DeviceDetailsForm _deviceDetailsForm;
        private AlarmsForm.AlarmsForm _alarmsForm;
        private AlarmDetailsForm.AlarmDetailsForm _alarmDetailsForm;
        private HistoryForm.HistoryForm _historyForm;
        private SettingsForm.SettingsForm _settingsForm;
        /// <summary>
        /// Navigation history with the last pushed form on top; it holds references only, and
        /// popping or clearing does not close or dispose a form.
        /// </summary>
        private readonly Stack<Form> _formsList;

        #endregion

        #region Singleton

        private FormsCreator()
        {
            _loginForm = new LoginForm.LoginForm();
            _formsList = new Stack<Form>();
        }

        public static FormsCreator Instance
        {
            get { return _instance; }
        }

        #endregion

        #region Properties

        public LoginForm.LoginForm LoginForm
        {
            get
            {
                return _loginForm;
            }
        }

        public MenuForm.MenuForm MenuForm
        {
            get
            {
                // Created on first read; no member here resets the field, so later reads return
                // the same form and its state carries over between visits.
                return _menuForm ?? (_menuForm = new MenuForm.MenuForm());
            }
        }

        public DevicesForm.DevicesForm DevicesForm
        {
            get
            {
                return _devicesForm ?? (_devicesForm = new DevicesForm.DevicesForm());
            }
        }

        public DeviceDetailsForm.DeviceDetailsForm DeviceDetailsForm
        {
            get
            {
                return _deviceDetailsForm ?? (_deviceDetailsForm = new DeviceDetailsForm.DeviceDetailsForm());
            }
        }

        public AlarmsForm.AlarmsForm AlarmsForm
        {
            get
            {
                return _alarmsForm ?? (_alarmsForm = new AlarmsForm.AlarmsForm());
            }
        }

        public AlarmDetailsForm.AlarmDetailsForm AlarmDetailsForm
        {
            get
            {
                return _alarmDetailsForm ?? (_alarmDetailsForm = new AlarmDetailsForm.AlarmDetailsForm());
            }
        }

        public HistoryForm.HistoryForm HistoryForm
        {
            get
            {
                return _historyForm ?? (_historyForm = new HistoryForm.HistoryForm());
            }
        }

        public SettingsForm.SettingsForm SettingsForm
        {
            get
            {
                return _settingsForm ?? (_settingsForm = new SettingsForm.SettingsForm());
            }
        }


        /// <summary>
        /// Write-only: assigning a form pushes it onto the stack; duplicates are allowed, so a form
        /// pushed twice takes two pops to remove.
        /// </summary>
        public Form PushForm
        {
            set { _formsList.Push(value); }
        }

        public Form PeekForm
        {
            // Returns the top form without removing it; Stack.Peek throws
            // InvalidOperationException when the stack is empty.
            get { return _formsList.Peek(); }
        }

        public Form PopForm
        {
            // Removes and returns the top form, so reading this property changes state; on an
            // empty stack it throws InvalidOperationException.
            get { return _formsList.Pop(); }
        }
    
        #endregion

        #region Methods

        public void ClearList()
        {
            // Drops the navigation history only; the forms themselves stay cached in their fields.
            _formsList.Clear();
        }

        public void ChangeLanguage()
        {
            // Each check reads the field, not the property, because the property would create a
            // missing form just to set its language.
            if (_loginForm != null)
            {
                LoginForm.SetLanguage();
            }
            if (_menuForm != null)
            {
                MenuForm.SetLanguage();
            }
            if (_devicesForm != null)
            {    
                DevicesForm.SetLanguage();
            }
            if (_deviceDetailsForm != null)
            {
                DeviceDetailsForm.SetLanguage();
            }
            if (_alarmsForm != null)
            {
                AlarmsForm.SetLanguage();
            }
            if (_alarmDetailsForm != null)
            {
                AlarmDetailsForm.SetLanguage();
            }
            if (_historyForm != null)
            {
                HistoryForm.SetLanguage();
            }
            if (_settingsForm != null)
            {
                SettingsForm.SetLanguage();
            }
        }

        /// <summary>
        /// Unlike ChangeLanguage, this leaves the login, history and settings forms untouched; only
        /// those of the five data forms that already exist are cleared.
        /// </summary>
        public void ClearData()
        {
            if (_menuForm != null)
            {
                MenuForm.ClearData();
            }
            if (_devicesForm != null)
            {
                DevicesForm.ClearData();
            }
            if (_deviceDetailsForm != null)
            {
                DeviceDetailsForm.ClearData();
            }
            if (_alarmsForm != null)
            {
                AlarmsForm.ClearData();
            }
            if (_alarmDetailsForm != null)
            {
                AlarmDetailsForm.ClearData();
            }
        }

        #endregion
    }

    #endregion
}
