/*
 * Hosts an inlet-pipe selection grid, docked to fill the base wizard page's controls panel, and
 * passes wizard data through to it. PopulateData sets the resource-based header texts and then
 * hands the data to the grid. UnBindData only forwards to the grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
  /// <summary>
  /// Select Inlet pipe page.
  /// </summary>
  public class Wiz000SelectInletPipePage : BaseWizardInteriorPage
  {
    private CtlSelectInletPipeGrid ctlSelectInletPipeGrid;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Constructor.
    /// </summary>
    public Wiz000SelectInletPipePage()
    {
      InitializeComponent();
    }

    public override void PopulateData(IWizardData wizardData)
    {
      // When the grid is null, both headers keep the fixed text assigned in InitializeComponent
      // and no data reaches the grid.
      if(this.ctlSelectInletPipeGrid != null)
      {
        // Resource strings replace the literal header texts from InitializeComponent each time the
        // page is populated.
        this.PageHeader = Utils.GetResourceString("Wizard.SelectInletPipePage.PageHeaderLabel");
        this.PageSubHeader = Utils.GetResourceString("Wizard.SelectInletPipePage.PageSubHeaderLabel");
        this.ctlSelectInletPipeGrid.PopulateData(wizardData);
      }
    }

    public override void UnBindData() 
    {
      if(this.ctlSelectInletPipeGrid != null)
      {
        this.ctlSelectInletPipeGrid.UnBindData();
      }
    }

    #region Overridden called functions

    protected override void Dispose( bool disposing )
    {
      // The container is released only when disposing is true; the base class still runs in either
      // case.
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
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.ctlSelectInletPipeGrid = new UI.Wiz000Lib.CtlSelectInletPipeGrid();
      this.pnlHeader.SuspendLayout();
      this.ControlsPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // ControlsPanel
      // 
      this.ControlsPanel.Controls.Add(this.ctlSelectInletPipeGrid);
      // 
      // headerLabel
      // 
      this.PageHeaderLabel.Text = "Inlet Pipe Diameter";
      this.PageSubHeaderLabel.Text = "Select the required inlet pipe diameter from the ones listed.";
      // 
      // ctlSelectInletPipeGrid
      // 
      this.ctlSelectInletPipeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ctlSelectInletPipeGrid.Location = new System.Drawing.Point(0, 0);
      this.ctlSelectInletPipeGrid.Margin = new System.Windows.Forms.Padding(0);
      this.ctlSelectInletPipeGrid.Name = "ctlSelectInletPipeGrid";
      this.ctlSelectInletPipeGrid.Size = new System.Drawing.Size(671, 351);
      this.ctlSelectInletPipeGrid.TabIndex = 0;
      // 
      // Wiz000SelectInletPipePage
      // 
      this.Name = "Wiz000SelectInletPipePage";
      this.PageHeader = "Inlet Pipe Diameter";
      this.PageSubHeader = "Select the required inlet pipe diameter from the ones listed.";
      this.PageTitle = "Inlet pipe";
      this.pnlHeader.ResumeLayout(false);
      this.ControlsPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
