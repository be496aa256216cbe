/*
 * Welcome dialog whose buttons each do their work in a Click handler and also close the dialog
 * through their OK DialogResult, while Close returns Cancel. The show-at-startup flag lives in the
 * user settings: the constructor reads it into the check box, and every change of the box writes
 * it back and saves at once. The last opened project path from the same settings decides whether
 * that button is enabled.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Projects;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Welcome page: starts a new project, opens a project or the last opened one. Whether it is
    /// shown at start-up is kept in the settings.
    /// </summary>
    public class FormStartup : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnNewProject;
        private System.Windows.Forms.Button btnOpenProject;
        private System.Windows.Forms.Button btnOpenLastProject;
        private System.Windows.Forms.CheckBox checkBoxShowAtStartup;
        private System.Windows.Forms.Button btnClose;

        public FormStartup()
        {
            InitializeComponent();

            Text = Core.Utils.GetAppTitle();
            labelTitle.Text = Core.Utils.GetResourceString("FormStartup.labelTitle");
            btnNewProject.Text = Core.Utils.GetResourceString("FormStartup.btnNewProject");
            btnOpenProject.Text = Core.Utils.GetResourceString("FormStartup.btnOpenProject");
            btnOpenLastProject.Text = Core.Utils.GetResourceString("FormStartup.btnOpenLastProject");
            checkBoxShowAtStartup.Text = Core.Utils.GetResourceString("FormStartup.checkBoxShowAtStartup");
            btnClose.Text = Core.Utils.GetResourceString("ButtonClose");

            // When the stored flag is true, this assignment raises CheckedChanged, which writes
            // the same value back and saves the settings.
            checkBoxShowAtStartup.Checked = IsShowingEnabled();
            // File.Exists gives false for an empty path, which is the setting's default, so the
            // button stays disabled until the setting names an existing file.
            btnOpenLastProject.Enabled = File.Exists(Properties.Settings.Default.LastOpenedProject);
        }

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnNewProject = new System.Windows.Forms.Button();
            this.btnOpenProject = new System.Windows.Forms.Button();
            this.btnOpenLastProject = new System.Windows.Forms.Button();
            this.checkBoxShowAtStartup = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelTitle
            //
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(360, 28);
            this.labelTitle.TabIndex = 0;
            //
            // btnNewProject
            //
            this.btnNewProject.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNewProject.Location = new System.Drawing.Point(12, 52);
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.Size = new System.Drawing.Size(360, 28);
            this.btnNewProject.TabIndex = 1;
            this.btnNewProject.Click += new System.EventHandler(this.btnNewProject_Click);
            //
            // btnOpenProject
            //
            this.btnOpenProject.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOpenProject.Location = new System.Drawing.Point(12, 86);
            this.btnOpenProject.Name = "btnOpenProject";
            this.btnOpenProject.Size = new System.Drawing.Size(360, 28);
            this.btnOpenProject.TabIndex = 2;
            this.btnOpenProject.Click += new System.EventHandler(this.btnOpenProject_Click);
            //
            // btnOpenLastProject
            //
            this.btnOpenLastProject.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOpenLastProject.Location = new System.Drawing.Point(12, 120);
            this.btnOpenLastProject.Name = "btnOpenLastProject";
            this.btnOpenLastProject.Size = new System.Drawing.Size(360, 28);
            this.btnOpenLastProject.TabIndex = 3;
            this.btnOpenLastProject.Click += new System.EventHandler(this.btnOpenLastProject_Click);
            //
            // checkBoxShowAtStartup
            //
            this.checkBoxShowAtStartup.Location = new System.Drawing.Point(12, 164);
            this.checkBoxShowAtStartup.Name = "checkBoxShowAtStartup";
            this.checkBoxShowAtStartup.Size = new System.Drawing.Size(270, 20);
            this.checkBoxShowAtStartup.TabIndex = 4;
            this.checkBoxShowAtStartup.CheckedChanged += new System.EventHandler(this.checkBoxShowAtStartup_CheckedChanged);
            //
            // btnClose
            //
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(297, 162);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            //
            // FormStartup
            //
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 197);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.btnNewProject);
            this.Controls.Add(this.btnOpenProject);
            this.Controls.Add(this.btnOpenLastProject);
            this.Controls.Add(this.checkBoxShowAtStartup);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStartup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// True while the user has not switched the welcome page off.
        /// </summary>
        public bool IsShowingEnabled()
        {
            return Properties.Settings.Default.ShowWelcomePage;
        }

        private void checkBoxShowAtStartup_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ShowWelcomePage = checkBoxShowAtStartup.Checked;
            Properties.Settings.Default.Save();
        }

        private void btnNewProject_Click(object sender, EventArgs e)
        {
            Project project = new Project(true);
            project.Name = Core.Utils.GetResourceString("NewProject.DefaultName");
            // The new project goes into the controller's shared project list, and the menus are
            // refreshed through the menu controller after it.
            ProjectController.Instance.Projects.Add(project);

            MenuController.Instance.Update();
        }

        private void btnOpenProject_Click(object sender, EventArgs e)
        {
            FormMain.LoadProject();
        }

        private void btnOpenLastProject_Click(object sender, EventArgs e)
        {
            FormMain.LoadProject(Properties.Settings.Default.LastOpenedProject);
        }
    }
}
