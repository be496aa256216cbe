using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Splash window shown while the program starts. It lives on the starting thread: every
    /// change of Status repaints it at once, as the start-up steps run between message loops.
    /// </summary>
    public static class Splasher
    {
        private static Form _splashForm;
        private static Label _labelStatus;

        /// <summary>
        /// Shows the splash window with the given status text; a shown window is reused.
        /// </summary>
        public static void Show(string status)
        {
            if (_splashForm == null)
            {
                _splashForm = new Form();
                _splashForm.FormBorderStyle = FormBorderStyle.FixedSingle;
                _splashForm.ControlBox = false;
                _splashForm.ShowInTaskbar = false;
                _splashForm.StartPosition = FormStartPosition.CenterScreen;
                _splashForm.ClientSize = new Size(400, 160);
                _splashForm.BackColor = Color.White;
                _splashForm.Text = String.Empty;

                Label labelTitle = new Label();
                labelTitle.Font = new Font("Tahoma", 20F, FontStyle.Bold);
                labelTitle.Location = new Point(20, 30);
                labelTitle.Size = new Size(360, 50);
                labelTitle.Text = Core.Utils.GetAppTitle();

                Label labelVersion = new Label();
                labelVersion.Font = new Font("Tahoma", 8.25F);
                labelVersion.Location = new Point(22, 85);
                labelVersion.Size = new Size(360, 20);
                labelVersion.Text = Core.Utils.GetAppVersion();

                _labelStatus = new Label();
                _labelStatus.Font = new Font("Tahoma", 8.25F);
                _labelStatus.Location = new Point(22, 125);
                _labelStatus.Size = new Size(360, 20);

                _splashForm.Controls.Add(labelTitle);
                _splashForm.Controls.Add(labelVersion);
                _splashForm.Controls.Add(_labelStatus);
            }

            Status = status;
            _splashForm.Show();
            _splashForm.Refresh();
        }

        /// <summary>
        /// Closes the splash window; does nothing when none is shown.
        /// </summary>
        public static void Close()
        {
            if (_splashForm == null)
                return;

            _splashForm.Close();
            _splashForm.Dispose();
            _splashForm = null;
            _labelStatus = null;
        }

        /// <summary>
        /// The text of the current start-up step; ignored when no splash window is shown.
        /// </summary>
        public static string Status
        {
            get { return _labelStatus == null ? String.Empty : _labelStatus.Text; }
            set
            {
                if (_labelStatus == null)
                    return;

                _labelStatus.Text = value;
                _labelStatus.Refresh();
            }
        }
    }
}
