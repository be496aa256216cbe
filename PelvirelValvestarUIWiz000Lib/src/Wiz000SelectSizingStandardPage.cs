/*
 * Wizard page that always shows the sizing standard selection grid and shows the additional
 * calculations grid, with its heading, depending on the selected medium. PopulateData accepts only
 * Wiz000WizardData, unbinds earlier subscriptions, fills the selection grid, hides the additional
 * grid, then subscribes to SelectedMediumTypeChanged. It finally runs that handler once, which
 * decides visibility and repopulates the additional grid when it is shown. UnBindData detaches the
 * page's own handler and forwards the call to both child grids. Header and label texts come from
 * resource strings at construction, replacing the designer text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Grid;
using Xceed.Grid.Editors;

using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;


using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core;

using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Wizard page for choosing the sizing type and medium; shows the additional calculations grid
    /// for every medium except Other.
    /// </summary>
    public class Wiz000SelectSizingStandardPage : BaseWizardInteriorPage
    {
        /// <summary>
        /// Holds the result of the "as" cast in PopulateData, so it can be null after a call with
        /// other data.
        /// </summary>
        Wiz000WizardData _wizardData;
        /// <summary>
        /// Docked at the top at (0, 0) and populated on every accepted PopulateData call.
        /// </summary>
        private CtlSizingStandardSelectionGrid ctlSizingStandardSelectionGrid;
        #region Windows Form Designer generated code
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Gives a 7-pixel gap between the selection grid and the additional calculations heading.
        /// </summary>
        private System.Windows.Forms.Panel panelGap01;
        private System.Windows.Forms.Label labelAdditCalc;
        /// <summary>
        /// PopulateData hides it first; the medium handler shows it again for any medium other than
        /// Other.
        /// </summary>
        private CtlSizingStandardAdditCalcGrid ctlSizingStandardSelectionAdditCalcGrid;
        #endregion

        public Wiz000SelectSizingStandardPage()
        {
            // Registration comes before InitializeComponent, which creates both child grid
            // controls.
            Utils.
                RegisterXceedComponents();
            
            InitializeComponent();

            // Resource strings override the header texts set in InitializeComponent.
            PageHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString( "Wizard.SelectSizingStandardPage.PageHeaderLabel" );
            PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString( "Wizard.SelectSizingStandardPage.PageSubHeaderLabel" );
            labelAdditCalc.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString( "Wizard.SelectSizingStandardPage.labelAdditCalc" );
        }

        #region IWizardPage Members

        /// <summary>
        /// Ignores data that is not Wiz000WizardData, leaving the previous binding in place.
        /// </summary>
        public override void PopulateData(IWizardData wizardData)
        {
            // The field takes the cast result before the null check, even when that result is
            // null.
            _wizardData = wizardData as Wiz000WizardData;

            if ( _wizardData == null )
                return;

            // Drops the old subscriptions first so that repopulating the page never leaves
            // handlers bound to earlier wizard data.
            UnBindData();
            
            ctlSizingStandardSelectionGrid.PopulateData( _wizardData );
            // Starts hidden so that only the handler call below decides whether it appears.
            ctlSizingStandardSelectionAdditCalcGrid.Visible = false;

            // Removing before adding keeps exactly one subscription even when PopulateData runs
            // repeatedly on the same data.
            _wizardData.SelectedMediumTypeChanged -= new EventHandler(wizardData_SelectedMediumTypeChanged);
            _wizardData.SelectedMediumTypeChanged += new EventHandler(wizardData_SelectedMediumTypeChanged);

            // Runs the handler once by hand so the additional calculations grid matches the
            // current medium without waiting for a change.
            wizardData_SelectedMediumTypeChanged(this, EventArgs.Empty);
        }

        public override void UnBindData()
        {
            // A new delegate with the same target and method compares equal, so this removes the
            // one added in PopulateData.
            if ( _wizardData != null )    
                _wizardData.SelectedMediumTypeChanged -= new EventHandler(wizardData_SelectedMediumTypeChanged);

            // Lets each child grid drop its own bindings along with the page.
            if ( ctlSizingStandardSelectionGrid != null )
                ctlSizingStandardSelectionGrid.UnBindData();

			if ( ctlSizingStandardSelectionAdditCalcGrid != null)
				ctlSizingStandardSelectionAdditCalcGrid.UnBindData();
        }

        #endregion

        /// <summary>
        /// For MediumType.Other both the grid and its label are hidden and the grid is not
        /// repopulated; any other medium repopulates the grid before showing it.
        /// </summary>
        private void wizardData_SelectedMediumTypeChanged(object sender, System.EventArgs e)
        {
            // Other returns before PopulateData, so the hidden grid keeps whatever data it was
            // last given.
            if ( MediumType.Other == _wizardData.SelectedMediumType )
            {    
                ctlSizingStandardSelectionAdditCalcGrid.Visible = false;
                labelAdditCalc.Visible = false;

                return;
            }


            // Repopulates on every change to a non-Other medium, before making the grid and
            // heading visible.
            ctlSizingStandardSelectionAdditCalcGrid.PopulateData( _wizardData );
            ctlSizingStandardSelectionAdditCalcGrid.Visible = true;
            labelAdditCalc.Visible = true;
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer container; the base class always runs.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelGap01 = new System.Windows.Forms.Panel();
			this.labelAdditCalc = new System.Windows.Forms.Label();
			this.ctlSizingStandardSelectionAdditCalcGrid = new Pelvirel.Valvestar.UI.Wiz000Lib.CtlSizingStandardAdditCalcGrid();
			this.ctlSizingStandardSelectionGrid = new Pelvirel.Valvestar.UI.Wiz000Lib.CtlSizingStandardSelectionGrid();
			this.pnlHeader.SuspendLayout();
			this.ControlsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ControlsPanel
			// 
			this.ControlsPanel.Controls.Add(this.ctlSizingStandardSelectionAdditCalcGrid);
			this.ControlsPanel.Controls.Add(this.labelAdditCalc);
			this.ControlsPanel.Controls.Add(this.panelGap01);

			this.ControlsPanel.Controls.Add(this.ctlSizingStandardSelectionGrid);
			this.ControlsPanel.Margin = new System.Windows.Forms.Padding(0);
			// 
			// PageHeaderLabel
			// 

			this.PageHeaderLabel.Text = "Sizing Type and Medium Selection";
			// 
			// PageSubHeaderLabel
			// 

            this.PageSubHeaderLabel.Text = "At this step you need to select a type of sizing and a medium. Please specify " +
                                           "sizing or calculation for a valve. Then specify a medium and other additional calculations.";

			// 
			// panelGap01
			// 
			this.panelGap01.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGap01.Location = new System.Drawing.Point(0, 90);
			this.panelGap01.Margin = new System.Windows.Forms.Padding(0);
			this.panelGap01.Name = "panelGap01";
			this.panelGap01.Size = new System.Drawing.Size(671, 7);
			this.panelGap01.TabIndex = 4;
			// 
			// labelAdditCalc
			// 
			this.labelAdditCalc.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelAdditCalc.Location = new System.Drawing.Point(0, 97);
			this.labelAdditCalc.Margin = new System.Windows.Forms.Padding(0);
			this.labelAdditCalc.Name = "labelAdditCalc";
			this.labelAdditCalc.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
			this.labelAdditCalc.Size = new System.Drawing.Size(671, 23);
			this.labelAdditCalc.TabIndex = 5;
			this.labelAdditCalc.Text = "Additional  calculations";
			this.labelAdditCalc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ctlSizingStandardSelectionAdditCalcGrid
			// 
			this.ctlSizingStandardSelectionAdditCalcGrid.AutoSize = true;
			this.ctlSizingStandardSelectionAdditCalcGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ctlSizingStandardSelectionAdditCalcGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctlSizingStandardSelectionAdditCalcGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctlSizingStandardSelectionAdditCalcGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctlSizingStandardSelectionAdditCalcGrid.Location = new System.Drawing.Point(0, 120);
			this.ctlSizingStandardSelectionAdditCalcGrid.Margin = new System.Windows.Forms.Padding(0);
			this.ctlSizingStandardSelectionAdditCalcGrid.MinimumSize = new System.Drawing.Size(200, 70);
			this.ctlSizingStandardSelectionAdditCalcGrid.Name = "ctlSizingStandardSelectionAdditCalcGrid";
			this.ctlSizingStandardSelectionAdditCalcGrid.Size = new System.Drawing.Size(671, 176);
			this.ctlSizingStandardSelectionAdditCalcGrid.TabIndex = 6;
			// 
			// ctlSizingStandardSelectionGrid
			// 
			this.ctlSizingStandardSelectionGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctlSizingStandardSelectionGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctlSizingStandardSelectionGrid.Location = new System.Drawing.Point(0, 0);
			this.ctlSizingStandardSelectionGrid.Margin = new System.Windows.Forms.Padding(0);
			this.ctlSizingStandardSelectionGrid.Name = "ctlSizingStandardSelectionGrid";
			this.ctlSizingStandardSelectionGrid.Size = new System.Drawing.Size(671, 90);
			this.ctlSizingStandardSelectionGrid.TabIndex = 3;
			// 
			// Wiz000SelectSizingStandardPage
			// 
			this.Name = "Wiz000SelectSizingStandardPage";
			this.PageHeader = "Sizing Type and Medium Selection";
			this.PageSubHeader = "At this step you need to select a type of sizing and a medium. Please specify " +
				"sizing or calculation for a valve. Then specify a medium and other additional calculations.";
			this.PageTitle = "Sizing Type and Medium Selection";
			this.pnlHeader.ResumeLayout(false);
			this.ControlsPanel.ResumeLayout(false);
			this.ControlsPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
