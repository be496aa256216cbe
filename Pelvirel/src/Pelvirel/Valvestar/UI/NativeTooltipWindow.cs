using System;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Viewers;
using Pelvirel.Valvestar.Core.Utility;

namespace Pelvirel.Valvestar.UI
{
    // Native window used for creating balloon-style ToolTip windows.
    internal sealed class NativeTooltipWindow : NativeWindow
    {
        private const string TOOLTIP_CLASS = "tooltips_class32";
        private const int TTS_BALLOON = 0x40;

        public NativeTooltipWindow()
        {
        }

        // Indicates whether the tool tip window has been created
        public bool IsHandleCreated
        {
            get { return this.Handle != IntPtr.Zero; }
        }

        // Creates the tooltip window using a specified "owner" control
        public void CreateHandle(IWin32Window topLevelControl)
        {
            // The window is parented to the given top-level control, so that control's handle must
            // already exist.
            this.CreateHandle(this.GetCreateParams(topLevelControl));

            // Make sure tooltip is the top-most window
            NativeMethods.SetWindowPos(this.Handle, NativeMethods.HWND_TOPMOST, 0, 0, 0, 0, 
                NativeMethods.SWP_NOSIZE |
                NativeMethods.SWP_NOMOVE |
                NativeMethods.SWP_NOACTIVATE);
        }

        // Initializes CreateParams structure for the tooltip window
        public CreateParams GetCreateParams(IWin32Window topLevelControl)
        {
            CreateParams createParams = new CreateParams();

            createParams.Parent = topLevelControl.Handle;
            createParams.ClassName = TOOLTIP_CLASS;
            // A popup style keeps the tooltip out of the parent's client area, and the balloon
            // style gives it the callout shape.
            createParams.Style = (int)NativeMethods.WS_POPUP | TTS_BALLOON;
            createParams.ExStyle = 0;
            createParams.Caption = null;

            return createParams;
        }
    }
}
