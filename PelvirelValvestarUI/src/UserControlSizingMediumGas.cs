/*
 * Shows and edits the gas medium of a sizing in an Xceed grid with five fixed header rows:
 * designation, formula, molar mass, isentropic exponent and compressibility factor. A caller
 * assigns Sizing, then calls IBaseView.Update, which moves to the UI thread if needed and runs
 * PopulateForm. PopulateForm binds the name and formula cells to the Gas object and registers the
 * three numeric rows with the unit controller. It then fills labels and symbols from designation
 * numbers and hands the marker cells to the comments controller. Resizing the grid refits its
 * columns.
 */
#region Using directives

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Components;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;

#endregion Using directives

namespace Pelvirel.Valvestar.UI
{
  /// <summary>
  /// Grid panel for the gas medium of the current sizing. Each header row is one property; the data
  /// row template is never filled. The panel is filled only through IBaseView.Update, never when
  /// Sizing is assigned.
  /// </summary>
  public class UserControlSizingMediumGas : UserControl, ISizingView, IBaseView
  {
    #region Private data members

    /// <summary>
    /// Read by PopulateForm, which also needs this sizing's Medium to be non-null and a Gas.
    /// </summary>
    private Pelvirel.Valvestar.Core.Sizings.Sizing _currentSizing;

    /// <summary>
    /// One instance lives as long as the control, so each PopulateForm call registers the same
    /// cells with it again.
    /// </summary>
    private Pelvirel.Valvestar.UI.Components.XceedGridUnitController unitController1 = new Pelvirel.Valvestar.UI.Components.XceedGridUnitController();

    /// <summary>
    /// Maps designation numbers to the marker cells in column3 and fills them from the sizing's
    /// comments.
    /// </summary>
    private Pelvirel.Valvestar.UI.Components.CommentsController commentsController1 = new Pelvirel.Valvestar.UI.Components.CommentsController();

    /// <summary>
    /// Cells bind to columns by field name: "Field name" is the label, "Field value" the value,
    /// column1 the unit, column2 the symbol and column3 the comment marker. The on-screen order
    /// comes from VisibleIndex: marker, label, symbol, value, then unit.
    /// </summary>
    private GridControl gridControlGas;
    private Column column20;
    private Column column21;
    private Column column1;
    private Column column2;
    private DataRow dataRow5;
    private DataCell dataCell10;
    private DataCell dataCell11;
    private DataCell celldataRow5column1;
    private DataCell celldataRow5column2;
    private VisualGridElementStyle visualGridElementStyle1;
    private ValueRow valueRow1;
    private ValueCell cellDesignationText;
    private ValueCell cellvalueRow1column1;
    private ValueCell cellDesignationSymbol;
    private ValueRow valueRow24;
    private ValueCell valueCell37;
    private ValueCell cellValueFormula;
    private ValueCell cellvalueRow24column1;
    private ValueCell cellvalueRow24column2;
    private ValueRow valueRow25;
    private ValueCell valueCell44;
    private ValueCell cellValueMolecularMass;
    private ValueCell cellUnitMolecularMass;
    private ValueCell cellLetterMolecularMass;
    private ValueRow valueRow4;
    private ValueCell cellvalueRow4Fieldname;
    private ValueCell cellValueGasConstant;
    private ValueCell cellUnitGasConstant;
    private ValueCell cellLetterGasConstant;
    private ValueRow valueRow3;
    private ValueCell cellvalueRow3Fieldname;
    private ValueCell cellValueCompressFactor;
    private ValueCell cellUnitCompressFactor;
    private ValueCell cellLetterCompressFactor;
    private ValueCell cellMediumName;
    private Xceed.Grid.Column column3;
    private Xceed.Grid.DataCell celldataRow5column3;
    private Xceed.Grid.ValueCell cellvalueRow1column3;
    private Xceed.Grid.ValueCell cellvalueRow24column3;
    private Xceed.Grid.ValueCell cellvalueRow25column3;
    private Xceed.Grid.ValueCell cellvalueRow4column3;
    private Xceed.Grid.ValueCell cellvalueRow3column3;
    /// <summary>
    /// A fixed header row used as the panel's title bar; its NoGroupText starts as "Medium" and
    /// PopulateForm replaces it.
    /// </summary>
    private Xceed.Grid.GroupByRow groupByRow1;
    private System.ComponentModel.Container components = null;

    #endregion Private data members

    #region Construction and Destruction

    /// <summary>
    /// Only builds the grid layout; nothing is bound to a medium until Update runs.
    /// </summary>
    public UserControlSizingMediumGas()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // True only when called through Dispose() rather than a finalizer, so managed components are
      // released only then.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      // Runs in both cases, so the control and its docked grid release their own resources.
      base.Dispose(disposing);
    }

    #endregion Construction and Destruction

    #region Windows Forms Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.gridControlGas = new Xceed.Grid.GridControl();
      this.column20 = new Xceed.Grid.Column();
      this.column21 = new Xceed.Grid.Column();
      this.column1 = new Xceed.Grid.Column();
      this.column2 = new Xceed.Grid.Column();
      this.column3 = new Xceed.Grid.Column();
      this.dataRow5 = new Xceed.Grid.DataRow();
      this.dataCell10 = new Xceed.Grid.DataCell();
      this.dataCell11 = new Xceed.Grid.DataCell();
      this.celldataRow5column1 = new Xceed.Grid.DataCell();
      this.celldataRow5column2 = new Xceed.Grid.DataCell();
      this.celldataRow5column3 = new Xceed.Grid.DataCell();
      this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
      this.groupByRow1 = new Xceed.Grid.GroupByRow();
      this.valueRow1 = new Xceed.Grid.ValueRow();
      this.cellDesignationText = new Xceed.Grid.ValueCell();
      this.cellMediumName = new Xceed.Grid.ValueCell();
      this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
      this.cellDesignationSymbol = new Xceed.Grid.ValueCell();
      this.cellvalueRow1column3 = new Xceed.Grid.ValueCell();
      this.valueRow24 = new Xceed.Grid.ValueRow();
      this.valueCell37 = new Xceed.Grid.ValueCell();
      this.cellValueFormula = new Xceed.Grid.ValueCell();
      this.cellvalueRow24column1 = new Xceed.Grid.ValueCell();
      this.cellvalueRow24column2 = new Xceed.Grid.ValueCell();
      this.cellvalueRow24column3 = new Xceed.Grid.ValueCell();
      this.valueRow25 = new Xceed.Grid.ValueRow();
      this.valueCell44 = new Xceed.Grid.ValueCell();
      this.cellValueMolecularMass = new Xceed.Grid.ValueCell();
      this.cellUnitMolecularMass = new Xceed.Grid.ValueCell();
      this.cellLetterMolecularMass = new Xceed.Grid.ValueCell();
      this.cellvalueRow25column3 = new Xceed.Grid.ValueCell();
      this.valueRow4 = new Xceed.Grid.ValueRow();
      this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
      this.cellValueGasConstant = new Xceed.Grid.ValueCell();
      this.cellUnitGasConstant = new Xceed.Grid.ValueCell();
      this.cellLetterGasConstant = new Xceed.Grid.ValueCell();
      this.cellvalueRow4column3 = new Xceed.Grid.ValueCell();
      this.valueRow3 = new Xceed.Grid.ValueRow();
      this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
      this.cellValueCompressFactor = new Xceed.Grid.ValueCell();
      this.cellUnitCompressFactor = new Xceed.Grid.ValueCell();
      this.cellLetterCompressFactor = new Xceed.Grid.ValueCell();
      this.cellvalueRow3column3 = new Xceed.Grid.ValueCell();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlGas)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRow5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow24)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow25)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
      this.SuspendLayout();
      // 
      // gridControlGas
      // 
      this.gridControlGas.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.gridControlGas.Columns.Add(this.column20);
      this.gridControlGas.Columns.Add(this.column21);
      this.gridControlGas.Columns.Add(this.column1);
      this.gridControlGas.Columns.Add(this.column2);
      this.gridControlGas.Columns.Add(this.column3);
      this.gridControlGas.DataRowTemplate = this.dataRow5;
      this.gridControlGas.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
      this.gridControlGas.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControlGas.FixedHeaderRows.Add(this.groupByRow1);
      this.gridControlGas.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.gridControlGas.HeaderRows.Add(this.valueRow1);
      this.gridControlGas.HeaderRows.Add(this.valueRow24);
      this.gridControlGas.HeaderRows.Add(this.valueRow25);
      this.gridControlGas.HeaderRows.Add(this.valueRow4);
      this.gridControlGas.HeaderRows.Add(this.valueRow3);
      this.gridControlGas.Location = new System.Drawing.Point(0, 0);
      this.gridControlGas.Name = "gridControlGas";
      this.gridControlGas.RowSelectorPane.Visible = false;
      this.gridControlGas.ScrollBars = Xceed.Grid.GridScrollBars.Vertical;
      this.gridControlGas.SelectionMode = System.Windows.Forms.SelectionMode.One;
      this.gridControlGas.ShowTreeLines = false;
      this.gridControlGas.SideMargin.Visible = false;
      this.gridControlGas.SingleClickEdit = true;
      this.gridControlGas.Size = new System.Drawing.Size(672, 132);
      this.gridControlGas.TabIndex = 78;
      this.gridControlGas.Title = "";
      this.gridControlGas.UIStyle = Xceed.UI.UIStyle.System;
      this.gridControlGas.Resize += new System.EventHandler(this.gridControlGas_Resize_1);
      // 
      // column20
      // 
      this.column20.BackColor = System.Drawing.SystemColors.Window;
      this.column20.ForeColor = System.Drawing.SystemColors.WindowText;
      this.column20.ReadOnly = true;
      this.column20.SortDirection = Xceed.Grid.SortDirection.None;
      this.column20.Title = "Gas name";
      this.column20.VisibleIndex = 1;
      this.column20.Width = 284;
      this.column20.Initialize("Field name", typeof(string));
      // 
      // column21
      // 
      this.column21.BackColor = System.Drawing.SystemColors.Window;
      this.column21.ForeColor = System.Drawing.SystemColors.WindowText;
      this.column21.SortDirection = Xceed.Grid.SortDirection.None;
      this.column21.Title = "Formula";
      this.column21.VisibleIndex = 3;
      this.column21.Width = 90;
      this.column21.Initialize("Field value", typeof(string));
      // 
      // column1
      // 
      this.column1.BackColor = System.Drawing.SystemColors.Window;
      this.column1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.column1.VisibleIndex = 4;
      this.column1.Width = 90;
      this.column1.Initialize("column1", typeof(string));
      // 
      // column2
      // 
      this.column2.VisibleIndex = 2;
      this.column2.Width = 50;
      this.column2.Initialize("column2", typeof(string));
      // 
      // column3
      // 
      this.column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.column3.VisibleIndex = 0;
      this.column3.Width = 40;
      this.column3.Initialize("column3", typeof(string));
      // 
      // dataRow5
      // 
      this.dataRow5.AccessibleName = "Data row 1 in data row template";
      this.dataRow5.BackColor = System.Drawing.SystemColors.Window;
      this.dataRow5.Cells.Add(this.dataCell10);
      this.dataRow5.Cells.Add(this.dataCell11);
      this.dataRow5.Cells.Add(this.celldataRow5column1);
      this.dataRow5.Cells.Add(this.celldataRow5column2);
      this.dataRow5.Cells.Add(this.celldataRow5column3);
      this.dataRow5.ForeColor = System.Drawing.SystemColors.WindowText;
      this.dataRow5.Height = 16;
      // 
      // dataCell10
      // 
      this.dataCell10.ReadOnly = true;
      this.dataCell10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.dataCell10.Initialize("Field name");
      // 
      // dataCell11
      // 
      this.dataCell11.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
      this.dataCell11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.dataCell11.Initialize("Field value");
      // 
      // celldataRow5column1
      // 
      this.celldataRow5column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.celldataRow5column1.Initialize("column1");
      // 
      // celldataRow5column2
      // 
      this.celldataRow5column2.Initialize("column2");
      // 
      // celldataRow5column3
      // 
      this.celldataRow5column3.Initialize("column3");
      // 
      // groupByRow1
      // 
      this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
      this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.groupByRow1.Height = 22;
      this.groupByRow1.NoGroupText = "Medium";
      this.groupByRow1.Tag = "groupByRow1";
      this.groupByRow1.Trimming = System.Drawing.StringTrimming.None;
      this.groupByRow1.WordWrap = false;
      // 
      // valueRow1
      // 
      this.valueRow1.AccessibleName = "Value row 2 in header";
      this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
      this.valueRow1.Cells.Add(this.cellDesignationText);
      this.valueRow1.Cells.Add(this.cellMediumName);
      this.valueRow1.Cells.Add(this.cellvalueRow1column1);
      this.valueRow1.Cells.Add(this.cellDesignationSymbol);
      this.valueRow1.Cells.Add(this.cellvalueRow1column3);
      this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.valueRow1.Height = 22;
      // 
      // cellDesignationText
      // 
      this.cellDesignationText.CanBeCurrent = false;
      this.cellDesignationText.ReadOnly = true;
      this.cellDesignationText.Value = "Designation";
      this.cellDesignationText.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellDesignationText.Initialize("Field name");
      // 
      // cellMediumName
      // 
      this.cellMediumName.CanBeCurrent = true;
      this.cellMediumName.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellMediumName.ReadOnly = false;
      this.cellMediumName.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellMediumName.Initialize("Field value");
      // 
      // cellvalueRow1column1
      // 
      this.cellvalueRow1column1.CanBeCurrent = false;
      this.cellvalueRow1column1.ReadOnly = false;
      this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellvalueRow1column1.Initialize("column1");
      // 
      // cellDesignationSymbol
      // 
      this.cellDesignationSymbol.CanBeCurrent = false;
      this.cellDesignationSymbol.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
      this.cellDesignationSymbol.Initialize("column2");
      // 
      // cellvalueRow1column3
      // 
      this.cellvalueRow1column3.CanBeCurrent = false;
      this.cellvalueRow1column3.Initialize("column3");
      // 
      // valueRow24
      // 
      this.valueRow24.AccessibleName = "Value row 3 in header";
      this.valueRow24.BackColor = System.Drawing.SystemColors.Window;
      this.valueRow24.Cells.Add(this.valueCell37);
      this.valueRow24.Cells.Add(this.cellValueFormula);
      this.valueRow24.Cells.Add(this.cellvalueRow24column1);
      this.valueRow24.Cells.Add(this.cellvalueRow24column2);
      this.valueRow24.Cells.Add(this.cellvalueRow24column3);
      this.valueRow24.ForeColor = System.Drawing.SystemColors.WindowText;
      this.valueRow24.Height = 22;
      // 
      // valueCell37
      // 
      this.valueCell37.CanBeCurrent = false;
      this.valueCell37.ReadOnly = true;
      this.valueCell37.Value = "Formula";
      this.valueCell37.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.valueCell37.Initialize("Field name");
      // 
      // cellValueFormula
      // 
      this.cellValueFormula.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellValueFormula.Initialize("Field value");
      // 
      // cellvalueRow24column1
      // 
      this.cellvalueRow24column1.CanBeCurrent = false;
      this.cellvalueRow24column1.ReadOnly = true;
      this.cellvalueRow24column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellvalueRow24column1.Initialize("column1");
      // 
      // cellvalueRow24column2
      // 
      this.cellvalueRow24column2.CanBeCurrent = false;
      this.cellvalueRow24column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
      this.cellvalueRow24column2.Initialize("column2");
      // 
      // cellvalueRow24column3
      // 
      this.cellvalueRow24column3.CanBeCurrent = false;
      this.cellvalueRow24column3.Initialize("column3");
      // 
      // valueRow25
      // 
      this.valueRow25.AccessibleName = "Value row 4 in header";
      this.valueRow25.BackColor = System.Drawing.SystemColors.Window;
      this.valueRow25.Cells.Add(this.valueCell44);
      this.valueRow25.Cells.Add(this.cellValueMolecularMass);
      this.valueRow25.Cells.Add(this.cellUnitMolecularMass);
      this.valueRow25.Cells.Add(this.cellLetterMolecularMass);
      this.valueRow25.Cells.Add(this.cellvalueRow25column3);
      this.valueRow25.ForeColor = System.Drawing.SystemColors.WindowText;
      this.valueRow25.Height = 22;
      // 
      // valueCell44
      // 
      this.valueCell44.CanBeCurrent = false;
      this.valueCell44.ReadOnly = true;
      this.valueCell44.Value = "Molar mass";
      this.valueCell44.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.valueCell44.Initialize("Field name");
      // 
      // cellValueMolecularMass
      // 
      this.cellValueMolecularMass.CanBeCurrent = true;
      this.cellValueMolecularMass.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
      this.cellValueMolecularMass.ReadOnly = false;
      this.cellValueMolecularMass.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellValueMolecularMass.Initialize("Field value");
      // 
      // cellUnitMolecularMass
      // 
      this.cellUnitMolecularMass.CanBeCurrent = true;
      this.cellUnitMolecularMass.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellUnitMolecularMass.Initialize("column1");
      // 
      // cellLetterMolecularMass
      // 
      this.cellLetterMolecularMass.CanBeCurrent = false;
      this.cellLetterMolecularMass.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
      this.cellLetterMolecularMass.Value = "M";
      this.cellLetterMolecularMass.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellLetterMolecularMass.Initialize("column2");
      // 
      // cellvalueRow25column3
      // 
      this.cellvalueRow25column3.CanBeCurrent = false;
      this.cellvalueRow25column3.Initialize("column3");
      // 
      // valueRow4
      // 
      this.valueRow4.AccessibleName = "Value row 4 in header";
      this.valueRow4.BackColor = System.Drawing.SystemColors.Window;
      this.valueRow4.Cells.Add(this.cellvalueRow4Fieldname);
      this.valueRow4.Cells.Add(this.cellValueGasConstant);
      this.valueRow4.Cells.Add(this.cellUnitGasConstant);
      this.valueRow4.Cells.Add(this.cellLetterGasConstant);
      this.valueRow4.Cells.Add(this.cellvalueRow4column3);
      this.valueRow4.ForeColor = System.Drawing.SystemColors.WindowText;
      this.valueRow4.Height = 22;
      // 
      // cellvalueRow4Fieldname
      // 
      this.cellvalueRow4Fieldname.CanBeCurrent = false;
      this.cellvalueRow4Fieldname.ReadOnly = true;
      this.cellvalueRow4Fieldname.Value = "Isentropic exponent";
      this.cellvalueRow4Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellvalueRow4Fieldname.Initialize("Field name");
      // 
      // cellValueGasConstant
      // 
      this.cellValueGasConstant.CanBeCurrent = true;
      this.cellValueGasConstant.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
      this.cellValueGasConstant.ReadOnly = false;
      this.cellValueGasConstant.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellValueGasConstant.Initialize("Field value");
      // 
      // cellUnitGasConstant
      // 
      this.cellUnitGasConstant.CanBeCurrent = false;
      this.cellUnitGasConstant.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellUnitGasConstant.Initialize("column1");
      // 
      // cellLetterGasConstant
      // 
      this.cellLetterGasConstant.CanBeCurrent = false;
      this.cellLetterGasConstant.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
      this.cellLetterGasConstant.Value = "k";
      this.cellLetterGasConstant.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellLetterGasConstant.Initialize("column2");
      // 
      // cellvalueRow4column3
      // 
      this.cellvalueRow4column3.CanBeCurrent = false;
      this.cellvalueRow4column3.Initialize("column3");
      // 
      // valueRow3
      // 
      this.valueRow3.AccessibleName = "Value row 4 in header";
      this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
      this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
      this.valueRow3.Cells.Add(this.cellValueCompressFactor);
      this.valueRow3.Cells.Add(this.cellUnitCompressFactor);
      this.valueRow3.Cells.Add(this.cellLetterCompressFactor);
      this.valueRow3.Cells.Add(this.cellvalueRow3column3);
      this.valueRow3.ForeColor = System.Drawing.SystemColors.WindowText;
      this.valueRow3.Height = 22;
      // 
      // cellvalueRow3Fieldname
      // 
      this.cellvalueRow3Fieldname.CanBeCurrent = false;
      this.cellvalueRow3Fieldname.ReadOnly = true;
      this.cellvalueRow3Fieldname.Value = "Compressibility factor";
      this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellvalueRow3Fieldname.Initialize("Field name");
      // 
      // cellValueCompressFactor
      // 
      this.cellValueCompressFactor.CanBeCurrent = true;
      this.cellValueCompressFactor.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
      this.cellValueCompressFactor.ReadOnly = false;
      this.cellValueCompressFactor.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellValueCompressFactor.Initialize("Field value");
      // 
      // cellUnitCompressFactor
      // 
      this.cellUnitCompressFactor.CanBeCurrent = false;
      this.cellUnitCompressFactor.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellUnitCompressFactor.Initialize("column1");
      // 
      // cellLetterCompressFactor
      // 
      this.cellLetterCompressFactor.CanBeCurrent = false;
      this.cellLetterCompressFactor.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
      this.cellLetterCompressFactor.Value = "Z";
      this.cellLetterCompressFactor.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      this.cellLetterCompressFactor.Initialize("column2");
      // 
      // cellvalueRow3column3
      // 
      this.cellvalueRow3column3.CanBeCurrent = false;
      this.cellvalueRow3column3.Initialize("column3");
      // 
      // UserControlSizingMediumGas
      // 
      this.Controls.Add(this.gridControlGas);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.Name = "UserControlSizingMediumGas";
      this.Size = new System.Drawing.Size(672, 132);
      ((System.ComponentModel.ISupportInitialize)(this.gridControlGas)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRow5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow24)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow25)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion Windows Forms Designer generated code

    #region ISizingView Members

    /// <summary>
    /// Assigning a sizing does not refresh the grid; a later Update call does.
    /// </summary>
    public Pelvirel.Valvestar.Core.Sizings.Sizing Sizing
    {
      get
      {
        return _currentSizing;
      }
      set
      {
        _currentSizing = value;
      }
    }

    #endregion ISizingView Members

    #region IBaseView Members

    /// <summary>
    /// Showing needs no work; all content is loaded in Update.
    /// </summary>
    void IBaseView.Show(Target target)
    {
    }

    /// <summary>
    /// InvokeRequired is true when the caller is on a thread other than the one that created the
    /// control's handle.
    /// </summary>
    void IBaseView.Update(Target target)
    {
      if (!InvokeRequired)
      {
        // With no sizing assigned, the grid keeps whatever it showed before.
        if (_currentSizing != null)
        {
          // Each call binds and registers all cells again, so a sizing whose medium changed is
          // shown after the next Update.
          PopulateForm();
        }
      }
      else
      {
        // Invoke is synchronous, so a caller on a worker thread waits until the grid is filled on
        // the UI thread before Update returns.
        Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] { target });
      }
    }

    /// <summary>
    /// Must run on the UI thread with a non-null sizing. Binding and unit registration come first,
    /// then label texts, then comment markers, which UpdateSizing fills last.
    /// </summary>
    private void PopulateForm()
    {
      // The group header shows the localized caption followed by the medium name, in the form
      // "<caption> - [<name>]".
      groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlSizingMediumGas.groupByRow1") + " - [" + _currentSizing.Medium.Name + "]";
      // The cell gets the name directly here; the Bind call below then ties the same cell to the
      // Gas object's Name.
      cellMediumName.Value = _currentSizing.Medium.Name;

      // Medium must be a Gas at this point; any other medium type makes this cast throw
      // InvalidCastException.
      Gas gas = ((Gas)_currentSizing.Medium);
      // Name and formula are edited straight on the Gas object through these bindings.
      StringBindingController.Bind(cellMediumName, gas, "Name");
      // Property names are passed as strings, so they have to match the Gas members exactly.
      StringBindingController.Bind(cellValueFormula, gas, "Formula");

      // Each registration pairs a value cell with its unit cell, so the value is shown in the
      // selected unit and checked by the given rule.
      this.unitController1.Register(cellValueMolecularMass, cellUnitMolecularMass, gas.Molarmass1, new MolarMassRule());
      // Despite the cell names, this row holds the isentropic exponent: gas.k1 with
      // IsentropicExponentRule, labelled "Isentropic exponent" with symbol "k".
      this.unitController1.Register(cellValueGasConstant, cellUnitGasConstant, gas.k1, new IsentropicExponentRule());
      this.unitController1.Register(cellValueCompressFactor, cellUnitCompressFactor, gas.Z1, new CompresibilityRule());

      // These calls replace the designer's placeholder labels and symbols ("Designation", "M",
      // "k", "Z") with the texts for each designation number.
      Utils.GetSymbolDesignationText(DesignationNumbers.unspecified, cellvalueRow1column3, cellDesignationText, cellDesignationSymbol);
      // The formula row's symbol cell is cellvalueRow24column2, which the designer leaves without
      // a value.
      Utils.GetSymbolDesignationText(DesignationNumbers.FormulaName, cellvalueRow24column3, valueCell37, cellvalueRow24column2);
      Utils.GetSymbolDesignationText(DesignationNumbers.MolarMass, cellvalueRow25column3, valueCell44, cellLetterMolecularMass);
      Utils.GetSymbolDesignationText(DesignationNumbers.KIsentropicexp, cellvalueRow4column3, cellvalueRow4Fieldname, cellLetterGasConstant);
      Utils.GetSymbolDesignationText(DesignationNumbers.ZCompressionFactor, cellvalueRow3column3, cellvalueRow3Fieldname, cellLetterCompressFactor);

      // The designation numbers here must match those used for the same rows above, so that each
      // marker cell belongs to the right row.
      commentsController1.Register(DesignationNumbers.unspecified, cellvalueRow1column3);
      commentsController1.Register(DesignationNumbers.FormulaName, cellvalueRow24column3);
      commentsController1.Register(DesignationNumbers.MolarMass, cellvalueRow25column3);
      commentsController1.Register(DesignationNumbers.KIsentropicexp, cellvalueRow4column3);
      commentsController1.Register(DesignationNumbers.ZCompressionFactor, cellvalueRow3column3);

      // Runs after all marker cells are registered, so that every row receives its comment state
      // for the Medium report section.
      commentsController1.UpdateSizing(_currentSizing, ReportSectionsEnumeration.SizingMedium);
    }

    #endregion IBaseView Members

    private void gridControlGas_Resize(object sender, System.EventArgs e)
    {
      // The type check guards the cast; any other sender leaves the columns unchanged.
      if (sender is GridControl)
      {
        Utils.ResizeGridColumns(sender as GridControl, 0);
      }
    }

    /// <summary>
    /// This is the handler wired to Resize in InitializeComponent.
    /// </summary>
    private void gridControlGas_Resize_1(object sender, System.EventArgs e)
    {
      // The grid is docked to fill the control, so every resize of the control reaches this
      // handler and refits the columns.
      Utils.ResizeGridColumns(this.gridControlGas, 0, false);
    }
  }
}
