using System;
using System.Linq;
using System.Windows;
using System.Windows.Interop;

using System.Runtime.InteropServices;

namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Class with useful p/invokes methods for working with windows
    /// </summary>
    public static class WindowsHelper
    {
        #region User32
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        const int GWL_STYLE = -16;
        const int WS_SYSMENU = 0x80000; // taskbar, system menu, close button

        #endregion User32

        /// <summary>
        /// Removes [X] button from window
        /// </summary>
        /// <param name="window">Window to remove [X] button from</param>
        public static void RemoveControlBox(Window window)
        {
            // Any failure is swallowed, so the window keeps its close button rather than failing
            // to load.
            try
            {
                // Get window handle
                var windowHandle = new WindowInteropHelper(window).Handle;

                // Get current window style
                var currentStyle = GetWindowLong(windowHandle, GWL_STYLE);

                // Throw exception if couldn't get current window style
                if( currentStyle == 0 )
                {
                    // A zero style is taken as a failure. A real style of zero would also land
                    // here, which is harmless because it has no system menu to remove.
                    throw new Exception("GetWindowLong p/invoke finished with error.");
                }

                // Remove system menu and so [X] button from window
                currentStyle = currentStyle & (~WS_SYSMENU);
                // Clearing WS_SYSMENU removes the system menu and with it the close button; other
                // style bits are kept.
                SetWindowLong(windowHandle, GWL_STYLE, currentStyle);
            }
            catch (Exception)
            {
                ;
            }
        }
    }
}
