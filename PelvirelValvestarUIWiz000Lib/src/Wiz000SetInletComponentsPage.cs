/*
 * A wizard page for choosing inlet pipe components. A selection control fills the page above a
 * "Pipe data" label and a pipe grid. PopulateData passes the same wizard data to both child
 * controls and then replaces the designer texts with resource strings. UnBindData forwards the
 * release to both children.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Sizings.ASMEVIII;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.UI.Wiz000Lib;

namespace Pelvirel.Valvestar.UI.Wiz000Lib {
	/// <summary>
	/// Wiz000SetInletComponentsPage.
	/// </summary>
	public class Wiz000SetInletComponentsPage : BaseWizardInteriorPage {
		
		#region >---------------------- Designer Part ----------------------
		
		private CtlInletPipeGrid ctlInletPipeGrid;
		private CtlSelectExistingPipeComponent ctlSelectExistingPipeComponent;
		private Label labelPipeData;
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Docking is processed from the last-added control, so ctlInletPipeGrid takes the very
		/// bottom, the label sits above it and the selection control fills the rest.
		/// </summary>
		private void InitializeComponent() {
			this.ctlInletPipeGrid = new global::Pelvirel.Valvestar.UI.Wiz000Lib.CtlInletPipeGrid();
			this.ctlSelectExistingPipeComponent = new global::Pelvirel.Valvestar.UI.Wiz000Lib.CtlSelectExistingPipeComponent();
			this.labelPipeData = new System.Windows.Forms.Label();
			this.pnlHeader.SuspendLayout();
			this.ControlsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ControlsPanel
			// 
			this.ControlsPanel.Controls.Add(this.ctlSelectExistingPipeComponent);
			this.ControlsPanel.Controls.Add(this.labelPipeData);
			this.ControlsPanel.Controls.Add(this.ctlInletPipeGrid);
			// 
			// PageHeaderLabel
			// 
			this.PageHeaderLabel.Text = "Inlet Pipe Components";
			// 
			// PageSubHeaderLabel
			// 
			this.PageSubHeaderLabel.Text = "Specify the required inlet pipe components, their amount and technical characteris" +
				"tics.";
			// 
			// ctlInletPipeGrid
			// 
			this.ctlInletPipeGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ctlInletPipeGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctlInletPipeGrid.Location = new System.Drawing.Point(0, 309);
			this.ctlInletPipeGrid.Margin = new System.Windows.Forms.Padding(0);
			this.ctlInletPipeGrid.Name = "ctlInletPipeGrid";
			this.ctlInletPipeGrid.Size = new System.Drawing.Size(671, 42);
			this.ctlInletPipeGrid.TabIndex = 1;
			// 
			// ctlSelectExistingPipeComponent
			// 
			this.ctlSelectExistingPipeComponent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctlSelectExistingPipeComponent.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctlSelectExistingPipeComponent.Location = new System.Drawing.Point(0, 0);
			this.ctlSelectExistingPipeComponent.Margin = new System.Windows.Forms.Padding(0);
			this.ctlSelectExistingPipeComponent.Name = "ctlSelectExistingPipeComponent";
			this.ctlSelectExistingPipeComponent.Size = new System.Drawing.Size(671, 292);
			this.ctlSelectExistingPipeComponent.TabIndex = 2;
			// 
			// labelPipeData
			// 
			this.labelPipeData.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelPipeData.Location = new System.Drawing.Point(0, 292);
			this.labelPipeData.Margin = new System.Windows.Forms.Padding(0);
			this.labelPipeData.Name = "labelPipeData";
			this.labelPipeData.Size = new System.Drawing.Size(671, 17);
			this.labelPipeData.TabIndex = 4;
			this.labelPipeData.Text = "Pipe data";
			// 
			// Wiz000SetInletComponentsPage
			// 
			this.Name = "Wiz000SetInletComponentsPage";
			this.PageHeader = "Inlet Pipe Components";
			this.PageSubHeader = "Specify the required inlet pipe components, their amount and technical characteris" +
				"tics.";
			this.PageTitle = "Inlet pipe components";
			this.pnlHeader.ResumeLayout(false);
			this.ControlsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		#endregion >------------------- Designer Part ----------------------
		
		#region >---------- Constructor & Destructor ---------------------

		public Wiz000SetInletComponentsPage() {
			Utils.RegisterXceedComponents();
			InitializeComponent();
		}

		#endregion >------ Constructor & Destructor ---------------------
		
		#region >---------- Methods & Functions --------------------------

		/// <summary>
		/// Null until PopulateData receives a Wiz000WizardData.
		/// </summary>
		private Wiz000WizardData _wizardData;

		public override void PopulateData(IWizardData wizardData) {
			// Any other data type leaves the children unbound and the designer texts in place.
			if (wizardData != null && wizardData is Wiz000WizardData) {
				_wizardData = (Wiz000WizardData)wizardData;
				// The pipe grid takes the cast object while the selection control takes the
				// interface; both are the same instance.
				ctlInletPipeGrid.PopulateData(_wizardData);
				ctlSelectExistingPipeComponent.PopulateData(wizardData);
				
				// If the current locale is Deutsch, then Resource file locale Texts overwrite the initialized in designer texts
				PageHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.SetInletComponentsPage.PageHeaderLabel");
				PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.SetInletComponentsPage.PageSubHeaderLabel");
				labelPipeData.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.PipeData");
			}
		}
		
		public override void UnBindData() {
			// Each child releases its own bindings.
			if (ctlInletPipeGrid != null) {
				ctlInletPipeGrid.UnBindData();
			}
			if (ctlSelectExistingPipeComponent != null) {
				ctlSelectExistingPipeComponent.UnBindData();
			}
		}
		
		#endregion >------ Methods & Functions --------------------------

	} // public class Wiz000SetInletComponentsPage : BaseWizardInteriorPage

} // namespace Pelvirel.Valvestar.UI.Wiz000Lib
