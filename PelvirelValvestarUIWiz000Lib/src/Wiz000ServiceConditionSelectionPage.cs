/*
 * Wizard page for entering service conditions, laid out for the sizing chosen earlier in the
 * wizard. PopulateData picks a standard-specific grid by sizing type and adds a steam or common
 * options grid by medium type. It adds a rupture-disc control for API 520 and ASME VIII standards
 * and a red remark for VdTUV100, stacking each in ControlsPanel. It also hooks the host's Warnings
 * action and the service condition's shallow state-change event, which keeps WarningsCount
 * current. PopulateData adds fresh controls and handlers on every call, so UnBindData should run
 * before it runs again.
 */
using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Sizings.ASMEVIII;
using Pelvirel.Valvestar.Core.Sizings.VdTUV100;
using Pelvirel.Valvestar.Core.Sizings.Gost;
using Pelvirel.Valvestar.Core.Sizings.HotWater;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.UI.Wizard;
using System.Drawing;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
    {
    public class Wiz000ServiceConditionSelectionPage : BaseWizardInteriorPage
        {
        /// <summary>
        /// Set only when PopulateData receives a Wiz000WizardData. It stays null otherwise, which
        /// is why every handler checks it first.
        /// </summary>
        Wiz000WizardData            _wizardData       = null;
        /// <summary>
        /// Kept so UnBindData detaches from the same host's Warnings action that PopulateData
        /// attached to.
        /// </summary>
        IWizardHost                 _wizardHoster     = null;
        /// <summary>
        /// Standard-specific grid chosen by sizing type. CustomFocus also gives this control focus.
        /// </summary>
        CtlWithProcessWizardData    _propertiesGrid   = null;
        /// <summary>
        /// Steam or common options grid, created only inside the block that needs a non-null
        /// _propertiesGrid.
        /// </summary>
        CtlWithProcessWizardData    _propertiesAddGrid= null;
        /// <summary>
        /// Created only when the sizing's standard is API520 or ASMEVIII, so it stays null
        /// otherwise.
        /// </summary>
        CtlRaptureDisk              _rapture          = null;
        /// <summary>
        /// Created only for VdTUV100 sizing.
        /// </summary>
        Label                       _remark           = null;
        private System.ComponentModel.IContainer components = null;

        #region cnstr, handlers
        /// <summary>
        /// cnstr
        /// </summary>
        public Wiz000ServiceConditionSelectionPage()
            {
            Utils.RegisterXceedComponents();
            InitializeComponent();
            }
        #endregion cnstr, handlers

        #region IWizardPage

        override public void PopulateData(
            IWizardData wizardData)
            {
            // These resource strings replace the designer defaults set in InitializeComponent.
            PageHeaderLabel.Text    = Pelvirel.Valvestar.Core.Utils.GetResourceString(
                    "Wizard.ServiceConditionPage.PageHeaderLabel"
                    );
            PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString(
                    "Wizard.ServiceConditionPage.PageSubHeaderLabel"
                    );

            _wizardHoster = WizardHoster;
            if (_wizardHoster != null)
                {
                WizardAction wa     = WizardAction.FindAction(
                        BaseWizardPagesList.CommandText_Warnings, _wizardHoster.Actions
                        );
                if (wa != null)
                    {
                    // The handler is added on each call, and only UnBindData removes it. Two
                    // PopulateData calls with no unbind would open the warnings dialog twice per
                    // click.
                    wa.DoAction     += new EventHandler<WizardDoActionEventArgs>(WarningAction_DoAction);
                    }
                }

            // The is-check guarantees the as-cast below is non-null. Without matching wizard data,
            // no controls are built and only the warnings count is reset.
            if (wizardData != null &&
                wizardData is Wiz000WizardData)
                {
                _wizardData = wizardData as Wiz000WizardData;
                // Binds before the sizing type is checked, so the subscription is already in place
                // if the throw below is reached.
                BindServiceConditionState_Changed();

                // An exact Type comparison, so a type derived from one of these sizings matches no
                // branch and reaches the throw.
                if (typeof(AD2000A2Sizing) == _wizardData.SelectedSizingType)
                    {
                    _propertiesGrid = new
                        CtlServCondADA2BaseGrid();
                    }
                else if (typeof(ASMEVIIISizing) == _wizardData.SelectedSizingType)
                    {
                    _propertiesGrid = new CtlServCondASME8BaseGrid();
                    }
                else if (typeof(API520Sizing) == _wizardData.SelectedSizingType)
                    {
                    _propertiesGrid = new CtlServCondAPI520BaseGrid();
                    }
                else if (typeof(ISO4126Sizing) == _wizardData.SelectedSizingType)
                    {
                    _propertiesGrid = new CtlServCondISO4126BaseGrid();
                    }
                else if (typeof(HotWaterSizing) == _wizardData.SelectedSizingType)
                    {
                    _propertiesGrid = new CtlServCondTwoPhaseFlowPelvirel2050BaseGrid();
                    }
				else if (typeof(VdTUV100Sizing) == _wizardData.SelectedSizingType)
					{
					_propertiesGrid = new CtlServCondTwoPhaseFlowVdTUV1002BaseGrid();
					}
                else if (typeof(GostSizing) == _wizardData.SelectedSizingType)
                    {
                    // Gost sizing reuses the AD2000A2 grid.
                    _propertiesGrid = new CtlServCondADA2BaseGrid();
                    }
                else
                    throw new ArgumentOutOfRangeException("Unknown sizing type!");

                if (_propertiesGrid != null)
                    {
                    _propertiesGrid.PopulateData(_wizardData);
                    ControlsPanel.Controls.Add(_propertiesGrid);
                    // Several controls are docked Top and each is brought to the front. WinForms
                    // docks the front-most control last, so each new control sits below the
                    // earlier ones: standard grid, then options, then rupture disc.
                    _propertiesGrid.Dock     = DockStyle.Top;
                    _propertiesGrid.BringToFront();

                    // Medium type is tested as bit flags. Any bit shared with SteamMediumType
                    // selects the steam options grid.
                    if ((Pelvirel.Valvestar.Core.Utils.SteamMediumType & _wizardData.SelectedMediumType) != 0)
                        {
                        _propertiesAddGrid   = new CtlServiceConditionSteamOptions();
                        }
                    else
                        {
                        _propertiesAddGrid   = new CtlServiceConditionCommonOptions();
                        }

                    // The options grid gets the same wizard data as the main grid and is stacked
                    // directly below it.
                    _propertiesAddGrid.PopulateData(_wizardData);
                    ControlsPanel.Controls.Add(_propertiesAddGrid);
                    _propertiesAddGrid.Dock     = DockStyle.Top;
                    _propertiesAddGrid.BringToFront();

					#region Rapture Disk control

					// The rupture-disc section depends on the standard, not the
					// sizing type.
					if (Standard.API520 == _wizardData.Sizing.Standard ||
						Standard.ASMEVIII == _wizardData.Sizing.Standard)
						{
						_rapture    = new CtlRaptureDisk();
						_rapture.PopulateData(_wizardData);
						ControlsPanel.Controls.Add(_rapture);
						_rapture.Dock = DockStyle.Top;
						_rapture.BringToFront();
						}
					#endregion Rapture Disk control
					} 

				#region VdTUV100 remark

				// This sits outside the grid block, so the remark depends only on the sizing type.
				if (typeof(VdTUV100Sizing) == _wizardData.SelectedSizingType)
					{
					Label l = new Label();
					_remark = l;
					l.Text      = Pelvirel.Valvestar.Core.Utils.GetResourceString("VdTUV100Remark");
					l.ForeColor = Color.Red;
					l.AutoSize  = false;
					l.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
					ControlsPanel.Controls.Add(l);
					// Fill with bottom-left alignment puts the remark at the bottom of the space
					// left under the top-docked controls.
					l.Dock      = DockStyle.Fill;
					l.BringToFront();
					} 

				#endregion VdTUV100 remark
                }
            // Runs once directly, so WarningsCount matches the current state before any change
            // event fires. With no wizard data it sets 0.
            ServiceConditionState_Changed(this, EventArgs.Empty);
            }

        /// <summary>
        /// Releases handlers and child bindings in the reverse roles of PopulateData; the child
        /// controls are removed from the panel and disposed.
        /// </summary>
        override public void UnBindData()
            {
            // Unbinds while _wizardData still points at the bound service condition; _wizardData
            // itself is left set.
            UnBindServiceConditionState_Changed();
            
            if (_wizardHoster != null)
                {
                WizardAction wa     = WizardAction.FindAction(
                        BaseWizardPagesList.CommandText_Warnings, _wizardHoster.Actions
                        );
                if (wa != null)
                    {
                    wa.DoAction     -= WarningAction_DoAction;
                    }
                }

            if (_propertiesGrid != null)
                {
                // Each child is unbound, then removed, then disposed. Resetting the field to null
                // makes a repeated UnBindData skip it.
                _propertiesGrid.UnBindData();
                ControlsPanel.Controls.Remove(_propertiesGrid);
                _propertiesGrid.Dispose();
                _propertiesGrid = null;
                }
            if (_propertiesAddGrid != null)
                {
                _propertiesAddGrid.UnBindData();
                ControlsPanel.Controls.Remove(_propertiesAddGrid);
                _propertiesAddGrid.Dispose();
                _propertiesAddGrid = null;
                }
            if (_rapture != null)
                {
                _rapture.UnBindData();
                ControlsPanel.Controls.Remove(_rapture);
                _rapture.Dispose();
                _rapture = null;
                }
            if (_remark != null)
                {
                ControlsPanel.Controls.Remove(_remark);
                _remark.Dispose();
                _remark = null;
                }
            }

        override public void CustomFocus()
            {
            // Assigned even when the grid is null, which leaves the page with no active control.
            ActiveControl = _propertiesGrid;
            if (_propertiesGrid != null)
                _propertiesGrid.CustomFocus();
            }

        #endregion IWizardPage

        #region Handlers
        private void WarningAction_DoAction(object sender, WizardDoActionEventArgs e)
            {
            // The dialog is modal, and the using block disposes the form once it closes.
            if (_wizardData != null &&
                _wizardData.Sizing != null)
                {
                using (Form warnings = new
                    FormWarningListPreview(_wizardData.Sizing))
                    {
                    warnings.ShowDialog();
                    }
                }
            }
        private void BindServiceConditionState_Changed()
            {
            // Removing first means repeated calls leave exactly one subscription, because removing
            // a handler that is not attached has no effect.
            UnBindServiceConditionState_Changed();
            if (_wizardData != null &&
                _wizardData.Sizing != null &&
                _wizardData.Sizing.ServiceCondition != null)
                {
                _wizardData.Sizing.ServiceCondition.
                    StatefulObjectShallowStateChanged    +=
                    new StatefulObject
                    .StatefulObjectStateChangedEventHandler
                    (ServiceConditionState_Changed);
                }
            }
        private void UnBindServiceConditionState_Changed()
            {
            if (_wizardData != null &&
                _wizardData.Sizing != null &&
                _wizardData.Sizing.ServiceCondition != null)
                {
                _wizardData.Sizing.ServiceCondition.
                    StatefulObjectShallowStateChanged    -=
                    ServiceConditionState_Changed;
                }
            }

        /// <summary>
        /// Sets WarningsCount to 0 or 1, never the number of items. For example, state [A,
        /// IncorrectViscosityStateItem, B] stops the loop at index 1 and gives 1, while state items
        /// of other types count for nothing.
        /// </summary>
        private void ServiceConditionState_Changed(object sender, EventArgs e)
            {
            int newVal  = 0;
            if (_wizardData != null  &&
                _wizardData.Sizing != null &&
                _wizardData.Sizing.ServiceCondition != null &&
                _wizardData.Sizing.ServiceCondition.State != null)
                {
                for (int i = 0;
                    i < _wizardData.Sizing.ServiceCondition.State.Count; i++)
                        {
                        if (_wizardData.Sizing.ServiceCondition.State[i]
                            is IncorrectViscosityStateItem)
                            {
                            newVal  = 1;
                            break;
                            }
                        }
                }
            WarningsCount           = newVal;
            }
        #endregion Handlers

        #region Component Designer generated code
        /// <summary>
        /// Disposes only the designer container here. Child controls added at run time are released
        /// by UnBindData, or by base disposal if they are still in the panel.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }
        /// <summary>
        /// These designer texts are defaults; PopulateData overwrites the header labels with
        /// resource strings.
        /// </summary>
        private void InitializeComponent()
            {
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // interiorPage
            // 
            this.PageHeaderLabel.Text   = "Service Condition";
            this.PageSubHeaderLabel.Text = "At this step you need to set values for Input Pressure, Temperature, Massflow or Volumeflow.";
            this.Name                   = "Wiz000ServiceConditionSelectionPage";
            this.PageHeader             = "Service Condition";
            this.PageSubHeader          = "At this step you need to set values for Input Pressure, Temperature, Massflow or Volumeflow.";
            this.PageTitle    = "Service condition";
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            }
        #endregion

        }
    }
