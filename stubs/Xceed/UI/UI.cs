// Stand-in for Xceed.UI (Xceed's shared UI classes), not the original library.
// Covers the UIStyle enum (a look the stand-ins do not vary) and ThemedControl.CloneControl.
using System;
using System.Windows.Forms;

namespace Xceed.UI
{
    public enum UIStyle { Custom, Explorer, IDE2003, NotSet, Office2000, Office2003, Office2007, Standard, Standard2003, System, UltraFlat, VisualStudio, VisualStudioNet, WindowsClassic, WindowsXP, }

    public class ThemedControl : Control
    {
        /// <summary>A new control of the same type with the basic appearance copied (and a text box's settings).</summary>
        public static Control CloneControl(Control control)
        {
            if (control == null)
                return null;
            Control copy = (Control)Activator.CreateInstance(control.GetType());
            copy.Font = control.Font;
            copy.ForeColor = control.ForeColor;
            copy.BackColor = control.BackColor;
            copy.Size = control.Size;
            copy.Enabled = control.Enabled;
            Xceed.Editors.WinTextBox source = control as Xceed.Editors.WinTextBox;
            Xceed.Editors.WinTextBox target = copy as Xceed.Editors.WinTextBox;
            if (source != null && target != null)
            {
                target.TextBoxArea.CharacterCasing = source.TextBoxArea.CharacterCasing;
                target.TextBoxArea.MaxLength = source.TextBoxArea.MaxLength;
                target.TextBoxArea.PasswordChar = source.TextBoxArea.PasswordChar;
                target.TextBoxArea.TextAlign = source.TextBoxArea.TextAlign;
                target.TextBoxArea.ReadOnly = source.TextBoxArea.ReadOnly;
            }
            TextBox sourceBox = control as TextBox;
            TextBox targetBox = copy as TextBox;
            if (sourceBox != null && targetBox != null)
            {
                targetBox.CharacterCasing = sourceBox.CharacterCasing;
                targetBox.MaxLength = sourceBox.MaxLength;
            }
            return copy;
        }
    }
}
