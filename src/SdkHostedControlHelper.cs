/*
 * Hosts a WinForms form inside a native parent window by running the form's message loop on a
 * separate background STA thread. ShowControl stores the parent handle and then blocks the caller
 * until AdjustParent reparents the form with the Win32 SetParent call and sets the shared event,
 * so AdjustParent must be invoked once the form exists or ShowControl never returns. SetLocation
 * and SetSize marshal onto the form's thread when called from elsewhere.
 */
using System;
using System.Runtime.InteropServices;

namespace NativeControlsInterop
{
    public class SdkHostedControlHelper:ISdkHostedControlHelper
    {
        private System.Windows.Forms.Form theForm;
        /// <summary>
        /// Created for each ShowOnNewThread call and nulled after its wait, so AdjustParent only
        /// signals while a show is pending.
        /// </summary>
        protected System.Threading.ManualResetEvent windowCreationSyncEvent;
        private delegate void SetLocationDelegate(System.Drawing.Point p);
        private delegate void SetSizeDelegate(System.Drawing.Size s);

        [DllImport("user32.dll", EntryPoint = "SetParent",CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr NativeSetParent(IntPtr child, IntPtr parent);

        protected IntPtr theParent;

        public SdkHostedControlHelper(System.Windows.Forms.Form theForm)
        {
            this.theForm = theForm;
        }
        #region ISdkHostedControlHelper Members
        public void SetLocation(System.Drawing.Point p)
        {
            // From a foreign thread this re-enters itself through Invoke on the form's thread,
            // where InvokeRequired is false and the property is assigned directly.
            if (theForm.InvokeRequired)
                theForm.Invoke(new SetLocationDelegate(SetLocation),
                    p);
            else
                theForm.Location = p;
        }

        public void SetSize(System.Drawing.Size s)
        {
            if (theForm.InvokeRequired)
                theForm.Invoke(new SetSizeDelegate(SetSize), s);
            else
                theForm.Size = s;
        }

        private void ShowOnNewThread()
        {
            // Non-signalled at start, so the WaitOne below holds the caller until AdjustParent
            // sets it.
            this.windowCreationSyncEvent = new System.Threading.ManualResetEvent(false);
            System.Threading.Thread myThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.Run));
            // The WinForms message loop needs a single-threaded apartment.
            myThread.SetApartmentState(System.Threading.ApartmentState.STA);
            // A background thread does not keep the process alive once foreground threads end.
            myThread.IsBackground = true;
            myThread.Start();
            System.Windows.Forms.Application.DoEvents();
            // The DoEvents calls around the wait pump the caller's own message queue before and
            // after blocking.
            windowCreationSyncEvent.WaitOne();
            System.Windows.Forms.Application.DoEvents();
            windowCreationSyncEvent.Close();
            // Nulling the event makes any later AdjustParent skip Set instead of signalling a
            // closed handle.
            windowCreationSyncEvent = null;

        }
        private void Run()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            // Blocks this thread in the form's message loop until the form closes.
            System.Windows.Forms.Application.Run(theForm);
        }
        public void ShowControl(IntPtr theParent)
        {
            this.theParent = theParent;
            this.ShowOnNewThread();
        }
        public void AdjustParent()
        {
            // theParent is assigned only in ShowControl, so before that the form is reparented to
            // IntPtr.Zero.
            NativeSetParent(theForm.Handle,theParent);
            System.Windows.Forms.Application.DoEvents();
            if (windowCreationSyncEvent != null)
            {
                windowCreationSyncEvent.Set();
            }
        }
        #endregion
    }
}
