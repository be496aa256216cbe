/*
 * Shows a two-column grid of wizard options, one prompt and one value per row, whose rows depend
 * on the medium type in the shared Wiz000WizardData. PopulateData localises the prompts, hides the
 * isentropic exponent and volume flow standard rows, then shows the volume flow standard combo for
 * gas or the isentropic exponent source combo for steam types; the blow-off case combo is set up
 * for every medium. Each combo handler writes the selection back into the sizing data. The two
 * physics handlers then call Medium.OnChanged. UnBindData releases all three combos and their
 * handlers, and every resize recomputes the prompt column width.
 */
using System;
  
namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
  using System.ComponentModel;
  using System.Drawing;
  using System.Data;
  using System.Windows.Forms;
  using Xceed.Grid;
  using Xceed.Grid.Editors;
  
  using Pelvirel.Valvestar.Core;
  
  using Utils = Pelvirel.Valvestar.UI.Utils;
  using Pelvirel.Valvestar.UI.Wizard;
  
  public class CtlServiceConditionCommonOptions : CtlWithProcessWizardData
  {
    public CtlServiceConditionCommonOptions()
    {
      Utils.RegisterXceedComponents();
      // Stays null until PopulateData receives a Wiz000WizardData; every handler dereferences it,
      // so they rely on PopulateData having run first.
      _wizardData = null;
      
      InitializeComponent();
    }
    
    public override void PopulateData(IWizardData wizardData)
    {
      // In the designer nothing is bound, so the grid keeps the prompt texts set in
      // InitializeComponent.
      if (!Pelvirel.Valvestar.Core.Utils.IsComponentInDesignMode(this))
      {
        if (wizardData != null)
        { 
          // Any other IWizardData is ignored: the control is left as it is and _wizardData keeps
          // its previous value.
          if (wizardData is Wiz000WizardData)
          {
            this.cellIsentropicExponentSource_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ServiceConditionPage.labelIsentropicExponentSource");
            this.cellVolumeFlowStandard_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ServiceConditionPage.labelVolumeFlowStandard");
            this.cellCaseForBlowOff_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ServiceConditionPage.labelCaseForBlowOff");

            _wizardData = (Wiz000WizardData)(wizardData);
            
            this.Visible = true;
            
            // Both optional rows are hidden first, so a repeat call for another medium type does
            // not leave a row from the previous type visible.
            this.rowIsentropicExponentSource.Visible = false;
            this.rowVolumeFlowStandard.Visible = false;
              
            // Gas is matched by equality, while steam below is matched by a bitwise AND with
            // SteamMediumType, so any type sharing a bit with that mask takes the steam branch; a
            // type matching neither shows only the blow-off row.
            if (Pelvirel.Valvestar.Core.MediumType.Gas == _wizardData.SelectedMediumType)
            {
              // Isentropic exponent source
              // Currently not configurable. We use the selection of the equation of state to decide which source must be used.
              
              Pelvirel.Valvestar.UI.Utils.SetupGridCellCombo(
                this.cellVolumeFlowStandard_Value, 
                _wizardData.Sizing.Configuration.VolumeFlowStandards,
                _wizardData.Sizing.Configuration.VolumeFlowStandardId,
                new System.EventHandler(this.VolumeFlowStandardCombo_SelectionChangeCommitted));
              
              this.rowVolumeFlowStandard.Visible = true;
            }
            else if ((Pelvirel.Valvestar.Core.Utils.SteamMediumType & _wizardData.SelectedMediumType) != 0)
            {
              // The combo lists the KTable enum values, with the name of the current KTableSource
              // preselected.
              Pelvirel.Valvestar.UI.Utils.SetupGridCellCombo(
                this.cellIsentropicExponentSource_Value, 
                typeof(Pelvirel.Valvestar.Core.KTable), 
                _wizardData.Sizing.Configuration.KTableSource.ToString(),
                new System.EventHandler(this.IsentropicExponentSourceCombo_SelectionChangeCommitted));
              this.rowIsentropicExponentSource.Visible = true;
            }
            
            // Today, when an always open valve gets the order to build a flare, it means that there is
            // either a relief line or a flare to build. When blow off is sized, we must consider the exact case
            // and not both cases. That's why we must allow the user to select between relief or flare calculation.
            string blowOfCase = _wizardData.Sizing.CaseForBlowOf;
            if (blowOfCase == null && _wizardData.Sizing.FireCase != null)
            {
              // This is meant for backward compatiblity, because projects saved with previous Version
              // may already have a selected fire case which must now be interpreted as a selection
              // of the "flare" case in the blow off row
              blowOfCase = (new EnumInfo(CaseForBlowOffEnum.CaseForBlowOff_Firecase, typeof(CaseForBlowOffEnum))).ToString();
            }

            // Runs for every medium type, after the fallback above, so an old fire case still
            // shows as a preselected blow-off case.
            Pelvirel.Valvestar.UI.Utils.SetupGridCellComboWithCustomEdit(this.cellCaseForBlowOff_Value,
              blowOfCase,
              typeof(CaseForBlowOffEnum),
              new System.EventHandler(this.CaseForBlowOff_Changed));
            
            // Called after all visibility changes, so the computed height reflects only the rows
            // now shown.
            Utils.SetActualGridHeight(this.gridInternal);
          }
        }
      }
    }

    /// <summary>
    /// Releases all three value cells whatever the medium type, including the combo whose row
    /// stayed hidden.
    /// </summary>
    public override void UnBindData()
    {
      Pelvirel.Valvestar.UI.Utils.ReleaseCellEditViewComboBox(this.cellVolumeFlowStandard_Value,
        new System.EventHandler(this.VolumeFlowStandardCombo_SelectionChangeCommitted));
      
      Pelvirel.Valvestar.UI.Utils.ReleaseCellEditViewComboBox(this.cellIsentropicExponentSource_Value,
        new System.EventHandler(this.IsentropicExponentSourceCombo_SelectionChangeCommitted));
        
      Pelvirel.Valvestar.UI.Utils.ReleaseCellEditViewComboBox(this.cellCaseForBlowOff_Value, null);
    }

    private void CaseForBlowOff_Changed(System.Object sender, System.EventArgs e)
    {
      // The combo's raw Text is stored, not a parsed enum value, and is then mirrored into the
      // cell so the grid shows exactly the stored string; unlike the other handlers,
      // Medium.OnChanged is not called.
      _wizardData.Sizing.CaseForBlowOf = (this.cellCaseForBlowOff_Value.CellEditor as GridComboBox).Text;
      this.cellCaseForBlowOff_Value.Value = _wizardData.Sizing.CaseForBlowOf;
    }
    
    protected void IsentropicExponentSourceCombo_SelectionChangeCommitted(
      System.Object sender, 
      System.EventArgs e)
    {
      _wizardData.Sizing.Configuration.KTableSource = 
        Pelvirel.Valvestar.UI.Utils.GetSelectedEnumItemFromCellCombo<KTable>(this.cellIsentropicExponentSource_Value);
      
      // Called after KTableSource is updated, so code reacting to the medium change sees the new
      // source.
      _wizardData.Sizing.Medium.OnChanged();
    }
    
    protected void VolumeFlowStandardCombo_SelectionChangeCommitted(
      System.Object sender, 
      System.EventArgs e)
    {
      Pelvirel.Valvestar.Core.ElementInfo val = Pelvirel.Valvestar.UI.Utils.GetSelectedItemFromCellCombo<Pelvirel.Valvestar.Core.ElementInfo>(this.cellVolumeFlowStandard_Value);
      
      // With no selected item, VolumeFlowStandardId keeps its value and no change is signalled.
      if(val != null)
      {
        _wizardData.Sizing.Configuration.VolumeFlowStandardId = val.Id;
        _wizardData.Sizing.Medium.OnChanged();
      }
    }
    
    
  
    /// <summary>
    /// Wired to the grid's Resize and ClientSizeChanged events and to the control's own Resize
    /// event.
    /// </summary>
    private void gridInternal_Resize(object sender, System.EventArgs e)
    {
      // To maintain visibility of the control's background color,
      // the first column width is adjusted so that the "value" column
      // right margin is always at the same distance of the grid end.
      Pelvirel.Valvestar.UI.Utils.ResizeGridColumns(this.gridInternal, this.columnPrompt.VisibleIndex);
    }
    
		
    #region user code

    /// <summary>
    /// Shared state for PopulateData and every handler; it holds the sizing configuration the
    /// combos read and write.
    /// </summary>
    private Wiz000WizardData _wizardData;

    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    #region VC# generated code

    /// <summary>
    /// Never assigned in InitializeComponent, so the null check in Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    
    private Xceed.Grid.GridControl gridInternal;
    private Xceed.Grid.Column columnPrompt;
    private Xceed.Grid.Column columnValue;
    private Xceed.Grid.DataRow dataRowTemplate1;
    private Xceed.Grid.DataCell celldataRowTemplate1column1;
    private Xceed.Grid.DataCell celldataRowTemplate1column2;
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
    private Xceed.Grid.ValueRow rowIsentropicExponentSource;
    private Xceed.Grid.ValueCell cellIsentropicExponentSource_Prompt;
    private Xceed.Grid.ValueCell cellIsentropicExponentSource_Value;
    private Xceed.Grid.ValueRow rowVolumeFlowStandard;
    private Xceed.Grid.ValueCell cellVolumeFlowStandard_Prompt;
    private Xceed.Grid.ValueCell cellVolumeFlowStandard_Value;
    private System.Windows.Forms.Label labelOptions;
    private Xceed.Grid.ValueRow rowCaseForBlowOff;
    private Xceed.Grid.ValueCell cellCaseForBlowOff_Prompt;
    private Xceed.Grid.ValueCell cellCaseForBlowOff_Value;
    
    /// <summary>
    /// Builds two string columns (310 and 210 wide), a hidden column manager row, a zero-height
    /// data row template and the three option rows as footer rows; the label sits at 0,0 and the
    /// grid at 0,24 below it, both docked Top.
    /// </summary>
    private void InitializeComponent()
    {
      this.gridInternal = new Xceed.Grid.GridControl();
      this.columnPrompt = new Xceed.Grid.Column();
      this.columnValue = new Xceed.Grid.Column();
      this.dataRowTemplate1 = new Xceed.Grid.DataRow();
      this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
      this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
      this.rowIsentropicExponentSource = new Xceed.Grid.ValueRow();
      this.cellIsentropicExponentSource_Prompt = new Xceed.Grid.ValueCell();
      this.cellIsentropicExponentSource_Value = new Xceed.Grid.ValueCell();
      this.rowVolumeFlowStandard = new Xceed.Grid.ValueRow();
      this.cellVolumeFlowStandard_Prompt = new Xceed.Grid.ValueCell();
      this.cellVolumeFlowStandard_Value = new Xceed.Grid.ValueCell();
      this.rowCaseForBlowOff = new Xceed.Grid.ValueRow();
      this.cellCaseForBlowOff_Prompt = new Xceed.Grid.ValueCell();
      this.cellCaseForBlowOff_Value = new Xceed.Grid.ValueCell();
      this.labelOptions = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowIsentropicExponentSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowStandard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowCaseForBlowOff)).BeginInit();
      this.SuspendLayout();
      this.gridInternal.BackColor = System.Drawing.SystemColors.Control;
      this.gridInternal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.gridInternal.Columns.Add(this.columnPrompt);
      this.gridInternal.Columns.Add(this.columnValue);
      this.gridInternal.DataRowTemplate = this.dataRowTemplate1;
      this.gridInternal.Dock = System.Windows.Forms.DockStyle.Top;
      this.gridInternal.FixedColumnSplitter.Visible = false;
      this.gridInternal.FixedHeaderRows.Add(this.columnManagerRow1);
      this.gridInternal.FooterRows.Add(this.rowIsentropicExponentSource);
      this.gridInternal.FooterRows.Add(this.rowVolumeFlowStandard);
      this.gridInternal.FooterRows.Add(this.rowCaseForBlowOff);
      this.gridInternal.HideSelection = true;
      this.gridInternal.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.gridInternal.Location = new System.Drawing.Point(0, 24);
      this.gridInternal.Margin = new System.Windows.Forms.Padding(0);
      this.gridInternal.MinimumSize = new System.Drawing.Size(100, 20);
      this.gridInternal.Name = "gridInternal";
      this.gridInternal.RowSelectorPane.Visible = false;
      this.gridInternal.ScrollBars = Xceed.Grid.GridScrollBars.Both;
      this.gridInternal.SelectionMode = System.Windows.Forms.SelectionMode.None;
      this.gridInternal.SingleClickEdit = true;
      this.gridInternal.Size = new System.Drawing.Size(400, 93);
      this.gridInternal.TabIndex = 1;
      this.gridInternal.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
      this.gridInternal.Resize += new EventHandler(this.gridInternal_Resize);
      this.gridInternal.ClientSizeChanged += new EventHandler(this.gridInternal_Resize);
      this.columnPrompt.VisibleIndex = 0;
      this.columnPrompt.Width = 310;
      this.columnPrompt.Initialize("column1", typeof(string));
      this.columnValue.VisibleIndex = 1;
      this.columnValue.Width = 210;
      this.columnValue.Initialize("column2", typeof(string));
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
      this.dataRowTemplate1.Height = 0;
      this.celldataRowTemplate1column1.Initialize("column1");
      this.celldataRowTemplate1column2.Initialize("column2");
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
      this.columnManagerRow1.Visible = false;
      this.cellcolumnManagerRow1column1.Initialize("column1");
      this.cellcolumnManagerRow1column2.Initialize("column2");
      this.rowIsentropicExponentSource.BackColor = System.Drawing.SystemColors.Window;
      this.rowIsentropicExponentSource.Cells.Add(this.cellIsentropicExponentSource_Prompt);
      this.rowIsentropicExponentSource.Cells.Add(this.cellIsentropicExponentSource_Value);
      this.rowIsentropicExponentSource.Height = 22;
      this.rowIsentropicExponentSource.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
      this.cellIsentropicExponentSource_Prompt.CanBeCurrent = false;
      this.cellIsentropicExponentSource_Prompt.ReadOnly = true;
      this.cellIsentropicExponentSource_Prompt.Value = "Isentropic exponent source";
      this.cellIsentropicExponentSource_Prompt.Initialize("column1");
      this.cellIsentropicExponentSource_Value.Initialize("column2");
      this.rowVolumeFlowStandard.BackColor = System.Drawing.SystemColors.Window;
      this.rowVolumeFlowStandard.Cells.Add(this.cellVolumeFlowStandard_Prompt);
      this.rowVolumeFlowStandard.Cells.Add(this.cellVolumeFlowStandard_Value);
      this.rowVolumeFlowStandard.Height = 22;
      this.rowVolumeFlowStandard.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
      this.cellVolumeFlowStandard_Prompt.CanBeCurrent = false;
      this.cellVolumeFlowStandard_Prompt.ReadOnly = true;
      this.cellVolumeFlowStandard_Prompt.Value = "Volume flow standard";
      this.cellVolumeFlowStandard_Prompt.Initialize("column1");
      this.cellVolumeFlowStandard_Value.Initialize("column2");
      this.rowCaseForBlowOff.BackColor = System.Drawing.SystemColors.Window;
      this.rowCaseForBlowOff.Cells.Add(this.cellCaseForBlowOff_Prompt);
      this.rowCaseForBlowOff.Cells.Add(this.cellCaseForBlowOff_Value);
      this.rowCaseForBlowOff.Height = 22;
      this.cellCaseForBlowOff_Prompt.CanBeCurrent = false;
      this.cellCaseForBlowOff_Prompt.ReadOnly = true;
      this.cellCaseForBlowOff_Prompt.Value = "Case for blow off";
      this.cellCaseForBlowOff_Prompt.Initialize("column1");
      this.cellCaseForBlowOff_Value.Initialize("column2");
      this.labelOptions.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelOptions.Location = new System.Drawing.Point(0, 0);
      this.labelOptions.Margin = new System.Windows.Forms.Padding(0);
      this.labelOptions.Name = "labelOptions";
      this.labelOptions.Padding = new System.Windows.Forms.Padding(11, 0, 0, 2);
      this.labelOptions.Size = new System.Drawing.Size(400, 24);
      this.labelOptions.TabIndex = 3;
      this.labelOptions.Text = "Options";
      this.labelOptions.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.gridInternal);
      this.Controls.Add(this.labelOptions);
      this.MinimumSize = new System.Drawing.Size(400, 20);
      this.Name = "CtlServiceConditionCommonOptions";
      this.Size = new System.Drawing.Size(400, 117);
      this.Resize += new EventHandler(this.gridInternal_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowIsentropicExponentSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowStandard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rowCaseForBlowOff)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
