/*
 * Shows a valve's general data as a grid: manufacturer, standard and customized article number,
 * quantity of valves, bonnet/lifting device, body material, the two national board numbers and the
 * TÜV number. Each datum is a header row under one fixed group caption, with three cells: a narrow
 * marker cell, a label and a value. Assigning Valve only stores the valve. A later
 * IBaseView.Update, run on the UI thread, calls PopulateForm, which binds the value cells, fills
 * the label and marker texts, registers the marker cells for comments and applies the column's
 * read-only rule. Two edit handlers rebind their cells when editing ends, and a resize handler
 * recomputes column widths.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.Grid;
using Xceed.UI;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Views;

namespace Pelvirel.Valvestar.UI
{
  /// <summary>
  /// Summary description for UserControlGeneral.
  /// </summary>
  public class UserControlGeneral : System.Windows.Forms.UserControl, IValveView
  {
    #region Fields
    /// <summary>
    /// The valve being shown; it is set only through the Valve property and read by PopulateForm
    /// and both EditLeft handlers. It stays null until a valve is assigned, and while it is null
    /// PopulateForm does not run.
    /// </summary>
    private Valve _currentValve;

    private XceedGridUnitController unitController1 = new XceedGridUnitController();
    /// <summary>
    /// A single controller for the control's lifetime, so the Register calls repeated on every
    /// PopulateForm all go to this same instance.
    /// </summary>
    private CommentsController commentsController1 = new CommentsController();
    #endregion

    #region UserInterfaceDefinition
    /// <summary>
    /// The grid has three columns, matched to cells by the names passed to Initialize: column2
    /// ("column2", visible index 0, width 40) holds the marker cells, column3 ("Field name") holds
    /// the labels and columnValues ("Field value") holds the values.
    /// </summary>
    private Xceed.Grid.GridControl gridControlGeneral;
    private Xceed.Grid.Column column3;
    private Xceed.Grid.Column columnValues;
    private Xceed.Grid.DataRow dataRow1;
    private Xceed.Grid.DataCell celldataRow1Fieldname;
    private Xceed.Grid.DataCell celldataRow1Fieldvalue;
    private Xceed.Grid.ValueRow valueRow6;
    private Xceed.Grid.ValueCell cellLabelP0;
    private Xceed.Grid.ValueRow valueRow4;
    private Xceed.Grid.ValueCell cellvalueRow4Fieldname;
    private Xceed.Grid.ValueCell cellValueArticleNumber;
    private Xceed.Grid.ValueCell cellvalueLiftingDevice;
    private Xceed.Grid.ValueRow valueRow1;
    private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
    private Xceed.Grid.ValueCell cellValueBodyMaterial;
    private Xceed.Grid.Column column2;
    private Xceed.Grid.DataCell celldataRow1column2;
    private Xceed.Grid.ValueCell cellvalueRow6column2;
    private Xceed.Grid.ValueCell cellvalueRow4column2;
    private Xceed.Grid.ValueCell cellvalueRow1column2;
    #endregion

    /// <summary>
    /// The fixed caption row above the header rows; its NoGroupText is the caption shown.
    /// </summary>
    private GroupByRow groupByRow1;
    private ValueRow rowManufacturer;
    private ValueCell cellvalueRow5Fieldname;
    private ValueCell cellValueManufacturer;
    private ValueCell cellvalueRow5column2;
    private ValueRow rowLiftGasAPI;
    private ValueCell cellvalueRow5Fieldname1;
    private ValueCell cellValueBoardGases;
    private ValueCell cellvalueRow5column21;
    private ValueRow rowLiftLiquidAPI;
    private ValueCell cellvalueRow7Fieldname;
    private ValueCell cellValueBoardLiquids;
    private ValueCell cellvalueRow7column2;
    private ValueCell cellvalueRow3Fieldname;
    private ValueCell cellValueLiftCharLiquidADA2;
    private ValueCell cellvalueRow3column1;
    private ValueCell cellvalueRow3column2;
    /// <summary>
    /// This row starts hidden (Visible = false).
    /// </summary>
    private ValueRow valueRow2;
    private ValueCell cellvalueRow2Fieldname;
    private ValueCell cellValueBoardTUV;
    private ValueCell cellvalueRow2column2;
    private ValueRow valueRow3;
    private ValueCell cellvalueRow3Fieldname1;
    private ValueCell cellValueArticleNumberCustomized;
    private ValueCell cellvalueRow3column21;
    /// <summary>
    /// Starts hidden like valueRow3, yet PopulateForm still binds and registers its cells.
    /// </summary>
    private ValueRow rowQuantityOfValves;
    private ValueCell cellvalueRow5Fieldname2;
    private ValueCell cellValueQuantityOfValves;
    private ValueCell cellvalueRow5column22;
    
    /// <summary>
    /// The designer code never assigns this container, so Dispose finds it null unless something
    /// else sets it.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Only builds the grid; the control shows no valve data until Valve is set and
    /// IBaseView.Update is called.
    /// </summary>
    public UserControlGeneral()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only on an explicit Dispose (disposing true), not from the
      // finalizer path.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      // The base call is required in both paths so the UserControl releases its own handle and
      // child controls.
      base.Dispose(disposing);
    }

    /// <summary>
    /// The BeginInit/EndInit pairs and SuspendLayout/ResumeLayout make the grid and rows take all
    /// settings as one batch. The order of the HeaderRows.Add calls is the on-screen order of the
    /// rows.
    /// </summary>
    private void InitializeComponent()
    {
      this.gridControlGeneral = new Xceed.Grid.GridControl();
      this.column3 = new Xceed.Grid.Column();
      this.columnValues = new Xceed.Grid.Column();
      this.column2 = new Xceed.Grid.Column();
      this.dataRow1 = new Xceed.Grid.DataRow();
      this.celldataRow1Fieldname = new Xceed.Grid.DataCell();
      this.celldataRow1Fieldvalue = new Xceed.Grid.DataCell();
      this.celldataRow1column2 = new Xceed.Grid.DataCell();
      this.groupByRow1 = new Xceed.Grid.GroupByRow();
      this.rowManufacturer = new Xceed.Grid.ValueRow();
      this.cellvalueRow5Fieldname = new Xceed.Grid.ValueCell();
      this.cellValueManufacturer = new Xceed.Grid.ValueCell();
      this.cellvalueRow5column2 = new Xceed.Grid.ValueCell();
      this.valueRow6 = new Xceed.Grid.ValueRow();
      this.cellLabelP0 = new Xceed.Grid.ValueCell();
      this.cellValueArticleNumber = new Xceed.Grid.ValueCell();
      this.cellvalueRow6column2 = new Xceed.Grid.ValueCell();
      this.valueRow3 = new Xceed.Grid.ValueRow();
      this.cellvalueRow3Fieldname1 = new Xceed.Grid.ValueCell();
      this.cellValueArticleNumberCustomized = new Xceed.Grid.ValueCell();
      this.cellvalueRow3column21 = new Xceed.Grid.ValueCell();
      this.rowQuantityOfValves = new Xceed.Grid.ValueRow();
      this.cellvalueRow5Fieldname2 = new Xceed.Grid.ValueCell();
      this.cellValueQuantityOfValves = new Xceed.Grid.ValueCell();
      this.cellvalueRow5column22 = new Xceed.Grid.ValueCell();
      this.valueRow4 = new Xceed.Grid.ValueRow();
      this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
      this.cellvalueLiftingDevice = new Xceed.Grid.ValueCell();
      this.cellvalueRow4column2 = new Xceed.Grid.ValueCell();
      this.valueRow1 = new Xceed.Grid.ValueRow();
      this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
      this.cellValueBodyMaterial = new Xceed.Grid.ValueCell();
      this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
      this.rowLiftGasAPI = new Xceed.Grid.ValueRow();
      this.cellvalueRow5Fieldname1 = new Xceed.Grid.ValueCell();
      this.cellValueBoardGases = new Xceed.Grid.ValueCell();
      this.cellvalueRow5column21 = new Xceed.Grid.ValueCell();
      this.rowLiftLiquidAPI = new Xceed.Grid.ValueRow();
      this.cellvalueRow7Fieldname = new Xceed.Grid.ValueCell();
      this.cellValueBoardLiquids = new Xceed.Grid.ValueCell();
      this.cellvalueRow7column2 = new Xceed.Grid.ValueCell();
      this.valueRow2 = new Xceed.Grid.ValueRow();
      this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
      this.cellValueBoardTUV = new Xceed.Grid.ValueCell();
      this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
      this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
      this.cellValueLiftCharLiquidADA2 = new Xceed.Grid.ValueCell();
      this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
      this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowManufacturer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowQuantityOfValves)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowLiftGasAPI)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowLiftLiquidAPI)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
      this.SuspendLayout();
      // 
      // gridControlGeneral
      // 
      this.gridControlGeneral.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.gridControlGeneral.Columns.Add(this.column3);
      this.gridControlGeneral.Columns.Add(this.columnValues);
      this.gridControlGeneral.Columns.Add(this.column2);
      this.gridControlGeneral.DataRowTemplate = this.dataRow1;
      this.gridControlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControlGeneral.FixedHeaderRows.Add(this.groupByRow1);
      this.gridControlGeneral.HeaderRows.Add(this.rowManufacturer);
      this.gridControlGeneral.HeaderRows.Add(this.valueRow6);
      this.gridControlGeneral.HeaderRows.Add(this.valueRow3);
      this.gridControlGeneral.HeaderRows.Add(this.rowQuantityOfValves);
      this.gridControlGeneral.HeaderRows.Add(this.valueRow4);
      this.gridControlGeneral.HeaderRows.Add(this.valueRow1);
      this.gridControlGeneral.HeaderRows.Add(this.rowLiftGasAPI);
      this.gridControlGeneral.HeaderRows.Add(this.rowLiftLiquidAPI);
      this.gridControlGeneral.HeaderRows.Add(this.valueRow2);
      this.gridControlGeneral.Location = new System.Drawing.Point(0, 0);
      this.gridControlGeneral.Name = "gridControlGeneral";
      this.gridControlGeneral.RowSelectorPane.Visible = false;
      this.gridControlGeneral.ScrollBars = Xceed.Grid.GridScrollBars.Both;
      this.gridControlGeneral.SelectionMode = System.Windows.Forms.SelectionMode.One;
      this.gridControlGeneral.ShowFocusRectangle = false;
      this.gridControlGeneral.ShowTreeLines = false;
      this.gridControlGeneral.Size = new System.Drawing.Size(640, 176);
      this.gridControlGeneral.TabIndex = 78;
      this.gridControlGeneral.UIStyle = Xceed.UI.UIStyle.WindowsXP;
      this.gridControlGeneral.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
      // 
      // column3
      // 
      this.column3.BackColor = System.Drawing.SystemColors.Window;
      this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
      this.column3.ReadOnly = true;
      this.column3.SortDirection = Xceed.Grid.SortDirection.None;
      this.column3.Title = "Designation";
      this.column3.VisibleIndex = 1;
      this.column3.Width = 282;
      this.column3.Initialize("Field name", typeof(string));
      // 
      // columnValues
      // 
      this.columnValues.BackColor = System.Drawing.SystemColors.Window;
      this.columnValues.ForeColor = System.Drawing.SystemColors.WindowText;

      this.columnValues.SortDirection = Xceed.Grid.SortDirection.None;
      this.columnValues.Title = "Value";
      this.columnValues.VisibleIndex = 2;
      this.columnValues.Width = 230;
      this.columnValues.Initialize("Field value", typeof(string));
      // 
      // column2
      // 
      this.column2.SortDirection = Xceed.Grid.SortDirection.None;
      this.column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.column2.VisibleIndex = 0;
      this.column2.Width = 40;
      this.column2.Initialize("column2", typeof(string));
      // 
      // dataRow1
      // 
      this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
      this.dataRow1.Cells.Add(this.celldataRow1Fieldvalue);
      this.dataRow1.Cells.Add(this.celldataRow1column2);
      // 
      // celldataRow1Fieldname
      // 
      this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.celldataRow1Fieldname.Initialize("Field name");
      // 
      // celldataRow1Fieldvalue
      // 
      this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
      this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.celldataRow1Fieldvalue.Initialize("Field value");
      // 
      // celldataRow1column2
      // 
      this.celldataRow1column2.Initialize("column2");
      // 
      // groupByRow1
      // 
      this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
      this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.groupByRow1.Height = 22;
      this.groupByRow1.NoGroupText = "General";
      this.groupByRow1.Tag = ((object)("groupByRow1"));
      // 
      // rowManufacturer
      // 
      this.rowManufacturer.Cells.Add(this.cellvalueRow5Fieldname);
      this.rowManufacturer.Cells.Add(this.cellValueManufacturer);
      this.rowManufacturer.Cells.Add(this.cellvalueRow5column2);
      this.rowManufacturer.Height = 22;
      this.rowManufacturer.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      // 
      // cellvalueRow5Fieldname
      // 
      this.cellvalueRow5Fieldname.CanBeCurrent = false;
      this.cellvalueRow5Fieldname.Value = "Manufacturer";
      this.cellvalueRow5Fieldname.Initialize("Field name");
      // 
      // cellValueManufacturer
      // 
      this.cellValueManufacturer.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellValueManufacturer.ReadOnly = false;
      this.cellValueManufacturer.Initialize("Field value");
      // 
      // cellvalueRow5column2
      // 
      this.cellvalueRow5column2.Initialize("column2");
      this.cellvalueRow5column2.CanBeCurrent = false;
      // 
      // valueRow6
      // 
      this.valueRow6.BackColor = System.Drawing.SystemColors.Window;
      this.valueRow6.Cells.Add(this.cellLabelP0);
      this.valueRow6.Cells.Add(this.cellValueArticleNumber);
      this.valueRow6.Cells.Add(this.cellvalueRow6column2);
      this.valueRow6.ForeColor = System.Drawing.SystemColors.WindowText;
      this.valueRow6.Height = 22;
      // 
      // cellLabelP0
      // 
      this.cellLabelP0.CanBeCurrent = false;
      this.cellLabelP0.ReadOnly = true;
      this.cellLabelP0.Value = "Article number";
      this.cellLabelP0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellLabelP0.Initialize("Field name");
      // 
      // cellValueArticleNumber
      // 
      this.cellValueArticleNumber.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellValueArticleNumber.ReadOnly = false;
      this.cellValueArticleNumber.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellValueArticleNumber.Initialize("Field value");
      // 
      // cellvalueRow6column2
      // 
      this.cellvalueRow6column2.Initialize("column2");
      this.cellvalueRow6column2.CanBeCurrent = false;
      // 
      // valueRow3
      // 
      this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname1);
      this.valueRow3.Cells.Add(this.cellValueArticleNumberCustomized);
      this.valueRow3.Cells.Add(this.cellvalueRow3column21);
      this.valueRow3.Height = 22;
      this.valueRow3.Visible = false;
      // 
      // cellvalueRow3Fieldname1
      // 
      this.cellvalueRow3Fieldname1.CanBeCurrent = false;
      this.cellvalueRow3Fieldname1.ReadOnly = true;
      this.cellvalueRow3Fieldname1.Value = "Customized article number";
      this.cellvalueRow3Fieldname1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellvalueRow3Fieldname1.Initialize("Field name");
      // 
      // cellValueArticleNumberCustomized
      // 
      this.cellValueArticleNumberCustomized.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellValueArticleNumberCustomized.ReadOnly = false;
      this.cellValueArticleNumberCustomized.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellValueArticleNumberCustomized.Initialize("Field value");
      this.cellValueArticleNumberCustomized.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.cellValueArticleNumberCustomized_EditLeft);
      // 
      // cellvalueRow3column21
      // 
      this.cellvalueRow3column21.Initialize("column2");
      this.cellvalueRow3column21.CanBeCurrent = false;
      // 
      // rowQuantityOfValves
      // 
      this.rowQuantityOfValves.Cells.Add(this.cellvalueRow5Fieldname2);
      this.rowQuantityOfValves.Cells.Add(this.cellValueQuantityOfValves);
      this.rowQuantityOfValves.Cells.Add(this.cellvalueRow5column22);
      this.rowQuantityOfValves.Height = 22;
      this.rowQuantityOfValves.Visible = false;
      // 
      // cellvalueRow5Fieldname2
      // 
      this.cellvalueRow5Fieldname2.CanBeCurrent = false;
      this.cellvalueRow5Fieldname2.Value = "Quantity of valves";
      this.cellvalueRow5Fieldname2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellvalueRow5Fieldname2.Initialize("Field name");
      // 
      // cellValueQuantityOfValves
      // 
      this.cellValueQuantityOfValves.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellValueQuantityOfValves.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellValueQuantityOfValves.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.cellValueQuantityOfValves_EditLeft);
      this.cellValueQuantityOfValves.Initialize("Field value");
      // 
      // cellvalueRow5column22
      // 
      this.cellvalueRow5column22.CanBeCurrent = false;
      this.cellvalueRow5column22.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellvalueRow5column22.Initialize("column2");
      // 
      // valueRow4
      // 
      this.valueRow4.BackColor = System.Drawing.SystemColors.Window;
      this.valueRow4.Cells.Add(this.cellvalueRow4Fieldname);
      this.valueRow4.Cells.Add(this.cellvalueLiftingDevice);
      this.valueRow4.Cells.Add(this.cellvalueRow4column2);
      this.valueRow4.ForeColor = System.Drawing.SystemColors.WindowText;
      this.valueRow4.Height = 22;
      // 
      // cellvalueRow4Fieldname
      // 
      this.cellvalueRow4Fieldname.CanBeCurrent = false;
      this.cellvalueRow4Fieldname.ReadOnly = false;
      this.cellvalueRow4Fieldname.Value = "Bonnet / Lifting device";
      this.cellvalueRow4Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellvalueRow4Fieldname.Initialize("Field name");
      // 
      // cellvalueLiftingDevice
      // 
      this.cellvalueLiftingDevice.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellvalueLiftingDevice.ReadOnly = false;
      this.cellvalueLiftingDevice.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellvalueLiftingDevice.Initialize("Field value");
      // 
      // cellvalueRow4column2
      // 
      this.cellvalueRow4column2.Initialize("column2");
      this.cellvalueRow4column2.CanBeCurrent = false;
      // 
      // valueRow1
      // 
      this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
      this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
      this.valueRow1.Cells.Add(this.cellValueBodyMaterial);
      this.valueRow1.Cells.Add(this.cellvalueRow1column2);
      this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.valueRow1.Height = 22;
      // 
      // cellvalueRow1Fieldname
      // 
      this.cellvalueRow1Fieldname.CanBeCurrent = false;
      this.cellvalueRow1Fieldname.ReadOnly = false;
      this.cellvalueRow1Fieldname.Value = "Body material";
      this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellvalueRow1Fieldname.Initialize("Field name");
      // 
      // cellValueBodyMaterial
      // 
      this.cellValueBodyMaterial.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellValueBodyMaterial.ReadOnly = false;
      this.cellValueBodyMaterial.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellValueBodyMaterial.Initialize("Field value");
      // 
      // cellvalueRow1column2
      // 
      this.cellvalueRow1column2.CanBeCurrent = false;
      this.cellvalueRow1column2.Initialize("column2");
      // 
      // rowLiftGasAPI
      // 
      this.rowLiftGasAPI.Cells.Add(this.cellvalueRow5Fieldname1);
      this.rowLiftGasAPI.Cells.Add(this.cellValueBoardGases);
      this.rowLiftGasAPI.Cells.Add(this.cellvalueRow5column21);
      this.rowLiftGasAPI.Height = 22;
      // 
      // cellvalueRow5Fieldname1
      // 
      this.cellvalueRow5Fieldname1.CanBeCurrent = false;
      this.cellvalueRow5Fieldname1.Value = "National board № for gases";
      this.cellvalueRow5Fieldname1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellvalueRow5Fieldname1.Initialize("Field name");
      // 
      // cellValueBoardGases
      // 
      this.cellValueBoardGases.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellValueBoardGases.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellValueBoardGases.Initialize("Field value");
      // 
      // cellvalueRow5column21
      // 
      this.cellvalueRow5column21.CanBeCurrent = false;
      this.cellvalueRow5column21.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellvalueRow5column21.Initialize("column2");
      // 
      // rowLiftLiquidAPI
      // 
      this.rowLiftLiquidAPI.Cells.Add(this.cellvalueRow7Fieldname);
      this.rowLiftLiquidAPI.Cells.Add(this.cellValueBoardLiquids);
      this.rowLiftLiquidAPI.Cells.Add(this.cellvalueRow7column2);
      this.rowLiftLiquidAPI.Height = 22;
      // 
      // cellvalueRow7Fieldname
      // 
      this.cellvalueRow7Fieldname.CanBeCurrent = false;
      this.cellvalueRow7Fieldname.Value = "National board № for liquids";
      this.cellvalueRow7Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellvalueRow7Fieldname.Initialize("Field name");
      // 
      // cellValueBoardLiquids
      // 
      this.cellValueBoardLiquids.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellValueBoardLiquids.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellValueBoardLiquids.Initialize("Field value");
      // 
      // cellvalueRow7column2
      // 
      this.cellvalueRow7column2.CanBeCurrent = false;
      this.cellvalueRow7column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      this.cellvalueRow7column2.Initialize("column2");

      // 
      // valueRow2
      // 
      this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
      this.valueRow2.Cells.Add(this.cellValueBoardTUV);
      this.valueRow2.Cells.Add(this.cellvalueRow2column2);
      this.valueRow2.Height = 22;
      this.valueRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      // 
      // cellvalueRow2Fieldname
      // 
      this.cellvalueRow2Fieldname.CanBeCurrent = false;
      this.cellvalueRow2Fieldname.Value = "TÜV-SV-Nr";
      this.cellvalueRow2Fieldname.Initialize("Field name");
      // 
      // cellValueBoardTUV
      // 
      this.cellValueBoardTUV.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellValueBoardTUV.Initialize("Field value");
      // 
      // cellvalueRow2column2
      // 
      this.cellvalueRow2column2.CanBeCurrent = false;
      this.cellvalueRow2column2.Initialize("column2");
      // 
      // cellvalueRow3Fieldname
      // 
      this.cellvalueRow3Fieldname.CanBeCurrent = false;
      this.cellvalueRow3Fieldname.ReadOnly = false;
      this.cellvalueRow3Fieldname.Value = "Lift characteristic liquid";
      this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      // 
      // cellValueLiftCharLiquidADA2
      // 
      this.cellValueLiftCharLiquidADA2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
      this.cellValueLiftCharLiquidADA2.ReadOnly = false;
      this.cellValueLiftCharLiquidADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
      // 
      // cellvalueRow3column1
      // 
      this.cellvalueRow3column1.CanBeCurrent = false;
      this.cellvalueRow3column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
      // 
      // cellvalueRow3column2
      // 
      this.cellvalueRow3column2.CanBeCurrent = false;

      // 
      // UserControlGeneral
      // 
      this.Controls.Add(this.gridControlGeneral);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.Name = "UserControlGeneral";
      this.Size = new System.Drawing.Size(640, 176);
      this.Load += new System.EventHandler(this.UserControlGeneral_Load);
      ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowManufacturer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowQuantityOfValves)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowLiftGasAPI)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowLiftLiquidAPI)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
      this.ResumeLayout(false);
    }

    #region Methods           
    private void gridControlServiceCondition_Resize(object sender, System.EventArgs e)
    {
      // The type test guarantees the as-cast below yields a non-null grid.
      if (sender is GridControl)
      {
        // Column widths are recomputed whenever the grid changes size, so the value column follows
        // the panel width.
        Utils.ResizeGridColumns(sender as GridControl, 0, false);
      }
    }
    #endregion

    #region IValveView Members

    /// <summary>
    /// The getter returns the stored valve as is, and setting it does not refresh the grid, so the
    /// caller must follow with an Update.
    /// </summary>
    public Valve Valve
    {
      get
      {
        return _currentValve;
      }
      set
      {
        _currentValve = value;
      }
    }
    #endregion

    #region IBaseView Members

    /// <summary>
    /// Nothing to do on Show; all filling happens in Update.
    /// </summary>
    void IBaseView.Show(Target target)
    {

    }

    /// <summary>
    /// This is the only path that fills the grid.
    /// </summary>
    void IBaseView.Update(Target target)
    {

      // If the check were removed, a background caller would touch grid cells directly from its
      // own thread.
      if (!this.InvokeRequired)
      {
        // Updates that arrive before a valve is assigned are ignored, so the grid keeps its
        // designer defaults until Valve is set and a later Update comes in.
        if (_currentValve != null)
        {
          PopulateForm(target);
        }
      }
      else
      {
        // Off the UI thread the call is marshalled back through Invoke, and the same method runs
        // again on the control's thread, so the grid is only touched from there. Invoke blocks the
        // caller until the update finishes.
        this.Invoke(new TargetMethodInvoker((this as IBaseView).Update), new object[] { target });
      }

    }

    #endregion
    /// <summary>
    /// Called again on every Update, so bindings, labels and comment registrations are redone each
    /// time for the current valve.
    /// </summary>
    private void PopulateForm(Target target)
    {
      // Property names go to the binder as strings, so the compiler does not check them. Renaming
      // a valve property means changing the matching string here and in the EditLeft handlers.
      StringBindingController.Bind(cellValueManufacturer, _currentValve, "Manufacturer");
      StringBindingController.Bind(cellValueBoardGases, _currentValve, "ASMENBGS");
      StringBindingController.Bind(cellValueBoardLiquids, _currentValve, "ASMENBL");
      StringBindingController.Bind(cellValueBoardTUV, _currentValve, "TUVLISTNO");
      // Body material and lifting device are read from child objects of the valve; a null Body or
      // LiftingDevice reaches the binder as the data source.
      StringBindingController.Bind(cellValueBodyMaterial, _currentValve.Body, "MATERIAL_FULL_NAME");
      StringBindingController.Bind(cellvalueLiftingDevice, _currentValve.LiftingDevice, "Name");
      StringBindingController.Bind(cellValueArticleNumber, _currentValve, "ArticleNumber");
      StringBindingController.Bind(cellValueArticleNumberCustomized, _currentValve, "ArticleNumberCustomized");
      StringBindingController.Bind(cellValueQuantityOfValves, _currentValve, "QuantityOfValvesStringType");

      // Each label cell and its narrow marker cell in the first column get text for the same
      // designation number; keep these pairs in step with the Register calls below.
      Utils.GetSymbolDesignationText(DesignationNumbers.UMW_Manufacturer, cellvalueRow5column2, cellvalueRow5Fieldname, null);
      // Example of the pairing: the designation General_ArticleNumberStandard fills both
      // cellvalueRow6column2 (marker) and cellLabelP0 (label) of the article-number row, and the
      // same marker cell is registered at that designation below.
      Utils.GetSymbolDesignationText(DesignationNumbers.General_ArticleNumberStandard, cellvalueRow6column2, cellLabelP0, null);
      Utils.GetSymbolDesignationText(DesignationNumbers.UMW_BoardNumberGases, cellvalueRow5column21, cellvalueRow5Fieldname1, null);
      Utils.GetSymbolDesignationText(DesignationNumbers.UMW_BoardNumberLiquids, cellvalueRow7column2, cellvalueRow7Fieldname, null);
      Utils.GetSymbolDesignationText(DesignationNumbers.UMW_TuvNumber, cellvalueRow2column2, cellvalueRow2Fieldname, null);
      Utils.GetSymbolDesignationText(DesignationNumbers.UMW_BonnetLiftingDevice, cellvalueRow4column2, cellvalueRow4Fieldname, null);
      Utils.GetSymbolDesignationText(DesignationNumbers.UMW_BodyMaterial, cellvalueRow1column2, cellvalueRow1Fieldname, null);
      Utils.GetSymbolDesignationText(DesignationNumbers.UMW_ArticleNumberCustomized, cellvalueRow3column21, cellvalueRow3Fieldname1, null);
      Utils.GetSymbolDesignationText(DesignationNumbers.UMW_QuantityOfValves, cellvalueRow5column22, cellvalueRow5Fieldname2, null);

      // Registering ties each marker cell to a designation so comments for that field can be shown
      // in it.
      commentsController1.Register(DesignationNumbers.UMW_Manufacturer, cellvalueRow5column2);
      // The registered marker cells are the ones the designation texts were written to just above.
      commentsController1.Register(DesignationNumbers.General_ArticleNumberStandard, cellvalueRow6column2);
      commentsController1.Register(DesignationNumbers.UMW_BoardNumberGases, cellvalueRow5column21);
      commentsController1.Register(DesignationNumbers.UMW_BoardNumberLiquids, cellvalueRow7column2);
      commentsController1.Register(DesignationNumbers.UMW_TuvNumber, cellvalueRow2column2);
      commentsController1.Register(DesignationNumbers.UMW_BonnetLiftingDevice, cellvalueRow4column2);
      commentsController1.Register(DesignationNumbers.UMW_BodyMaterial, cellvalueRow1column2);
      commentsController1.Register(DesignationNumbers.UMW_ArticleNumberCustomized, cellvalueRow3column21);
      commentsController1.Register(DesignationNumbers.UMW_QuantityOfValves, cellvalueRow5column22);

      // Comments are refreshed from the valve's parent sizing for the valve report section, after
      // all marker cells are registered.
      commentsController1.UpdateSizing(_currentValve.ParentSizing, ReportSectionsEnumeration.ValveGeneral);

      // This call applies to the whole value column, so it overrides any per-cell ReadOnly set
      // earlier in this method or by the designer.
      Utils.SetColumnReadonlyDependOnAppMode(columnValues, Mode.Superuser);

      // The column-wide read-only rule set just above would also lock these two cells, so they are
      // reopened after it; these two stay editable whatever the application mode.
      cellValueArticleNumberCustomized.ReadOnly = false;
      cellValueQuantityOfValves.ReadOnly = false;
    }   

    /// <summary>
    /// The Load event fires once, when the control is first shown, and is independent of Update, so
    /// the caption is set whether or not a valve has been assigned.
    /// </summary>
    private void UserControlGeneral_Load(object sender, System.EventArgs e)
    {
      // The designer's "General" caption is replaced here by the localized resource text once the
      // control loads.
      groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlGeneral.groupByRow1");
    }

    /// <summary>
    /// Wired in InitializeComponent to the customized article number cell; it binds against
    /// whatever valve is current when the edit ends.
    /// </summary>
    private void cellValueArticleNumberCustomized_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
    {
      // Leaving the editor rebinds the cell, so what it shows is read back from the valve after
      // the edit instead of the raw typed text.
      StringBindingController.Bind(cellValueArticleNumberCustomized, _currentValve, "ArticleNumberCustomized");
    }

    /// <summary>
    /// Wired in InitializeComponent to the quantity cell; it uses the same property name as
    /// PopulateForm, so both places must change together.
    /// </summary>
    private void cellValueQuantityOfValves_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
    {
      // The quantity is bound through its string form, so rebinding after the edit shows the value
      // as the valve holds it.
      StringBindingController.Bind(cellValueQuantityOfValves, _currentValve, "QuantityOfValvesStringType");
    }
  }
}
