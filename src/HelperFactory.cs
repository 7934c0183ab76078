/*
 * Always returns the helper that shows the form on the calling thread, never the background-thread
 * one.
 */
namespace NativeControlsInterop
{
    public class HelperFactory
    {
        public static ISdkHostedControlHelper Create( System.Windows.Forms.Form theForm)
        {
            return new SdkHostedControlHelperNoThread(theForm);
        }
    }
}
