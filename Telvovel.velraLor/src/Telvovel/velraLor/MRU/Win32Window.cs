using System;
using System.Windows.Forms;

namespace Telvovel.velraLor.MRU
{
    /// <summary>
    /// The owner window of a dialog, given by the native handle of the calling application.
    /// </summary>
    internal class Win32Window : IWin32Window
    {
        public Win32Window(int hwnd)
        {
            Handle = new IntPtr(hwnd);
        }

        public IntPtr Handle { get; }
    }
}
