/*
 * Provides the same hosting contract on the caller's own thread: ShowControl shows the form owned
 * by the native window and then reparents it with SetParent. SetLocation and SetSize assign
 * directly without marshalling.
 */
using System;

namespace NativeControlsInterop
{
    public class SdkHostedControlHelperNoThread:ISdkHostedControlHelper
    {
        private System.Windows.Forms.Form theForm;
        public SdkHostedControlHelperNoThread(System.Windows.Forms.Form theForm)
        {
            this.theForm = theForm;
        }
        #region ISdkHostedControlHelper Members

        /// <summary>
        /// Has nothing to do, because ShowControl already reparents the form and there is no
        /// pending wait to release.
        /// </summary>
        public void AdjustParent()
        {
            
        }

        public void SetLocation(System.Drawing.Point p)
        {
            theForm.Location = p;
        }

        public void SetSize(System.Drawing.Size s)
        {
            theForm.Size = s;
        }

        public void ShowControl(IntPtr theParent)
        {
            theForm.Show(new Win32Window(theParent));
            // Showing first creates the form's handle, which SetParent then moves under the native
            // parent.
            SdkHostedControlHelper.NativeSetParent(theForm.Handle, theParent);

        }

        #endregion


    }
}
