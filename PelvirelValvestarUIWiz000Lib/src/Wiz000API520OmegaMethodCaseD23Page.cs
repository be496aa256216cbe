/*
 * Runs a wizard page offering two exclusive choices, CaseD14 or CaseD15, for a two-phase API520
 * service condition, each shown as a prompt and checkbox row in an Xceed grid. PopulateData stores
 * the shared wizard data, falls back to CaseD14 when neither option is present, and hooks a
 * handler to each checkbox. The handlers assign Case directly on the service condition and resync
 * both boxes. UnBindData removes those handlers again.
 */
using System;
using Xceed.Grid;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Summary description for API520OmegaMethodCaseD23Page.
	/// </summary>
	public class Wiz000API520OmegaMethodCaseD23Page : BaseWizardInteriorPage
	{
		#region Constructors

        /// <summary>
        /// Registration has to come first because InitializeComponent creates the Xceed grid parts.
        /// </summary>
        public Wiz000API520OmegaMethodCaseD23Page()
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
		/// This is filled by PopulateData and mutated by both check handlers, which assume it is
		/// non-null.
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
        private Xceed.Grid.ValueCell cellCaseD230_Prompt;
        private Xceed.Grid.ValueCell cellCaseD230_Check;
        private Xceed.Grid.ValueRow rowCase02;
        private Xceed.Grid.ValueCell cellCaseD231_Prompt;
        private Xceed.Grid.ValueCell cellCaseD231_Check;
        private System.Windows.Forms.Label labelFootnote;

		#endregion

		#region Event Handlers

        private void gridCaseItems_Resize(object sender, System.EventArgs e)
        {
            // The column widths adapt around the prompt column at its visible index.
            Utils.ResizeGridColumns(this.gridCaseItems, this.columnPrompt.VisibleIndex);
        }

		#endregion

		#region Public Methods

		public override void PopulateData(IWizardData wizardData)
		{                
            // If the data is missing or of another type, nothing is bound, and only the final
            // resize call executes.
            if (wizardData != null  &&  wizardData is Wiz000WizardData)
			{
                // Set headers, ect..
                this.PageHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD23Page.PageHeaderLabel");
                this.PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD23Page.PageSubHeaderLabel");

                this.cellCaseD230_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD23Page.textCase1");             
                this.cellCaseD231_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD23Page.textCase2");
                this.labelFootnote.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD23Page.labelFootnote");
                
                _wizardData = (Wiz000WizardData) wizardData;
				_sc = (ServiceConditionTwoPhaseFlowAPI520) _wizardData.Sizing.ServiceCondition;

                // The mask keeps only the CaseD14 and CaseD15 bits. For example, a Case carrying
                // neither bit masks to 0 and is reset to CaseD14, so the page always opens with a
                // valid selection.
                if ((((int)this._sc.Case) & ((int)(Case.CaseD14 |  Case.CaseD15))) == 0)
                    this._sc.Case = Case.CaseD14;

                // Case D2-4
                Utils.SetupCheckBoxCell(this.cellCaseD230_Check, Case.CaseD14 == this._sc.Case,
                                            new System.EventHandler(this.checkCaseD230_Changed));
                
                // Case D2-5
                Utils.SetupCheckBoxCell(this.cellCaseD231_Check, Case.CaseD15 == this._sc.Case, 
                                            new System.EventHandler(this.checkCaseD231_Changed));

               // The height is set once the localized prompts are in place, since the rows
               // auto-size to all content.
               Utils.SetActualGridHeight(this.gridCaseItems);
			}

            // Resizing happens whether or not binding succeeded.
            this.gridCaseItems_Resize(this, EventArgs.Empty);
		}		

		/// <summary>
		/// Both detach calls build delegates equal to the ones attached in PopulateData, because
		/// the method and target are the same.
		/// </summary>
		public override void UnBindData()
        {
            // Case D2-4
            Utils.ReleaseCellEditViewCheckBox(this.cellCaseD230_Check, 
                new System.EventHandler(this.checkCaseD230_Changed));
            
            // Case D2-5
            Utils.ReleaseCellEditViewCheckBox(this.cellCaseD231_Check, 
                new System.EventHandler(this.checkCaseD231_Changed));
        }

        #endregion

        #region Private Methods

        private void AcceptCaseChange()
        {            
            // Case can only be CaseD14 or CaseD15 at this point, so after these calls one box
            // shows checked.
            Utils.SetupCheckBoxCell(this.cellCaseD230_Check, Case.CaseD14 == _sc.Case);
            Utils.SetupCheckBoxCell(this.cellCaseD231_Check, Case.CaseD15 == _sc.Case);
        }

        private void checkCaseD230_Changed(object sender, System.EventArgs e)
        {
            // The second test makes an uncheck of the current option restore it. For example, if
            // Case is CaseD14 and the user clears this box, Case stays CaseD14 and the box is
            // re-checked. Checking it while CaseD15 is set moves Case to CaseD14.
            if (Utils.IsCellChecked(cellCaseD230_Check) || Case.CaseD14 == _sc.Case)
            {
                this._sc.Case = Case.CaseD14;
                AcceptCaseChange();
            }
        }
        
        private void checkCaseD231_Changed(object sender, System.EventArgs e)
        {
            if (Utils.IsCellChecked(cellCaseD231_Check) || Case.CaseD15 == _sc.Case)
            {
                this._sc.Case = Case.CaseD15;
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
        /// Lays out the grid and footnote. Unlike the plain string literals used for the footnote,
        /// the prompt values are loaded from the page's embedded resources, and PopulateData
        /// overwrites them later.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wiz000API520OmegaMethodCaseD23Page));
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
            this.cellCaseD230_Prompt = new Xceed.Grid.ValueCell();
            this.cellCaseD230_Check = new Xceed.Grid.ValueCell();
            this.rowCase02 = new Xceed.Grid.ValueRow();
            this.cellCaseD231_Prompt = new Xceed.Grid.ValueCell();
            this.cellCaseD231_Check = new Xceed.Grid.ValueCell();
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
            this.PageHeaderLabel.Text = "Section D.2.3";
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
            this.gridCaseItems.Name = "gridCaseItems";
            this.gridCaseItems.RowSelectorPane.Visible = false;
            this.gridCaseItems.SingleClickEdit = true;
            this.gridCaseItems.Size = new System.Drawing.Size(671, 179);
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
            this.rowCase01.Cells.Add(this.cellCaseD230_Prompt);
            this.rowCase01.Cells.Add(this.cellCaseD230_Check);
            this.cellCaseD230_Prompt.CanBeCurrent = false;
            this.cellCaseD230_Prompt.Value = resources.GetString("cellCaseD230_Prompt.Value");
            this.cellCaseD230_Prompt.Initialize("column1");
            this.cellCaseD230_Check.Initialize("column2");
            // 
            // rowCase02
            // 
            this.rowCase02.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowCase02.BackColor = System.Drawing.SystemColors.Window;
            this.rowCase02.Cells.Add(this.cellCaseD231_Prompt);
            this.rowCase02.Cells.Add(this.cellCaseD231_Check);
            this.cellCaseD231_Prompt.CanBeCurrent = false;
            this.cellCaseD231_Prompt.Value = resources.GetString("cellCaseD231_Prompt.Value");
            this.cellCaseD231_Prompt.Initialize("column1");
            this.cellCaseD231_Check.Initialize("column2");
            // 
            // labelFootnote
            // 
            this.labelFootnote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFootnote.Location = new System.Drawing.Point(0, 179);
            this.labelFootnote.Margin = new System.Windows.Forms.Padding(0);
            this.labelFootnote.Name = "labelFootnote";
            this.labelFootnote.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.labelFootnote.Size = new System.Drawing.Size(671, 172);
            this.labelFootnote.TabIndex = 5;
            this.labelFootnote.Text = " footnote text   footnote text   footnote text   footnote text   footnote text   footnote text  ";
            this.labelFootnote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelFootnote.UseMnemonic = false;
            // 
            // Wiz000API520OmegaMethodCaseD23Page
            // 
            this.Name = "Wiz000API520OmegaMethodCaseD23Page";
            this.PageHeader = "Section D.2.3";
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
