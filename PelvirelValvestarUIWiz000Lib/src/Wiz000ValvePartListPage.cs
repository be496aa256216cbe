#region Using directives

using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Profiles;

#endregion

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Class that represents a valve-part-list page within the Sizing Wizard.
    /// This page is used to show the partlist for the current selected valve.
    /// It also gives the user the possiblilty to add a custom part (whenever
    /// the user is superuser).
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class Wiz000ValvePartListPage : BaseWizardInteriorPage
    {
        #region Private members

        /// <summary>
        /// Stays null until PopulateData receives a Wiz000WizardData. UnBindData checks it before
        /// removing the handlers.
        /// </summary>
        private Wiz000WizardData _wizardData = null;

        private System.ComponentModel.IContainer components = null;
        private CtlValvePartListGrid ctlValvePartListGrid;
        private CtlSimpleSelectedValvesGrid ctlSimpleSelectedValvesGrid;
        private System.Windows.Forms.TableLayoutPanel panelLabel;
        private System.Windows.Forms.Label labelPartList;
        private System.Windows.Forms.Button buttonAddPart;
        private System.Windows.Forms.Button buttonDelPart;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public Wiz000ValvePartListPage()
        {
            // Xceed specific
            Utils.RegisterXceedComponents();

            // Required.
            InitializeComponent();
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Use this method to populate the data into the child controls.
        /// </summary>
        /// <param name="wizardData">The data to pull data from.</param>
        public override void PopulateData(IWizardData wizardData)
        {
            // The caller's cursor is put back at the end of the method, not reset to the default.
            Cursor original = Cursor;
            Cursor = Cursors.WaitCursor;

            buttonAddPart.Visible = (Profile.CurrentProfile.Options.Mode == Mode.Professional || Profile.CurrentProfile.Options.Mode == Mode.Superuser);
            buttonDelPart.Visible = buttonAddPart.Visible;
            // Bail out if we don't get a valid pointer to wizardData.
            if ((wizardData != null) && (wizardData is Wiz000WizardData))
            {
                // The localized texts are applied only for valid wizard data. Otherwise the
                // designer texts remain.
                LocalizeItems();
                // Store a pointer of the wizard data for quick access and bind it to
                // the selected valve collection of the Sizing Controller object.
                _wizardData = (Wiz000WizardData)wizardData;

                // Make sure at least one valve is already selected by the user,
                // otherwise this page will have no data at all to show.
                if (_wizardData.Sizing.Valves.Count > 0)
                {
                    // subscribe to selected valve events (for showing the partlist for the selected valve)
                    _wizardData.SelectedValveChanging += new System.EventHandler(this.selectedValve_Changing);
                    // Each call adds one pair of handlers and UnBindData removes one pair. The two
                    // calls must alternate, or the part list is rebuilt more than once per valve
                    // change.
                    _wizardData.SelectedValveChanged += new System.EventHandler(this.selectedValve_Changed);

                    // The selected-valves grid is bound before the part list is first filled
                    // below.
                    ctlSimpleSelectedValvesGrid.PopulateData(_wizardData);

                    // initialize
                    selectedValve_Changed(this, EventArgs.Empty);
                }
            }
            // Only a superuser may add or delete custom parts.
            buttonDelPart.Visible = Profile.CurrentProfile.Options.IsSuperUserMode();
            buttonAddPart.Visible = buttonDelPart.Visible;
            Cursor = original;
        }

        /// <summary>
        /// Localize all items within this page.
        /// </summary>
        private void LocalizeItems()
        {
            PageHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.PageHeaderLabel");
            PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.PageSubHeaderLabel");
            labelPartList.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.labelPartList");
            buttonAddPart.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonAdd");
            buttonDelPart.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonDelete");
        }

        /// <summary>
        /// Handler of the wizard data event: allows this page to know whenever the user
        /// is about to select a new valve within the container grid (meaning the SelectedValveIndex
        /// property of the controller is changing).
        /// </summary>
        /// <param name="sender">The event of the sender.</param>
        /// <param name="e">The event argument.</param>
        private void selectedValve_Changing(object sender, System.EventArgs e)
        {
            Cursor original = Cursor;
            Cursor = Cursors.WaitCursor;
            // It is most important to unbind the partlist grid to release
            // the dataview objects, otherwise there is a memory leak and
            // the application will toe-nail itself to death. The unbinding
            // should only be done here and never in selectedValve_Changed
            // since the user might move between wizard pages and if the
            // unbinding occurs in selectedValve_Change, then the Back / Next
            // buttons will not reset the data back to its original.
            if (ctlValvePartListGrid != null)
            {
                ctlValvePartListGrid.UnBindData();
            }
            Cursor = original;
        }

        /// <summary>
        /// Handler of the wizard data event: allows this page to know whenever the user
        /// selects a new valve within the container grid (meaning the SelectedValveIndex
        /// property of the controller has changed).
        /// </summary>
        /// <param name="sender">The event of the sender.</param>
        /// <param name="e">The event argument.</param>
        private void selectedValve_Changed(object sender, System.EventArgs e)
        {
            // Reached only after _wizardData was set in PopulateData, because the handlers are
            // subscribed there.
            ctlValvePartListGrid.PopulateData(_wizardData);
        }
        #endregion

        #region Public overridden methods

        /// <summary>
        /// Use to unbind the controlled data within this page.
        /// </summary>
        public override void UnBindData()
        {
            // Remove events and unbind the data grid.
            if (_wizardData != null)
            {
                // A new delegate for the same instance and method compares equal to the one added
                // in PopulateData, so this removes that handler.
                _wizardData.SelectedValveChanging -= new System.EventHandler(this.selectedValve_Changing);
                _wizardData.SelectedValveChanged -= new System.EventHandler(this.selectedValve_Changed);
            }

            if (ctlSimpleSelectedValvesGrid != null)
            {
                ctlSimpleSelectedValvesGrid.UnBindData();
            }

            if (ctlValvePartListGrid != null)
            {
                // Unbinding here as well releases the part list's data views when the page itself
                // is unbound, not only when the valve changes.
                ctlValvePartListGrid.UnBindData();
            }
        }

        #endregion


        #region EventHandlers

        private void buttonAddPart_Click(object sender, System.EventArgs e)
        {
            // The mode is checked again at click time because button visibility was decided only
            // when the page was populated.
            if (!Profile.CurrentProfile.Options.IsSuperUserMode()) return;
            ctlValvePartListGrid.AddPart();
        }

        private void buttonDelPart_Click(object sender, System.EventArgs e)
        {
            if (!Profile.CurrentProfile.Options.IsSuperUserMode()) return;
            ctlValvePartListGrid.DeletePart();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlValvePartListGrid = new CtlValvePartListGrid();
            this.ctlSimpleSelectedValvesGrid = new CtlSimpleSelectedValvesGrid();
            this.panelLabel = new System.Windows.Forms.TableLayoutPanel();
            this.labelPartList = new System.Windows.Forms.Label();
            this.buttonAddPart = new System.Windows.Forms.Button();
            this.buttonDelPart = new System.Windows.Forms.Button();
            this.pnlHeader.SuspendLayout();
            this.ControlsPanel.SuspendLayout();
            this.panelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.Controls.Add(this.ctlValvePartListGrid);
            this.ControlsPanel.Controls.Add(this.panelLabel);
            this.ControlsPanel.Controls.Add(this.ctlSimpleSelectedValvesGrid);
            // 
            // PageHeaderLabel
            // 
            this.PageHeaderLabel.Text = "Valve partlist";
            // 
            // PageSubHeaderLabel
            // 
            this.PageSubHeaderLabel.Text = "Check out the list of the selected valve parts.";
            // 
            // ctlValvePartListGrid
            // 
            this.ctlValvePartListGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctlValvePartListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlValvePartListGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ctlValvePartListGrid.Location = new System.Drawing.Point(0, 116);
            this.ctlValvePartListGrid.Margin = new System.Windows.Forms.Padding(0);
            this.ctlValvePartListGrid.Name = "ctlValvePartListGrid";
            this.ctlValvePartListGrid.Size = new System.Drawing.Size(711, 278);
            this.ctlValvePartListGrid.TabIndex = 0;
            // 
            // ctlSimpleSelectedValvesGrid
            // 
            this.ctlSimpleSelectedValvesGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctlSimpleSelectedValvesGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlSimpleSelectedValvesGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ctlSimpleSelectedValvesGrid.Location = new System.Drawing.Point(0, 0);
            this.ctlSimpleSelectedValvesGrid.Margin = new System.Windows.Forms.Padding(0);
            this.ctlSimpleSelectedValvesGrid.Name = "ctlSimpleSelectedValvesGrid";
            this.ctlSimpleSelectedValvesGrid.Size = new System.Drawing.Size(711, 75);
            this.ctlSimpleSelectedValvesGrid.TabIndex = 1;
            // 
            // panelLabel
            // 
            this.panelLabel.ColumnCount = 3;
            this.panelLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.panelLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.panelLabel.Controls.Add(this.labelPartList, 0, 0);
            this.panelLabel.Controls.Add(this.buttonAddPart, 1, 0);
            this.panelLabel.Controls.Add(this.buttonDelPart, 2, 0);
            this.panelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLabel.Location = new System.Drawing.Point(0, 75);
            this.panelLabel.Margin = new System.Windows.Forms.Padding(0);
            this.panelLabel.Name = "panelLabel";
            this.panelLabel.RowCount = 1;
            this.panelLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelLabel.Size = new System.Drawing.Size(711, 41);
            this.panelLabel.TabIndex = 4;
            // 
            // labelPartList
            // 
            this.labelPartList.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPartList.Location = new System.Drawing.Point(0, 0);
            this.labelPartList.Margin = new System.Windows.Forms.Padding(0);
            this.labelPartList.Name = "labelPartList";
            this.labelPartList.Padding = new System.Windows.Forms.Padding(7, 0, 0, 7);
            this.labelPartList.Size = new System.Drawing.Size(531, 41);
            this.labelPartList.TabIndex = 3;
            this.labelPartList.Text = "Parts";
            this.labelPartList.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // buttonAddPart
            // 
            this.buttonAddPart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddPart.Location = new System.Drawing.Point(546, 15);
            this.buttonAddPart.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.buttonAddPart.Name = "buttonAddPart";
            this.buttonAddPart.Size = new System.Drawing.Size(75, 23);
            this.buttonAddPart.TabIndex = 4;
            this.buttonAddPart.Text = "Add…";
            this.buttonAddPart.UseVisualStyleBackColor = true;
            this.buttonAddPart.Click += new System.EventHandler(this.buttonAddPart_Click);
            // 
            // buttonDelPart
            // 
            this.buttonDelPart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelPart.Location = new System.Drawing.Point(636, 15);
            this.buttonDelPart.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.buttonDelPart.Name = "buttonDelPart";
            this.buttonDelPart.Size = new System.Drawing.Size(75, 23);
            this.buttonDelPart.TabIndex = 5;
            this.buttonDelPart.Text = "Delete…";
            this.buttonDelPart.UseVisualStyleBackColor = true;
            this.buttonDelPart.Click += new System.EventHandler(this.buttonDelPart_Click);
            // 
            // Wiz000ValvePartListPage
            // 
            this.Name = "Wiz000ValvePartListPage";
            this.PageHeader = "Valve partlist";
            this.PageSubHeader = "Check out the list of the selected valve parts.";
            this.PageTitle = "Valve partlist";
            this.pnlHeader.ResumeLayout(false);
            this.ControlsPanel.ResumeLayout(false);
            this.panelLabel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
