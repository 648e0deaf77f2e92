/*
 * Entry point: starts the message loop with the shared login form as the main window.
 */
using System;
using System.Windows.Forms;
using NorvaVo.Forms;

namespace NorvaVo
{
    internal static class Program
    {
        [MTAThread]
        private static void Main()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.Run(FormsCreator.Instance.LoginForm);
        }
    }
}
