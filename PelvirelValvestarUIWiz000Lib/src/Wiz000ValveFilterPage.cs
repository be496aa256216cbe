namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    using Pelvirel.Valvestar.Core;
    using Pelvirel.Valvestar.UI.Wizard;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard step for entering user filter criteria, e.g. required valve diameter, set pressure etc.
    /// </summary>
    public class Wiz000ValveFilterPage : BaseWizardInteriorPage
    {
        private CtlValveFinderGrid ctlValveFinderGrid;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Wiz000ValveFilterPage()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent so the resource strings replace the designer's fixed
            // header texts; earlier, the designer would overwrite them.
            this.PageHeaderLabel.Text = Utils.GetResourceString("Wizard.ValveFinderPage.PageHeaderLabel");
            this.PageSubHeaderLabel.Text = Utils.GetResourceString("Wizard.ValveFinderPage.PageSubHeaderLabel");
        }

        /// <summary>
        /// Binds valve filter data to UI controls.
        /// Required valve diameter, set pressure, backpressure variable etc.
        /// </summary>
        /// <param name="wizardData"></param>
        public override void PopulateData(IWizardData wizardData)
        {
            // The grid is created only in InitializeComponent, so a null grid means the page was
            // not initialized; binding is then skipped.
            if (this.ctlValveFinderGrid != null)
            {
                this.ctlValveFinderGrid.PopulateData(wizardData);
            }
        }

        /// <summary>
        /// Unbinds UI controls from valve filter data.
        /// </summary>
        public override void UnBindData()
        {
            // Same null guard as PopulateData, so unbinding a page that never built its grid does
            // nothing.
            if (this.ctlValveFinderGrid != null)
            {
                this.ctlValveFinderGrid.UnBindData();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so this branch does nothing unless designer code
            // adds components; the grid is released through the control tree in base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlValveFinderGrid = new Pelvirel.Valvestar.UI.Wiz000Lib.CtlValveFinderGrid();
            this.pnlHeader.SuspendLayout();
            this.ControlsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.Controls.Add(this.ctlValveFinderGrid);
            // 
            // PageHeaderLabel
            // 
            this.PageHeaderLabel.Text = "Valve Finder";
            // 
            // PageSubHeaderLabel
            // 
            this.PageSubHeaderLabel.Text = "Please specify the required valve parameters. Leave the fields blank to list all " +
    "the available valve types.";
            // 
            // ctlValveFinderGrid
            // 
            this.ctlValveFinderGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlValveFinderGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ctlValveFinderGrid.Location = new System.Drawing.Point(0, 0);
            this.ctlValveFinderGrid.Margin = new System.Windows.Forms.Padding(0);
            this.ctlValveFinderGrid.Name = "ctlValveFinderGrid";
            this.ctlValveFinderGrid.Size = new System.Drawing.Size(671, 86);
            this.ctlValveFinderGrid.TabIndex = 0;
            // 
            // Wiz000ValveFilterPage
            // 
            this.Name = "Wiz000ValveFilterPage";
            this.PageHeader = "Valve Finder";
            this.PageSubHeader = "Please specify the required valve parameters. Leave the fields blank to list all " +
    "the available valve types.";
            this.PageTitle = "Valve finder";
            this.pnlHeader.ResumeLayout(false);
            this.ControlsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
