/*
 * Drives a wizard page where the user picks one of two exclusive options, CaseD8 or CaseD9, for a
 * two-phase API520 service condition, shown as two checkbox rows in an Xceed grid. PopulateData
 * takes the shared wizard data, keeps its service condition, defaults Case to CaseD8 when neither
 * option is set, and wires each checkbox to a change handler. Each handler writes the chosen Case
 * straight into the service condition and redraws both boxes, so exactly one stays checked.
 * UnBindData detaches the same handlers that PopulateData attached.
 */
using System;
using Xceed.Grid;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Summary description for API520OmegaMethodCaseD22Page.
	/// </summary>
	public class Wiz000API520OmegaMethodCaseD22Page : BaseWizardInteriorPage
	{
		#region Constructors

        /// <summary>
        /// Xceed registration runs before InitializeComponent builds any grid objects.
        /// </summary>
        public Wiz000API520OmegaMethodCaseD22Page()
		{
			// Register Xceed Components
			Utils.RegisterXceedComponents();

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion
        #region Private Member Variables

		private Wiz000WizardData _wizardData;
		/// <summary>
		/// The service condition whose Case this page edits; both change handlers dereference it,
		/// so they rely on PopulateData having run with valid data.
		/// </summary>
		private ServiceConditionTwoPhaseFlowAPI520 _sc;		

        private System.ComponentModel.IContainer components;
        private Xceed.Grid.GridControl gridCaseItems;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.Column columnPrompt;
        private Xceed.Grid.Column columnCheck;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column2;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
        private Xceed.Grid.ValueRow rowCase01;
        private Xceed.Grid.ValueCell cellCaseD220_Prompt;
        private Xceed.Grid.ValueCell cellCaseD220_Check;
        private Xceed.Grid.ValueRow rowCase02;
        private Xceed.Grid.ValueCell cellCaseD221_Prompt;
        private Xceed.Grid.ValueCell cellCaseD221_Check;
        private System.Windows.Forms.Label labelFootnote;

		#endregion

		#region Event Handlers

        private void gridCaseItems_Resize(object sender, System.EventArgs e)
        {
            // Column widths are recomputed around the prompt column on every resize or client-size
            // change.
            Utils.ResizeGridColumns(this.gridCaseItems, this.columnPrompt.VisibleIndex);
        }

		#endregion

		#region Public Methods

		public override void PopulateData(IWizardData wizardData)
		{                
            // Any other data type skips binding entirely; the page then keeps its designer text
            // and only the column resize below runs.
            if (wizardData != null  &&  wizardData is Wiz000WizardData)
			{
                // Set headers, ect..
                this.PageHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD22Page.PageHeaderLabel");
                this.PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD22Page.PageSubHeaderLabel");

                this.cellCaseD220_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD22Page.textCase1");             
                this.cellCaseD221_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD22Page.textCase2");            
                this.labelFootnote.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD22Page.labelFootnote");            
                
                _wizardData = (Wiz000WizardData) wizardData;
				_sc = (ServiceConditionTwoPhaseFlowAPI520) _wizardData.Sizing.ServiceCondition;

                // Case is tested as bit flags against the two options this page offers. For
                // example, a Case holding neither CaseD8 nor CaseD9 gives 0 after the mask, so
                // CaseD8 becomes the default.
                if ((((int)this._sc.Case) & ((int)(Case.CaseD8 | Case.CaseD9))) == 0)
                        this._sc.Case = Case.CaseD8;

                // Case D2-2
                Utils.SetupCheckBoxCell(this.cellCaseD220_Check, Case.CaseD8 == this._sc.Case, 
                                        new System.EventHandler(this.checkCaseD220_Changed));
                
                // Case D2-3
                Utils.SetupCheckBoxCell(this.cellCaseD221_Check, Case.CaseD9 == this._sc.Case, 
                                        new System.EventHandler(this.checkCaseD221_Changed));

                // This runs after the prompt text is set, because the rows size to their content.
                Utils.SetActualGridHeight(this.gridCaseItems);
			}

            // This runs even without valid data, so the columns always fit the current width.
            this.gridCaseItems_Resize(this, EventArgs.Empty);
		}		

		/// <summary>
		/// A new delegate for the same method on the same instance compares equal to the one
		/// registered in PopulateData, so these calls can match it.
		/// </summary>
		public override void UnBindData()
        {
            // Case D2-2
            Utils.ReleaseCellEditViewCheckBox(this.cellCaseD220_Check, 
                new System.EventHandler(this.checkCaseD220_Changed));
            
            // Case D2-3
            Utils.ReleaseCellEditViewCheckBox(this.cellCaseD221_Check, 
                new System.EventHandler(this.checkCaseD221_Changed));
        }

        #endregion

        #region Private Methods

        private void AcceptCaseChange()
        {            
            // The overload without a handler only refreshes the checked state. Case is either
            // CaseD8 or CaseD9 here, so one box ends up checked.
            Utils.SetupCheckBoxCell(this.cellCaseD220_Check, Case.CaseD8 == _sc.Case);
            Utils.SetupCheckBoxCell(this.cellCaseD221_Check, Case.CaseD9 == _sc.Case);
        }

        private void checkCaseD220_Changed(object sender, System.EventArgs e)
        {
            // An uncheck of the current choice also passes this test, so the box is checked again
            // and the page acts like a radio pair. For example, with Case at CaseD8, unchecking
            // this cell keeps CaseD8 and re-checks it. Checking it while CaseD9 is set switches
            // Case to CaseD8 and clears the other box.
            if (Utils.IsCellChecked(cellCaseD220_Check) || Case.CaseD8 == _sc.Case)
            {
                this._sc.Case = Case.CaseD8;
                AcceptCaseChange();
            }
        }
        
        private void checkCaseD221_Changed(object sender, System.EventArgs e)
        {
            if (Utils.IsCellChecked(cellCaseD221_Check) || Case.CaseD9 == _sc.Case)
            {
                this._sc.Case = Case.CaseD9;
                AcceptCaseChange();
            }
        }       
        
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a grid with a hidden header row and a zero-height data row template, so only its
        /// two footer value rows appear, each a read-only prompt beside a checkbox cell. The
        /// footnote label fills the space below. PopulateData replaces the placeholder texts here
        /// with resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridCaseItems = new Xceed.Grid.GridControl();
            this.columnPrompt = new Xceed.Grid.Column();
            this.columnCheck = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.rowCase01 = new Xceed.Grid.ValueRow();
            this.cellCaseD220_Prompt = new Xceed.Grid.ValueCell();
            this.cellCaseD220_Check = new Xceed.Grid.ValueCell();
            this.rowCase02 = new Xceed.Grid.ValueRow();
            this.cellCaseD221_Prompt = new Xceed.Grid.ValueCell();
            this.cellCaseD221_Check = new Xceed.Grid.ValueCell();
            this.labelFootnote = new System.Windows.Forms.Label();
            this.pnlHeader.SuspendLayout();
            this.ControlsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCaseItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCase01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCase02)).BeginInit();
            this.SuspendLayout();
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.Controls.Add(this.labelFootnote);
            this.ControlsPanel.Controls.Add(this.gridCaseItems);
            // 
            // PageHeaderLabel
            // 
            this.PageHeaderLabel.Text = "Section D.2.2";
            // 
            // gridCaseItems
            // 
            this.gridCaseItems.BackColor = System.Drawing.SystemColors.Control;
            this.gridCaseItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridCaseItems.Columns.Add(this.columnPrompt);
            this.gridCaseItems.Columns.Add(this.columnCheck);
            this.gridCaseItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridCaseItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridCaseItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridCaseItems.FooterRows.Add(this.rowCase01);
            this.gridCaseItems.FooterRows.Add(this.rowCase02);
            this.gridCaseItems.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.gridCaseItems.Location = new System.Drawing.Point(0, 0);
            this.gridCaseItems.Margin = new System.Windows.Forms.Padding(0);
            this.gridCaseItems.MinimumSize = new System.Drawing.Size(400, 30);
            this.gridCaseItems.Name = "gridCaseItems";
            this.gridCaseItems.RowSelectorPane.Visible = false;
            this.gridCaseItems.SingleClickEdit = true;
            this.gridCaseItems.Size = new System.Drawing.Size(671, 157);
            this.gridCaseItems.TabIndex = 0;
            this.gridCaseItems.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridCaseItems.Resize += new System.EventHandler(this.gridCaseItems_Resize);
            this.gridCaseItems.ClientSizeChanged += new System.EventHandler(this.gridCaseItems_Resize);
            // 
            // columnPrompt
            // 
            this.columnPrompt.ReadOnly = true;
            this.columnPrompt.VisibleIndex = 0;
            this.columnPrompt.Width = 360;
            this.columnPrompt.Initialize("column1", typeof(string));
            // 
            // columnCheck
            // 
            this.columnCheck.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.columnCheck.VisibleIndex = 1;
            this.columnCheck.Width = 50;
            this.columnCheck.Initialize("column2", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Height = 0;
            this.celldataRowTemplate1column1.Initialize("column1");
            this.celldataRowTemplate1column2.Initialize("column2");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.Visible = false;
            this.cellcolumnManagerRow1column1.Initialize("column1");
            this.cellcolumnManagerRow1column2.Initialize("column2");
            // 
            // rowCase01
            // 
            this.rowCase01.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowCase01.BackColor = System.Drawing.SystemColors.Window;
            this.rowCase01.Cells.Add(this.cellCaseD220_Prompt);
            this.rowCase01.Cells.Add(this.cellCaseD220_Check);
            this.cellCaseD220_Prompt.CanBeCurrent = false;
            this.cellCaseD220_Prompt.Value = "Multi-component systems with nominal boiling range less than 150œF or single-component systems. The fluid must be far from its thermodynamic critical point (Tr <= 0.9 or Pr <= 0.5)";
            this.cellCaseD220_Prompt.Initialize("column1");
            this.cellCaseD220_Check.Initialize("column2");
            // 
            // rowCase02
            // 
            this.rowCase02.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowCase02.BackColor = System.Drawing.SystemColors.Window;
            this.rowCase02.Cells.Add(this.cellCaseD221_Prompt);
            this.rowCase02.Cells.Add(this.cellCaseD221_Check);
            this.cellCaseD221_Prompt.CanBeCurrent = false;
            this.cellCaseD221_Prompt.Value = "For multi-component systems with nominal boiling range greater than 150œF or single-component systems near the thermodynamic point";
            this.cellCaseD221_Prompt.Initialize("column1");
            this.cellCaseD221_Check.Initialize("column2");
            // 
            // labelFootnote
            // 
            this.labelFootnote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFootnote.Location = new System.Drawing.Point(0, 157);
            this.labelFootnote.Margin = new System.Windows.Forms.Padding(0);
            this.labelFootnote.Name = "labelFootnote";
            this.labelFootnote.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.labelFootnote.Size = new System.Drawing.Size(671, 194);
            this.labelFootnote.TabIndex = 4;
            this.labelFootnote.Text = " footnote text   footnote text   footnote text   footnote text   footnote text   footnote text  ";
            this.labelFootnote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelFootnote.UseMnemonic = false;
            // 
            // Wiz000API520OmegaMethodCaseD22Page
            // 
            this.Name = "Wiz000API520OmegaMethodCaseD22Page";
            this.PageHeader = "Section D.2.2";
            this.pnlHeader.ResumeLayout(false);
            this.ControlsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCaseItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCase01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCase02)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
