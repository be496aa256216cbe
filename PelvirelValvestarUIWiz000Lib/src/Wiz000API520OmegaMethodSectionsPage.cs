/*
 * Shows four two-phase relief scenarios as grid rows and lets the user pick one, storing the
 * choice as a Section and Case on the sizing's API 520 two-phase service condition. PopulateData
 * fills the prompts from resource strings, keeps the service condition in _sc and attaches a
 * check-changed handler to each row's check box cell. Each handler writes its section and case to
 * _sc, then AcceptSectionChange re-marks all four cells from _sc.Section. UnBindData detaches the
 * handlers. PopulateData must run before any handler, since the handlers all read _sc.
 */
using System;

using System.Windows.Forms;

using Xceed.Grid;

using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// API520 Omega Method scenario selection
	/// </summary>
	public partial class Wiz000API520OmegaMethodSectionsPage : BaseWizardInteriorPage
	{
		#region Objects and Constructors

		private Wiz000WizardData			_wizardData;
		/// <summary>
		/// Set in PopulateData and read by the four handlers and AcceptSectionChange; its Section
		/// decides which check box cell is marked.
		/// </summary>
		private ServiceConditionTwoPhaseFlowAPI520 _sc;

		public Wiz000API520OmegaMethodSectionsPage()
		{
			// This call is required by the Windows.Forms Designer.
			Utils.RegisterXceedComponents();
			InitializeComponent();
		}
		#endregion

		#region Grid events
		private void gridSections_Resize(object sender, EventArgs e)
		{
			// Passes the visible indexes of the two prompt columns (0 and 1 in the designer) to
			// the shared resize helper. The designer wires both Resize and ClientSizeChanged to
			// this handler.
			Utils.ResizeGridColumns (gridSections, columnSectionPrompt01.VisibleIndex, columnSectionPrompt02.VisibleIndex);
		}
		#endregion;

		#region BaseWizardInteriorPage Methods
		public override void PopulateData(IWizardData wizardData)
		{
			// A null or foreign data object skips all binding and leaves _sc unset; only the
			// column resize at the end still runs.
			if (wizardData != null && wizardData is Wiz000WizardData)
			{
				this.PageHeaderLabel.Text = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.PageHeaderLabel");
				this.PageSubHeaderLabel.Text = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.PageSubHeaderLabel");

				this.rowSectionHeader01.Text = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.rowSectionHeader01");
				this.cellSectionHeaderPrompt01.Value = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.cellSectionHeaderPrompt01");
				this.cellSectionHeaderPrompt02.Value = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.cellSectionHeaderPrompt02");
				this.cellSectionHeaderPrompt03.Value = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.cellSectionHeaderPrompt03");

				this.cellPrompt01Section01.Value = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.textSectionD211_Prompt01");
				this.cellPrompt02Section01.Value = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.textSectionD211_Prompt02");
				this.cellPrompt01Section02.Value = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.textSectionD212_Prompt01");
				this.cellPrompt02Section02.Value = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.textSectionD212_Prompt02");
				this.cellPrompt01Section03.Value = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.textSectionD22_Prompt01");
				this.cellPrompt02Section03.Value = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.textSectionD22_Prompt02");
				this.cellPrompt01Section04.Value = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.textSectionD23_Prompt01");
				this.cellPrompt02Section04.Value = Core.Utils.GetResourceString("Wizard.API520OmegaMethodSectionsPage.textSectionD23_Prompt02");

				_wizardData = (Wiz000WizardData)wizardData;

				// The cast throws InvalidCastException if the sizing holds another service
				// condition type.
				_sc = (ServiceConditionTwoPhaseFlowAPI520) _wizardData.Sizing.ServiceCondition;
				this._sc.Section = _sc.Section;

                // A cell starts marked only when its section equals the stored one, so at most one
                // of the four is marked on entry.
                Utils.SetupCheckBoxCell(cellCheck01, _sc.Section == Section.SectionD211, new System.EventHandler(this.section01_CheckChanged));
                Utils.SetupCheckBoxCell(cellCheck02, _sc.Section == Section.SectionD212, new System.EventHandler(this.section02_CheckChanged));
                Utils.SetupCheckBoxCell(cellCheck03, _sc.Section == Section.SectionD22, new System.EventHandler(this.section03_CheckChanged));
                Utils.SetupCheckBoxCell(cellCheck04, _sc.Section == Section.SectionD23, new System.EventHandler(this.section04_CheckChanged));
			}

			// Runs on every call, so column widths fit the grid as soon as the page is populated.
			gridSections_Resize (this, System.EventArgs.Empty);
		}

		public override void UnBindData()
		{
			// These new delegates compare equal to the ones attached in PopulateData, because
			// delegate equality depends only on target and method.
			Utils.ReleaseCellEditViewCheckBox (cellCheck01, new System.EventHandler (this.section01_CheckChanged));
			Utils.ReleaseCellEditViewCheckBox (cellCheck02, new System.EventHandler (this.section02_CheckChanged));
			Utils.ReleaseCellEditViewCheckBox (cellCheck03, new System.EventHandler (this.section03_CheckChanged));
			Utils.ReleaseCellEditViewCheckBox (cellCheck04, new System.EventHandler (this.section04_CheckChanged));
		}

		private void AcceptSectionChange()
		{
			// Only the cell for the current section gets true; for example, with SectionD22
			// stored, only cellCheck03 gets true.
			Utils.SetupCheckBoxCell (cellCheck01, _sc.Section == Section.SectionD211);
			Utils.SetupCheckBoxCell (cellCheck02, _sc.Section == Section.SectionD212);
			Utils.SetupCheckBoxCell (cellCheck03, _sc.Section == Section.SectionD22);
			Utils.SetupCheckBoxCell (cellCheck04, _sc.Section == Section.SectionD23);
		}		
		#endregion;

		#region Section Scenario Events
		private void section01_CheckChanged(object sender, System.EventArgs e)
		{
			// Checking the cell of another section switches the selection. If this section is
			// already current, the same section and case are applied again and all cells
			// refreshed, so unchecking the selected row does not clear the choice. For example,
			// with SectionD212 stored, checking cellCheck01 sets SectionD211 and CaseD1.
			if ( (Utils.IsCellChecked (cellCheck01) && (_sc.Section != Section.SectionD211)) ||
				  _sc.Section == Section.SectionD211)
			{
				this._sc.Section = Section.SectionD211;
				// Both D.2.1 rows map to CaseD1.
				this._sc.Case = Case.CaseD1;
				AcceptSectionChange();
			}
		}
		private void section02_CheckChanged(object sender, System.EventArgs e)
		{
			if ( (Utils.IsCellChecked (cellCheck02) && (_sc.Section != Section.SectionD212)) ||
				  _sc.Section == Section.SectionD212)
			{
				this._sc.Section = Section.SectionD212;
				this._sc.Case = Case.CaseD1;
				AcceptSectionChange();
			}
		}
		private void section03_CheckChanged(object sender, System.EventArgs e)
		{
			if ( (Utils.IsCellChecked (cellCheck03) && (_sc.Section != Section.SectionD22)) ||
				  _sc.Section == Section.SectionD22)
			{
				this._sc.Section = Section.SectionD22;
				// SectionD22 pairs with CaseD8.
				this._sc.Case = Case.CaseD8;
				AcceptSectionChange();
			}
		}
		private void section04_CheckChanged(object sender, System.EventArgs e)
		{
			if ( (Utils.IsCellChecked (cellCheck04) && (_sc.Section != Section.SectionD23)) ||
				  _sc.Section == Section.SectionD23)
			{
				this._sc.Section = Section.SectionD23;
				// SectionD23 pairs with CaseD14. The designer sets this row invisible.
				this._sc.Case = Case.CaseD14;
				AcceptSectionChange();
			}
		}
		#endregion
	}
}
