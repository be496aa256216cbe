using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI
{
    public class NamePicker
    {
        /// <summary>
        /// Shows the FormNamePicker when the Control key is held.
        /// </summary>
        public static void NamePickerHandler(Control control)
        {
            // Exact match only: holding Shift or Alt as well shows nothing.
            if (Control.ModifierKeys == Keys.Control)
            {
                FormNamePicker namePicker = new FormNamePicker(control);
                namePicker.ShowDialog();
            }
        }
    }
}
