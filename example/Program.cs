/*
 * Runs a sample that places one form inside another window by handle. HostedForm forwards
 * ShowControl, SetSize and SetLocation to a helper, and Main calls them in that order before
 * running the host's message loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NativeControlsInterop;

namespace Example
{
    /// <summary>
    /// A form that the host drives, delegating to the helper that HelperFactory gives.
    /// </summary>
    public class HostedForm : Form, ISDKHostedControl
    {
        private ISdkHostedControlHelper helper;

        public HostedForm()
        {
            // The helper is made first, so every forwarding method below can use it.
            helper = HelperFactory.Create(this);
            BackColor = Color.SteelBlue;
            Controls.Add(new Label { Text = "Hosted form", ForeColor = Color.White });
        }

        public void ShowControl(IntPtr theParent)
        {
            helper.ShowControl(theParent);
        }

        public void SetLocation(Point p)
        {
            helper.SetLocation(p);
        }

        public void SetSize(Size s)
        {
            helper.SetSize(s);
        }
    }

    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // A plain Form stands for the native host's window.
            Form host = new Form { Text = "Native host", Size = new Size(480, 320) };
            HostedForm hosted = new HostedForm();
            // Reading host.Handle creates the host's window, so a native parent exists before the
            // hosted form is shown.
            hosted.ShowControl(host.Handle);
            hosted.SetSize(new Size(300, 180));
            hosted.SetLocation(new Point(40, 30));
            Application.Run(host);
        }
    }
}
