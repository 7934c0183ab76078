/*
 * Checks that a form shown through a helper becomes a child of a host window with the requested
 * size and position, by reading the X window tree that xwininfo prints. One test uses the
 * factory's helper on the test thread. The other uses SdkHostedControlHelper, whose form is
 * expected to live on another thread.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace NativeControlsInterop.Tests
{
    public class HostingTests
    {
        [Fact]
        public void FactoryHelperShowsFormInsideHostOnCallersThread()
        {
            Form host = new Form();
            host.Show();
            Form form = new Form();
            ISdkHostedControlHelper helper = HelperFactory.Create(form);
            helper.ShowControl(host.Handle);
            helper.SetSize(new Size(200, 100));
            helper.SetLocation(new Point(40, 30));
            helper.AdjustParent();
            AssertInside(host, form, "+40+30 ", "200x100+0+0");
        }

        [Fact]
        public void ThreadHelperShowsFormInsideHostOnItsOwnThread()
        {
            Form host = new Form();
            host.Show();
            Form form = new Form();
            SdkHostedControlHelper helper = new SdkHostedControlHelper(form);
            // Parent adjustment is hooked to Load so it runs on the form's own thread when the
            // form loads.
            form.Load += delegate { helper.AdjustParent(); };
            helper.ShowControl(host.Handle);
            Assert.True(form.InvokeRequired);
            helper.SetSize(new Size(120, 90));
            helper.SetLocation(new Point(50, 20));
            // The checks go through Invoke because the form's handle belongs to the helper's
            // thread.
            form.Invoke(new MethodInvoker(delegate { AssertInside(host, form, "+50+20 ", "120x90+0+0"); }));
            form.Invoke(new MethodInvoker(helper.AdjustParent));
            form.Invoke(new MethodInvoker(form.Close));
        }

        private static void AssertInside(Form host, Form form, params string[] geometries)
        {
            // Pending messages are handled first, so the window tree reflects the size and
            // location calls.
            Application.DoEvents();
            Assert.Equal(host.Handle, SdkHostedControlHelper.NativeSetParent(form.Handle, host.Handle));
            Process xwininfo = Process.Start(new ProcessStartInfo("xwininfo", "-tree -id " + host.Handle)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string tree = xwininfo.StandardOutput.ReadToEnd();
            xwininfo.WaitForExit();
            foreach (string geometry in geometries)
            {
                Assert.Contains(geometry, tree);
            }
        }
    }
}
