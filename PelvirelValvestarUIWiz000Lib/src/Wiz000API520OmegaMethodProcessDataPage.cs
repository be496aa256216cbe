using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Controllers;

namespace Pelvirel.Valvestar.UI.Wiz000Lib {
	/// <summary>
	/// Wizard page
	/// </summary>
	public class Wiz000API520OmegaMethodProcessDataPage : BaseWizardInteriorPage {

		/// <summary>
		/// local ref
		/// </summary>
		private Wiz000WizardData _wizardData;

		/// <summary>
		/// Which interface to use defined by the section
		/// </summary>
		private CtlWithProcessWizardData _processDataControl;

		/// <summary>
		/// ctor
		/// </summary>
		public Wiz000API520OmegaMethodProcessDataPage() {

			this.InitializeComponent();

			this.PageHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodProcessDataPage.PageHeaderLabel");
			this.PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodProcessDataPage.PageSubHeaderLabel");
		}

		/// <summary>
		/// Populates data to this page
		/// </summary>
		/// <param name="wizardData"></param>
		public override void PopulateData(IWizardData wizardData) {

			// Any other wizard data type leaves the page and the current process data control
			// untouched.
			if(wizardData != null && wizardData is Wiz000WizardData) {
				_wizardData = (Wiz000WizardData)wizardData;

				// The previous section's control is unbound and taken off the panel before a new
				// one is built, so repeated visits never stack two controls or leave stale
				// bindings.
				if(this._processDataControl != null) {
					this._processDataControl.UnBindData();
					if(this.ControlsPanel.Controls.Contains(this._processDataControl)) {
						this.ControlsPanel.Controls.Remove(this._processDataControl);
					}
				}
				ServiceConditionTwoPhaseFlowAPI520 sc = (ServiceConditionTwoPhaseFlowAPI520)_wizardData.Sizing.ServiceCondition;

				// Sections D2_1 and D2_4 share one input control; any other section throws, and by
				// then the old control has already been removed, so the panel stays empty.
				switch(sc.Section) {

				case Section.SectionD211:
				case Section.SectionD212:
					_processDataControl = new CtlProcessDataD21();
					break;

				case Section.SectionD22:
					_processDataControl = new CtlProcessDataD22();
					break;

				case Section.SectionD23:
					_processDataControl = new CtlProcessDataD23();
					break;

				default:
					_processDataControl = null;
					throw new ArgumentOutOfRangeException("Unknown section for API520-Omega-Method process data!"); 
				}
				if(this._processDataControl != null) {
					this._processDataControl.PopulateData(_wizardData);
					// The control is filled with the wizard data before it is added to the panel.
					this.ControlsPanel.Controls.Add(_processDataControl);

					this._processDataControl.Dock = DockStyle.Top;
				}
			}
		}

		/// <summary>
		/// Unbinds data from this page
		/// </summary>
		public override void UnBindData() {

			// The control is unbound and removed but kept in the field, so the next PopulateData
			// call unbinds it a second time before replacing it.
			if(this._processDataControl != null) {
				_processDataControl.UnBindData();
				if(this.ControlsPanel.Controls.Contains(this._processDataControl)) {
					this.ControlsPanel.Controls.Remove(this._processDataControl);
				}
			}

		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}

}
