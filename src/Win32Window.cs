/*
 * Wraps a raw native window handle as an IWin32Window, so Form.Show can take a native window as
 * the form's owner.
 */
using System;

namespace NativeControlsInterop
{
    public class Win32Window:System.Windows.Forms.IWin32Window
    {
        private IntPtr handle;
        public Win32Window(IntPtr handle)
        {
            this.handle = handle;
        }
        #region IWin32Window Members

        public IntPtr Handle
        {
            get { return handle ; }
        }

        #endregion
    }
}
