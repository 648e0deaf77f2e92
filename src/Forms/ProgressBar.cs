/*
 * Reference-counts busy periods: the first TurnOnStatusBar shows the wait cursor and takes the
 * single semaphore slot, and the last matching TurnOffStatusBar restores the cursor and frees it.
 * For example, On, On, Off, Off moves the counter 1, 2, 1, 0 and releases the semaphore once. The
 * mutex guards the counter between threads.
 */
using System.Threading;
using System.Windows.Forms;

namespace NorvaVo.Forms
{
    internal static class ProgressBar
    {
        #region Variables And Consts

        private static readonly Mutex StatusBarMutex = new Mutex();
        public static Semaphore StatusBarStateSemaphore = new Semaphore(1, 1);
        private static int _statusBarCounter;

        #endregion

        #region Methods 

        public static void TurnOnStatusBar()
        {
            StatusBarMutex.WaitOne();
            Cursor.Current = Cursors.WaitCursor;

            if (_statusBarCounter <= 0)
            {
                _statusBarCounter = 0;
                StatusBarStateSemaphore.WaitOne();
            }

            _statusBarCounter++;
            StatusBarMutex.ReleaseMutex();
        }

        public static void TurnOffStatusBar()
        {
            StatusBarMutex.WaitOne();
            _statusBarCounter--;

            if (_statusBarCounter <= 0)
            {
                Cursor.Current = Cursors.Default;
                _statusBarCounter = 0;
                StatusBarStateSemaphore.Release();
            }
            StatusBarMutex.ReleaseMutex();
        }

        #endregion
    }
}
