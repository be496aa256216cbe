/*
 * Shows the valves selected in the shared wizard data above a grid of dimensions for the current
 * valve. PopulateData takes the wizard data, sets localized headers and, when there is at least
 * one valve, attaches the selected-valve handlers, fills the top grid and loads the dimensions
 * grid. Before the selection changes the dimensions grid is unbound; afterwards it is refilled.
 * UnBindData detaches the handlers and unbinds both grids.
 */
using System;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.UI.Wizard;

using Xceed.Grid;




namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	public class Wiz000ValveDimensionsPage : BaseWizardInteriorPage
	{
		#region Variablen
		private Wiz000WizardData		_wizardData;
		private System.ComponentModel.IContainer components;
		
		private CtlValveDimensionsGrid ctlValveDimensionsGrid1;
		private System.Windows.Forms.Panel panelGap01;
		private CtlSimpleSelectedValvesGrid ctlSimpleSelectedValvesGrid;
		#endregion

		#region Construktion

		//***********************************************************************
		public Wiz000ValveDimensionsPage()
		{
			// Runs before InitializeComponent creates the grid controls.
			Utils.RegisterXceedComponents();

			InitializeComponent();

			_wizardData = null;
		}
		#endregion
		#region Functions
		
		//***********************************************************************
		public override void PopulateData(IWizardData wizardData)
		{
			using (new WaitCursor())
			{
				// Wizard data of any other type leaves _wizardData null and the page unfilled.
				_wizardData = wizardData as Wiz000WizardData;
				if (null == _wizardData)
					return;

				//Header
				this.PageHeaderLabel.Text = Utils.GetResourceString("Wizard.ValveDimensionsPage.PageHeaderLabel");
				this.PageSubHeaderLabel.Text = Utils.GetResourceString("Wizard.ValveDimensionsPage.PageSubHeaderLabel");

				// With no valves, the headers are set but no handlers are attached and both grids
				// stay empty.
				if (0 >= _wizardData.Sizing.Valves.Count)
					return;
				
				// UnBindData removes these with new delegates to the same methods, which match
				// because delegates compare by target and method.
				_wizardData.SelectedValveChanging			+= new EventHandler(selectedValve_Changing);
				_wizardData.SelectedValveChanged			+= new EventHandler(selectedValve_Changed);

				//Grids
				ctlSimpleSelectedValvesGrid.PopulateData(_wizardData);
				// No change event has fired yet, so the first valve's dimensions are loaded
				// directly.
				selectedValve_Changed(this, EventArgs.Empty);
			}
		}

		//***********************************************************************
		private void selectedValve_Changing(object sender, EventArgs e)
		{
			//Notwendig, weil im Grid ValueRows vorhanden sind bzw. sein können
			if (null != ctlValveDimensionsGrid1)
				ctlValveDimensionsGrid1.UnBindData();
		}

		//***********************************************************************
		private void selectedValve_Changed(object sender, EventArgs e)
		{
			// Uses the _wizardData stored by PopulateData.
			ctlValveDimensionsGrid1.PopulateData(_wizardData);
		}

		//***********************************************************************
		public override void UnBindData()
		{
			// Handlers are detached only when data was bound; both grids are unbound in either
			// case.
			if (null != _wizardData)
			{
				_wizardData.SelectedValveChanging			-= new EventHandler(selectedValve_Changing);
				_wizardData.SelectedValveChanged			-= new EventHandler(selectedValve_Changed);
			}

			if (null != ctlSimpleSelectedValvesGrid)
				ctlSimpleSelectedValvesGrid.UnBindData();
			if (null != ctlValveDimensionsGrid1)
				ctlValveDimensionsGrid1.UnBindData();
		}
		//***********************************************************************
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		//***********************************************************************
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelGap01 = new System.Windows.Forms.Panel();
			this.ctlValveDimensionsGrid1 = new Pelvirel.Valvestar.UI.Wiz000Lib.CtlValveDimensionsGrid();
			this.ctlSimpleSelectedValvesGrid = new Pelvirel.Valvestar.UI.Wiz000Lib.CtlSimpleSelectedValvesGrid();
			this.pnlHeader.SuspendLayout();
			this.ControlsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ControlsPanel
			// 
			this.ControlsPanel.Controls.Add(this.ctlValveDimensionsGrid1);
			this.ControlsPanel.Controls.Add(this.panelGap01);
			this.ControlsPanel.Controls.Add(this.ctlSimpleSelectedValvesGrid);
			// 
			// PageHeaderLabel
			// 
			this.PageHeaderLabel.Text = "Valve dimensions";
			// 
			// PageSubHeaderLabel
			// 
			this.PageSubHeaderLabel.Text = "Dimensions for the valve";
			// 
			// panelGap01
			// 
			this.panelGap01.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGap01.Location = new System.Drawing.Point(0, 75);
			this.panelGap01.Name = "panelGap01";
			this.panelGap01.Size = new System.Drawing.Size(671, 11);
			this.panelGap01.TabIndex = 4;
			// 
			// ctlValveDimensionsGrid1
			// 
			this.ctlValveDimensionsGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctlValveDimensionsGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctlValveDimensionsGrid1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctlValveDimensionsGrid1.Location = new System.Drawing.Point(0, 86);
			this.ctlValveDimensionsGrid1.Margin = new System.Windows.Forms.Padding(0);
			this.ctlValveDimensionsGrid1.Name = "ctlValveDimensionsGrid1";
			this.ctlValveDimensionsGrid1.Size = new System.Drawing.Size(671, 265);
			this.ctlValveDimensionsGrid1.TabIndex = 0;
			// 
			// ctlSimpleSelectedValvesGrid
			// 
			this.ctlSimpleSelectedValvesGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ctlSimpleSelectedValvesGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctlSimpleSelectedValvesGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctlSimpleSelectedValvesGrid.Location = new System.Drawing.Point(0, 0);
			this.ctlSimpleSelectedValvesGrid.Margin = new System.Windows.Forms.Padding(0);
			this.ctlSimpleSelectedValvesGrid.Name = "ctlSimpleSelectedValvesGrid";
			this.ctlSimpleSelectedValvesGrid.Size = new System.Drawing.Size(671, 75);
			this.ctlSimpleSelectedValvesGrid.TabIndex = 5;
			// 
			// Wiz000ValveDimensionsPage
			// 
			this.Name = "Wiz000ValveDimensionsPage";
			this.PageHeader = "Valve dimensions";
			this.PageSubHeader = "Dimensions for the valve";
			this.PageTitle = "Valve dimensions";
			this.pnlHeader.ResumeLayout(false);
			this.ControlsPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
