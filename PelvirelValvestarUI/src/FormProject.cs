using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Views;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Maximized editor of the project selected in the tree: its name, description and the
    /// project fields (commission, customer, plant ...). Edits are written to the project at once.
    /// </summary>
    public class FormProject : System.Windows.Forms.Form, IProjectView
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFields;

        private Project _currentProject;

        /// <summary>
        /// Set while the controls are filled from the project, so the fill is not written back.
        /// </summary>
        private bool _populating;

        public FormProject()
        {
            InitializeComponent();

            groupBox1.Text = Core.Utils.GetResourceString("FormProject.groupBox1");
            groupBox2.Text = Core.Utils.GetResourceString("FormProject.groupBox2");
            labelName.Text = Core.Utils.GetResourceString("FormProject.labelName");
            labelDescription.Text = Core.Utils.GetResourceString("FormProject.labelDescription");
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelFields = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.labelName);
            this.groupBox1.Controls.Add(this.textBoxName);
            this.groupBox1.Controls.Add(this.labelDescription);
            this.groupBox1.Controls.Add(this.textBoxDescription);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(672, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            //
            // labelName
            //
            this.labelName.Location = new System.Drawing.Point(12, 24);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(150, 20);
            this.labelName.TabIndex = 0;
            //
            // textBoxName
            //
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(168, 21);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(490, 20);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            //
            // labelDescription
            //
            this.labelDescription.Location = new System.Drawing.Point(12, 52);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(150, 20);
            this.labelDescription.TabIndex = 2;
            //
            // textBoxDescription
            //
            this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDescription.Location = new System.Drawing.Point(168, 49);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescription.Size = new System.Drawing.Size(490, 88);
            this.textBoxDescription.TabIndex = 3;
            this.textBoxDescription.TextChanged += new System.EventHandler(this.textBoxDescription_TextChanged);
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.tableLayoutPanelFields);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 150);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(672, 436);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            //
            // tableLayoutPanelFields
            //
            this.tableLayoutPanelFields.AutoScroll = true;
            this.tableLayoutPanelFields.ColumnCount = 2;
            this.tableLayoutPanelFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanelFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFields.Name = "tableLayoutPanelFields";
            this.tableLayoutPanelFields.TabIndex = 0;
            //
            // FormProject
            //
            this.ClientSize = new System.Drawing.Size(672, 586);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "FormProject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormProject_Closing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region IProjectView Members

        /// <summary>
        /// Setting null hides an open window; the controls are filled only by Update.
        /// </summary>
        public Project Project
        {
            get { return _currentProject; }
            set
            {
                if (value == null && this.Visible)
                {
                    this.Hide();
                }

                _currentProject = value;
            }
        }

        #endregion

        #region IBaseView Members

        void IBaseView.Show(Target target)
        {
            if (_currentProject == null)
                return;

            if (this.Visible)
            {
                WindowState = System.Windows.Forms.FormWindowState.Maximized;
                BringToFront();
            }
            else
            {
                WindowState = System.Windows.Forms.FormWindowState.Minimized;
                Show();
                WindowState = System.Windows.Forms.FormWindowState.Maximized;
                BringToFront();
            }

            Text = _currentProject.Name;
        }

        void IBaseView.Update(Target target)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] { target });
                return;
            }

            if (_currentProject == null)
                return;

            _populating = true;
            this.SuspendLayout();

            textBoxName.Text = _currentProject.Name;
            textBoxDescription.Text = _currentProject.Description;

            // Disposing a control also removes it from the panel.
            while (tableLayoutPanelFields.Controls.Count > 0)
                tableLayoutPanelFields.Controls[0].Dispose();
            tableLayoutPanelFields.RowStyles.Clear();
            tableLayoutPanelFields.RowCount = 0;

            foreach (Field field in _currentProject.Fields)
            {
                Label label = new Label();
                label.Text = field.Designation;
                label.AutoSize = false;
                label.Dock = DockStyle.Fill;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                TextBox textBox = new TextBox();
                textBox.Text = field.Value;
                textBox.Tag = field;
                textBox.Dock = DockStyle.Fill;
                textBox.TextChanged += new EventHandler(textBoxField_TextChanged);

                tableLayoutPanelFields.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
                tableLayoutPanelFields.Controls.Add(label, 0, tableLayoutPanelFields.RowCount);
                tableLayoutPanelFields.Controls.Add(textBox, 1, tableLayoutPanelFields.RowCount);
                tableLayoutPanelFields.RowCount++;
            }

            // An empty last row takes the space left below the fields.
            tableLayoutPanelFields.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelFields.RowCount++;

            this.ResumeLayout();
            _populating = false;
        }

        #endregion

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            if (_populating || _currentProject == null)
                return;

            _currentProject.Name = textBoxName.Text;
            Text = _currentProject.Name;
        }

        private void textBoxDescription_TextChanged(object sender, EventArgs e)
        {
            if (_populating || _currentProject == null)
                return;

            _currentProject.Description = textBoxDescription.Text;
        }

        private void textBoxField_TextChanged(object sender, EventArgs e)
        {
            if (_populating)
                return;

            TextBox textBox = (TextBox)sender;
            ((Field)textBox.Tag).Value = textBox.Text;
        }

        /// <summary>
        /// Closing is always cancelled, so the same instance is hidden and reused for the next
        /// project.
        /// </summary>
        private void FormProject_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
            WindowState = System.Windows.Forms.FormWindowState.Normal;
        }
    }
}
