using System;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	public partial class Wiz000API520OmegaMethodSectionsPage : Pelvirel.Valvestar.UI.Wizard.BaseWizardInteriorPage
	{
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wiz000API520OmegaMethodSectionsPage));
			this.gridSections = new Xceed.Grid.GridControl();
			this.columnSectionPrompt01 = new Xceed.Grid.Column();
			this.columnSectionPrompt02 = new Xceed.Grid.Column();
			this.columnSectionCheck = new Xceed.Grid.Column();
			this.columnSectionPrompt03 = new Xceed.Grid.Column();
			this.rowDataTemplateSections = new Xceed.Grid.DataRow();
			this.cellrowDataTemplateSectionscolumn1 = new Xceed.Grid.DataCell();
			this.cellrowDataTemplateSectionscolumn2 = new Xceed.Grid.DataCell();
			this.cellrowDataTemplateSectionscolumn3 = new Xceed.Grid.DataCell();
			this.cellrowDataTemplateSectionscolumn4 = new Xceed.Grid.DataCell();
			this.rowColumnManagerSections = new Xceed.Grid.ColumnManagerRow();
			this.cellrowColumnManagerSectionscolumn1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowColumnManagerSectionscolumn2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowColumnManagerSectionscolumn3 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowColumnManagerSectionscolumn4 = new Xceed.Grid.ColumnManagerCell();
			this.rowSectionHeader01 = new Xceed.Grid.TextRow();
			this.rowSectionHeader02 = new Xceed.Grid.ValueRow();
			this.cellSectionHeaderPrompt01 = new Xceed.Grid.ValueCell();
			this.cellSectionHeaderPrompt02 = new Xceed.Grid.ValueCell();
			this.cellSectionHeaderCheck = new Xceed.Grid.ValueCell();
			this.cellSectionHeaderPrompt03 = new Xceed.Grid.ValueCell();
			this.rowSection01 = new Xceed.Grid.ValueRow();
			this.cellPrompt01Section01 = new Xceed.Grid.ValueCell();
			this.cellPrompt02Section01 = new Xceed.Grid.ValueCell();
			this.cellCheck01 = new Xceed.Grid.ValueCell();
			this.cellrowSection01column4 = new Xceed.Grid.ValueCell();
			this.valueSection02 = new Xceed.Grid.ValueRow();
			this.cellPrompt01Section02 = new Xceed.Grid.ValueCell();
			this.cellPrompt02Section02 = new Xceed.Grid.ValueCell();
			this.cellCheck02 = new Xceed.Grid.ValueCell();
			this.cellvalueSection02column4 = new Xceed.Grid.ValueCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.cellPrompt01Section03 = new Xceed.Grid.ValueCell();
			this.cellPrompt02Section03 = new Xceed.Grid.ValueCell();
			this.cellCheck03 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column4 = new Xceed.Grid.ValueCell();
			this.valueRow3 = new Xceed.Grid.ValueRow();
			this.cellPrompt01Section04 = new Xceed.Grid.ValueCell();
			this.cellPrompt02Section04 = new Xceed.Grid.ValueCell();
			this.cellCheck04 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column4 = new Xceed.Grid.ValueCell();
			this.pnlHeader.SuspendLayout();
			this.ControlsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSections)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplateSections)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerSections)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSectionHeader02)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSection01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueSection02)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
			this.SuspendLayout();
			// 
			// ControlsPanel
			// 
			this.ControlsPanel.Controls.Add(this.gridSections);
			// 
			// PageHeaderLabel
			// 
			this.PageHeaderLabel.Text = "Scenario definition";
			// 
			// PageSubHeaderLabel
			// 
			this.PageSubHeaderLabel.Text = "Select one scenario for calculation.";
			// 
			// gridSections
			// 
			this.gridSections.BackColor = System.Drawing.SystemColors.Control;
			this.gridSections.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridSections.Columns.Add(this.columnSectionPrompt01);
			this.gridSections.Columns.Add(this.columnSectionPrompt02);
			this.gridSections.Columns.Add(this.columnSectionCheck);
			this.gridSections.Columns.Add(this.columnSectionPrompt03);
			this.gridSections.DataRowTemplate = this.rowDataTemplateSections;
			this.gridSections.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSections.FixedHeaderRows.Add(this.rowColumnManagerSections);
			this.gridSections.FixedHeaderRows.Add(this.rowSectionHeader01);
			this.gridSections.FixedHeaderRows.Add(this.rowSectionHeader02);
			this.gridSections.FooterRows.Add(this.rowSection01);
			this.gridSections.FooterRows.Add(this.valueSection02);
			this.gridSections.FooterRows.Add(this.valueRow2);
			this.gridSections.FooterRows.Add(this.valueRow3);
			this.gridSections.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.gridSections.Location = new System.Drawing.Point(0, 0);
			this.gridSections.Name = "gridSections";
			this.gridSections.RowSelectorPane.Visible = false;
			this.gridSections.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridSections.ShowFocusRectangle = false;
			this.gridSections.SingleClickEdit = true;
			this.gridSections.Size = new System.Drawing.Size(711, 394);
			this.gridSections.TabIndex = 0;
			this.gridSections.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.gridSections.Resize += new System.EventHandler(this.gridSections_Resize);
			this.gridSections.ClientSizeChanged += new System.EventHandler(this.gridSections_Resize);
			// 
			// columnSectionPrompt01
			// 
			this.columnSectionPrompt01.CanBeSorted = false;
			this.columnSectionPrompt01.ReadOnly = true;
			this.columnSectionPrompt01.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnSectionPrompt01.VisibleIndex = 0;
			this.columnSectionPrompt01.Width = 272;
			this.columnSectionPrompt01.Initialize("column1", typeof(string));
			// 
			// columnSectionPrompt02
			// 
			this.columnSectionPrompt02.CanBeSorted = false;
			this.columnSectionPrompt02.ReadOnly = true;
			this.columnSectionPrompt02.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnSectionPrompt02.VisibleIndex = 1;
			this.columnSectionPrompt02.Width = 248;
			this.columnSectionPrompt02.Initialize("column2", typeof(string));
			// 
			// columnSectionCheck
			// 
			this.columnSectionCheck.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.columnSectionCheck.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnSectionCheck.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.columnSectionCheck.VisibleIndex = 3;
			this.columnSectionCheck.Width = 40;
			this.columnSectionCheck.Initialize("column3", typeof(string));
			// 
			// columnSectionPrompt03
			// 
			this.columnSectionPrompt03.ReadOnly = true;
			this.columnSectionPrompt03.VisibleIndex = 2;
			this.columnSectionPrompt03.Width = 50;
			this.columnSectionPrompt03.Initialize("column4", typeof(string));
			// 
			// rowDataTemplateSections
			// 
			this.rowDataTemplateSections.Cells.Add(this.cellrowDataTemplateSectionscolumn1);
			this.rowDataTemplateSections.Cells.Add(this.cellrowDataTemplateSectionscolumn2);
			this.rowDataTemplateSections.Cells.Add(this.cellrowDataTemplateSectionscolumn3);
			this.rowDataTemplateSections.Cells.Add(this.cellrowDataTemplateSectionscolumn4);
			this.rowDataTemplateSections.Height = 0;
			// 
			// cellrowDataTemplateSectionscolumn1
			// 
			this.cellrowDataTemplateSectionscolumn1.Initialize("column1");
			// 
			// cellrowDataTemplateSectionscolumn2
			// 
			this.cellrowDataTemplateSectionscolumn2.Initialize("column2");
			// 
			// cellrowDataTemplateSectionscolumn3
			// 
			this.cellrowDataTemplateSectionscolumn3.Initialize("column3");
			// 
			// cellrowDataTemplateSectionscolumn4
			// 
			this.cellrowDataTemplateSectionscolumn4.Initialize("column4");
			// 
			// rowColumnManagerSections
			// 
			this.rowColumnManagerSections.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinAndMaxAffectParent;
			this.rowColumnManagerSections.Cells.Add(this.cellrowColumnManagerSectionscolumn1);
			this.rowColumnManagerSections.Cells.Add(this.cellrowColumnManagerSectionscolumn2);
			this.rowColumnManagerSections.Cells.Add(this.cellrowColumnManagerSectionscolumn3);
			this.rowColumnManagerSections.Cells.Add(this.cellrowColumnManagerSectionscolumn4);
			this.rowColumnManagerSections.Height = 0;
			this.rowColumnManagerSections.Visible = false;
			// 
			// cellrowColumnManagerSectionscolumn1
			// 
			this.cellrowColumnManagerSectionscolumn1.Initialize("column1");
			// 
			// cellrowColumnManagerSectionscolumn2
			// 
			this.cellrowColumnManagerSectionscolumn2.Initialize("column2");
			// 
			// cellrowColumnManagerSectionscolumn3
			// 
			this.cellrowColumnManagerSectionscolumn3.Initialize("column3");
			// 
			// cellrowColumnManagerSectionscolumn4
			// 
			this.cellrowColumnManagerSectionscolumn4.Initialize("column4");
			// 
			// rowSectionHeader01
			// 
			this.rowSectionHeader01.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinAndMaxAffectParent;
			this.rowSectionHeader01.BackColor = System.Drawing.SystemColors.Window;
			this.rowSectionHeader01.CanBeCurrent = false;
			this.rowSectionHeader01.ClipPartialLine = false;
			this.rowSectionHeader01.Height = 35;
			this.rowSectionHeader01.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.rowSectionHeader01.Indented = true;
			this.rowSectionHeader01.ReadOnly = true;
			this.rowSectionHeader01.Text = "Table D-1-Two-Phase Liquid/Vapor Relief Scenarios for Pressure Relief Valves";
			this.rowSectionHeader01.Trimming = System.Drawing.StringTrimming.None;
			this.rowSectionHeader01.WordWrap = true;
			// 
			// rowSectionHeader02
			// 
			this.rowSectionHeader02.AllowCellNavigation = false;
			this.rowSectionHeader02.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinAndMaxAffectParent;
			this.rowSectionHeader02.BackColor = System.Drawing.SystemColors.Window;
			this.rowSectionHeader02.CanBeCurrent = false;
			this.rowSectionHeader02.Cells.Add(this.cellSectionHeaderPrompt01);
			this.rowSectionHeader02.Cells.Add(this.cellSectionHeaderPrompt02);
			this.rowSectionHeader02.Cells.Add(this.cellSectionHeaderCheck);
			this.rowSectionHeader02.Cells.Add(this.cellSectionHeaderPrompt03);
			this.rowSectionHeader02.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.rowSectionHeader02.ReadOnly = true;
			// 
			// cellSectionHeaderPrompt01
			// 
			this.cellSectionHeaderPrompt01.Value = "Two-Phase Liquid/Vapor Relief Scenario";
			this.cellSectionHeaderPrompt01.Initialize("column1");
			// 
			// cellSectionHeaderPrompt02
			// 
			this.cellSectionHeaderPrompt02.Value = "Example";
			this.cellSectionHeaderPrompt02.Initialize("column2");
			// 
			// cellSectionHeaderCheck
			// 
			this.cellSectionHeaderCheck.Initialize("column3");
			// 
			// cellSectionHeaderPrompt03
			// 
			this.cellSectionHeaderPrompt03.Value = "Section";
			this.cellSectionHeaderPrompt03.Initialize("column4");
			// 
			// rowSection01
			// 
			this.rowSection01.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinAndMaxAffectParent;
			this.rowSection01.BackColor = System.Drawing.SystemColors.Window;
			this.rowSection01.Cells.Add(this.cellPrompt01Section01);
			this.rowSection01.Cells.Add(this.cellPrompt02Section01);
			this.rowSection01.Cells.Add(this.cellCheck01);
			this.rowSection01.Cells.Add(this.cellrowSection01column4);
			// 
			// cellPrompt01Section01
			// 
			this.cellPrompt01Section01.CanBeCurrent = false;
			this.cellPrompt01Section01.ClipPartialLine = false;
			this.cellPrompt01Section01.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellPrompt01Section01.Value = resources.GetString("cellPrompt01Section01.Value");
			this.cellPrompt01Section01.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellPrompt01Section01.Initialize("column1");
			// 
			// cellPrompt02Section01
			// 
			this.cellPrompt02Section01.CanBeCurrent = false;
			this.cellPrompt02Section01.Value = "Saturated liquid/vapor propane system enters PRV and the liquid propane flashes.";
			this.cellPrompt02Section01.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellPrompt02Section01.Initialize("column2");
			// 
			// cellCheck01
			// 
			this.cellCheck01.Initialize("column3");
			// 
			// cellrowSection01column4
			// 
			this.cellrowSection01column4.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellrowSection01column4.Value = "D.2.1";
			this.cellrowSection01column4.Initialize("column4");
			// 
			// valueSection02
			// 
			this.valueSection02.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinAndMaxAffectParent;
			this.valueSection02.BackColor = System.Drawing.SystemColors.Window;
			this.valueSection02.Cells.Add(this.cellPrompt01Section02);
			this.valueSection02.Cells.Add(this.cellPrompt02Section02);
			this.valueSection02.Cells.Add(this.cellCheck02);
			this.valueSection02.Cells.Add(this.cellvalueSection02column4);
			// 
			// cellPrompt01Section02
			// 
			this.cellPrompt01Section02.CanBeCurrent = false;
			this.cellPrompt01Section02.Value = "Two-Phase system (highly subcooled ) liquid and either non.condensable gas, conde" +
				"nsable vapor or both) enters PRV and does not flash.";
			this.cellPrompt01Section02.Initialize("column1");
			// 
			// cellPrompt02Section02
			// 
			this.cellPrompt02Section02.CanBeCurrent = false;
			this.cellPrompt02Section02.Value = "Highly subcooled propane and nitrogen enters PRV and the propane does not flash." +
				"";
			this.cellPrompt02Section02.Initialize("column2");
			// 
			// cellCheck02
			// 
			this.cellCheck02.Initialize("column3");
			// 
			// cellvalueSection02column4
			// 
			this.cellvalueSection02column4.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueSection02column4.Value = "D.2.1";
			this.cellvalueSection02column4.Initialize("column4");
			// 
			// valueRow2
			// 
			this.valueRow2.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinAndMaxAffectParent;
			this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow2.Cells.Add(this.cellPrompt01Section03);
			this.valueRow2.Cells.Add(this.cellPrompt02Section03);
			this.valueRow2.Cells.Add(this.cellCheck03);
			this.valueRow2.Cells.Add(this.cellvalueRow2column4);
			// 
			// cellPrompt01Section03
			// 
			this.cellPrompt01Section03.CanBeCurrent = false;
			this.cellPrompt01Section03.Value = "Subcooled (including saturated) liquid enters PRV and flashes. No condensable vap" +
				"or or noncondensable gas present.";
			this.cellPrompt01Section03.Initialize("column1");
			// 
			// cellPrompt02Section03
			// 
			this.cellPrompt02Section03.CanBeCurrent = false;
			this.cellPrompt02Section03.Value = "Subcooled (including saturated) liquid enters PRV and flashes. No condensable vap" +
				"or or noncondensable gas present.";
			this.cellPrompt02Section03.Initialize("column2");
			// 
			// cellCheck03
			// 
			this.cellCheck03.Initialize("column3");
			// 
			// cellvalueRow2column4
			// 
			this.cellvalueRow2column4.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow2column4.Value = "D.2.2";
			this.cellvalueRow2column4.Initialize("column4");
			// 
			// valueRow3
			// 
			this.valueRow3.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinAndMaxAffectParent;
			this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow3.Cells.Add(this.cellPrompt01Section04);
			this.valueRow3.Cells.Add(this.cellPrompt02Section04);
			this.valueRow3.Cells.Add(this.cellCheck04);
			this.valueRow3.Cells.Add(this.cellvalueRow3column4);
			this.valueRow3.Visible = false;
			// 
			// cellPrompt01Section04
			// 
			this.cellPrompt01Section04.CanBeCurrent = false;
			this.cellPrompt01Section04.Value = @"Two-Phase system (noncondensable gas or both condensable vapor and noncondensable gas and either subcooled or saturated liquid) enters PRV and flashes. Noncondensable gas present.";
			this.cellPrompt01Section04.Initialize("column1");
			// 
			// cellPrompt02Section04
			// 
			this.cellPrompt02Section04.CanBeCurrent = false;
			this.cellPrompt02Section04.Value = "Saturated liquid/vapor propane system and nitrogen enters PRV and the liquid prop"+
				"ane flashes.";
			this.cellPrompt02Section04.Initialize("column2");
			// 
			// cellCheck04
			// 
			this.cellCheck04.Initialize("column3");
			// 
			// cellvalueRow3column4
			// 
			this.cellvalueRow3column4.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow3column4.Value = "D.2.3";
			this.cellvalueRow3column4.Initialize("column4");
			// 
			// Wiz000API520OmegaMethodSectionsPage
			// 
			this.Name = "Wiz000API520OmegaMethodSectionsPage";
			this.PageHeader = "Scenario definition";
			this.PageSubHeader = "Select one scenario for calculation.";
			this.pnlHeader.ResumeLayout(false);
			this.ControlsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSections)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplateSections)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerSections)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSectionHeader02)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSection01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueSection02)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Variable definitions

		private Xceed.Grid.GridControl gridSections;

		private Xceed.Grid.DataRow rowDataTemplateSections;
			private Xceed.Grid.DataCell cellrowDataTemplateSectionscolumn1;
		private Xceed.Grid.ColumnManagerRow rowColumnManagerSections;
		private Xceed.Grid.Column columnSectionPrompt01;
			private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSectionscolumn1;
		private Xceed.Grid.DataCell cellrowDataTemplateSectionscolumn2;
		private Xceed.Grid.ValueRow rowSection01;
		private Xceed.Grid.ValueCell cellPrompt01Section01;
		private Xceed.Grid.Column columnSectionPrompt02;
			private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSectionscolumn2;
		private Xceed.Grid.ValueCell cellPrompt02Section01;
		private Xceed.Grid.Column columnSectionCheck;
		private Xceed.Grid.DataCell cellrowDataTemplateSectionscolumn3;
		private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSectionscolumn3;
		private Xceed.Grid.ValueCell cellCheck01;
		private Xceed.Grid.ValueRow valueSection02;
		private Xceed.Grid.ValueCell cellPrompt01Section02;
		private Xceed.Grid.ValueCell cellPrompt02Section02;
		private Xceed.Grid.ValueCell cellCheck02;
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellPrompt01Section03;
		private Xceed.Grid.ValueCell cellPrompt02Section03;
		private Xceed.Grid.ValueCell cellCheck03;
		private Xceed.Grid.ValueRow valueRow3;
		private Xceed.Grid.ValueCell cellPrompt01Section04;
		private Xceed.Grid.ValueCell cellPrompt02Section04;
		private Xceed.Grid.ValueCell cellCheck04;
		private Xceed.Grid.Column columnSectionPrompt03;
		private Xceed.Grid.DataCell cellrowDataTemplateSectionscolumn4;
		private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSectionscolumn4;
		private Xceed.Grid.ValueCell cellrowSection01column4;
		private Xceed.Grid.ValueCell cellvalueSection02column4;
		private Xceed.Grid.ValueCell cellvalueRow2column4;
		private Xceed.Grid.ValueCell cellvalueRow3column4;
		private Xceed.Grid.TextRow rowSectionHeader01;
		private Xceed.Grid.ValueRow rowSectionHeader02;
		private Xceed.Grid.ValueCell cellSectionHeaderPrompt01;
		private Xceed.Grid.ValueCell cellSectionHeaderPrompt02;
		private Xceed.Grid.ValueCell cellSectionHeaderCheck;
		private Xceed.Grid.ValueCell cellSectionHeaderPrompt03;

		#endregion

	}
}
