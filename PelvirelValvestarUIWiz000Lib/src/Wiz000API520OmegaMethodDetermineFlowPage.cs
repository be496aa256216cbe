/*
 * Wizard page that shows omega and saturation pressure ratio values in a read-only grid at the
 * top, an image in the middle, and an editable critical pressure ratio row in a grid at the
 * bottom. PopulateData sets the header text and fills each prompt and label cell from its
 * designation. It then registers three value and unit cell pairs with a per-page unit controller
 * and refits both grids. UnBindData unregisters the same value cells and drops the controller. The
 * resize handlers of each grid refit column widths and then grid height, and the constructor must
 * run before PopulateData, which must run before UnBindData.
 */
using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Rules;

using Xceed.Editors;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Layout depends on docking. gridPrompt docks to the top, gridData to the bottom, and
	/// panelImageContainer fills the space between them, so the image area takes whatever height
	/// the two grids leave after they are sized to their content.
	/// </summary>
	public class Wiz000API520OmegaMethodDetermineFlowPage : Pelvirel.Valvestar.UI.Wizard.BaseWizardInteriorPage
	{

		#region Private Fields
		/// <summary>
		/// Ties each value cell to a process-data quantity and its unit cell, so the displayed
		/// value follows the selected unit; null once UnBindData has run.
		/// </summary>
		private Pelvirel.Valvestar.UI.Components.XceedGridUnitController _unitController;
		#endregion

		#region Windows Form Designer Generated Code
		
		public Wiz000API520OmegaMethodDetermineFlowPage () : base ()
		{
			//This call is required by the Windows Form Designer.
			
			Utils.RegisterXceedComponents();
			InitializeComponent();

			// The unit controller is created per page instance and is released in UnBindData,
			// which sets it to null.
			_unitController = new Pelvirel.Valvestar.UI.Components.XceedGridUnitController();
		}
		
		/// <summary>
		/// Only the designer container is disposed here; unit-controller registrations are removed
		/// separately by UnBindData.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (Wiz000API520OmegaMethodDetermineFlowPage));
			this.gridPrompt = new Xceed.Grid.GridControl ();
			this.columnOmega_Prompt = new Xceed.Grid.Column ();
			this.columnOmega_Label = new Xceed.Grid.Column ();
			this.columnOmega_Value = new Xceed.Grid.Column ();
			this.columnPrompt_Gap = new Xceed.Grid.Column ();
			this.columnSPR_Prompt = new Xceed.Grid.Column ();
			this.columnSPR_Label = new Xceed.Grid.Column ();
			this.columnSPR_Value = new Xceed.Grid.Column ();
			this.columnOmega_Unit = new Xceed.Grid.Column ();
			this.columnSPR_Unit = new Xceed.Grid.Column ();
			this.rowPromptDataTemplate = new Xceed.Grid.DataRow ();
			this.cellrowPromptDataTemplatecolumn1 = new Xceed.Grid.DataCell ();
			this.cellrowPromptDataTemplatecolumn2 = new Xceed.Grid.DataCell ();
			this.cellrowPromptDataTemplatecolumn3 = new Xceed.Grid.DataCell ();
			this.cellrowPromptDataTemplatecolumn4 = new Xceed.Grid.DataCell ();
			this.cellrowPromptDataTemplatecolumn5 = new Xceed.Grid.DataCell ();
			this.cellrowPromptDataTemplatecolumn6 = new Xceed.Grid.DataCell ();
			this.cellrowPromptDataTemplatecolumn7 = new Xceed.Grid.DataCell ();
			this.cellrowPromptDataTemplatecolumn8 = new Xceed.Grid.DataCell ();
			this.cellrowPromptDataTemplatecolumn9 = new Xceed.Grid.DataCell ();
			this.rowPromptColumnManager = new Xceed.Grid.ColumnManagerRow ();
			this.cellrowPromptColumnManagercolumn1 = new Xceed.Grid.ColumnManagerCell ();
			this.cellrowPromptColumnManagercolumn2 = new Xceed.Grid.ColumnManagerCell ();
			this.cellrowPromptColumnManagercolumn3 = new Xceed.Grid.ColumnManagerCell ();
			this.cellrowPromptColumnManagercolumn4 = new Xceed.Grid.ColumnManagerCell ();
			this.cellrowPromptColumnManagercolumn5 = new Xceed.Grid.ColumnManagerCell ();
			this.cellrowPromptColumnManagercolumn6 = new Xceed.Grid.ColumnManagerCell ();
			this.cellrowPromptColumnManagercolumn7 = new Xceed.Grid.ColumnManagerCell ();
			this.cellrowPromptColumnManagercolumn8 = new Xceed.Grid.ColumnManagerCell ();
			this.cellrowPromptColumnManagercolumn9 = new Xceed.Grid.ColumnManagerCell ();
			this.rowPrompt = new Xceed.Grid.ValueRow ();
			this.cellOmega_Prompt = new Xceed.Grid.ValueCell ();
			this.cellOmega_Label = new Xceed.Grid.ValueCell ();
			this.cellOmega_Value = new Xceed.Grid.ValueCell ();
			this.cellPrompt_Gap = new Xceed.Grid.ValueCell ();
			this.cellSPR_Prompt = new Xceed.Grid.ValueCell ();
			this.cellSPR_Label = new Xceed.Grid.ValueCell ();
			this.cellSPR_Value = new Xceed.Grid.ValueCell ();
			this.cellOmega_Unit = new Xceed.Grid.ValueCell ();
			this.cellSPR_Unit = new Xceed.Grid.ValueCell ();
			this.gridData = new Xceed.Grid.GridControl ();
			this.columnData_Prompt = new Xceed.Grid.Column ();
			this.columnData_Label = new Xceed.Grid.Column ();
			this.columnData_Value = new Xceed.Grid.Column ();
			this.columnData_Unit = new Xceed.Grid.Column ();
			this.dataRow1 = new Xceed.Grid.DataRow ();
			this.dataCell1 = new Xceed.Grid.DataCell ();
			this.dataCell2 = new Xceed.Grid.DataCell ();
			this.dataCell3 = new Xceed.Grid.DataCell ();
			this.celldataRow1column4 = new Xceed.Grid.DataCell ();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow ();
			this.columnManagerCell1 = new Xceed.Grid.ColumnManagerCell ();
			this.columnManagerCell2 = new Xceed.Grid.ColumnManagerCell ();
			this.columnManagerCell3 = new Xceed.Grid.ColumnManagerCell ();
			this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell ();
			this.valueRow1 = new Xceed.Grid.ValueRow ();
			this.cellDataCPR_Prompt = new Xceed.Grid.ValueCell ();
			this.cellDataCPR_Label = new Xceed.Grid.ValueCell ();
			this.cellDataCPR_Value = new Xceed.Grid.ValueCell ();
			this.cellDataCPR_Unit = new Xceed.Grid.ValueCell ();
			this.panelImageContainer = new System.Windows.Forms.Panel ();
			this.panelImagePlaceholder = new System.Windows.Forms.Panel ();
			this.pictureBox1 = new System.Windows.Forms.PictureBox ();
			this.pnlHeader.SuspendLayout ();
			this.ControlsPanel.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.gridPrompt)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.rowPromptDataTemplate)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.rowPromptColumnManager)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.rowPrompt)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit ();
			this.panelImageContainer.SuspendLayout ();
			this.panelImagePlaceholder.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit ();
			this.SuspendLayout ();
			// 
			// ControlsPanel
			// 
			this.ControlsPanel.Controls.Add (this.panelImageContainer);
			this.ControlsPanel.Controls.Add (this.gridData);
			this.ControlsPanel.Controls.Add (this.gridPrompt);
			// 
			// gridPrompt
			// 
			this.gridPrompt.AllowCellNavigation = false;
			this.gridPrompt.BackColor = System.Drawing.SystemColors.Control;
			this.gridPrompt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridPrompt.CanSelect = false;
			this.gridPrompt.Columns.Add (this.columnOmega_Prompt);
			this.gridPrompt.Columns.Add (this.columnOmega_Label);
			this.gridPrompt.Columns.Add (this.columnOmega_Value);
			this.gridPrompt.Columns.Add (this.columnPrompt_Gap);
			this.gridPrompt.Columns.Add (this.columnSPR_Prompt);
			this.gridPrompt.Columns.Add (this.columnSPR_Label);
			this.gridPrompt.Columns.Add (this.columnSPR_Value);
			this.gridPrompt.Columns.Add (this.columnOmega_Unit);
			this.gridPrompt.Columns.Add (this.columnSPR_Unit);
			this.gridPrompt.DataRowTemplate = this.rowPromptDataTemplate;
			this.gridPrompt.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridPrompt.FixedHeaderRows.Add (this.rowPromptColumnManager);
			this.gridPrompt.FooterRows.Add (this.rowPrompt);
			this.gridPrompt.Location = new System.Drawing.Point (0, 0);
			this.gridPrompt.Margin = new System.Windows.Forms.Padding (0);
			this.gridPrompt.Name = "gridPrompt";
			this.gridPrompt.ReadOnly = true;
			this.gridPrompt.RowSelectorPane.Visible = false;
			this.gridPrompt.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridPrompt.ShowFocusRectangle = false;
			this.gridPrompt.Size = new System.Drawing.Size (711, 49);
			this.gridPrompt.TabIndex = 0;
			this.gridPrompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.gridPrompt.Resize += new System.EventHandler (this.gridPrompt_Resize);
			this.gridPrompt.ClientSizeChanged += new System.EventHandler (this.gridPrompt_ClientSizeChanged);
			// 
			// columnOmega_Prompt
			// 
			this.columnOmega_Prompt.CanBeGrouped = false;
			this.columnOmega_Prompt.CanBeSorted = false;
			this.columnOmega_Prompt.VisibleIndex = 0;
			this.columnOmega_Prompt.Width = 106;
			this.columnOmega_Prompt.Initialize ("column1", typeof(string));
			// 
			// columnOmega_Label
			// 
			this.columnOmega_Label.CanBeGrouped = false;
			this.columnOmega_Label.CanBeSorted = false;
			this.columnOmega_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.columnOmega_Label.VisibleIndex = 1;
			this.columnOmega_Label.Width = 60;
			this.columnOmega_Label.Initialize ("column2", typeof(string));
			// 
			// columnOmega_Value
			// 
			this.columnOmega_Value.CanBeGrouped = false;
			this.columnOmega_Value.CanBeSorted = false;
			this.columnOmega_Value.VisibleIndex = 2;
			this.columnOmega_Value.Width = 60;
			this.columnOmega_Value.Initialize ("column3", typeof(string));
			// 
			// columnPrompt_Gap
			// 
			this.columnPrompt_Gap.CanBeGrouped = false;
			this.columnPrompt_Gap.CanBeSorted = false;
			this.columnPrompt_Gap.MaxWidth = - 1;
			this.columnPrompt_Gap.VisibleIndex = 4;
			this.columnPrompt_Gap.Width = 15;
			this.columnPrompt_Gap.Initialize ("column4", typeof(string));
			// 
			// columnSPR_Prompt
			// 
			this.columnSPR_Prompt.CanBeGrouped = false;
			this.columnSPR_Prompt.CanBeSorted = false;
			this.columnSPR_Prompt.VisibleIndex = 5;
			this.columnSPR_Prompt.Width = 133;
			this.columnSPR_Prompt.Initialize ("column5", typeof(string));
			// 
			// columnSPR_Label
			// 
			this.columnSPR_Label.CanBeGrouped = false;
			this.columnSPR_Label.CanBeSorted = false;
			this.columnSPR_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.columnSPR_Label.VisibleIndex = 6;
			this.columnSPR_Label.Width = 60;
			this.columnSPR_Label.Initialize ("column6", typeof(string));
			// 
			// columnSPR_Value
			// 
			this.columnSPR_Value.CanBeGrouped = false;
			this.columnSPR_Value.CanBeSorted = false;
			this.columnSPR_Value.VisibleIndex = 7;
			this.columnSPR_Value.Width = 60;
			this.columnSPR_Value.Initialize ("column7", typeof(string));
			// 
			// columnOmega_Unit
			// 
			this.columnOmega_Unit.CanBeGrouped = false;
			this.columnOmega_Unit.CanBeSorted = false;
			this.columnOmega_Unit.ClipPartialLine = true;
			this.columnOmega_Unit.VisibleIndex = 3;
			this.columnOmega_Unit.Width = 60;
			this.columnOmega_Unit.Initialize ("column8", typeof(string));
			// 
			// columnSPR_Unit
			// 
			this.columnSPR_Unit.CanBeGrouped = false;
			this.columnSPR_Unit.CanBeSorted = false;
			this.columnSPR_Unit.VisibleIndex = 8;
			this.columnSPR_Unit.Width = 60;
			this.columnSPR_Unit.Initialize ("column9", typeof(string));
			// 
			// rowPromptDataTemplate
			// 
			this.rowPromptDataTemplate.Cells.Add (this.cellrowPromptDataTemplatecolumn1);
			this.rowPromptDataTemplate.Cells.Add (this.cellrowPromptDataTemplatecolumn2);
			this.rowPromptDataTemplate.Cells.Add (this.cellrowPromptDataTemplatecolumn3);
			this.rowPromptDataTemplate.Cells.Add (this.cellrowPromptDataTemplatecolumn4);
			this.rowPromptDataTemplate.Cells.Add (this.cellrowPromptDataTemplatecolumn5);
			this.rowPromptDataTemplate.Cells.Add (this.cellrowPromptDataTemplatecolumn6);
			this.rowPromptDataTemplate.Cells.Add (this.cellrowPromptDataTemplatecolumn7);
			this.rowPromptDataTemplate.Cells.Add (this.cellrowPromptDataTemplatecolumn8);
			this.rowPromptDataTemplate.Cells.Add (this.cellrowPromptDataTemplatecolumn9);
			this.rowPromptDataTemplate.MaxHeight = 0;
			// 
			// cellrowPromptDataTemplatecolumn1
			// 
			this.cellrowPromptDataTemplatecolumn1.Initialize ("column1");
			// 
			// cellrowPromptDataTemplatecolumn2
			// 
			this.cellrowPromptDataTemplatecolumn2.Initialize ("column2");
			// 
			// cellrowPromptDataTemplatecolumn3
			// 
			this.cellrowPromptDataTemplatecolumn3.Initialize ("column3");
			// 
			// cellrowPromptDataTemplatecolumn4
			// 
			this.cellrowPromptDataTemplatecolumn4.Initialize ("column4");
			// 
			// cellrowPromptDataTemplatecolumn5
			// 
			this.cellrowPromptDataTemplatecolumn5.Initialize ("column5");
			// 
			// cellrowPromptDataTemplatecolumn6
			// 
			this.cellrowPromptDataTemplatecolumn6.Initialize ("column6");
			// 
			// cellrowPromptDataTemplatecolumn7
			// 
			this.cellrowPromptDataTemplatecolumn7.Initialize ("column7");
			// 
			// cellrowPromptDataTemplatecolumn8
			// 
			this.cellrowPromptDataTemplatecolumn8.Initialize ("column8");
			// 
			// cellrowPromptDataTemplatecolumn9
			// 
			this.cellrowPromptDataTemplatecolumn9.Initialize ("column9");
			// 
			// rowPromptColumnManager
			// 
			this.rowPromptColumnManager.Cells.Add (this.cellrowPromptColumnManagercolumn1);
			this.rowPromptColumnManager.Cells.Add (this.cellrowPromptColumnManagercolumn2);
			this.rowPromptColumnManager.Cells.Add (this.cellrowPromptColumnManagercolumn3);
			this.rowPromptColumnManager.Cells.Add (this.cellrowPromptColumnManagercolumn4);
			this.rowPromptColumnManager.Cells.Add (this.cellrowPromptColumnManagercolumn5);
			this.rowPromptColumnManager.Cells.Add (this.cellrowPromptColumnManagercolumn6);
			this.rowPromptColumnManager.Cells.Add (this.cellrowPromptColumnManagercolumn7);
			this.rowPromptColumnManager.Cells.Add (this.cellrowPromptColumnManagercolumn8);
			this.rowPromptColumnManager.Cells.Add (this.cellrowPromptColumnManagercolumn9);
			this.rowPromptColumnManager.Visible = false;
			// 
			// cellrowPromptColumnManagercolumn1
			// 
			this.cellrowPromptColumnManagercolumn1.Initialize ("column1");
			// 
			// cellrowPromptColumnManagercolumn2
			// 
			this.cellrowPromptColumnManagercolumn2.Initialize ("column2");
			// 
			// cellrowPromptColumnManagercolumn3
			// 
			this.cellrowPromptColumnManagercolumn3.Initialize ("column3");
			// 
			// cellrowPromptColumnManagercolumn4
			// 
			this.cellrowPromptColumnManagercolumn4.Initialize ("column4");
			// 
			// cellrowPromptColumnManagercolumn5
			// 
			this.cellrowPromptColumnManagercolumn5.Initialize ("column5");
			// 
			// cellrowPromptColumnManagercolumn6
			// 
			this.cellrowPromptColumnManagercolumn6.Initialize ("column6");
			// 
			// cellrowPromptColumnManagercolumn7
			// 
			this.cellrowPromptColumnManagercolumn7.Initialize ("column7");
			// 
			// cellrowPromptColumnManagercolumn8
			// 
			this.cellrowPromptColumnManagercolumn8.Initialize ("column8");
			// 
			// cellrowPromptColumnManagercolumn9
			// 
			this.cellrowPromptColumnManagercolumn9.Initialize ("column9");
			// 
			// rowPrompt
			// 
			this.rowPrompt.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinimalHeight;
			this.rowPrompt.BackColor = System.Drawing.SystemColors.Window;
			this.rowPrompt.Cells.Add (this.cellOmega_Prompt);
			this.rowPrompt.Cells.Add (this.cellOmega_Label);
			this.rowPrompt.Cells.Add (this.cellOmega_Value);
			this.rowPrompt.Cells.Add (this.cellPrompt_Gap);
			this.rowPrompt.Cells.Add (this.cellSPR_Prompt);
			this.rowPrompt.Cells.Add (this.cellSPR_Label);
			this.rowPrompt.Cells.Add (this.cellSPR_Value);
			this.rowPrompt.Cells.Add (this.cellOmega_Unit);
			this.rowPrompt.Cells.Add (this.cellSPR_Unit);
			this.rowPrompt.MinHeight = 21;
			// 
			// cellOmega_Prompt
			// 
			this.cellOmega_Prompt.Value = "omega-parameter";
			this.cellOmega_Prompt.Initialize ("column1");
			// 
			// cellOmega_Label
			// 
			this.cellOmega_Label.Initialize ("column2");
			// 
			// cellOmega_Value
			// 
			this.cellOmega_Value.Initialize ("column3");
			// 
			// cellPrompt_Gap
			// 
			this.cellPrompt_Gap.Visible = false;
			this.cellPrompt_Gap.Initialize ("column4");
			// 
			// cellSPR_Prompt
			// 
			this.cellSPR_Prompt.Value = "Saturation-pressure-ratio";
			this.cellSPR_Prompt.Initialize ("column5");
			// 
			// cellSPR_Label
			// 
			this.cellSPR_Label.Initialize ("column6");
			// 
			// cellSPR_Value
			// 
			this.cellSPR_Value.Initialize ("column7");
			// 
			// cellOmega_Unit
			// 
			this.cellOmega_Unit.Initialize ("column8");
			// 
			// cellSPR_Unit
			// 
			this.cellSPR_Unit.Initialize ("column9");
			// 
			// gridData
			// 
			this.gridData.AllowCellNavigation = true;
			this.gridData.BackColor = System.Drawing.SystemColors.Control;
			this.gridData.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridData.Columns.Add (this.columnData_Prompt);
			this.gridData.Columns.Add (this.columnData_Label);
			this.gridData.Columns.Add (this.columnData_Value);
			this.gridData.Columns.Add (this.columnData_Unit);
			this.gridData.DataRowTemplate = this.dataRow1;
			this.gridData.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gridData.FixedHeaderRows.Add (this.columnManagerRow1);
			this.gridData.FooterRows.Add (this.valueRow1);
			this.gridData.Location = new System.Drawing.Point (0, 345);
			this.gridData.Margin = new System.Windows.Forms.Padding (0);
			this.gridData.Name = "gridData";
			this.gridData.ReadOnly = false;
			this.gridData.RowSelectorPane.Visible = false;
			this.gridData.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridData.ShowFocusRectangle = false;
			this.gridData.SingleClickEdit = true;
			this.gridData.Size = new System.Drawing.Size (711, 49);
			this.gridData.TabIndex = 1;
			this.gridData.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.gridData.Resize += new System.EventHandler (this.gridData_Resize);
			this.gridData.ClientSizeChanged += new System.EventHandler (this.gridData_ClientSizeChanged);
			// 
			// columnData_Prompt
			// 
			this.columnData_Prompt.CanBeSorted = false;
			this.columnData_Prompt.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnData_Prompt.VisibleIndex = 0;
			this.columnData_Prompt.Width = 184;
			this.columnData_Prompt.Initialize ("column1", typeof(string));
			// 
			// columnData_Label
			// 
			this.columnData_Label.CanBeSorted = false;
			this.columnData_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.columnData_Label.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnData_Label.VisibleIndex = 1;
			this.columnData_Label.Width = 60;
			this.columnData_Label.Initialize ("column2", typeof(string));
			// 
			// columnData_Value
			// 
			this.columnData_Value.CanBeSorted = false;
			this.columnData_Value.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnData_Value.VisibleIndex = 2;
			this.columnData_Value.Width = 60;
			this.columnData_Value.Initialize ("column3", typeof(string));
			// 
			// columnData_Unit
			// 
			this.columnData_Unit.CanBeSorted = false;
			this.columnData_Unit.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnData_Unit.VisibleIndex = 3;
			this.columnData_Unit.Width = 60;
			this.columnData_Unit.Initialize ("column4", typeof(string));
			// 
			// dataRow1
			// 
			this.dataRow1.Cells.Add (this.dataCell1);
			this.dataRow1.Cells.Add (this.dataCell2);
			this.dataRow1.Cells.Add (this.dataCell3);
			this.dataRow1.Cells.Add (this.celldataRow1column4);
			this.dataRow1.MaxHeight = 0;
			// 
			// dataCell1
			// 
			this.dataCell1.Initialize ("column1");
			// 
			// dataCell2
			// 
			this.dataCell2.Initialize ("column2");
			// 
			// dataCell3
			// 
			this.dataCell3.Initialize ("column3");
			// 
			// celldataRow1column4
			// 
			this.celldataRow1column4.Initialize ("column4");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add (this.columnManagerCell1);
			this.columnManagerRow1.Cells.Add (this.columnManagerCell2);
			this.columnManagerRow1.Cells.Add (this.columnManagerCell3);
			this.columnManagerRow1.Cells.Add (this.cellcolumnManagerRow1column4);
			this.columnManagerRow1.Visible = false;
			// 
			// columnManagerCell1
			// 
			this.columnManagerCell1.Initialize ("column1");
			// 
			// columnManagerCell2
			// 
			this.columnManagerCell2.Initialize ("column2");
			// 
			// columnManagerCell3
			// 
			this.columnManagerCell3.Initialize ("column3");
			// 
			// cellcolumnManagerRow1column4
			// 
			this.cellcolumnManagerRow1column4.Initialize ("column4");
			// 
			// valueRow1
			// 
			this.valueRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinimalHeight;
			this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow1.CanBeSelected = true;
			this.valueRow1.Cells.Add (this.cellDataCPR_Prompt);
			this.valueRow1.Cells.Add (this.cellDataCPR_Label);
			this.valueRow1.Cells.Add (this.cellDataCPR_Value);
			this.valueRow1.Cells.Add (this.cellDataCPR_Unit);
			this.valueRow1.MinHeight = 21;
			// 
			// cellDataCPR_Prompt
			// 
			this.cellDataCPR_Prompt.CanBeCurrent = false;
			this.cellDataCPR_Prompt.ReadOnly = true;
			this.cellDataCPR_Prompt.Value = "critical-pressure-ratio";
			this.cellDataCPR_Prompt.Initialize ("column1");
			// 
			// cellDataCPR_Label
			// 
			this.cellDataCPR_Label.CanBeCurrent = false;
			this.cellDataCPR_Label.ReadOnly = true;
			this.cellDataCPR_Label.Initialize ("column2");
			// 
			// cellDataCPR_Value
			// 
			this.cellDataCPR_Value.Initialize ("column3");
			// 
			// cellDataCPR_Unit
			// 
			this.cellDataCPR_Unit.Initialize ("column4");
			// 
			// panelImageContainer
			// 
			this.panelImageContainer.Controls.Add (this.panelImagePlaceholder);
			this.panelImageContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelImageContainer.Location = new System.Drawing.Point (0, 49);
			this.panelImageContainer.Margin = new System.Windows.Forms.Padding (0);
			this.panelImageContainer.Name = "panelImageContainer";
			this.panelImageContainer.Padding = new System.Windows.Forms.Padding (0, 7, 0, 7);
			this.panelImageContainer.Size = new System.Drawing.Size (711, 296);
			this.panelImageContainer.TabIndex = 2;
			// 
			// panelImagePlaceholder
			// 
			this.panelImagePlaceholder.BackColor = System.Drawing.SystemColors.Window;
			this.panelImagePlaceholder.Controls.Add (this.pictureBox1);
			this.panelImagePlaceholder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelImagePlaceholder.Location = new System.Drawing.Point (0, 7);
			this.panelImagePlaceholder.Margin = new System.Windows.Forms.Padding (0);
			this.panelImagePlaceholder.Name = "panelImagePlaceholder";
			this.panelImagePlaceholder.Size = new System.Drawing.Size (711, 282);
			this.panelImagePlaceholder.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject ("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point (0, 0);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding (0);
			this.pictureBox1.MinimumSize = new System.Drawing.Size (714, 384);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size (714, 384);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// Wiz000API520OmegaMethodDetermineFlowPage
			// 
			this.Name = "Wiz000API520OmegaMethodDetermineFlowPage";
			this.pnlHeader.ResumeLayout (false);
			this.ControlsPanel.ResumeLayout (false);
			((System.ComponentModel.ISupportInitialize)(this.gridPrompt)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.rowPromptDataTemplate)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.rowPromptColumnManager)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.rowPrompt)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit ();
			this.panelImageContainer.ResumeLayout (false);
			this.panelImagePlaceholder.ResumeLayout (false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit ();
			this.ResumeLayout (false);
		}
		
		#endregion

		
		/// <summary>
		/// Designer container; Dispose releases it only when disposing is true and it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;



		#region Private Methods

		/// <summary>
		/// Any size change of the top grid refits its columns and height through the shared helper.
		/// </summary>
		private void gridPrompt_Resize (object sender, System.EventArgs e)
		{
			ResizePromptColumns ();
		}

		/// <summary>
		/// Both Resize and ClientSizeChanged refit the grid, so a change in client area alone still
		/// triggers a refit.
		/// </summary>
		private void gridPrompt_ClientSizeChanged (object sender, System.EventArgs e)
		{
			ResizePromptColumns ();
		}

		/// <summary>
		/// Shared by both top-grid size handlers and by PopulateData, so every refit of gridPrompt
		/// uses the same column indices and order of steps.
		/// </summary>
		private void ResizePromptColumns ()
		{
			// The visible indices passed here depend on the designer layout. columnOmega_Unit is
			// added eighth but has VisibleIndex 3, so the prompt row shows omega prompt, label,
			// value and unit, then the gap at 4, then the saturation-pressure-ratio group at 5 to
			// 8. Changing any VisibleIndex changes which columns are passed.
			Utils.ResizeGridColumns (this.gridPrompt, this.columnOmega_Prompt.VisibleIndex, this.columnSPR_Prompt.VisibleIndex);
			// Run this after the column resize so the height fits the final column widths.
			Utils.SetActualGridHeight (this.gridPrompt);
		}


		/// <summary>
		/// Any size change of the bottom grid refits it in the same way as the top grid.
		/// </summary>
		private void gridData_Resize (object sender, System.EventArgs e)
		{
			ResizeDataGridColumns ();
		}

		/// <summary>
		/// Mirrors ResizePromptColumns for gridData, which has only the critical pressure ratio
		/// row.
		/// </summary>
		private void ResizeDataGridColumns ()
		{
			// gridData has a single prompt column, so only its index is passed.
			Utils.ResizeGridColumns (this.gridData, this.columnData_Prompt.VisibleIndex);
			Utils.SetActualGridHeight (this.gridData);
		}

		/// <summary>
		/// Covers client-area changes that do not raise Resize, matching the handling of the top
		/// grid.
		/// </summary>
		private void gridData_ClientSizeChanged (object sender, System.EventArgs e)
		{
			ResizeDataGridColumns ();
		}
		#endregion

		#region Public Overrides
		/// <summary>
		/// Requires the wizard data to be a Wiz000WizardData whose sizing has a
		/// ServiceConditionTwoPhaseFlowAPI520 holding ProcessDataD22; any other type throws
		/// InvalidCastException. It also needs _unitController to be non-null, so it cannot run
		/// again after UnBindData on the same page.
		/// </summary>
		public override void PopulateData (Pelvirel.Valvestar.UI.Wizard.IWizardData wizardData)
		{
			// Header and sub-header text come from resource keys under
			// Wizard.API520OmegaMethodDetermineFlow.
			base.PageHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString ("Wizard.API520OmegaMethodDetermineFlow.PageHeaderLabel");
			base.PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString ("Wizard.API520OmegaMethodDetermineFlow.PageSubHeaderLabel");
			Wiz000WizardData wizData = (Wiz000WizardData) wizardData;
			ProcessDataD22 pd22 = (ProcessDataD22) ((ServiceConditionTwoPhaseFlowAPI520) wizData.Sizing.ServiceCondition).ProcessData;

			// Each call takes a designation number and the sizing, and fills one prompt cell and
			// its label cell; the second argument is passed as null for all three quantities.
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText (DesignationNumbers.omega_parameter, null, this.cellOmega_Prompt, this.cellOmega_Label, wizData.Sizing);
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText (DesignationNumbers.Saturation_pressure_ratio, null, this.cellSPR_Prompt, this.cellSPR_Label, wizData.Sizing);
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText (DesignationNumbers.Critical_pressure_ratio, null, this.cellDataCPR_Prompt, this.cellDataCPR_Label, wizData.Sizing);

			// Each value cell is bound to a process-data quantity with its unit cell, so
			// UnBindData must unregister these same value cells.
			_unitController.Register (this.cellOmega_Value, this.cellOmega_Unit, pd22.omega, null);
			// Saturation pressure ratio is bound to pd22.ns, and omega to pd22.omega on the line
			// above.
			_unitController.Register (this.cellSPR_Value, this.cellSPR_Unit, pd22.ns, null);
			// This registration uses the editable gridData cell, so the critical pressure ratio is
			// the one quantity the user enters on this page.
			_unitController.Register (this.cellDataCPR_Value, this.cellDataCPR_Unit, pd22.nc, null);

			// The designation text set above changes cell contents, so column widths and grid
			// heights are refitted only after the cells are filled.
			ResizePromptColumns ();
			// gridData is refitted after gridPrompt; each grid is sized on its own, and the image
			// panel takes the height left between them.
			ResizeDataGridColumns ();
		}

		public override void UnBindData ()
		{
			if (_unitController != null)
			{
				// Unregister by the same value cells that PopulateData registered. If a cell is
				// added there, it must be added here too.
				_unitController.UnRegisterByValueCell (this.cellOmega_Value);
				_unitController.UnRegisterByValueCell (this.cellSPR_Value);
				_unitController.UnRegisterByValueCell (this.cellDataCPR_Value);
				// Setting the controller to null makes a repeated UnBindData call do nothing.
				_unitController = null;
			}
		}
		#endregion

		/// <summary>
		/// Designer fields. Cells are tied to columns by the key passed to Initialize, such as
		/// column1 to column9, not by the order in which the fields are declared, so a renamed key
		/// must match its column.
		/// </summary>
		private Xceed.Grid.GridControl gridPrompt;
		private Xceed.Grid.DataRow rowPromptDataTemplate;
		private Xceed.Grid.ColumnManagerRow rowPromptColumnManager;
		private Xceed.Grid.ValueRow rowPrompt;
		private Xceed.Grid.Column columnOmega_Prompt;
		private Xceed.Grid.Column columnOmega_Label;
		private Xceed.Grid.Column columnOmega_Value;
		private Xceed.Grid.Column columnPrompt_Gap;
		private Xceed.Grid.DataCell cellrowPromptDataTemplatecolumn1;
		private Xceed.Grid.DataCell cellrowPromptDataTemplatecolumn2;
		private Xceed.Grid.DataCell cellrowPromptDataTemplatecolumn3;
		private Xceed.Grid.DataCell cellrowPromptDataTemplatecolumn4;
		private Xceed.Grid.ColumnManagerCell cellrowPromptColumnManagercolumn1;
		private Xceed.Grid.ColumnManagerCell cellrowPromptColumnManagercolumn2;
		private Xceed.Grid.ColumnManagerCell cellrowPromptColumnManagercolumn3;
		private Xceed.Grid.ColumnManagerCell cellrowPromptColumnManagercolumn4;
		private Xceed.Grid.ValueCell cellOmega_Prompt;
		private Xceed.Grid.ValueCell cellOmega_Label;
		private Xceed.Grid.ValueCell cellOmega_Value;
		private Xceed.Grid.ValueCell cellPrompt_Gap;
		private Xceed.Grid.Column columnSPR_Prompt;
		private Xceed.Grid.Column columnSPR_Label;
		private Xceed.Grid.Column columnSPR_Value;
		private Xceed.Grid.DataCell cellrowPromptDataTemplatecolumn5;
		private Xceed.Grid.DataCell cellrowPromptDataTemplatecolumn6;
		private Xceed.Grid.DataCell cellrowPromptDataTemplatecolumn7;
		private Xceed.Grid.ColumnManagerCell cellrowPromptColumnManagercolumn5;
		private Xceed.Grid.ColumnManagerCell cellrowPromptColumnManagercolumn6;
		private Xceed.Grid.ColumnManagerCell cellrowPromptColumnManagercolumn7;
		private Xceed.Grid.ValueCell cellSPR_Prompt;
		private Xceed.Grid.ValueCell cellSPR_Label;
		private Xceed.Grid.ValueCell cellSPR_Value;
		/// <summary>
		/// Fields for the bottom grid. Its data row template and column-manager row hold no data
		/// here; only the footer valueRow1 carries the critical pressure ratio.
		/// </summary>
		private Xceed.Grid.GridControl gridData;
		private Xceed.Grid.Column columnData_Prompt;
		private Xceed.Grid.Column columnData_Label;
		private Xceed.Grid.Column columnData_Value;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.DataCell dataCell3;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell3;
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellDataCPR_Prompt;
		private Xceed.Grid.ValueCell cellDataCPR_Label;
		private Xceed.Grid.ValueCell cellDataCPR_Value;
		private System.Windows.Forms.Panel panelImageContainer;
		private Xceed.Grid.Column columnData_Unit;
		private Xceed.Grid.DataCell celldataRow1column4;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
		private Xceed.Grid.ValueCell cellDataCPR_Unit;
		private System.Windows.Forms.Panel panelImagePlaceholder;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Declared late but shown fourth: its VisibleIndex of 3 places the omega unit directly
		/// after the omega value in the top grid.
		/// </summary>
		private Xceed.Grid.Column columnOmega_Unit;
		private Xceed.Grid.Column columnSPR_Unit;
		private Xceed.Grid.DataCell cellrowPromptDataTemplatecolumn8;
		private Xceed.Grid.DataCell cellrowPromptDataTemplatecolumn9;
		private Xceed.Grid.ColumnManagerCell cellrowPromptColumnManagercolumn8;
		private Xceed.Grid.ColumnManagerCell cellrowPromptColumnManagercolumn9;
		private Xceed.Grid.ValueCell cellOmega_Unit;
		private Xceed.Grid.ValueCell cellSPR_Unit;
	}
}
