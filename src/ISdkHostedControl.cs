/*
 * Contract for a control that is shown under a native parent window, then moved and resized.
 */
using System;

namespace NativeControlsInterop
{
    public interface ISDKHostedControl
    {
        void ShowControl(IntPtr theParent);
        void SetLocation(System.Drawing.Point p);
        void SetSize(System.Drawing.Size s);
    }
}
