/*
 * Modal, resizable tool window showing the warnings and errors of a stateful object in a
 * CtlStateItemsGrid, closed with a single OK button that also answers Escape.
 */
using System.Windows.Forms;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Modal list of the warnings and errors of a stateful object (medium, service condition,
    /// sizing, valve) that stop the wizard going on.
    /// </summary>
    public class FormWarningListPreview : Form
    {
        private CtlStateItemsGrid ctlStateItemsGrid;
        private Panel panelButtons;
        private Button buttonOk;

        public FormWarningListPreview(StatefulObject stateObject)
        {
            InitializeComponent();
            this.Text = Core.Utils.GetAppTitle();
            this.buttonOk.Text = Core.Utils.GetResourceString("ButtonOk");
            // The filter is passed explicitly, so the list shows warnings and errors whatever the
            // grid's default is.
            ctlStateItemsGrid.UpdateDataSet(stateObject, StateCriticality.Warning | StateCriticality.Error);
        }

        private void InitializeComponent()
        {
            this.ctlStateItemsGrid = new Pelvirel.Valvestar.UI.Wiz000Lib.CtlStateItemsGrid();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlStateItemsGrid
            // 
            this.ctlStateItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlStateItemsGrid.Name = "ctlStateItemsGrid";
            this.ctlStateItemsGrid.Padding = new System.Windows.Forms.Padding(5);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonOk);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(500, 40);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(410, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 24);
            this.buttonOk.TabIndex = 0;
            // 
            // FormWarningListPreview
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(500, 260);
            this.Controls.Add(this.ctlStateItemsGrid);
            this.Controls.Add(this.panelButtons);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "FormWarningListPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
