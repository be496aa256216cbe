/*
 * A wizard page that shows the valve list above two editors, one for the selected valve's inlet
 * connection and one for its outlet connection. PopulateData fills texts from resources, hooks the
 * host's Warnings action, fills the grid and subscribes to the wizard data's selected-valve
 * events. It then runs the changing and changed handlers once. The changing handler tears down the
 * state subscription and the editors. The changed handler rebuilds one editor per side from the
 * connection type behind a waiting dialog and keeps WarningsCount equal to the selected valve's
 * State count. An editor reporting a new connection type gets replaced, and UnBindData undoes the
 * subscriptions.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.UI.Wizard;
#endregion

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Summary description for Wiz000ValveConstructionPage.
    /// </summary>
    public class Wiz000ValveConstructionPage : BaseWizardInteriorPage
    {
        #region Private Constants and Fields
        /// <summary>
        /// Null when PopulateData received data of another type; the page then stays unpopulated.
        /// </summary>
        private Wiz000WizardData _wizardData;
        /// <summary>
        /// Editor currently hosted in panelInlet, or null when the inlet type has no editor;
        /// replaced on each inlet type change.
        /// </summary>
        private CtlWithProcessWizardData _inletConnection;
        /// <summary>
        /// Editor currently hosted in panelOutlet, kept the same way as the inlet one.
        /// </summary>
        private CtlWithProcessWizardData _outletConnection;
        /// <summary>
        /// Kept so UnBindData can find the same Warnings action it subscribed to.
        /// </summary>
        private IWizardHost _wizardHoster;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
	
        #endregion

        #region Visual Controls

        private CtlSimpleSelectedValvesGrid ctlSimpleSelectedValvesGrid;
        private System.Windows.Forms.TableLayoutPanel panelConnections;
        private System.Windows.Forms.Label labelPossibleInletConnections;
        private System.Windows.Forms.Label labelPossibleOutletConnections;
        private System.Windows.Forms.Panel panelInlet;
        private System.Windows.Forms.Panel panelOutlet;
        /// <summary>
        /// A single dialog instance is shown again for every selected-valve change.
        /// </summary>
        private readonly WaitingDialog _waitingDialog = new WaitingDialog();

        #endregion

        #region Constructor and Dispose
        /// <summary>
        /// Constructor that registers controls.
        /// </summary>
        public Wiz000ValveConstructionPage()
        {
            // The embedded valve grid creates Xceed objects, so registration has to come before
            // InitializeComponent.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }
        #endregion

        #region Overloaded Methods
        public override void PopulateData(IWizardData wizardData)
        {
            _wizardData = wizardData as Wiz000WizardData;
            if (_wizardData == null)
            {
                return;
            }

            PageHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveConstructionPage.PageHeaderLabel");
            PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveConstructionPage.PageSubHeaderLabel");
            labelPossibleInletConnections.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveConstructionPage.labelPossibleInletConnections");
            labelPossibleOutletConnections.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveConstructionPage.labelPossibleOutletConnections");

            _wizardHoster = WizardHoster;
            if (_wizardHoster != null)
            {
                // Remove-then-add leaves a single handler on the Warnings action however often the
                // page is populated.
                WizardAction wa = WizardAction.FindAction(BaseWizardPagesList.CommandText_Warnings, _wizardHoster.Actions);
                if (wa != null)
                {
                    wa.DoAction -= new EventHandler<WizardDoActionEventArgs>(WarningAction_DoAction);
                    wa.DoAction += new EventHandler<WizardDoActionEventArgs>(WarningAction_DoAction);
                }
            }

            // The grid may set SelectedValve to the first or the matching valve, so the events are
            // hooked and the handlers run afterwards to match the grid's choice.
            ctlSimpleSelectedValvesGrid.PopulateData(_wizardData);
            // Subscriptions are made only when a valve is selected; the direct calls below still
            // run either way.
            if (_wizardData.SelectedValve != null)
            {
                _wizardData.SelectedValveChanging -= new EventHandler(WizardData_SelectedValveChanging);
                _wizardData.SelectedValveChanged -= new EventHandler(WizardData_SelectedValveChanged);
                _wizardData.SelectedValveChanging += new EventHandler(WizardData_SelectedValveChanging);
                _wizardData.SelectedValveChanged += new EventHandler(WizardData_SelectedValveChanged);
            }

            // Run directly once so the editors and warning count match the current selection on
            // first display.
            WizardData_SelectedValveChanging(this, EventArgs.Empty);
            WizardData_SelectedValveChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reverses PopulateData: detaches the data and Warnings handlers, unbinds the grid, drops
        /// the valve state subscription and resets WarningsCount, then unbinds the editors.
        /// </summary>
        public override void UnBindData()
        {
            if (_wizardData != null)
            {
                _wizardData.SelectedValveChanging -= new EventHandler(WizardData_SelectedValveChanging);
                _wizardData.SelectedValveChanged -= new EventHandler(WizardData_SelectedValveChanged);
            }

            if (_wizardHoster != null)
            {
                WizardAction wa = WizardAction.FindAction(BaseWizardPagesList.CommandText_Warnings, _wizardHoster.Actions);
                if (wa != null)
                {
                    wa.DoAction -= new EventHandler<WizardDoActionEventArgs>(WarningAction_DoAction);
                }
            }

            if (ctlSimpleSelectedValvesGrid != null)
            {
                ctlSimpleSelectedValvesGrid.UnBindData();
            }

            UnBindSelectedValveStateChanged();
            UnBindConnections();
        }

        #endregion

        #region Event Handlers
        private void WarningAction_DoAction(object sender, WizardDoActionEventArgs e)
        {
            // Opens a modal preview for whichever valve is selected when the Warnings action runs.
            FormWarningListPreview fWLPrv = new FormWarningListPreview(_wizardData.SelectedValve);
            fWLPrv.ShowDialog();
        }

        /// <summary>
        /// Unbinds both editors and detaches their type-change handlers, but leaves them in their
        /// panels and fields; the next type-change handling removes and disposes them.
        /// </summary>
        private void UnBindConnections()
        {
            if (_inletConnection != null)
            {
                _inletConnection.UnBindData();
                IValveConnection valveConnection = _inletConnection as IValveConnection;
                if (valveConnection != null)
                {
                    valveConnection.ConnectionTypeChanged -= InletConnection_ConnectionTypeChanged;
                }
            }
            if (_outletConnection != null)
            {
                _outletConnection.UnBindData();
                IValveConnection valveConnection = _outletConnection as IValveConnection;
                if (valveConnection != null)
                {
                    valveConnection.ConnectionTypeChanged -= OutletConnection_ConnectionTypeChanged;
                }
            }	
        }

        /// <summary>
        /// Unsubscribing uses the SelectedValve reference at call time, so this must run while the
        /// old valve is still set.
        /// </summary>
        private void WizardData_SelectedValveChanging(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                UnBindSelectedValveStateChanged();

                UnBindConnections();
            }
        }

        /// <summary>
        /// Remove-then-add keeps one handler on the valve; the direct call with null arguments sets
        /// WarningsCount at once, since the handler ignores its arguments.
        /// </summary>
        private void BindSelectedValveStateChanged()
        {
            if (_wizardData!=null && _wizardData.SelectedValve!=null)
            {
                _wizardData.SelectedValve.StatefulObjectShallowStateChanged -= SelectedValve_StatefulObjectShallowStateChanged;
                _wizardData.SelectedValve.StatefulObjectShallowStateChanged += SelectedValve_StatefulObjectShallowStateChanged;
            }
            SelectedValve_StatefulObjectShallowStateChanged(this, null);
        }

        private void UnBindSelectedValveStateChanged()
        {
            if (_wizardData!=null && _wizardData.SelectedValve!=null)
            {
                _wizardData.SelectedValve.StatefulObjectShallowStateChanged -= SelectedValve_StatefulObjectShallowStateChanged;
            }
            // The count is reset whenever the page stops tracking a valve, so a stale count never
            // outlives the subscription.
            WarningsCount = 0;
        }

        private void SelectedValve_StatefulObjectShallowStateChanged(object sender, StateChangedEventArgs e)
        {
            // Without a selected valve there are no warnings to count.
            WarningsCount = _wizardData.SelectedValve != null ? _wizardData.SelectedValve.State.Count : 0;
        }

        private void WizardData_SelectedValveChanged(object sender, EventArgs e)
        {
            using (var wc = new WaitCursor())
            using (var worker = new System.ComponentModel.BackgroundWorker())
            {
                // The worker's body is marshalled back to the UI thread with Invoke, so all
                // control changes happen there; an exception thrown inside comes back through
                // Invoke and reaches RunWorkerCompleted as its Error.
                worker.DoWork += (o, a) => this.Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    // Layout is suspended and the connections panel hidden while editors are
                    // swapped; the finally block restores both even if building an editor throws.
                    ControlsPanel.SuspendLayout();
                    try
                    {
                        panelConnections.Visible = false;
                        // A missing valve or connection is treated as ConnectionUndefined, which
                        // matches no case below, so the panel is left empty.
                        InletConnection_ConnectionTypeChanged(this, new ConnectionTypeChangedEventArgs(_wizardData.SelectedValve != null && _wizardData.SelectedValve.InletConnection != null ? _wizardData.SelectedValve.InletConnection.ConnectionType : ValveConnection.None));
                        OutletConnection_ConnectionTypeChanged(this, new ConnectionTypeChangedEventArgs(_wizardData.SelectedValve != null && _wizardData.SelectedValve.OutletConnection != null ? _wizardData.SelectedValve.OutletConnection.ConnectionType : ValveConnection.None));

                        // The state subscription is made only after both editors exist, and also
                        // refreshes WarningsCount.
                        BindSelectedValveStateChanged();
                    }
                    finally
                    {
                        panelConnections.Visible = true;

                        ControlsPanel.ResumeLayout(true);
                    }
                }));
                // Closing the dialog on completion ends the modal ShowDialog call, so the method
                // returns only after the editors are rebuilt; a failure of the work is then shown.
                Exception error = null;
                worker.RunWorkerCompleted += (o, a) => { error = a.Error; _waitingDialog.Close(); };

                _waitingDialog.ShowDialog(worker);
                if (error != null)
                {
                    using (FormErrorHandler dialog = new FormErrorHandler())
                    {
                        dialog.ShowDialog(error, error.Message);
                    }
                }
            }

        }

        /// <summary>
        /// Serves both the initial build and type changes reported by the inlet editor itself; in
        /// the second case the sender is the editor disposed here. Flanged and Threaded each get
        /// their own editor, the four CS types share one editor given the type, and any other value
        /// leaves the panel empty. For example, going from Flanged to CSClamped disposes the
        /// flanged editor and creates a CS editor for CSClamped.
        /// </summary>
        private void InletConnection_ConnectionTypeChanged(object sender, ConnectionTypeChangedEventArgs e)
        {
            panelInlet.SuspendLayout();
            panelInlet.Visible = false;
            if (_inletConnection != null)
            {
                if (_inletConnection as IValveConnection != null)
                {
                    ((IValveConnection)_inletConnection).ConnectionTypeChanged -= InletConnection_ConnectionTypeChanged;
                }
                _inletConnection.UnBindData();
                // Only an editor actually hosted in the panel is removed and disposed.
                if (_inletConnection != null && panelInlet.Contains(_inletConnection))
                {
                    panelInlet.Controls.Remove(_inletConnection);
                    _inletConnection.Dispose();
                }
            }
            // Cleared first, so an unmatched type leaves null, which later unbinding skips.
            _inletConnection = null;

            switch (e.NewConnectionType)
            {

                case ValveConnection.Flanged:
                    _inletConnection = 
                        new CtlFlangedInletConnection();
                    break;
                case ValveConnection.Threaded:
                    _inletConnection = 
                        new CtlThreadedInletConnection();
                    break;
                case ValveConnection.CSWelded:
                case ValveConnection.CSFlanged:
                case ValveConnection.CSThreaded:
                case ValveConnection.CSClamped:
                    _inletConnection = 
                        new CtlCSInletConnection(e.NewConnectionType);
                    break;
            }

            if (_inletConnection != null)
            {
                // The editor is filled with the wizard data before it is added and docked.
                _inletConnection.PopulateData(_wizardData);
                panelInlet.Controls.Add(_inletConnection);
                _inletConnection.Dock = DockStyle.Fill;
                // Remove-then-add leaves exactly one handler on the new editor.
                if (_inletConnection as IValveConnection != null)
                {
                    ((IValveConnection)_inletConnection).ConnectionTypeChanged -= InletConnection_ConnectionTypeChanged;
                    ((IValveConnection)_inletConnection).ConnectionTypeChanged += InletConnection_ConnectionTypeChanged;
                }
            }
            panelInlet.ResumeLayout();
            panelInlet.Visible = true;
        }

        /// <summary>
        /// Same steps and type mapping as the inlet handler, using the outlet editors and
        /// panelOutlet.
        /// </summary>
        private void OutletConnection_ConnectionTypeChanged(object sender, ConnectionTypeChangedEventArgs e)
        {
            panelOutlet.SuspendLayout();
            panelOutlet.Visible = false;
            if (_outletConnection != null)
            {
                if (_outletConnection as IValveConnection != null)
                {
                    ((IValveConnection)_outletConnection).ConnectionTypeChanged -= OutletConnection_ConnectionTypeChanged;
                }
                _outletConnection.UnBindData();
                if (_outletConnection != null && panelOutlet.Contains(_outletConnection))
                {
                    panelOutlet.Controls.Remove(_outletConnection);
                    _outletConnection.Dispose();
                }
            }
            _outletConnection = null;

            switch (e.NewConnectionType)
            {
                case ValveConnection.Flanged:
                    _outletConnection = 
                        new CtlFlangedOutletConnection();
                    break;
                case ValveConnection.Threaded:
                    _outletConnection = 
                        new CtlThreadedOutletConnection();
                    break;
                case ValveConnection.CSWelded:
                case ValveConnection.CSFlanged:
                case ValveConnection.CSThreaded:
                case ValveConnection.CSClamped:
                    _outletConnection = 
                        new CtlCSOutletConnection(e.NewConnectionType);
                    break;
            }

            if (_outletConnection != null)
            {
                _outletConnection.PopulateData(_wizardData);
                panelOutlet.Controls.Add(_outletConnection);
                _outletConnection.Dock = DockStyle.Fill;
                if (_outletConnection as IValveConnection != null)
                {
                    ((IValveConnection)_outletConnection).ConnectionTypeChanged -= OutletConnection_ConnectionTypeChanged;
                    ((IValveConnection)_outletConnection).ConnectionTypeChanged += OutletConnection_ConnectionTypeChanged;
                }
            }
            panelOutlet.ResumeLayout();
            panelOutlet.Visible = true;
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.panelConnections = new System.Windows.Forms.TableLayoutPanel();
			this.labelPossibleInletConnections = new System.Windows.Forms.Label();
			this.labelPossibleOutletConnections = new System.Windows.Forms.Label();
			this.panelInlet = new System.Windows.Forms.Panel();
			this.panelOutlet = new System.Windows.Forms.Panel();
			this.ctlSimpleSelectedValvesGrid = new Pelvirel.Valvestar.UI.Wiz000Lib.CtlSimpleSelectedValvesGrid();
			this.pnlHeader.SuspendLayout();
			this.ControlsPanel.SuspendLayout();
			this.panelConnections.SuspendLayout();
			this.SuspendLayout();
			// 
			// ControlsPanel
			// 
			this.ControlsPanel.Controls.Add(this.panelConnections);
			this.ControlsPanel.Controls.Add(this.ctlSimpleSelectedValvesGrid);
			this.ControlsPanel.Location = new System.Drawing.Point(30, 75);
			this.ControlsPanel.Size = new System.Drawing.Size(671, 357);
			// 
			// pnlTopGap
			// 
			this.pnlTopGap.Size = new System.Drawing.Size(671, 11);
			// 
			// pnlBottomGap
			// 
			this.pnlBottomGap.Location = new System.Drawing.Point(30, 432);
			this.pnlBottomGap.Size = new System.Drawing.Size(671, 11);
			// 
			// PageHeaderLabel
			// 
			this.PageHeaderLabel.Text = "Valve connections";
			// 
			// PageSubHeaderLabel
			// 
			this.PageSubHeaderLabel.Text = "Specify the inlet and outlet parameters.";
			// 
			// panelConnections
			// 
			this.panelConnections.AutoSize = true;
			this.panelConnections.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelConnections.ColumnCount = 3;
			this.panelConnections.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.panelConnections.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
			this.panelConnections.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.panelConnections.Controls.Add(this.labelPossibleInletConnections, 0, 0);
			this.panelConnections.Controls.Add(this.labelPossibleOutletConnections, 2, 0);
			this.panelConnections.Controls.Add(this.panelInlet, 0, 1);
			this.panelConnections.Controls.Add(this.panelOutlet, 2, 1);
			this.panelConnections.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelConnections.Location = new System.Drawing.Point(0, 75);
			this.panelConnections.Margin = new System.Windows.Forms.Padding(0);
			this.panelConnections.MinimumSize = new System.Drawing.Size(0, 20);
			this.panelConnections.Name = "panelConnections";
			this.panelConnections.RowCount = 2;
			this.panelConnections.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.panelConnections.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelConnections.Size = new System.Drawing.Size(671, 282);
			this.panelConnections.TabIndex = 8;
			// 
			// labelPossibleInletConnections
			// 
			this.labelPossibleInletConnections.AutoSize = true;
			this.labelPossibleInletConnections.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelPossibleInletConnections.Location = new System.Drawing.Point(3, 0);
			this.labelPossibleInletConnections.Name = "labelPossibleInletConnections";
			this.labelPossibleInletConnections.Padding = new System.Windows.Forms.Padding(7, 0, 0, 2);
			this.labelPossibleInletConnections.Size = new System.Drawing.Size(326, 27);
			this.labelPossibleInletConnections.TabIndex = 4;
			this.labelPossibleInletConnections.Text = "Possible inlet connections";
			this.labelPossibleInletConnections.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelPossibleOutletConnections
			// 
			this.labelPossibleOutletConnections.AutoSize = true;
			this.labelPossibleOutletConnections.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelPossibleOutletConnections.Location = new System.Drawing.Point(342, 0);
			this.labelPossibleOutletConnections.Name = "labelPossibleOutletConnections";
			this.labelPossibleOutletConnections.Padding = new System.Windows.Forms.Padding(7, 0, 0, 2);
			this.labelPossibleOutletConnections.Size = new System.Drawing.Size(326, 27);
			this.labelPossibleOutletConnections.TabIndex = 5;
			this.labelPossibleOutletConnections.Text = "Possible outlet connections";
			this.labelPossibleOutletConnections.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panelInlet
			// 
			this.panelInlet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelInlet.Location = new System.Drawing.Point(0, 27);
			this.panelInlet.Margin = new System.Windows.Forms.Padding(0);
			this.panelInlet.Name = "panelInlet";
			this.panelInlet.Size = new System.Drawing.Size(332, 255);
			this.panelInlet.TabIndex = 6;
			// 
			// panelOutlet
			// 
			this.panelOutlet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOutlet.Location = new System.Drawing.Point(339, 27);
			this.panelOutlet.Margin = new System.Windows.Forms.Padding(0);
			this.panelOutlet.Name = "panelOutlet";
			this.panelOutlet.Size = new System.Drawing.Size(332, 255);
			this.panelOutlet.TabIndex = 7;
			// 
			// ctlSimpleSelectedValvesGrid
			// 
			this.ctlSimpleSelectedValvesGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ctlSimpleSelectedValvesGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctlSimpleSelectedValvesGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctlSimpleSelectedValvesGrid.Location = new System.Drawing.Point(0, 0);
			this.ctlSimpleSelectedValvesGrid.Margin = new System.Windows.Forms.Padding(0);
			this.ctlSimpleSelectedValvesGrid.Name = "ctlSimpleSelectedValvesGrid";
			this.ctlSimpleSelectedValvesGrid.Size = new System.Drawing.Size(671, 75);
			this.ctlSimpleSelectedValvesGrid.TabIndex = 9;
			// 
			// Wiz000ValveConstructionPage
			// 
			this.Name = "Wiz000ValveConstructionPage";
			this.PageHeader = "Valve connections";
			this.PageSubHeader = "Specify the inlet and outlet parameters.";
			this.PageTitle = "Valve connections";
			this.pnlHeader.ResumeLayout(false);
			this.ControlsPanel.ResumeLayout(false);
			this.ControlsPanel.PerformLayout();
			this.panelConnections.ResumeLayout(false);
			this.panelConnections.PerformLayout();
			this.ResumeLayout(false);

        }
        #endregion
    }
}
