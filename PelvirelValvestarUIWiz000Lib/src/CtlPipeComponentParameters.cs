/*
 * A WinForms control that shows the editable parameters of one pipe component in three footer rows
 * of an Xceed grid, with two parameter groups side by side in each row. Assigning PipeComponent
 * runs FillGrid, which picks a layout from the component's runtime type, shows or hides rows and
 * cells, and binds each value cell and its unit cell to a quantity of the component through the
 * unit controller. PopulateData caches the wizard data and the prompt and label texts, so it has
 * to run before a non-null component is assigned; otherwise the bend and zeta layouts show null
 * texts and the straight-line layout dereferences a null _wizardData. UnBindData releases the
 * value-cell bindings. The resize handler recomputes column widths and the grid height whenever
 * the layout or the row contents change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Pipes;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	public class CtlPipeComponentParameters : CtlWithProcessWizardData
	{
		#region Private Class Fields

		/// <summary>
		/// Pairs each value cell with its unit cell and a component quantity; it is created after
		/// InitializeComponent, so the designer-built cells already exist when it is used.
		/// </summary>
		private Pelvirel.Valvestar.UI.Components.XceedGridUnitController _unitController;

		private Wiz000WizardData	_wizardData;

		/// <summary>
		/// Component being edited; null hides the whole grid.
		/// </summary>
		private PipeComponentOld		_pipeComponent;
		/// <summary>
		/// Resource texts for prompts and labels; they stay null until PopulateData accepts a
		/// Wiz000WizardData.
		/// </summary>
		private string				_radius_Prompt;
		private string				_radius_Label;
		private string				_angle_Prompt;
		private string				_angle_Label;
		private string				_innerDiameter_Prompt;
		private string				_innerDiameter_Label;
		private string				_zeta_Prompt;
		private string				_zeta_Label;

		/// <summary>
		/// All visible content sits in the footer rows; the data row template is given a height of
		/// 0.
		/// </summary>
		private GridControl			gridPipeComponentParameters;

		private Column columnPrompt01;
		private Column columnLabel01;
		private Column columnValue01;
		private Column columnUnit01;
		private Column columnPrompt02;
		private Column columnLabel02;
		private Column columnValue02;
		private Column columnGap;
		private Column columnUnit02;

		private DataRow rowDataTemplate;
		private DataCell celldataRowTemplate1column2;
		private DataCell celldataRowTemplate1column3;
		private DataCell celldataRowTemplate1column4;
		private DataCell celldataRowTemplate1column5;
		private DataCell celldataRowTemplate1column6;
		private DataCell celldataRowTemplate1column7;
		private DataCell celldataRowTemplate1column8;
		private DataCell celldataRowTemplate1column9;
		private DataCell celldataRowTemplate1column10;

		private ValueRow	row01;
		private ValueCell	cellValue_01_01;
		private ValueCell	cellUnit_01_01;
		private ValueCell	cellLabel_01_02;
		private ValueCell	cellValue_01_02;
		private ValueCell  cellGap_01;
		private ValueCell	cellUnit_01_02;

		private ValueRow	row02;
		private ValueCell  cellGap_02;
		private ValueCell  cellPrompt_01_01;
		private ValueCell  cellPrompt_02_01;
		private ValueCell  cellLabel_02_01;
		private ValueCell	cellValue_02_01;
		private ValueCell	cellUnit_02_01;
		private ValueCell  cellLabel_01_01;
		private ValueCell  cellPrompt_01_02;
		private ValueCell  cellPrompt_02_02;
		private ValueCell  cellLabel_02_02;
		private ValueCell	cellValue_02_02;
		private ValueCell	cellUnit_02_02;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// FillGrid hides this row in every layout and never binds its cells.
		/// </summary>
		private ValueRow row03;
		private ValueCell cellPrompt_03_01;
		private ValueCell cellLabel_03_01;
		private ValueCell cellValue_03_01;
		private ValueCell cellUnit_03_01;
		private ValueCell cellPrompt_03_02;
		private ValueCell cellLabel_03_02;
		private ValueCell cellValue_03_02;
		private ValueCell cellGap_03;
		private ValueCell cellUnit_03_02;

		#endregion

		#region Public Properties

		/// <summary>
		/// The setter refills the grid on every assignment, even when the value is null or
		/// unchanged.
		/// </summary>
		public PipeComponentOld PipeComponent
		{
			get { return _pipeComponent; }
			set
			{
				_pipeComponent = value;
				FillGrid();
			}
		}

		#endregion

		#region Constructors

		public CtlPipeComponentParameters() : base()
		{
			Utils.RegisterXceedComponents();

			// This call is required by the Win Form Designer.
			InitializeComponent();

			_unitController = new XceedGridUnitController();

			// set final values
			this.PipeComponent = null;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Null or other wizard data types are ignored, so the earlier cached texts remain. The
		/// grid is not refilled here; a component assigned earlier keeps its old texts until
		/// PipeComponent is set again.
		/// </summary>
		public override void PopulateData(IWizardData wizardData)
		{
			if (wizardData != null &&
				wizardData is Wiz000WizardData)
			{
				_wizardData					= (Wiz000WizardData) wizardData;

				_radius_Prompt				= Core.Utils.GetResourceString("PipeComponent.Radius_Prompt");
				_radius_Label				= Core.Utils.GetResourceString("PipeComponent.Radius_Label");
				_angle_Prompt				= Core.Utils.GetResourceString("PipeComponent.Angle_Prompt");
				_angle_Label				= Core.Utils.GetResourceString("PipeComponent.Angle_Label");
				_innerDiameter_Prompt		= Core.Utils.GetResourceString("PipeComponent.InnerDiameter_Prompt");
				_innerDiameter_Label		= Core.Utils.GetResourceString("PipeComponent.InnerDiameter_Label");
				_zeta_Prompt				= Core.Utils.GetResourceString("PipeComponent.Zeta_Prompt");
				_zeta_Label					= Core.Utils.GetResourceString("PipeComponent.Zeta_Label");
			}
		}

		/// <summary>
		/// Only the four value cells in rows 1 and 2 are released, since those are the only cells
		/// FillGrid ever registers.
		/// </summary>
		public override void UnBindData()
		{
			if (_unitController != null)
			{
				_unitController.UnRegisterByValueCell(cellValue_01_01);
				_unitController.UnRegisterByValueCell(cellValue_01_02);
				_unitController.UnRegisterByValueCell(cellValue_02_01);
				_unitController.UnRegisterByValueCell(cellValue_02_02);
			}
		}

		/// <summary>
		/// The type tests run in order and the first match wins: bend, then zeta-only, then
		/// straight line. Any other type hides the grid but leaves the existing bindings in place.
		/// </summary>
		private void FillGrid()
		{
			if (this.PipeComponent != null)
			{
				if (this.PipeComponent is BendOld)
				{
					gridPipeComponentParameters.Visible = true;

					BendOld bend = (BendOld) this.PipeComponent;

					row01.Visible			= true;
					cellPrompt_01_01.Visible	= true;
					cellLabel_01_01.Visible	= true;
					cellValue_01_01.Visible	= true;
					cellUnit_01_01.Visible	= true;
					cellGap_01.Visible		= true;
					// Each cell is unregistered before it is registered, so calling FillGrid again
					// rebinds the same cell to the new component instead of binding it twice.
					_unitController.UnRegisterByValueCell(cellValue_01_01);
					_unitController.Register(cellValue_01_01, cellUnit_01_01, bend.Radius, null);
					cellPrompt_01_01.Value	= _radius_Prompt;
					cellLabel_01_01.Value	= _radius_Label;

					cellPrompt_01_02.Visible	= true;
					cellLabel_01_02.Visible	= true;
					cellValue_01_02.Visible	= true;
					cellUnit_01_02.Visible	= true;
					_unitController.UnRegisterByValueCell(cellValue_01_02);
					_unitController.Register(cellValue_01_02, cellUnit_01_02, bend.Angle, null);
					cellPrompt_01_02.Value	= _angle_Prompt;
					cellLabel_01_02.Value	= _angle_Label;

					row02.Visible				= true;
					cellPrompt_02_01.Visible	= true;
					cellLabel_02_01.Visible	= true;
					cellValue_02_01.Visible	= true;
					cellUnit_02_01.Visible	= true;
					// In the bend layout, the row 2 gap cell is hidden while the row 1 gap cell is
					// shown.
					cellGap_02.Visible		= false;
					_unitController.UnRegisterByValueCell(cellValue_02_01);
					_unitController.Register(cellValue_02_01, cellUnit_02_01, bend.InnerDiameter, null);
					cellPrompt_02_01.Value	= _innerDiameter_Prompt;
					cellLabel_02_01.Value	= _innerDiameter_Label;

					cellPrompt_02_02.Visible	= true;
					cellLabel_02_02.Visible	= true;
					cellValue_02_02.Visible	= true;
					cellUnit_02_02.Visible	= true;
					_unitController.UnRegisterByValueCell(cellValue_02_02);
					_unitController.Register(cellValue_02_02, cellUnit_02_02, bend.Zeta, null);
					cellPrompt_02_02.Value	= _zeta_Prompt;
					cellLabel_02_02.Value	= _zeta_Label;

					row03.Visible				= false;

					// Gives focus to the radius value, the first editable cell in this layout.
					gridPipeComponentParameters.CurrentCell = cellValue_01_01;
				}
				else if (this.PipeComponent is ComponentWithZeta)
				{
					gridPipeComponentParameters.Visible = true;

					ComponentWithZeta componentWithZeta = (ComponentWithZeta) this.PipeComponent;

					// A zeta-only component hides row 1 and the left group of row 2, leaving only
					// the zeta group in the right half of row 2.
					row01.Visible			= false;

					row02.Visible				= true;
					cellPrompt_02_01.Visible	= false;
					cellLabel_02_01.Visible	= false;
					cellValue_02_01.Visible	= false;
					cellUnit_02_01.Visible	= false;
					cellGap_02.Visible		= true;

					cellPrompt_02_02.Visible	= true;
					cellLabel_02_02.Visible	= true;
					cellValue_02_02.Visible	= true;
					cellUnit_02_02.Visible	= true;
					_unitController.UnRegisterByValueCell(cellValue_02_02);
					_unitController.Register(cellValue_02_02, cellUnit_02_02, componentWithZeta.Zeta, null);
					cellPrompt_02_02.Value	= _zeta_Prompt;
					cellLabel_02_02.Value	= _zeta_Label;
					
					row03.Visible				= false;

					gridPipeComponentParameters.CurrentCell = cellValue_02_02;
				}
				else if (this.PipeComponent is StraightLineOld)
				{
					gridPipeComponentParameters.Visible = true;

					StraightLineOld straightLine = (StraightLineOld) this.PipeComponent;

					row01.Visible				= true;
					cellPrompt_01_01.Visible	= true;
					cellLabel_01_01.Visible	= true;
					cellValue_01_01.Visible	= true;
					cellUnit_01_01.Visible	= true;
					cellGap_01.Visible		= true;
					_unitController.UnRegisterByValueCell(cellValue_01_01);
					_unitController.Register(cellValue_01_01, cellUnit_01_01, straightLine.Length, null);
					// The straight-line prompt and label come from a designation lookup that
					// depends on the wizard's Sizing, not from the resource texts.
					Utils.GetSymbolDesignationText(DesignationNumbers.PipeOld, null, cellPrompt_01_01, cellLabel_01_01,  _wizardData.Sizing);

					cellPrompt_01_02.Visible	= true;
					cellLabel_01_02.Visible	= true;
					cellValue_01_02.Visible	= true;
					cellUnit_01_02.Visible	= true;
					_unitController.UnRegisterByValueCell(cellValue_01_02);
					// In this layout zeta moves to the right group of row 1, so the right group of
					// row 2 is hidden below.
					_unitController.Register(cellValue_01_02, cellUnit_01_02, straightLine.Zeta, null);
					cellPrompt_01_02.Value	= _zeta_Prompt;
					cellLabel_01_02.Value	= _zeta_Label;

					row02.Visible				= true;
					cellPrompt_02_01.Visible	= true;
					cellLabel_02_01.Visible	= true;
					cellValue_02_01.Visible	= true;
					cellUnit_02_01.Visible	= true;
					cellGap_02.Visible		= true;
					_unitController.UnRegisterByValueCell(cellValue_02_01);
					_unitController.Register(cellValue_02_01, cellUnit_02_01, straightLine.InnerDiameter, null);
					cellPrompt_02_01.Value	= _innerDiameter_Prompt;
					cellLabel_02_01.Value	= _innerDiameter_Label;

					cellPrompt_02_02.Visible	= false;
					cellLabel_02_02.Visible	= false;
					cellValue_02_02.Visible	= false;
					cellUnit_02_02.Visible	= false;

					row03.Visible				= false;

					gridPipeComponentParameters.CurrentCell = cellValue_01_01;
				}
				else
				{
					gridPipeComponentParameters.Visible = false;
				}

				// Called directly because changes to row and cell visibility may not fire the
				// grid's resize events; this lets the column widths and grid height follow the new
				// layout.
				this.gridPipeComponentParameters_Resize(this, EventArgs.Empty);
			}
			else
			{
				gridPipeComponentParameters.Visible = false;
			}
		}

		#endregion

		#region Control Event Handlers

		/// <summary>
		/// Wired to the grid's Resize and ClientSizeChanged events and to each footer row's
		/// HeightChanged and CellValueChanged events. The visible indexes of the two prompt columns
		/// are passed to ResizeGridColumns, and the grid height is then set to fit its rows.
		/// </summary>
		private void gridPipeComponentParameters_Resize(object sender, EventArgs e)
		{
			Utils.ResizeGridColumns(gridPipeComponentParameters, columnPrompt01.VisibleIndex, columnPrompt02.VisibleIndex);
			Utils.SetActualGridHeight(gridPipeComponentParameters);
		}

		#endregion

		#region Clean Up

		/// <summary>
		/// Disposes the designer container when it exists, then lets the base class release the
		/// rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridPipeComponentParameters = new Xceed.Grid.GridControl();
			this.columnPrompt01 = new Xceed.Grid.Column();
			this.columnLabel01 = new Xceed.Grid.Column();
			this.columnValue01 = new Xceed.Grid.Column();
			this.columnUnit01 = new Xceed.Grid.Column();
			this.columnPrompt02 = new Xceed.Grid.Column();
			this.columnLabel02 = new Xceed.Grid.Column();
			this.columnValue02 = new Xceed.Grid.Column();
			this.columnGap = new Xceed.Grid.Column();
			this.columnUnit02 = new Xceed.Grid.Column();
			this.rowDataTemplate = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column5 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column6 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column7 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column8 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column9 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column10 = new Xceed.Grid.DataCell();
			this.row01 = new Xceed.Grid.ValueRow();
			this.cellPrompt_01_01 = new Xceed.Grid.ValueCell();
			this.cellLabel_01_01 = new Xceed.Grid.ValueCell();
			this.cellValue_01_01 = new Xceed.Grid.ValueCell();
			this.cellUnit_01_01 = new Xceed.Grid.ValueCell();
			this.cellPrompt_01_02 = new Xceed.Grid.ValueCell();
			this.cellLabel_01_02 = new Xceed.Grid.ValueCell();
			this.cellValue_01_02 = new Xceed.Grid.ValueCell();
			this.cellGap_01 = new Xceed.Grid.ValueCell();
			this.cellUnit_01_02 = new Xceed.Grid.ValueCell();
			this.row02 = new Xceed.Grid.ValueRow();
			this.cellPrompt_02_01 = new Xceed.Grid.ValueCell();
			this.cellLabel_02_01 = new Xceed.Grid.ValueCell();
			this.cellValue_02_01 = new Xceed.Grid.ValueCell();
			this.cellUnit_02_01 = new Xceed.Grid.ValueCell();
			this.cellPrompt_02_02 = new Xceed.Grid.ValueCell();
			this.cellLabel_02_02 = new Xceed.Grid.ValueCell();
			this.cellValue_02_02 = new Xceed.Grid.ValueCell();
			this.cellGap_02 = new Xceed.Grid.ValueCell();
			this.cellUnit_02_02 = new Xceed.Grid.ValueCell();
			this.row03 = new Xceed.Grid.ValueRow();
			this.cellPrompt_03_01 = new Xceed.Grid.ValueCell();
			this.cellLabel_03_01 = new Xceed.Grid.ValueCell();
			this.cellValue_03_01 = new Xceed.Grid.ValueCell();
			this.cellUnit_03_01 = new Xceed.Grid.ValueCell();
			this.cellPrompt_03_02 = new Xceed.Grid.ValueCell();
			this.cellLabel_03_02 = new Xceed.Grid.ValueCell();
			this.cellValue_03_02 = new Xceed.Grid.ValueCell();
			this.cellGap_03 = new Xceed.Grid.ValueCell();
			this.cellUnit_03_02 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridPipeComponentParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.row01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.row02)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.row03)).BeginInit();
			this.SuspendLayout();
			// 
			// gridPipeComponentParameters
			// 
			this.gridPipeComponentParameters.BackColor = System.Drawing.SystemColors.Control;
			this.gridPipeComponentParameters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridPipeComponentParameters.Columns.Add(this.columnPrompt01);
			this.gridPipeComponentParameters.Columns.Add(this.columnLabel01);
			this.gridPipeComponentParameters.Columns.Add(this.columnValue01);
			this.gridPipeComponentParameters.Columns.Add(this.columnUnit01);
			this.gridPipeComponentParameters.Columns.Add(this.columnPrompt02);
			this.gridPipeComponentParameters.Columns.Add(this.columnLabel02);
			this.gridPipeComponentParameters.Columns.Add(this.columnValue02);
			this.gridPipeComponentParameters.Columns.Add(this.columnGap);
			this.gridPipeComponentParameters.Columns.Add(this.columnUnit02);
			this.gridPipeComponentParameters.DataRowTemplate = this.rowDataTemplate;
			this.gridPipeComponentParameters.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridPipeComponentParameters.FooterRows.Add(this.row01);
			this.gridPipeComponentParameters.FooterRows.Add(this.row02);
			this.gridPipeComponentParameters.FooterRows.Add(this.row03);
			this.gridPipeComponentParameters.Location = new System.Drawing.Point(0, 0);
			this.gridPipeComponentParameters.Margin = new System.Windows.Forms.Padding(0);
			this.gridPipeComponentParameters.MinimumSize = new System.Drawing.Size(400, 20);
			this.gridPipeComponentParameters.Name = "gridPipeComponentParameters";
			this.gridPipeComponentParameters.RowSelectorPane.Visible = false;
			this.gridPipeComponentParameters.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridPipeComponentParameters.SingleClickEdit = true;
			this.gridPipeComponentParameters.Size = new System.Drawing.Size(400, 48);
			this.gridPipeComponentParameters.TabIndex = 3;
			this.gridPipeComponentParameters.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.gridPipeComponentParameters.Resize += new System.EventHandler(this.gridPipeComponentParameters_Resize);
			this.gridPipeComponentParameters.ClientSizeChanged += new System.EventHandler(this.gridPipeComponentParameters_Resize);
			// 
			// columnPrompt01
			// 
			this.columnPrompt01.CanBeSorted = false;
			this.columnPrompt01.ReadOnly = true;
			this.columnPrompt01.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnPrompt01.VisibleIndex = 0;
			this.columnPrompt01.Width = 150;
			this.columnPrompt01.Initialize("column2", typeof(string));
			// 
			// columnLabel01
			// 
			this.columnLabel01.CanBeSorted = false;
			this.columnLabel01.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.columnLabel01.ReadOnly = true;
			this.columnLabel01.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnLabel01.VisibleIndex = 1;
			this.columnLabel01.Width = 35;
			this.columnLabel01.Initialize("column3", typeof(string));
			// 
			// columnValue01
			// 
			this.columnValue01.CanBeSorted = false;
			this.columnValue01.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnValue01.VisibleIndex = 2;
			this.columnValue01.Width = 50;
			this.columnValue01.Initialize("column4", typeof(decimal));
			// 
			// columnUnit01
			// 
			this.columnUnit01.CanBeSorted = false;
			this.columnUnit01.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnUnit01.VisibleIndex = 3;
			this.columnUnit01.Width = 60;
			this.columnUnit01.Initialize("column5", typeof(string));
			// 
			// columnPrompt02
			// 
			this.columnPrompt02.CanBeSorted = false;
			this.columnPrompt02.VisibleIndex = 5;
			this.columnPrompt02.Width = 150;
			this.columnPrompt02.Initialize("column6", typeof(string));
			// 
			// columnLabel02
			// 
			this.columnLabel02.CanBeSorted = false;
			this.columnLabel02.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.columnLabel02.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.columnLabel02.VisibleIndex = 6;
			this.columnLabel02.Width = 35;
			this.columnLabel02.Initialize("column7", typeof(string));
			// 
			// columnValue02
			// 
			this.columnValue02.CanBeSorted = false;
			this.columnValue02.VisibleIndex = 7;
			this.columnValue02.Width = 50;
			this.columnValue02.Initialize("column8", typeof(string));
			// 
			// columnGap
			// 
			this.columnGap.CanBeSorted = false;
			this.columnGap.Visible = false;
			this.columnGap.VisibleIndex = 4;
			this.columnGap.Width = 5;
			this.columnGap.Initialize("column9", typeof(string));
			// 
			// columnUnit02
			// 
			this.columnUnit02.VisibleIndex = 8;
			this.columnUnit02.Width = 60;
			this.columnUnit02.Initialize("column10", typeof(string));
			// 
			// rowDataTemplate
			// 
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column2);
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column3);
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column4);
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column5);
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column6);
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column7);
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column8);
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column9);
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column10);
			this.rowDataTemplate.Height = 0;
			// 
			// celldataRowTemplate1column2
			// 
			this.celldataRowTemplate1column2.Initialize("column2");
			// 
			// celldataRowTemplate1column3
			// 
			this.celldataRowTemplate1column3.Initialize("column3");
			// 
			// celldataRowTemplate1column4
			// 
			this.celldataRowTemplate1column4.Initialize("column4");
			// 
			// celldataRowTemplate1column5
			// 
			this.celldataRowTemplate1column5.Initialize("column5");
			// 
			// celldataRowTemplate1column6
			// 
			this.celldataRowTemplate1column6.Initialize("column6");
			// 
			// celldataRowTemplate1column7
			// 
			this.celldataRowTemplate1column7.Initialize("column7");
			// 
			// celldataRowTemplate1column8
			// 
			this.celldataRowTemplate1column8.Initialize("column8");
			// 
			// celldataRowTemplate1column9
			// 
			this.celldataRowTemplate1column9.Initialize("column9");
			// 
			// celldataRowTemplate1column10
			// 
			this.celldataRowTemplate1column10.Initialize("column10");
			// 
			// row01
			// 
			this.row01.AutoHeightMode = Xceed.Grid.AutoHeightMode.Grow;
			this.row01.BackColor = System.Drawing.SystemColors.Window;
			this.row01.CanBeSelected = false;
			this.row01.Cells.Add(this.cellPrompt_01_01);
			this.row01.Cells.Add(this.cellLabel_01_01);
			this.row01.Cells.Add(this.cellValue_01_01);
			this.row01.Cells.Add(this.cellUnit_01_01);
			this.row01.Cells.Add(this.cellPrompt_01_02);
			this.row01.Cells.Add(this.cellLabel_01_02);
			this.row01.Cells.Add(this.cellValue_01_02);
			this.row01.Cells.Add(this.cellGap_01);
			this.row01.Cells.Add(this.cellUnit_01_02);
			this.row01.FitHeightToEditors = true;
			this.row01.MinHeight = 21;
			this.row01.HeightChanged += new System.EventHandler(this.gridPipeComponentParameters_Resize);
			this.row01.CellValueChanged += new System.EventHandler(this.gridPipeComponentParameters_Resize);
			// 
			// cellPrompt_01_01
			// 
			this.cellPrompt_01_01.CanBeCurrent = false;
			this.cellPrompt_01_01.ReadOnly = true;
			this.cellPrompt_01_01.Value = "Radius";
			this.cellPrompt_01_01.Initialize("column2");
			// 
			// cellLabel_01_01
			// 
			this.cellLabel_01_01.CanBeCurrent = false;
			this.cellLabel_01_01.ReadOnly = true;
			this.cellLabel_01_01.Value = "R";
			this.cellLabel_01_01.Initialize("column3");
			// 
			// cellValue_01_01
			// 
			this.cellValue_01_01.Value = "28";
			this.cellValue_01_01.Initialize("column4");
			// 
			// cellUnit_01_01
			// 
			this.cellUnit_01_01.Initialize("column5");
			// 
			// cellPrompt_01_02
			// 
			this.cellPrompt_01_02.CanBeCurrent = false;
			this.cellPrompt_01_02.ReadOnly = true;
			this.cellPrompt_01_02.Value = "Angle";
			this.cellPrompt_01_02.Initialize("column6");
			// 
			// cellLabel_01_02
			// 
			this.cellLabel_01_02.CanBeCurrent = false;
			this.cellLabel_01_02.ReadOnly = true;
			this.cellLabel_01_02.Initialize("column7");
			// 
			// cellValue_01_02
			// 
			this.cellValue_01_02.Value = "90";
			this.cellValue_01_02.Initialize("column8");
			// 
			// cellGap_01
			// 
			this.cellGap_01.CanBeCurrent = false;
			this.cellGap_01.ReadOnly = true;
			this.cellGap_01.Visible = false;
			this.cellGap_01.Initialize("column9");
			// 
			// cellUnit_01_02
			// 
			this.cellUnit_01_02.Initialize("column10");
			// 
			// row02
			// 
			this.row02.AutoHeightMode = Xceed.Grid.AutoHeightMode.Grow;
			this.row02.BackColor = System.Drawing.SystemColors.Window;
			this.row02.CanBeSelected = false;
			this.row02.Cells.Add(this.cellPrompt_02_01);
			this.row02.Cells.Add(this.cellLabel_02_01);
			this.row02.Cells.Add(this.cellValue_02_01);
			this.row02.Cells.Add(this.cellUnit_02_01);
			this.row02.Cells.Add(this.cellPrompt_02_02);
			this.row02.Cells.Add(this.cellLabel_02_02);
			this.row02.Cells.Add(this.cellValue_02_02);
			this.row02.Cells.Add(this.cellGap_02);
			this.row02.Cells.Add(this.cellUnit_02_02);
			this.row02.FitHeightToEditors = true;
			this.row02.MinHeight = 21;
			this.row02.HeightChanged += new System.EventHandler(this.gridPipeComponentParameters_Resize);
			this.row02.CellValueChanged += new System.EventHandler(this.gridPipeComponentParameters_Resize);
			// 
			// cellPrompt_02_01
			// 
			this.cellPrompt_02_01.CanBeCurrent = false;
			this.cellPrompt_02_01.ReadOnly = true;
			this.cellPrompt_02_01.Value = "Inner diameter";
			this.cellPrompt_02_01.Initialize("column2");
			// 
			// cellLabel_02_01
			// 
			this.cellLabel_02_01.CanBeCurrent = false;
			this.cellLabel_02_01.ReadOnly = true;
			this.cellLabel_02_01.Value = "De";
			this.cellLabel_02_01.Initialize("column3");
			// 
			// cellValue_02_01
			// 
			this.cellValue_02_01.Value = "18,1";
			this.cellValue_02_01.Initialize("column4");
			// 
			// cellUnit_02_01
			// 
			this.cellUnit_02_01.Initialize("column5");
			// 
			// cellPrompt_02_02
			// 
			this.cellPrompt_02_02.CanBeCurrent = false;
			this.cellPrompt_02_02.ReadOnly = true;
			this.cellPrompt_02_02.Value = "Zeta";
			this.cellPrompt_02_02.Initialize("column6");
			// 
			// cellLabel_02_02
			// 
			this.cellLabel_02_02.CanBeCurrent = false;
			this.cellLabel_02_02.ReadOnly = true;
			this.cellLabel_02_02.Initialize("column7");
			// 
			// cellValue_02_02
			// 
			this.cellValue_02_02.Value = "0,21";
			this.cellValue_02_02.Initialize("column8");
			// 
			// cellGap_02
			// 
			this.cellGap_02.CanBeCurrent = false;
			this.cellGap_02.ReadOnly = true;
			this.cellGap_02.Visible = false;
			this.cellGap_02.Initialize("column9");
			// 
			// cellUnit_02_02
			// 
			this.cellUnit_02_02.CanBeCurrent = false;
			this.cellUnit_02_02.ReadOnly = true;
			this.cellUnit_02_02.Initialize("column10");
			// 
			// row03
			// 
			this.row03.BackColor = System.Drawing.SystemColors.Window;
			this.row03.Cells.Add(this.cellPrompt_03_01);
			this.row03.Cells.Add(this.cellLabel_03_01);
			this.row03.Cells.Add(this.cellValue_03_01);
			this.row03.Cells.Add(this.cellUnit_03_01);
			this.row03.Cells.Add(this.cellPrompt_03_02);
			this.row03.Cells.Add(this.cellLabel_03_02);
			this.row03.Cells.Add(this.cellValue_03_02);
			this.row03.Cells.Add(this.cellGap_03);
			this.row03.Cells.Add(this.cellUnit_03_02);
			this.row03.MinHeight = 21;
			this.row03.Visible = false;
			this.row03.HeightChanged += new System.EventHandler(this.gridPipeComponentParameters_Resize);
			this.row03.CellValueChanged += new System.EventHandler(this.gridPipeComponentParameters_Resize);
			// 
			// cellPrompt_03_01
			// 
			this.cellPrompt_03_01.CanBeCurrent = false;
			this.cellPrompt_03_01.ReadOnly = true;
			this.cellPrompt_03_01.Initialize("column2");
			// 
			// cellLabel_03_01
			// 
			this.cellLabel_03_01.CanBeCurrent = false;
			this.cellLabel_03_01.ReadOnly = true;
			this.cellLabel_03_01.Initialize("column3");
			// 
			// cellValue_03_01
			// 
			this.cellValue_03_01.Initialize("column4");
			// 
			// cellUnit_03_01
			// 
			this.cellUnit_03_01.Initialize("column5");
			// 
			// cellPrompt_03_02
			// 
			this.cellPrompt_03_02.CanBeCurrent = false;
			this.cellPrompt_03_02.ReadOnly = true;
			this.cellPrompt_03_02.Initialize("column6");
			// 
			// cellLabel_03_02
			// 
			this.cellLabel_03_02.CanBeCurrent = false;
			this.cellLabel_03_02.ReadOnly = true;
			this.cellLabel_03_02.Initialize("column7");
			// 
			// cellValue_03_02
			// 
			this.cellValue_03_02.Initialize("column8");
			// 
			// cellGap_03
			// 
			this.cellGap_03.CanBeCurrent = false;
			this.cellGap_03.ReadOnly = true;
			this.cellGap_03.Visible = false;
			this.cellGap_03.Initialize("column9");
			// 
			// cellUnit_03_02
			// 
			this.cellUnit_03_02.Initialize("column10");
			// 
			// CtlPipeComponentParameters
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.gridPipeComponentParameters);
			this.MinimumSize = new System.Drawing.Size(400, 20);
			this.Name = "CtlPipeComponentParameters";
			this.Size = new System.Drawing.Size(400, 48);
			((System.ComponentModel.ISupportInitialize)(this.gridPipeComponentParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.row01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.row02)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.row03)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
