/*
 * Login screen. On load it restores saved credentials from login.dat and connection settings from
 * settings.dat. It pushes the settings into the shared web service and language singletons, then
 * localizes its texts. The login button and menu item are enabled only while both fields hold
 * text. A login runs asynchronously, and its callback moves the result back onto the form's
 * thread. On success it stores the credentials, or blank ones if remember is unchecked, and
 * switches to the menu form. On failure it clears the password.
 */
using System;
using System.Windows.Forms;
using NorvaVo.WebService;

namespace NorvaVo.Forms.LoginForm
{
	/// <summary>
	/// Login form.
	/// </summary>
	public partial class LoginForm : TemplateForm
	{
		#region Ctor

		/// <summary>
		/// Konstruktor
		/// </summary>
		public LoginForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// These menu handlers are attached here; the designer attaches the button, text box
			// and Load handlers.
			settingsMenuItem.Click += SettingsMenuItemClick;
			aboutMenuItem.Click += AboutMenuItemClick;
		}

		#endregion

		#region Functions

		#region EventsFunctions

		/// <summary>
		/// Wczytywanie formy
		/// </summary>
		private void LoginForm_Load(object sender, EventArgs e)
		{
			//wczytuje login.dat
			IDataObject dataObject = new LoginDo();
			var os = new ObjectSerializer("login.dat");
			// Deserialize receives the object by ref, so the cast on the next line relies on it
			// still being a LoginDo afterwards.
			os.Deserialize(ref dataObject);
			var loginDo = (LoginDo)dataObject;
			//wczytuje login i hasło
			if (loginDo.UserName != "" & loginDo.Password != "")
			{
				// The fields are filled only when both saved values are non-empty. Setting Text
				// raises TextChanged, which enables the login controls.
				usernameTextBox.Text = loginDo.UserName;
				passwordTextBox.Text = loginDo.Password;
			}

			// wczytuje dane połaczenia z settings.dat
			dataObject = new SettingsDo();
			os = new ObjectSerializer("settings.dat");
			os.Deserialize(ref dataObject);
			var settingsDo = (SettingsDo)dataObject;

			// Host and Language must both be non-empty, otherwise the current web service and
			// language settings are kept.
			if (settingsDo.Host != "" && settingsDo.Language != "")
			{
				WebServiceCreator.Instance.WebServiceNmsUrl = settingsDo.Host;
				// Language is stored as numeric text, for example "1", which becomes enum value 1.
				// This conversion runs before the try block.
				LanguageCreator.Instance.LanguageShortcut = (LanguageCreator.Language)Convert.ToInt16(settingsDo.Language);

				try
				{
					// Any exception from applying the URL is swallowed, so the form still finishes
					// loading and SetLanguage still runs.
					WebServiceCreator.Instance.SetWebServiceNmsUrl();
				}
				catch (Exception)
				{
				}
			}

			// This runs after the saved language is applied, so the texts come out in that
			// language.
			SetLanguage();
		}

		/// <summary>
		/// Kontrola włączenia guzika logowania i opcji w menu
		/// </summary>
		private void LoginTextBox_TextChanged(object sender, EventArgs e)
		{
			// The non-short-circuit & evaluates both comparisons. The result is true only when
			// neither field is empty.
			bool isExistLoginPasword = usernameTextBox.Text != "" & passwordTextBox.Text != "";


			loginButton.Enabled = isExistLoginPasword;
			logMenuItem.Enabled = isExistLoginPasword;
		}

		/// <summary>
		/// Kliknięcie guzika logowania
		/// </summary>
		private void LoginButtonClick(object sender, EventArgs e)
		{
			LogClick();
		}

		#endregion

		#region LogFunctions

		protected override void LogClick()
		{
			ProgressBar.TurnOnStatusBar();
			// Control returns at once. The outcome arrives later through LogAsyncCallBack.
			WebServiceCreator.Instance.AsyncLogin(usernameTextBox.Text, passwordTextBox.Text, LogAsyncCallBack);
		}

		/// <summary>
		/// Completion of the asynchronous login call
		/// </summary>
		protected override void LogAsyncCallBack(IAsyncResult asResult)
		{
			try
			{
				// A failed login is signalled by an exception from LoginCallBack, which is turned
				// into Log(false).
				WebServiceCreator.Instance.LoginCallBack(asResult);
				Log(true);
			}
			catch (Exception)
			{
				Log(false);
			}
		}

		/// <summary>
		/// Call Back Logowania
		/// </summary>
		protected override void Log(bool isLogged)
		{
			// The callback may arrive off the UI thread. Log re-enters itself through Invoke so
			// that the controls are only touched on the form's thread.
			if (InvokeRequired)
			{
				Invoke(new LogDelegate(Log), new object[] {isLogged});
				return;
			}

			if (isLogged)
			{
				//zapis nazwy i hasło w login.dat
				LoginDo loginDo;
				if (rememberCheckBox.Checked)
				{
					loginDo = new LoginDo(usernameTextBox.Text, passwordTextBox.Text);
				}
				else
				{
					// An empty LoginDo overwrites any saved credentials, so an unchecked box
					// clears them from login.dat.
					loginDo = new LoginDo();
				}

				var os = new ObjectSerializer("login.dat");
				os.Serialize(loginDo);

				//wyłączenie paska postępu
				ProgressBar.TurnOffStatusBar();

				//przejście do menu głównego
				FormsCreator.Instance.MenuForm.Show();
				// The form is hidden, not closed, so it stays alive after the menu form takes
				// over.
				Hide();

				FormsCreator.Instance.MenuForm.MenuFormActivated();
			}
			else
			{
				//wyłączenie paska postępu
				ProgressBar.TurnOffStatusBar();

				// Clearing the password raises TextChanged, which disables the login button and
				// menu item again.
				passwordTextBox.Text = "";
			}
		}

		#endregion

		#region Language

		public sealed override void SetLanguage()
		{
			base.SetLanguage();

			LanguageCreator languageCreator = LanguageCreator.Instance;
			// FormName is set from ToString() before the lookups, so GetString reads this form's
			// strings.
			languageCreator.FormName = ToString();

			aboutMenuItem.Text = languageCreator.GetString("aboutMenuItem");
			loginButton.Text = languageCreator.GetString("loginButton");
			// The log menu item reuses the "loginButton" key, so it shows the same text as the
			// button.
			logMenuItem.Text = languageCreator.GetString("loginButton");
			passwordLabel.Text = languageCreator.GetString("passwordLabel");
			rememberCheckBox.Text = languageCreator.GetString("rememberCheckBox");
			settingsMenuItem.Text = languageCreator.GetString("settingsMenuItem");
			// Uses += rather than =, so the localized title is appended to the text the base
			// SetLanguage call left there.
			titleLabel.Text += languageCreator.GetString("titleLabel");
			usernameLabel.Text = languageCreator.GetString("usernameLabel");
		}

		#endregion

		#endregion
	}

}
