/*
 * Edits one sizing in a maximized, scrolling form built from top-docked section panels, each
 * holding one or more user controls that PopulateForm casts to ISizingView and IBaseView. A caller
 * assigns Sizing, then calls IBaseView.Update to build missing section controls and bind them, and
 * IBaseView.Show to display the window; assigning alone changes nothing on screen. Update creates
 * controls lazily and never removes them, picks the variant each panel shows through
 * ShowUserControl, and finally calls PopulateForm. PopulateForm finds the same variants through
 * GetVisibleUserControl, hands each one the sizing, refreshes it, and hides or collapses sections
 * the sizing lacks. The outlet line is handled as four fixed segments by
 * AddOutletPipeAndComponents and ShowOutletPipeAndComponents. Closing is cancelled, so the one
 * instance is hidden and reused.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Views;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Maximized editor for one sizing, built from stacked panels whose sub-views are created on
    /// the first Update and reused afterwards.
    /// </summary>
    public class FormEditSizing : System.Windows.Forms.Form, ISizingView
    {
        /// <summary>
        /// Scrolling host for every section panel. AutoScroll lets the stack grow past the window
        /// height when sections take the heights of their controls.
        /// </summary>
        private System.Windows.Forms.Panel panelContainer;
        /// <summary>
        /// Each section panel below starts empty. Update treats a panel with Controls.Count == 0 as
        /// not yet built, so the child count is the only build flag for that section.
        /// </summary>
        private System.Windows.Forms.Panel panelGeneral;
        private System.Windows.Forms.Panel panelSizing;
        private System.Windows.Forms.Panel panelServiceConditions;
        private System.Windows.Forms.Panel panelMedium;
        private System.Windows.Forms.Panel panelInitialSizing;
        private System.Windows.Forms.Panel panelProcessData;
        private System.Windows.Forms.Panel panelInletComponents;
        private System.Windows.Forms.Panel panelInletPipe;
        /// <summary>
        /// Its Visible flag is set in both Update and PopulateForm and follows whether the sizing
        /// has a fire case.
        /// </summary>
        private System.Windows.Forms.Panel panelFirecase;
        /// <summary>
        /// Outlet panels come in pipe and components pairs, numbered 1 to 4 in their names but
        /// indexed 0 to 3 by the outlet helpers. Pairs for segments that are not enabled get zero
        /// height rather than being hidden.
        /// </summary>
        private System.Windows.Forms.Panel panelOutletComponents4;
        private System.Windows.Forms.Panel panelOutletPipe4;
        private System.Windows.Forms.Panel panelOutletComponents3;
        private System.Windows.Forms.Panel panelOutletPipe3;
        private System.Windows.Forms.Panel panelOutletComponents2;
        private System.Windows.Forms.Panel panelOutletPipe2;
        private System.Windows.Forms.Panel panelOutletComponents1;
        private System.Windows.Forms.Panel panelOutletPipe1;

        /// <summary>
        /// Gets a control only once the outlet line has an enabled pipe. Otherwise PopulateForm
        /// sets its height to zero.
        /// </summary>
        private System.Windows.Forms.Panel panelOutletTotal;
        private System.ComponentModel.Container components;

        /// <summary>
        /// May be null; every method that builds or binds controls checks for null or runs only
        /// after such a check.
        /// </summary>
        private Sizing _currentSizing;

        /// <summary>
        /// Instantiates a new FormEditSizing.
        /// </summary>
        public FormEditSizing()
        {
            // Creates only the empty panels and the form settings. The section user controls are
            // added later by Update.
            InitializeComponent();
        }

        /// <summary>
        /// Releases the resources, if disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components may be null, so it is disposed only when it exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The base call disposes the child controls as well, including every section user
            // control that Update added to the panels.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every panel docks to the top, so the last one added to panelContainer is drawn highest.
        /// Visually the order runs General, Medium, Firecase, ServiceConditions, ProcessData,
        /// InitialSizing, InletPipe, InletComponents, OutletTotal, outlet pipe and components 1 to
        /// 4, then Sizing at the bottom. To move a section, change where it is added, not its
        /// Location.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FormEditSizing));
            this.panelContainer = new System.Windows.Forms.Panel();
            this.panelSizing = new System.Windows.Forms.Panel();
            this.panelOutletComponents4 = new System.Windows.Forms.Panel();
            this.panelOutletPipe4 = new System.Windows.Forms.Panel();
            this.panelOutletComponents3 = new System.Windows.Forms.Panel();
            this.panelOutletPipe3 = new System.Windows.Forms.Panel();
            this.panelOutletComponents2 = new System.Windows.Forms.Panel();
            this.panelOutletPipe2 = new System.Windows.Forms.Panel();
            this.panelOutletComponents1 = new System.Windows.Forms.Panel();
            this.panelOutletPipe1 = new System.Windows.Forms.Panel();
            this.panelOutletTotal = new System.Windows.Forms.Panel();
            this.panelInletComponents = new System.Windows.Forms.Panel();
            this.panelInletPipe = new System.Windows.Forms.Panel();
            this.panelInitialSizing = new System.Windows.Forms.Panel();
            this.panelProcessData = new System.Windows.Forms.Panel();
            this.panelServiceConditions = new System.Windows.Forms.Panel();
            this.panelFirecase = new System.Windows.Forms.Panel();
            this.panelMedium = new System.Windows.Forms.Panel();
            this.panelGeneral = new System.Windows.Forms.Panel();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            //
            // panelContainer
            //
            this.panelContainer.AutoScroll = true;
            this.panelContainer.Controls.Add(this.panelSizing);
            this.panelContainer.Controls.Add(this.panelOutletComponents4);
            this.panelContainer.Controls.Add(this.panelOutletPipe4);
            this.panelContainer.Controls.Add(this.panelOutletComponents3);
            this.panelContainer.Controls.Add(this.panelOutletPipe3);
            this.panelContainer.Controls.Add(this.panelOutletComponents2);
            this.panelContainer.Controls.Add(this.panelOutletPipe2);
            this.panelContainer.Controls.Add(this.panelOutletComponents1);
            this.panelContainer.Controls.Add(this.panelOutletPipe1);
            this.panelContainer.Controls.Add(this.panelOutletTotal);
            this.panelContainer.Controls.Add(this.panelInletComponents);
            this.panelContainer.Controls.Add(this.panelInletPipe);
            this.panelContainer.Controls.Add(this.panelInitialSizing);
            this.panelContainer.Controls.Add(this.panelProcessData);
            this.panelContainer.Controls.Add(this.panelServiceConditions);
            this.panelContainer.Controls.Add(this.panelFirecase);
            this.panelContainer.Controls.Add(this.panelMedium);
            this.panelContainer.Controls.Add(this.panelGeneral);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(0, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(672, 586);
            this.panelContainer.TabIndex = 78;
            //
            // panelSizing
            //
            this.panelSizing.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSizing.Location = new System.Drawing.Point(0, 530);
            this.panelSizing.Name = "panelSizing";
            this.panelSizing.Size = new System.Drawing.Size(672, 31);
            this.panelSizing.TabIndex = 7;
            //
            // panelOutletComponents4
            //
            this.panelOutletComponents4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOutletComponents4.Location = new System.Drawing.Point(0, 499);
            this.panelOutletComponents4.Name = "panelOutletComponents4";
            this.panelOutletComponents4.Size = new System.Drawing.Size(672, 31);
            this.panelOutletComponents4.TabIndex = 20;
            //
            // panelOutletPipe4
            //
            this.panelOutletPipe4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOutletPipe4.Location = new System.Drawing.Point(0, 468);
            this.panelOutletPipe4.Name = "panelOutletPipe4";
            this.panelOutletPipe4.Size = new System.Drawing.Size(672, 31);
            this.panelOutletPipe4.TabIndex = 19;
            //
            // panelOutletComponents3
            //
            this.panelOutletComponents3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOutletComponents3.Location = new System.Drawing.Point(0, 437);
            this.panelOutletComponents3.Name = "panelOutletComponents3";
            this.panelOutletComponents3.Size = new System.Drawing.Size(672, 31);
            this.panelOutletComponents3.TabIndex = 18;
            //
            // panelOutletPipe3
            //
            this.panelOutletPipe3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOutletPipe3.Location = new System.Drawing.Point(0, 406);
            this.panelOutletPipe3.Name = "panelOutletPipe3";
            this.panelOutletPipe3.Size = new System.Drawing.Size(672, 31);
            this.panelOutletPipe3.TabIndex = 17;
            //
            // panelOutletComponents2
            //
            this.panelOutletComponents2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOutletComponents2.Location = new System.Drawing.Point(0, 375);
            this.panelOutletComponents2.Name = "panelOutletComponents2";
            this.panelOutletComponents2.Size = new System.Drawing.Size(672, 31);
            this.panelOutletComponents2.TabIndex = 16;
            //
            // panelOutletPipe2
            //
            this.panelOutletPipe2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOutletPipe2.Location = new System.Drawing.Point(0, 344);
            this.panelOutletPipe2.Name = "panelOutletPipe2";
            this.panelOutletPipe2.Size = new System.Drawing.Size(672, 31);
            this.panelOutletPipe2.TabIndex = 15;
            //
            // panelOutletComponents1
            //
            this.panelOutletComponents1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOutletComponents1.Location = new System.Drawing.Point(0, 313);
            this.panelOutletComponents1.Name = "panelOutletComponents1";
            this.panelOutletComponents1.Size = new System.Drawing.Size(672, 31);
            this.panelOutletComponents1.TabIndex = 13;
            //
            // panelOutletPipe1
            //
            this.panelOutletPipe1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOutletPipe1.Location = new System.Drawing.Point(0, 282);
            this.panelOutletPipe1.Name = "panelOutletPipe1";
            this.panelOutletPipe1.Size = new System.Drawing.Size(672, 31);
            this.panelOutletPipe1.TabIndex = 12;
            //
            // panelOutletTotal
            //
            this.panelOutletTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOutletTotal.Location = new System.Drawing.Point(0, 251);
            this.panelOutletTotal.Name = "panelOutletTotal";
            this.panelOutletTotal.Size = new System.Drawing.Size(672, 31);
            this.panelOutletTotal.TabIndex = 21;
            //
            // panelInletComponents
            //
            this.panelInletComponents.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInletComponents.Location = new System.Drawing.Point(0, 220);
            this.panelInletComponents.Name = "panelInletComponents";
            this.panelInletComponents.Size = new System.Drawing.Size(672, 31);
            this.panelInletComponents.TabIndex = 11;
            //
            // panelInletPipe
            //
            this.panelInletPipe.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInletPipe.Location = new System.Drawing.Point(0, 189);
            this.panelInletPipe.Name = "panelInletPipe";
            this.panelInletPipe.Size = new System.Drawing.Size(672, 31);
            this.panelInletPipe.TabIndex = 10;
            //
            // panelInitialSizing
            //
            this.panelInitialSizing.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInitialSizing.Location = new System.Drawing.Point(0, 159);
            this.panelInitialSizing.Name = "panelInitialSizing";
            this.panelInitialSizing.Size = new System.Drawing.Size(672, 30);
            this.panelInitialSizing.TabIndex = 8;
            //
            // panelProcessData
            //
            this.panelProcessData.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelProcessData.Location = new System.Drawing.Point(0, 128);
            this.panelProcessData.Name = "panelProcessData";
            this.panelProcessData.Size = new System.Drawing.Size(672, 31);
            this.panelProcessData.TabIndex = 9;
            //
            // panelServiceConditions
            //
            this.panelServiceConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelServiceConditions.Location = new System.Drawing.Point(0, 96);
            this.panelServiceConditions.Name = "panelServiceConditions";
            this.panelServiceConditions.Size = new System.Drawing.Size(672, 32);
            this.panelServiceConditions.TabIndex = 6;
            //
            // panelFirecase
            //
            this.panelFirecase.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFirecase.Location = new System.Drawing.Point(0, 65);
            this.panelFirecase.Name = "panelFirecase";
            this.panelFirecase.Size = new System.Drawing.Size(672, 31);
            this.panelFirecase.TabIndex = 14;
            //
            // panelMedium
            //
            this.panelMedium.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMedium.Location = new System.Drawing.Point(0, 31);
            this.panelMedium.Name = "panelMedium";
            this.panelMedium.Size = new System.Drawing.Size(672, 34);
            this.panelMedium.TabIndex = 5;
            //
            // panelGeneral
            //
            this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGeneral.Location = new System.Drawing.Point(0, 0);
            this.panelGeneral.Name = "panelGeneral";
            this.panelGeneral.Size = new System.Drawing.Size(672, 31);
            this.panelGeneral.TabIndex = 4;
            //
            // FormEditSizing
            //
            this.ClientSize = new System.Drawing.Size(672, 586);
            this.Controls.Add(this.panelContainer);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                                                System.Drawing.GraphicsUnit.Point, ((System.Byte) (204)));
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "FormEditSizing";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormEditSizing_Closing);
            this.panelContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region ISizingView Members

        /// <summary>
        /// Returns the Sizing model instance.
        /// </summary>
        public Pelvirel.Valvestar.Core.Sizings.Sizing Sizing
        {
            // Null when no sizing is loaded. PopulateForm and the outlet helpers read members of
            // this value without a check, so they run only after a null test.
            get { return _currentSizing; }
            // Setting null hides an open window. Assigning a sizing does not refresh the panels;
            // that happens only in Update.
            set
            {
                if (value == null && this.Visible)
                {
                    this.Hide();
                }

                // Until PopulateForm assigns the new value to each sub-view, the sub-views keep
                // the sizing they were last bound to.
                _currentSizing = value;
            }
        }

        #endregion

        #region IBaseView Members

        /// <summary>
        /// Displays and maximizes the form for the current sizing. Layout of the MDI parent is held
        /// across the window-state changes, so the parent relays out once rather than after each
        /// change.
        /// </summary>
        void IBaseView.Show(Target target)
        {
            if (MdiParent != null)
            {
                // In an MDI child, each WindowState change below makes the parent rearrange its
                // children. Suspending the parent's layout batches those changes.
                MdiParent.SuspendLayout();
            }

            // With no sizing nothing is shown and the caption keeps its old text.
            if (_currentSizing != null)
            {
                // A form that is already visible is only maximized again and raised, which also
                // restores it if the user minimized it.
                if (this.Visible)
                {
                    WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    BringToFront();
                }
                else
                {
                    // The form is made visible while minimized and only then maximized, so it goes
                    // straight into the maximized state without first appearing at its designer
                    // size.
                    WindowState = System.Windows.Forms.FormWindowState.Minimized;
                    Show();
                    WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    BringToFront();
                }

                // The caption is set on every Show, so a sizing whose ToString text has changed
                // shows its new text when it is shown again.
                Text = _currentSizing.ToString();
            }

            if (MdiParent != null)
            {
                // Resumed whether or not a sizing was present, to match the suspend at the top.
                MdiParent.ResumeLayout();
            }
        }

        void IBaseView.Update(Target target)
        {
            // Update may be called from a worker thread. Invoke re-enters this method on the UI
            // thread and blocks until it finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new TargetMethodInvoker(((IBaseView) this).Update), new object[] {target});
                return;
            }

            // Layout stays suspended for the whole rebuild and is released by ResumeLayout(true)
            // at the end, so the many panel height changes cause a single layout pass.
            this.SuspendLayout();

            // The general, medium, service-condition, process-data, initial-sizing and sizing
            // controls do not depend on the sizing. They are built on the first Update even when
            // no sizing is set.
            if (panelGeneral.Controls.Count == 0)
            {
                UserControlSizingGeneral userControlSizingGeneral = new UserControlSizingGeneral();
                panelGeneral.Controls.Add(userControlSizingGeneral);
                // The panel takes the control's designed height before the control is set to fill
                // it. Filling first would shrink the control to the panel's current 31 px.
                panelGeneral.Height = userControlSizingGeneral.Height;
                userControlSizingGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            // All four medium variants live in the panel together. ShowUserControl later shows
            // one, hides the rest and sets the panel height, so no height is set here.
            if (panelMedium.Controls.Count == 0)
            {
                UserControlSizingMediumGas userControlSizingMediumGas = new UserControlSizingMediumGas();
                panelMedium.Controls.Add(userControlSizingMediumGas);

                UserControlSizingMediumLiquid userControlSizingMediumLiquid = new UserControlSizingMediumLiquid();
                panelMedium.Controls.Add(userControlSizingMediumLiquid);

                UserControlSizingMediumSteam userControlSizingMediumSteam = new UserControlSizingMediumSteam();
                panelMedium.Controls.Add(userControlSizingMediumSteam);

                UserControlSizingMediumHotWater userControlSizingMediumHotWater = new UserControlSizingMediumHotWater();
                panelMedium.Controls.Add(userControlSizingMediumHotWater);
            }

            // As with the medium panel, the three service-condition variants are all added at
            // once, and ShowUserControl later picks one and sizes the panel to it.
            if (panelServiceConditions.Controls.Count == 0)
            {
                UserControlSizingServiceConditionGas userControlSizingServiceConditionsGas =
                    new UserControlSizingServiceConditionGas();
                panelServiceConditions.Controls.Add(userControlSizingServiceConditionsGas);

                UserControlSizingServiceConditionLiquid userControlSizingServiceConditionLiquid =
                    new UserControlSizingServiceConditionLiquid();
                panelServiceConditions.Controls.Add(userControlSizingServiceConditionLiquid);

                UserControlSizingServiceConditionSteam userControlSizingServiceConditionSteam =
                    new UserControlSizingServiceConditionSteam();
                panelServiceConditions.Controls.Add(userControlSizingServiceConditionSteam);
            }

            // These process-data variants are bound only for two-phase API520 sizings.
            // PopulateForm hides this panel for every other sizing.
            if (panelProcessData.Controls.Count == 0)
            {
                UserControlSizingProcessDataD21 userControlSizingProcessDataD21 =
                    new UserControlSizingProcessDataD21();
                panelProcessData.Controls.Add(userControlSizingProcessDataD21);

                UserControlSizingProcessDataD22 userControlSizingProcessDataD22 =
                    new UserControlSizingProcessDataD22();
                panelProcessData.Controls.Add(userControlSizingProcessDataD22);

                UserControlSizingProcessDataD23 userControlSizingProcessDataD23 =
                    new UserControlSizingProcessDataD23();
                panelProcessData.Controls.Add(userControlSizingProcessDataD23);
            }

            // Built for every sizing, but PopulateForm shows it only for API520 sizings that have
            // at least one valve.
            if (panelInitialSizing.Controls.Count == 0)
            {
                UserControlInitialSizing userControlInitialSizing = new UserControlInitialSizing();
                panelInitialSizing.Controls.Add(userControlInitialSizing);
                panelInitialSizing.Height = userControlInitialSizing.Height;
                userControlInitialSizing.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            // Line-dependent sections are built only when the sizing has that part. Once built
            // they are never removed, so later sizings without the part rely on PopulateForm
            // hiding or collapsing them.
            if (_currentSizing != null)
            {
                if (_currentSizing.InletLine != null)
                {
                    // The pipe and components controls are created together, even when the inlet
                    // line has no components. PopulateForm then hides the components panel.
                    if (panelInletPipe.Controls.Count == 0)
                    {
                        UserControlInletPipe userControlInletPipe = new UserControlInletPipe();
                        panelInletPipe.Controls.Add(userControlInletPipe);
                        panelInletPipe.Height = userControlInletPipe.Height;
                        userControlInletPipe.Dock = System.Windows.Forms.DockStyle.Fill;
                    }

                    if (panelInletComponents.Controls.Count == 0)
                    {
                        UserControlInletPipeComponents userControlInletPipeComponents =
                            new UserControlInletPipeComponents();
                        panelInletComponents.Controls.Add(userControlInletPipeComponents);
                        panelInletComponents.Height = userControlInletPipeComponents.Height;
                        userControlInletPipeComponents.Dock = System.Windows.Forms.DockStyle.Fill;
                    }
                }

                // The total row is created only when at least one outlet pipe is enabled.
                if (_currentSizing.OutletLine != null && _currentSizing.OutletLine.EnabledPipeCount > 0 &&
                    panelOutletTotal.Controls.Count == 0)
                {
                    UserControlOutletTotal userControlOutletTotal = new UserControlOutletTotal();
                    panelOutletTotal.Controls.Add(userControlOutletTotal);
                    panelOutletTotal.Height = userControlOutletTotal.Height;
                    userControlOutletTotal.Dock = System.Windows.Forms.DockStyle.Fill;
                }

                // There are exactly four outlet segment panels, indexed 0 to 3. Segments at or
                // beyond EnabledPipeCount are skipped, so EnabledPipeCount 2 builds segments 0 and
                // 1 only.
                AddOutletPipeAndComponents(panelOutletPipe1, panelOutletComponents1, 0);
                // Each call is independent. A sizing with more enabled pipes than an earlier one
                // gets the extra segments built here, while segments that are already built are
                // kept as they are.
                AddOutletPipeAndComponents(panelOutletPipe2, panelOutletComponents2, 1);
                AddOutletPipeAndComponents(panelOutletPipe3, panelOutletComponents3, 2);
                AddOutletPipeAndComponents(panelOutletPipe4, panelOutletComponents4, 3);


                // The firecase panel is shown exactly when the sizing has a fire case.
                if (_currentSizing.FireCase != null)
                {
                    if (panelFirecase.Controls.Count == 0)
                    {
                        UserControlSizingFirecase userControlSizingFirecase = new UserControlSizingFirecase();
                        panelFirecase.Controls.Add(userControlSizingFirecase);
                        panelFirecase.Height = userControlSizingFirecase.Height;
                        userControlSizingFirecase.Dock = System.Windows.Forms.DockStyle.Fill;
                    }

                    // PopulateForm sets this flag again after binding, using the same fire-case
                    // test.
                    panelFirecase.Visible = true;
                }
                else
                {
                    panelFirecase.Visible = false;
                }
            }

            // Built regardless of the sizing. Because Update always runs this before PopulateForm,
            // the lookup in PopulateForm finds it.
            if (panelSizing.Controls.Count == 0)
            {
                UserControlSizingSizing userControlSizingSizing = new UserControlSizingSizing();
                panelSizing.Controls.Add(userControlSizingSizing);
                panelSizing.Height = userControlSizingSizing.Height;
                userControlSizingSizing.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            // This chain must match the one in GetVisibleUserControl, because PopulateForm looks
            // up the control to bind by the type chosen there. Medium type is tested before
            // standard, so the hot-water and PED branches apply only when the medium is not gas,
            // liquid, steam, compressed air or air. If no branch matches, the medium and
            // service-condition panels keep whatever was shown for the previous sizing.
            if (_currentSizing != null)
            {
                // Gas is tested first, so a gas medium gets the gas medium and gas
                // service-condition controls whatever the standard.
                if (_currentSizing.MediumType == MediumType.Gas)
                {
                    ShowUserControl(panelMedium, typeof (UserControlSizingMediumGas));
                    ShowUserControl(panelServiceConditions, typeof (UserControlSizingServiceConditionGas));
                }
                else if (_currentSizing.MediumType == MediumType.Liquid)
                {
                    ShowUserControl(panelMedium, typeof (UserControlSizingMediumLiquid));
                    ShowUserControl(panelServiceConditions, typeof (UserControlSizingServiceConditionLiquid));
                }
                else if ((Core.Utils.SteamMediumType & _currentSizing.MediumType) != 0 ||
                         _currentSizing.MediumType == MediumType.CompressedAir ||
                         _currentSizing.MediumType == MediumType.Air)
                {
                    // This branch covers any medium type that shares a bit with
                    // Core.Utils.SteamMediumType, plus compressed air and air. All of them use the
                    // steam medium and steam service-condition controls.
                    ShowUserControl(panelMedium, typeof (UserControlSizingMediumSteam));
                    ShowUserControl(panelServiceConditions, typeof (UserControlSizingServiceConditionSteam));
                }
                else if (_currentSizing.Standard == Standard.HotWater)
                {
                    // Hot water has its own medium control but reuses the steam service-condition
                    // control.
                    ShowUserControl(panelMedium, typeof (UserControlSizingMediumHotWater));
                    ShowUserControl(panelServiceConditions, typeof (UserControlSizingServiceConditionSteam));
                }
                else if (_currentSizing.Standard == Standard.VdTÜV_100_2)
                {
                    // This standard pairs the gas medium control with the steam service-condition
                    // control.
                    ShowUserControl(panelMedium, typeof (UserControlSizingMediumGas));
                    ShowUserControl(panelServiceConditions, typeof (UserControlSizingServiceConditionSteam));
                }
                    // API520-II
                else if (_currentSizing.Standard == Standard.API520 &&
                         _currentSizing.MediumType == MediumType.TwoPhaseFlow)
                {
                    // This branch requires ServiceCondition to be a
                    // ServiceConditionTwoPhaseFlowAPI520. Section D3 reuses the D21 control. A
                    // section outside D21, D3, D22 and D23 leaves the process-data panel as it
                    // was.
                    var currentServiceCondition =
                        (Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionTwoPhaseFlowAPI520)
                            _currentSizing.ServiceCondition;
                    // Sections D211 and D212 both map to the D21 process-data control. Only D22
                    // and D23 have controls of their own.
                    if (currentServiceCondition.Section == Pelvirel.Valvestar.Core.Sizings.API520.Section.SectionD211 ||
                        currentServiceCondition.Section == Pelvirel.Valvestar.Core.Sizings.API520.Section.SectionD212)
                    {
                        ShowUserControl(panelProcessData, typeof (UserControlSizingProcessDataD21));
                    }
                    else if (currentServiceCondition.Section == Pelvirel.Valvestar.Core.Sizings.API520.Section.SectionD22)
                    {
                        ShowUserControl(panelProcessData, typeof (UserControlSizingProcessDataD22));
                    }
                    else if (currentServiceCondition.Section == Pelvirel.Valvestar.Core.Sizings.API520.Section.SectionD23)
                    {
                        ShowUserControl(panelProcessData, typeof (UserControlSizingProcessDataD23));
                    }

                    // The two-phase case always takes the liquid service-condition control, and
                    // GetVisibleUserControl resolves that panel to the same type, so PopulateForm
                    // binds the control shown here.
                    ShowUserControl(panelServiceConditions, typeof (UserControlSizingServiceConditionLiquid));
                }

                if (_currentSizing.FireCase != null)
                {
                    // The fire-case panel holds a single control type, but this call still fits
                    // the panel's height to that control on every Update.
                    ShowUserControl(panelFirecase, typeof (UserControlSizingFirecase));
                }

                // PopulateForm runs only after every control it looks up has been created above.
                PopulateForm();
            }

            // Passing true makes the deferred layout run now, after all panel heights and
            // visibilities have changed.
            ResumeLayout(true);
        }

        #endregion

        /// <summary>
        /// Binds the current sizing to each section's control and refreshes it. It also decides
        /// which optional sections are visible. Requires a current sizing, because no null check is
        /// made here.
        /// </summary>
        private void PopulateForm()
        {
            // Sections are bound from top to bottom. The layout of each control that is found
            // stays suspended while its sizing is replaced and it refreshes.
            this.SuspendLayout();

            // For the fixed panels the lookup type depends only on which panel is passed. For the
            // medium and service-condition panels it depends on the medium type and standard,
            // matching what Update showed.
            System.Windows.Forms.UserControl userControl = GetVisibleUserControl(panelGeneral);
            if (userControl != null)
            {
                userControl.SuspendLayout();
                ((ISizingView) userControl).Sizing = _currentSizing;
                ((IBaseView) userControl).Update(Target.SizingForm);
                userControl.ResumeLayout();
            }

            // For a two-phase API520 sizing whose section is D211, D212, D22 or D23, this lookup
            // resolves to a process-data type that the medium panel never holds. It returns null,
            // so this block is skipped.
            userControl = GetVisibleUserControl(panelMedium);
            if (userControl != null)
            {
                userControl.SuspendLayout();
                ((ISizingView) userControl).Sizing = _currentSizing;
                ((IBaseView) userControl).Update(Target.SizingForm);
                userControl.ResumeLayout();
            }

            userControl = GetVisibleUserControl(panelServiceConditions);
            if (userControl != null)
            {
                userControl.SuspendLayout();
                ((ISizingView) userControl).Sizing = _currentSizing;
                ((IBaseView) userControl).Update(Target.SizingForm);
                userControl.ResumeLayout();
            }

            // For two-phase API520II sizings the process-data panel replaces the medium panel. The
            // medium panel is hidden only when a process-data control was found and bound.
            if (_currentSizing.Standard == Standard.API520 && _currentSizing.MediumType == MediumType.TwoPhaseFlow)
            {
                // If no process-data control matches the section, neither panel's visibility
                // changes, and both keep the state left by the previous sizing.
                userControl = GetVisibleUserControl(panelProcessData);
                if (userControl != null)
                {
                    userControl.SuspendLayout();
                    ((ISizingView) userControl).Sizing = _currentSizing;
                    ((IBaseView) userControl).Update(Target.SizingForm);
                    panelProcessData.Visible = true;
                    panelMedium.Visible = false;
                    userControl.ResumeLayout();
                }
            }
            else
            {
                panelMedium.Visible = true;
                panelProcessData.Visible = false;
            }

            if (_currentSizing.InletLine != null)
            {
                // Visible is set only when the control is found. Update builds it for any sizing
                // with an inlet line before this runs.
                userControl = GetVisibleUserControl(panelInletPipe);
                if (userControl != null)
                {
                    userControl.SuspendLayout();
                    ((ISizingView) userControl).Sizing = _currentSizing;
                    ((IBaseView) userControl).Update(Target.SizingForm);
                    panelInletPipe.Visible = true;
                    userControl.ResumeLayout();
                }

                // Components are bound only when the inlet line lists some. The components control
                // itself exists for every sizing with an inlet line.
                if (_currentSizing.InletLine.PipeComponents.Count != 0)
                {
                    userControl = GetVisibleUserControl(panelInletComponents);
                    if (userControl != null)
                    {
                        userControl.SuspendLayout();
                        ((ISizingView) userControl).Sizing = _currentSizing;
                        ((IBaseView) userControl).Update(Target.SizingForm);
                        panelInletComponents.Visible = true;
                        userControl.ResumeLayout();
                    }
                }
                else
                {
                    panelInletComponents.Visible = false;
                }
            }
            else
            {
                panelInletPipe.Visible = false;
                panelInletComponents.Visible = false;
            }

            if (_currentSizing.OutletLine != null && _currentSizing.OutletLine.EnabledPipeCount > 0)
            {
                // The total control is bound to the new sizing. Its panel's visibility and height
                // are not changed here.
                userControl = GetVisibleUserControl(panelOutletTotal);
                if (userControl != null)
                {
                    userControl.SuspendLayout();
                    ((ISizingView) userControl).Sizing = _currentSizing;
                    ((IBaseView) userControl).Update(Target.SizingForm);
                    userControl.ResumeLayout();
                }
            }
            else
            {
                // Here the outlet panels are collapsed to zero height rather than hidden, while
                // they stay Visible.
                panelOutletTotal.Height = 0;
            }

            // One call per segment, each with its zero-based index. Example: with EnabledPipeCount
            // 3, the first three calls bind segments 0 to 2 and the fourth sets both panels of the
            // last pair to zero height.
            ShowOutletPipeAndComponents(panelOutletPipe1, panelOutletComponents1, 0);
            ShowOutletPipeAndComponents(panelOutletPipe2, panelOutletComponents2, 1);
            ShowOutletPipeAndComponents(panelOutletPipe3, panelOutletComponents3, 2);
            ShowOutletPipeAndComponents(panelOutletPipe4, panelOutletComponents4, 3);

            if (_currentSizing.FireCase != null)
            {
                // The panel becomes visible only when the fire-case control is found. Update
                // builds that control for any sizing with a fire case.
                userControl = GetVisibleUserControl(panelFirecase);
                if (userControl != null)
                {
                    userControl.SuspendLayout();
                    ((ISizingView) userControl).Sizing = _currentSizing;
                    ((IBaseView) userControl).Update(Target.SizingForm);
                    panelFirecase.Visible = true;
                    userControl.ResumeLayout();
                }
            }
            else
            {
                panelFirecase.Visible = false;
            }

            // Because Update always builds the sizing control before calling PopulateForm, this
            // lookup succeeds and the else branch does not run when called from there.
            userControl = GetVisibleUserControl(panelSizing);
            if (userControl != null)
            {
                userControl.SuspendLayout();
                ((ISizingView) userControl).Sizing = _currentSizing;
                ((IBaseView) userControl).Update(Target.SizingForm);
                panelSizing.Visible = true;
                userControl.ResumeLayout();
            }
            else
            {
                panelSizing.Visible = false;
            }

            // A sizing with standard API520II is taken to be an API520Sizing. The initial-sizing
            // panel is shown only once it holds at least one valve.
            if (
                _currentSizing.Standard == Standard.API520 &&
                (_currentSizing as Pelvirel.Valvestar.Core.Sizings.API520.API520Sizing).API520Valves.Count > 0)
            {
                userControl = GetVisibleUserControl(panelInitialSizing);
                if (userControl != null)
                {
                    userControl.SuspendLayout();
                    ((ISizingView) userControl).Sizing = _currentSizing;
                    ((IBaseView) userControl).Update(Target.SizingForm);
                    panelInitialSizing.Visible = true;
                    userControl.ResumeLayout();
                }
            }
            else
            {
                // Reached by every other standard, and by API520 sizings with no valves yet. For
                // standards other than API520, the && stops before the cast to API520Sizing is
                // evaluated.
                panelInitialSizing.Visible = false;
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Closing is always cancelled, so the same instance is hidden and reused for the next
        /// sizing. Resetting to Normal undoes the maximized state that Show applies on every
        /// display.
        /// </summary>
        private void FormEditSizing_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
            WindowState = System.Windows.Forms.FormWindowState.Normal;
        }

        /// <summary>
        /// Shows the child of the given type, fitted to the panel. Every other UserControl in the
        /// panel is hidden, and other child controls are left alone.
        /// </summary>
        private void ShowUserControl(System.Windows.Forms.Panel panel, System.Type userControlType)
        {
            // Matching uses the exact runtime type, so a control whose type only derives from the
            // requested type does not match.
            foreach (System.Windows.Forms.Control control in panel.Controls)
            {
                if (control.GetType() == userControlType)
                {
                    // Clearing Dock gives the control back its own undocked size, so panel.Height
                    // can be read from it. Example: a 120 px control filling a 31 px panel reports
                    // 31 px; after Dock = None it reports 120 px again and the panel grows to 120
                    // px. A control that is not docked yet already has its own size, so the panel
                    // takes that height at once.
                    if (control.Dock == System.Windows.Forms.DockStyle.None)
                    {
                        panel.Height = control.Height;
                    }
                    else
                    {
                        control.Dock = System.Windows.Forms.DockStyle.None;
                        panel.Height = control.Height;
                    }

                    // Once the panel has taken the control's own height, Fill keeps the two the
                    // same size. The height read again here is the filled height, which equals the
                    // panel height.
                    control.Dock = System.Windows.Forms.DockStyle.Fill;
                    panel.Height = control.Height;
                    control.Visible = true;
                }
                else if (control is System.Windows.Forms.UserControl)
                {
                    // Only UserControl children are hidden. This covers every sibling variant that
                    // Update added to the panel.
                    control.Visible = false;
                }
            }
        }

        /// <summary>
        /// Returns the child whose type the current sizing calls for, without checking whether it
        /// is visible. It returns null when the panel holds no control of that type, for example a
        /// section that was never built. With no sizing, the type stays the gas medium type.
        /// </summary>
        private System.Windows.Forms.UserControl GetVisibleUserControl(System.Windows.Forms.Panel panel)
        {
            // The default is kept when no sizing is set or when no branch below assigns a type.
            // Example: for panelServiceConditions with an unmatched medium, the gas medium type is
            // searched for, which that panel never holds, so null comes back.
            System.Type userControlType = typeof (UserControlSizingMediumGas);

            if (_currentSizing != null)
            {
                // Each fixed panel is identified by reference and maps to one type, whatever the
                // sizing contains.
                if (panel == panelGeneral)
                {
                    userControlType = typeof (UserControlSizingGeneral);
                }
                else if (panel == panelSizing)
                {
                    userControlType = typeof (UserControlSizingSizing);
                }
                else if (panel == panelFirecase)
                {
                    userControlType = typeof (UserControlSizingFirecase);
                }
                else if (panel == panelInitialSizing)
                {
                    userControlType = typeof (UserControlInitialSizing);
                }
                else if (panel == panelInletPipe)
                {
                    userControlType = typeof (UserControlInletPipe);
                }
                else if (panel == panelOutletPipe1 || panel == panelOutletPipe2 || panel == panelOutletPipe3 ||
                         panel == panelOutletPipe4)
                {
                    // All four outlet pipe panels share one type. Which segment a control shows is
                    // fixed by the index it was constructed with, not by this lookup.
                    userControlType = typeof (UserControlOutletPipe);
                }
                else if (panel == panelInletComponents)
                {
                    userControlType = typeof (UserControlInletPipeComponents);
                }
                else if (panel == panelOutletComponents1 || panel == panelOutletComponents2 ||
                         panel == panelOutletComponents3 || panel == panelOutletComponents4)
                {
                    userControlType = typeof (UserControlOutletPipeComponents);
                }
                else if (panel == panelOutletTotal)
                {
                    userControlType = typeof (UserControlOutletTotal);
                }
                else
                {
                    // Only the medium, service-condition and process-data panels reach this chain.
                    // It tests the same conditions in the same order as Update.
                    if (_currentSizing.MediumType == MediumType.Gas)
                    {
                        if (panel == panelMedium)
                        {
                            userControlType = typeof (UserControlSizingMediumGas);
                        }
                        else
                        {
                            userControlType = typeof (UserControlSizingServiceConditionGas);
                        }
                    }
                    else if (_currentSizing.MediumType == MediumType.Liquid)
                    {
                        if (panel == panelMedium)
                        {
                            userControlType = typeof (UserControlSizingMediumLiquid);
                        }
                        else
                        {
                            userControlType = typeof (UserControlSizingServiceConditionLiquid);
                        }
                    }
                    else if ((Core.Utils.SteamMediumType & _currentSizing.MediumType) != 0 ||
                             _currentSizing.MediumType == MediumType.CompressedAir ||
                             _currentSizing.MediumType == MediumType.Air)
                    {
                        if (panel == panelMedium)
                        {
                            userControlType = typeof (UserControlSizingMediumSteam);
                        }
                        else
                        {
                            userControlType = typeof (UserControlSizingServiceConditionSteam);
                        }
                    }
                    else if (_currentSizing.Standard == Standard.HotWater)
                    {
                        if (panel == panelMedium)
                        {
                            userControlType = typeof (UserControlSizingMediumHotWater);
                        }
                        else
                        {
                            userControlType = typeof (UserControlSizingServiceConditionSteam);
                        }
                    }
                    else if (_currentSizing.Standard == Standard.VdTÜV_100_2)
                    {
                        if (panel == panelMedium)
                        {
                            userControlType = typeof (UserControlSizingMediumGas);
                        }
                        else
                        {
                            userControlType = typeof (UserControlSizingServiceConditionSteam);
                        }
                    }
                        // API520
                    else if (_currentSizing.Standard == Standard.API520 &&
                             _currentSizing.MediumType == MediumType.TwoPhaseFlow)
                    {
                        var currentServiceCondition =
                            _currentSizing.ServiceCondition as
                                Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionTwoPhaseFlowAPI520;
                        // The section mapping matches Update: D211 and D212 give the D21 control,
                        // and D22 and D23 give their own. Any other section leaves the type
                        // unchanged.
                        if (currentServiceCondition.Section == Pelvirel.Valvestar.Core.Sizings.API520.Section.SectionD211 ||
                            currentServiceCondition.Section == Pelvirel.Valvestar.Core.Sizings.API520.Section.SectionD212)
                        {
                            userControlType = typeof (UserControlSizingProcessDataD21);
                        }
                        else if (currentServiceCondition.Section == Pelvirel.Valvestar.Core.Sizings.API520.Section.SectionD22)
                        {
                            userControlType = typeof (UserControlSizingProcessDataD22);
                        }
                        else if (currentServiceCondition.Section == Pelvirel.Valvestar.Core.Sizings.API520.Section.SectionD23)
                        {
                            userControlType = typeof (UserControlSizingProcessDataD23);
                        }

                        // In the two-phase case, panelMedium resolves to a process-data type that
                        // it never holds, so it gets null. panelServiceConditions is redirected to
                        // the liquid control that Update shows.
                        if (panel == panelServiceConditions)
                        {
                            userControlType = typeof (UserControlSizingServiceConditionLiquid);
                        }
                    }
                }
            }

            // The first child of exactly that type is returned. Update adds each variant once per
            // panel, so at most one child can match.
            foreach (System.Windows.Forms.Control control in panel.Controls)
            {
                if (control.GetType() == userControlType)
                {
                    return control as System.Windows.Forms.UserControl;
                }
            }

            // A null result makes PopulateForm skip binding for that section and leaves the
            // section's visibility unchanged.
            return null;
        }

        /// <summary>
        /// segmentNumber is a zero-based index into OutletLine.Pipes and is fixed into each control
        /// when it is created. A panel pair is built at most once. Requires a current sizing.
        /// </summary>
        private void AddOutletPipeAndComponents(System.Windows.Forms.Panel panelPipe,
                                                System.Windows.Forms.Panel panelComponents, int segmentNumber)
        {
            // Nothing is built when there is no outlet line or when the segment is at or past
            // EnabledPipeCount. Example: EnabledPipeCount 1 with segmentNumber 1 returns here.
            if (_currentSizing.OutletLine == null || _currentSizing.OutletLine.EnabledPipeCount <= segmentNumber)
            {
                return;
            }

            // The pipe control is created once per panel. Later sizings reuse it with the segment
            // index it was built with.
            if (panelPipe.Controls.Count == 0)
            {
                UserControlOutletPipe userControlOutletPipe = new UserControlOutletPipe(segmentNumber);
                panelPipe.Controls.Add(userControlOutletPipe);
                panelPipe.Height = userControlOutletPipe.Height;
                userControlOutletPipe.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            // A components panel is built only for a pipe that has components.
            if (_currentSizing.OutletLine.Pipes[segmentNumber].Components.Count > 0 && panelComponents.Controls.Count == 0)
            {
                UserControlOutletPipeComponents userControlOutletPipeComponents =
                    new UserControlOutletPipeComponents(segmentNumber);
                panelComponents.Controls.Add(userControlOutletPipeComponents);
                panelComponents.Height = userControlOutletPipeComponents.Height;
                userControlOutletPipeComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }

        /// <summary>
        /// Binds the outlet pipe and components controls for one segment. Segments beyond the
        /// enabled pipe count get both panels collapsed to zero height.
        /// </summary>
        private void ShowOutletPipeAndComponents(System.Windows.Forms.Panel panelPipe,
                                                 System.Windows.Forms.Panel panelComponents, int segmentNumber)
        {
            // Example: with EnabledPipeCount 2, the calls for segments 2 and 3 set both of their
            // panels to zero height and bind nothing.
            if (_currentSizing.OutletLine == null || _currentSizing.OutletLine.EnabledPipeCount <= segmentNumber)
            {
                panelPipe.Height = 0;
                panelComponents.Height = 0;
                return;
            }

            // Unlike the other sections, these controls are bound without suspending their layout
            // and without changing panel visibility or height.
            System.Windows.Forms.UserControl userControl = GetVisibleUserControl(panelPipe);
            if (userControl != null)
            {
                ((ISizingView) userControl).Sizing = _currentSizing;
                ((IBaseView) userControl).Update(Target.SizingForm);
            }

            // Pipes is indexed only for a segment below EnabledPipeCount, because of the early
            // return above.
            if (_currentSizing.OutletLine.Pipes[segmentNumber].Components.Count > 0)
            {
                // A components control exists only if one was built for this segment by some
                // sizing whose pipe had components. Otherwise the lookup returns null and nothing
                // is bound.
                userControl = GetVisibleUserControl(panelComponents);
                if (userControl != null)
                {
                    ((ISizingView) userControl).Sizing = _currentSizing;
                    ((IBaseView) userControl).Update(Target.SizingForm);
                }
            }
            else
            {
                // With no components on this pipe, the components panel is collapsed even if a
                // control was built for an earlier sizing.
                panelComponents.Height = 0;
            }
        }
    }
}
