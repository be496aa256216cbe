// Stand-in for Xceed.Editors (Xceed's editors for Windows Forms), not the original library.
// Covers WinTextBox (a control around a TextBox, exposed as TextBoxArea) and the Licenser.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Editors
{
    /// <summary>The stand-in checks no licence; the key is only kept.</summary>
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    /// <summary>A text editor: a TextBox filling the control; Text is the text box's text.</summary>
    public class WinTextBox : Control
    {
        readonly TextBox textBoxArea;

        public WinTextBox()
        {
            textBoxArea = new TextBox();
            textBoxArea.BorderStyle = BorderStyle.None;
            textBoxArea.Dock = DockStyle.Fill;
            textBoxArea.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
            Controls.Add(textBoxArea);
            BackColor = SystemColors.Window;
            Size = new Size(100, 20);
        }

        public TextBox TextBoxArea { get { return textBoxArea; } }

        public override string Text
        {
            get { return textBoxArea.Text; }
            set { textBoxArea.Text = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            textBoxArea.Focus();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            textBoxArea.BackColor = BackColor;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // Centre the single-line text box vertically in a taller control.
            textBoxArea.Dock = DockStyle.None;
            int height = textBoxArea.PreferredHeight;
            textBoxArea.SetBounds(2, Math.Max(0, (ClientSize.Height - height) / 2), Math.Max(0, ClientSize.Width - 4), height);
            base.OnLayout(e);
        }
    }
}
