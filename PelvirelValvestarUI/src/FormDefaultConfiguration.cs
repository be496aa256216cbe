/*
 * Lists the project controller's profiles in a modal dialog, each wrapped in an item that shows
 * the user alias while keeping the profile. The first entry is preselected. OK, Enter or a double
 * click confirms the choice, and the caller then reads the chosen profile's id from
 * CurrentProfileID.
 */
using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Shown at the first launch: the user picks the profile (sizing standard preset) to start
    /// with from the profiles loaded by the project controller.
    /// </summary>
    public class FormDefaultConfiguration : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.ListBox listBoxProfiles;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public FormDefaultConfiguration()
        {
            InitializeComponent();

            Text = Core.Utils.GetResourceString("FormDefaultConfiguration");
            labelDescription.Text = Core.Utils.GetResourceString("FormDefaultConfiguration.labelDescription");
            btnOk.Text = Core.Utils.GetResourceString("ButtonOk");
            btnCancel.Text = Core.Utils.GetResourceString("ButtonCancel");

            // The list box looks up each item's Text property by this name, so ProfileItem.Text
            // must keep that name or the list shows the wrong text.
            listBoxProfiles.DisplayMember = "Text";
            foreach (Profile profile in ProjectController.Instance.Profiles)
                listBoxProfiles.Items.Add(new ProfileItem(profile));

            // Preselecting the first profile lets OK return one at once; with no profiles nothing
            // is selected and CurrentProfileID stays empty.
            if (listBoxProfiles.Items.Count > 0)
                listBoxProfiles.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.labelDescription = new System.Windows.Forms.Label();
            this.listBoxProfiles = new System.Windows.Forms.ListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelDescription
            //
            this.labelDescription.Location = new System.Drawing.Point(12, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(320, 32);
            this.labelDescription.TabIndex = 0;
            //
            // listBoxProfiles
            //
            this.listBoxProfiles.Location = new System.Drawing.Point(12, 44);
            this.listBoxProfiles.Name = "listBoxProfiles";
            this.listBoxProfiles.Size = new System.Drawing.Size(320, 108);
            this.listBoxProfiles.TabIndex = 1;
            this.listBoxProfiles.DoubleClick += new System.EventHandler(this.listBoxProfiles_DoubleClick);
            //
            // btnOk
            //
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(176, 164);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(257, 164);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            //
            // FormDefaultConfiguration
            //
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 199);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.listBoxProfiles);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDefaultConfiguration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Id of the chosen profile; empty when none is chosen.
        /// </summary>
        public string CurrentProfileID
        {
            get
            {
                ProfileItem item = listBoxProfiles.SelectedItem as ProfileItem;
                return item == null ? String.Empty : item.Profile.ProfileInfo.Id;
            }
        }

        private void listBoxProfiles_DoubleClick(object sender, EventArgs e)
        {
            // A double click with nothing selected does nothing; otherwise setting DialogResult
            // ends the modal dialog just as the OK button does.
            if (listBoxProfiles.SelectedItem == null)
                return;

            DialogResult = DialogResult.OK;
        }

        private sealed class ProfileItem
        {
            public readonly Profile Profile;

            public ProfileItem(Profile profile)
            {
                Profile = profile;
            }

            public string Text
            {
                get { return Profile.User.Alias; }
            }
        }
    }
}
