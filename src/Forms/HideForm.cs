/*
 * Minimizes a form's window by passing its handle to the native ShowWindow function of the Windows
 * CE core library.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorvaVo.Forms
{
    public static class HideForm
    {
        [DllImport("coredll.dll")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        private const int SwMinimized = 6;

        public static void Hide(Form form)
        {
            ShowWindow(form.Handle, SwMinimized);
        }
    }
}
