/*
 * Reaches into the client's forms by reflection to read controls by field name and raise their
 * protected event methods, so tests act as a user would without real input. Restart puts the
 * shared singletons and files back to a known start. LogIn builds on it by typing the admin login
 * and waiting until the main menu has its data, and each test calls one of the two first.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NorvaVo.Forms;
using NorvaVo.WebService;

namespace NorvaVo.Tests
{
    /// <summary>
    /// Drives the program's own forms as a user does: reads their controls and raises their events.
    /// </summary>
    internal static class App
    {
        /// <summary>
        /// NonPublic is needed because designer controls are private fields and the On... event
        /// raisers are protected.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static FormsCreator Forms
        {
            get { return FormsCreator.Instance; }
        }

        public static string DataFile(string name)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(FormsCreator).Assembly.Location), name);
        }

        public static T Get<T>(object owner, string name)
        {
            // Each type up the chain is searched with DeclaredOnly, because a private field of a
            // base class is not returned when searching from a derived type; the most derived
            // match wins.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                // Two overloads of the name in one type make GetMethod throw
                // AmbiguousMatchException, and an exception inside the called method comes back
                // wrapped in TargetInvocationException.
                MethodInfo info = type.GetMethod(method, Members | BindingFlags.DeclaredOnly);
                if (info != null)
                    return info.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }

        public static void Click(object owner, string control)
        {
            // OnClick runs the control's Click handlers directly, with no mouse input and without
            // checking Enabled.
            Call(Get<object>(owner, control), "OnClick", EventArgs.Empty);
        }

        public static void ClickMenu(object owner, string menuItem)
        {
            Get<MenuItem>(owner, menuItem).PerformClick();
        }

        public static void Activate(ListView listView, int index)
        {
            // Clearing first leaves only the chosen row selected for the ItemActivate handlers; an
            // index past the end throws.
            listView.SelectedItems.Clear();
            listView.Items[index].Selected = true;
            Call(listView, "OnItemActivate", EventArgs.Empty);
        }

        public static string Text(object owner, string control)
        {
            return Get<Control>(owner, control).Text;
        }

        public static string[] Row(ListView listView, int index)
        {
            // SubItems[0] is the item's own text, so the first cell equals Items[index].Text.
            return listView.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>Pumps the UI thread until no web service call is pending (ProgressBar's count is 0).</summary>
        public static void WaitForCalls(string what)
        {
            FieldInfo pending = typeof(NorvaVo.Forms.ProgressBar).GetField("_statusBarCounter", BindingFlags.NonPublic | BindingFlags.Static);
            Ui.WaitFor(() => (int)pending.GetValue(null) == 0, what);
        }

        /// <summary>
        /// Back to a start: English, nothing loaded, the login screen shown and the client pointed at the stub;
        /// login.dat and settings.dat are deleted unless kept.
        /// </summary>
        public static void Restart(NmsStub stub, bool keepDataFiles = false)
        {
            // Waiting first keeps replies to the previous test's calls from arriving after the
            // data below is cleared.
            WaitForCalls("the calls of the test before");
            // The open forms are copied to a list first, so the loop runs over a fixed set while
            // forms are hidden.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Hide();
            if (!keepDataFiles)
            {
                // File.Delete does nothing when the file is absent, so a first run passes here.
                File.Delete(DataFile("login.dat"));
                File.Delete(DataFile("settings.dat"));
            }

            LanguageCreator.Instance.LanguageShortcut = LanguageCreator.Language.En;
            WebServiceCreator.Instance.ClearData();
            Forms.ClearData();
            Forms.ClearList();
            Forms.LoginForm.Show();
            Forms.ChangeLanguage();
            stub.Use();

            // Empty fields and a ticked remember box are the start state the login tests assert
            // from.
            Get<TextBox>(Forms.LoginForm, "usernameTextBox").Text = "";
            Get<TextBox>(Forms.LoginForm, "passwordTextBox").Text = "";
            Get<CheckBox>(Forms.LoginForm, "rememberCheckBox").Checked = true;
        }

        /// <summary>Types the user and password on the login screen and presses Login.</summary>
        public static void TypeLogin(string user, string password)
        {
            Get<TextBox>(Forms.LoginForm, "usernameTextBox").Text = user;
            Get<TextBox>(Forms.LoginForm, "passwordTextBox").Text = password;
            Click(Forms.LoginForm, "loginButton");
        }

        /// <summary>Logs in as admin and waits for the main menu's network status and the server information.</summary>
        public static void LogIn(NmsStub stub)
        {
            Restart(stub);
            TypeLogin("admin", "admin");
            // Later steps read the status labels and the server info, so all three are awaited,
            // not only the visible menu.
            Ui.WaitFor(() => Forms.MenuForm.Visible && Text(Forms.MenuForm, "statusUpLabel") != ""
                && WebServiceCreator.Instance.ServerInfoMDTO != null, "the main menu");
        }
    }
}
