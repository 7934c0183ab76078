using System;

namespace NativeControlsInterop
{
    /// <summary>
    /// Wraps a raw native handle so it can be passed where Windows Forms expects an owner window.
    /// </summary>
    public class Win32Window:System.Windows.Forms.IWin32Window
    {
        private IntPtr h;
        public Win32Window(IntPtr t)
        {
            h = t;
        }
        #region IWin32Window Members

        public IntPtr Handle
        {
            get { return h ; }
        }

        #endregion
    }
}
