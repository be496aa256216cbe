/*
 * Wraps a valve selection control in a wizard interior page: the constructor lays it out,
 * PopulateData sets localized headers and passes the wizard data to the control, and UnBindData
 * passes the unbind on to it. Both calls skip the control when its field is null.
 */
namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    using System.Windows.Forms;
    using Pelvirel.Valvestar.Core;
    using Pelvirel.Valvestar.UI.Wizard;

    /// <summary>
    /// Wizard step for selecting desired valve after applying valve filter (from which the step usually follows).
    /// </summary>
    public class Wiz000ValveSelectionPage : BaseWizardInteriorPage
    {
        private System.ComponentModel.IContainer components = null;
        private CtlValveSelection ctlValveSelection;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Wiz000ValveSelectionPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds wizard data to UI controls.
        /// </summary>
        /// <param name="wizardData"></param>
        public override void PopulateData(IWizardData wizardData)
        {
            if (this.ctlValveSelection == null)
            {
                return;
            }

            // These resource strings replace the literal headers set in InitializeComponent, and
            // they are applied only past the early return, so only when the control exists.
            this.PageHeader = Utils.GetResourceString("Wizard.ValveSelectionPage.PageHeaderLabel");
            this.PageSubHeader = Utils.GetResourceString("Wizard.ValveSelectionPage.PageSubHeaderLabel");
            
            this.ctlValveSelection.PopulateData(wizardData);
        }

        /// <summary>
        /// Unbinds UI controls from wizard data.
        /// </summary>
        public override void UnBindData()
        {
            if (this.ctlValveSelection != null)
            {
                this.ctlValveSelection.UnBindData();
            }
        }

        /// <summary>
        /// Creates the child control and docks it to fill the controls panel; layout of the header,
        /// panel and page is suspended while sizes are set, then resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlValveSelection = new Pelvirel.Valvestar.UI.Wiz000Lib.CtlValveSelection();
            this.pnlHeader.SuspendLayout();
            this.ControlsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.Controls.Add(this.ctlValveSelection);
            this.ControlsPanel.Location = new System.Drawing.Point(30, 74);
            this.ControlsPanel.Size = new System.Drawing.Size(632, 330);
            // 
            // pnlTopGap
            // 
            this.pnlTopGap.Size = new System.Drawing.Size(632, 10);
            // 
            // pnlBottomGap
            // 
            this.pnlBottomGap.Location = new System.Drawing.Point(30, 404);
            this.pnlBottomGap.Size = new System.Drawing.Size(632, 10);
            // 
            // PageHeaderLabel
            // 
            this.PageHeaderLabel.Text = "Valve Selection";
            // 
            // PageSubHeaderLabel
            // 
            this.PageSubHeaderLabel.Text = "First, choose a valve group and then any one valve from that group.";
            // 
            // ctlValveSelection
            // 
            this.ctlValveSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlValveSelection.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ctlValveSelection.Location = new System.Drawing.Point(0, 0);
            this.ctlValveSelection.Name = "ctlValveSelection";
            this.ctlValveSelection.Size = new System.Drawing.Size(632, 330);
            this.ctlValveSelection.TabIndex = 0;
            // 
            // Wiz000ValveSelectionPage
            // 
            this.Name = "Wiz000ValveSelectionPage";
            this.PageHeader = "Valve Selection";
            this.PageSubHeader = "First, choose a valve group and then any one valve from that group.";
            this.PageTitle = "Valve selection";
            this.pnlHeader.ResumeLayout(false);
            this.ControlsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
