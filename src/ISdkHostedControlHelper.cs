/*
 * Contract for helpers that host a form under a native parent window handle and position it.
 */
using System;
using System.Drawing;

namespace NativeControlsInterop
{
    public interface ISdkHostedControlHelper
    {
        void AdjustParent();
        void SetLocation(Point p);
        void SetSize(Size s);
        void ShowControl(IntPtr theParent);
    }

}
