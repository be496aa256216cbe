/*
 * Hosts the medium editor for the wizard's medium selection step, choosing it from
 * SelectedMediumType: liquid gets a liquid selection control, the three steam types get none, and
 * every other type gets a gas selection control. PopulateData docks that editor in ControlsPanel
 * and fills it from the same wizard data; UnBindData and CustomFocus forward to it only when one
 * exists.
 */
namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Pelvirel.Valvestar.Core;
	using Utils = Pelvirel.Valvestar.UI.Utils;
	using Pelvirel.Valvestar.UI.Wizard;

	public class Wiz000MediumSelectionPage : BaseWizardInteriorPage
	{
		public Wiz000MediumSelectionPage()
		{
			Utils.RegisterXceedComponents();
			InitializeComponent();
		}

		public override void PopulateData(IWizardData wizardData)
		{
			PageHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.MediumSelection.PageHeaderLabel");
			PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.MediumSelection.PageSubHeaderLabel");

			if (wizardData != null && wizardData is Wiz000WizardData)
			{
				_wizardData = (Wiz000WizardData)(wizardData);

				// The default branch catches every value not listed, so gas and any further medium
				// type share the gas editor.
				switch (_wizardData.SelectedMediumType)
				{
					case MediumType.Liquid:
						_mediumEditor = new CtlUserLiquidSelection();
						break;
						
					case MediumType.SaturatedSteam:
						_mediumEditor = null;
						break;

					case MediumType.WettedSteam:
						_mediumEditor = null;
						break;
					
					case MediumType.SuperheatedSteam:
						_mediumEditor = null;
						break;
						
					default:
						_mediumEditor = new CtlUserGasSelection();
						break;
				}
				
				// For steam types nothing is added, so the panel below the header stays empty.
				if (_mediumEditor != null)
				{
					ControlsPanel.Controls.Add(_mediumEditor);
					_mediumEditor.Dock = DockStyle.Fill;
					_mediumEditor.PopulateData(_wizardData);
				}
			}
		}

		public override void UnBindData()
		{
			if (_mediumEditor != null)
			{
				_mediumEditor.UnBindData();
			}
		}

		public override void CustomFocus()
		{
			// With no editor, focus is left unchanged.
			if (_mediumEditor != null)
			{
				this.ActiveControl = _mediumEditor;
				_mediumEditor.CustomFocus();
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();					
			}
			base.Dispose(disposing);
		}

		#region Custom Code

		private Wiz000WizardData _wizardData;
		/// <summary>
		/// Null for the steam types; otherwise the control created by the last PopulateData call.
		/// </summary>
		private CtlWithProcessWizardData _mediumEditor;
		private System.ComponentModel.IContainer components;

		#endregion

		private void InitializeComponent()
		{
			this.pnlHeader.SuspendLayout();
			this.SuspendLayout();

			// Wiz_000_medium_selection_pagePageHeaderLabel
			this.PageHeaderLabel.Text = "Medium selection";
			// Wiz_000_medium_selection_pagePageSubHeaderLabel
			this.PageSubHeaderLabel.Text = "Use this page to select a medium.";
			// Wiz_000_medium_selection_page
			this.Name = "Wiz000MediumSelectionPage";
			this.PageHeader = "Medium selection";
			this.PageSubHeader = "Use this page to select a medium.";
			this.PageTitle = "Medium selection";
			this.pnlHeader.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
