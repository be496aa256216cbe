/*
 * Hosts a modal wizard dialog that shows one IWizardPage at a time in a fill-docked panel above a
 * fixed row of Back, Next, Finish, Cancel, Help and warnings buttons. Setting CurrentPage is the
 * single switch point: it asks the pages list to tune button availability, detaches and unbinds
 * the old page, wires the new page's warnings event, title and data, then disposes the old page.
 * Button clicks first run any WizardAction registered for the command, then route through
 * DoCommand to the pages list, which picks the next page and assigns it back to CurrentPage. If a
 * page is not ready for data, populating it waits for the form's Activated event, and the warnings
 * button blinks on a timer while the page reports warnings.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Wizard
{
    public class BaseWizardHost : Form, IWizardHost
    {
        /// <summary>
        /// Shared by every host instance; the blink tick skips its toggle when it cannot take this
        /// lock at once.
        /// </summary>
        private static readonly object ButtonWarningsSync = new object();

        /// <summary>
        /// One bitmap shared by all hosts; the blink tick swaps between this and null, so it is the
        /// visible state of the blink.
        /// </summary>
        private static readonly Image WarningIcon = SystemIcons.Warning.ToBitmap();

        /// <summary>
        /// Keyed by command id strings; its values are WizardAction objects consulted by
        /// WizardAction.ExecuteAction before navigation.
        /// </summary>
        private Hashtable _actionsInternal;

        private IWizardPage _currentPage;

        /// <summary>
        /// Set when a page is assigned before it is ready for data; cleared and acted on in
        /// BaseWizardHostActivated.
        /// </summary>
        private bool _isPendingPopulateData;

        /// <summary>
        /// Starts empty so that reading it before any page switch gives a non-null string.
        /// </summary>
        private string _prevPageId = "";

        private Panel _pageContainerPanel;

        private IWizardPagesList _wizardPages;

        private IWizardData _wizardData;

        private Button buttonHelp;
        private Button buttonCancel;
        private Button buttonFinish;
        private Button buttonNext;
        private Button buttonBack;
        private Button buttonWarnings;
        private System.Windows.Forms.Timer timerWarningsBlink;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerWarningsInterval;
        private Label labelBottomLine;
        private Panel pnlBottomButtons;

        /// <summary>
        /// Registers one WizardAction each for Next, Prev, Finish and Warnings. Hashtable.Add
        /// throws on a duplicate key, so later code must replace these entries through the indexer
        /// instead of adding the same command again.
        /// </summary>
        public BaseWizardHost()
        {
            InitializeComponent();
            _wizardPages = null;
            _wizardData = null;
            _currentPage = null;
            _isPendingPopulateData = false;
            ActionsInternal = new Hashtable();
            Actions.Add(BaseWizardPagesList.CommandText_Next, new WizardAction(BaseWizardPagesList.CommandText_Next));
            Actions.Add(BaseWizardPagesList.CommandText_Prev, new WizardAction(BaseWizardPagesList.CommandText_Prev));
            Actions.Add(BaseWizardPagesList.CommandText_Finish,
                        new WizardAction(BaseWizardPagesList.CommandText_Finish));
            Actions.Add(BaseWizardPagesList.CommandText_Warnings,
                        new WizardAction(BaseWizardPagesList.CommandText_Warnings));
        }

        protected Hashtable ActionsInternal
        {
            get { return _actionsInternal; }
            private set { _actionsInternal = value; }
        }

        public IWizardPagesList WizardPages
        {
            [DebuggerStepThrough]
            get { return _wizardPages; }
            [DebuggerStepThrough]
            set { _wizardPages = value; }
        }

        public IWizardData WizardData
        {
            [DebuggerStepThrough]
            get { return _wizardData; }
            [DebuggerStepThrough]
            set
            {
                // Assigning null clears the caption; otherwise the caption becomes the raw
                // WizardTitle until a page switch calls UpdateTitle.
                _wizardData = value;
                if (_wizardData == null)
                {
                    Text = "";
                    return;
                }
                Text = _wizardData.WizardTitle;
            }
        }

        public IWizardPage CurrentPage
        {
            [DebuggerStepThrough]
            get { return _currentPage; }
            [DebuggerStepThrough]
            set
            {
                // Kept so the outgoing page can be disposed after the new one is in place.
                IWizardPage toDispose = _currentPage;
                PageContainerPanel.SuspendLayout();
                PageContainerPanel.Controls.Clear();
                // Runs before the old page is unhooked, so the pages list sees the incoming page,
                // or null, when it sets button availability.
                _wizardPages.TuneWizardActions(this, value);
                if (_currentPage != null)
                {
                    // Detaching the event and the hoster stops a replaced page from updating this
                    // form.
                    PrevPageId = _currentPage.PageId;
                    _currentPage.WarningsCountChanged -= CurrentPageWarningsCountChanged;
                    _currentPage.UnBindData();
                    _currentPage.WizardHoster = null;
                }

                _currentPage = value;
                if (_currentPage != null)
                {
                    _currentPage.WarningsCountChanged += CurrentPageWarningsCountChanged;
                    // Called once directly so the warnings button matches the new page's current
                    // count without waiting for the event.
                    CurrentPageWarningsCountChanged(this, EventArgs.Empty);
                    _currentPage.WizardHoster = this;
                    UpdateTitle();
                    // Populate UI of the page with Wizard DATA
                    if (_currentPage.IsReadyForData)
                    {
                        _currentPage.PopulateData(WizardData);
                    }else{
                        // The data is pushed later by BaseWizardHostActivated, which reloads the
                        // page by id.
                        _isPendingPopulateData = true;
                    }
                }
                // Reassigned on every switch so Enter triggers Next and Esc triggers Cancel,
                // whatever page is shown.
                AcceptButton = buttonNext;
                CancelButton = buttonCancel;

                PageContainerPanel.Focus();

                // Pages implementing ICustomFocus choose their own focused control; otherwise
                // focus goes to the first tab stop inside the container, including nested controls
                // and wrapping around.
                var customFocus = _currentPage as ICustomFocus;
                if (customFocus != null)
                {
                    customFocus.CustomFocus();
                }
                else
                {
                    PageContainerPanel.SelectNextControl(PageContainerPanel, true, true, true, true);
                }

                PageContainerPanel.ResumeLayout();
                // The old page is disposed only when a non-null, different page replaces it;
                // assigning null or the same instance leaves it undisposed.
                if (toDispose!=null)
                {
                    if (CurrentPage!=null)
                    {
                        if (!ReferenceEquals(toDispose, _currentPage))
                        {
                            toDispose.Dispose(); 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// At least one warning on the current page shows the warnings button and starts it
        /// blinking; a count of zero, or no page, hides it and stops both timers.
        /// </summary>
        private void CurrentPageWarningsCountChanged(object sender, EventArgs e)
        {
            if ((CurrentPage != null) && (CurrentPage.WarningsCount > 0))
            {
                buttonWarnings.BackgroundImage = WarningIcon;
                buttonWarnings.BackgroundImageLayout = ImageLayout.Stretch;
                buttonWarnings.Visible = true;
                timerWarningsBlink.Enabled = true;
            }
            else
            {
                timerWarningsBlink.Enabled = false;
                timerWarningsInterval.Enabled = false;
                buttonWarnings.Visible = false;
            }
        }

        /// <summary>
        /// Trims both titles and joins them with " - ", dropping the separator if either part is
        /// empty. For example, " Setup " and "Options" give "Setup - Options", while an empty page
        /// title gives "Setup". WizardData must be non-null here.
        /// </summary>
        private void UpdateTitle()
        {
            string wizardTitle = WizardData.WizardTitle.Trim();
            string separator = " - ";
            if (wizardTitle.Length <= 0)
            {
                separator = String.Empty;
            }

            string pageTitle;
            if ((CurrentPage == null) || (CurrentPage.PageTitle == null) || (CurrentPage.PageTitle.Trim().Length <= 0))
            {
                pageTitle = String.Empty;
                separator = String.Empty;
            }
            else
            {
                pageTitle = CurrentPage.PageTitle.Trim();
            }
            Text = wizardTitle + separator + pageTitle;
        }

        public string PrevPageId
        {
            [DebuggerStepThrough]
            get { return _prevPageId; }
            [DebuggerStepThrough]
            protected set { _prevPageId = value; }
        }

        #region IWizardHost Members

        /// <summary>
        /// Each Action...Available property is the matching button's Enabled state, so the pages
        /// list controls the buttons only through IWizardHost.
        /// </summary>
        public bool ActionBackAvailable
        {
            [DebuggerStepThrough]
            get { return buttonBack.Enabled; }
            [DebuggerStepThrough]
            set { buttonBack.Enabled = value; }
        }

        public bool ActionNextAvailable
        {
            [DebuggerStepThrough]
            get { return buttonNext.Enabled; }
            [DebuggerStepThrough]
            set { buttonNext.Enabled = value; }
        }

        public bool ActionCancelAvailable
        {
            [DebuggerStepThrough]
            get { return buttonCancel.Enabled; }
            [DebuggerStepThrough]
            set { buttonCancel.Enabled = value; }
        }

        public bool ActionFinishAvailable
        {
            [DebuggerStepThrough]
            get { return buttonFinish.Enabled; }
            [DebuggerStepThrough]
            set { buttonFinish.Enabled = value; }
        }

        public bool ActionHelpAvailable
        {
            [DebuggerStepThrough]
            get { return buttonHelp.Enabled; }
            [DebuggerStepThrough]
            set { buttonHelp.Enabled = value; }
        }

        /// <summary>
        /// The ...Text properties likewise read and write the button captions.
        /// </summary>
        public string BackText
        {
            [DebuggerStepThrough]
            get { return buttonBack.Text; }
            [DebuggerStepThrough]
            set { buttonBack.Text = value; }
        }

        public string NextText
        {
            [DebuggerStepThrough]
            get { return buttonNext.Text; }
            [DebuggerStepThrough]
            set { buttonNext.Text = value; }
        }

        public string CancelText
        {
            [DebuggerStepThrough]
            get { return buttonCancel.Text; }
            [DebuggerStepThrough]
            set { buttonCancel.Text = value; }
        }

        public string FinishText
        {
            [DebuggerStepThrough]
            get { return buttonFinish.Text; }
            [DebuggerStepThrough]
            set { buttonFinish.Text = value; }
        }

        public string HelpText
        {
            [DebuggerStepThrough]
            get { return buttonHelp.Text; }
            [DebuggerStepThrough]
            set { buttonHelp.Text = value; }
        }

        /// <summary>
        /// Needs a non-null CurrentPage, because its PageId is sent to the pages list as the source
        /// of the command.
        /// </summary>
        public void DoCommand(string commandId)
        {
            WizardPages.DoCommand(this, CurrentPage.PageId, commandId, WizardData);
        }

        protected Panel PageContainerPanel
        {
            get { return _pageContainerPanel; }
            private set { _pageContainerPanel = value; }
        }

        #endregion

        #region UI Handlers

        private void BtnHelpClick(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                MessageBox.Show("button HELP pressed", " BaseWizardHost");
            }
        }

        private void BtnBackClick(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (WizardPages != null)
                {
                    DoCommand(BaseWizardPagesList.CommandText_Prev);
                }
            }
        }

        /// <summary>
        /// Navigation happens only if the registered Next action returns true.
        /// </summary>
        private void BtnNextClick(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (WizardAction.ExecuteAction(BaseWizardPagesList.CommandText_Next, Actions, this, WizardData))
                {
                    if (WizardPages != null)
                    {
                        DoCommand(BaseWizardPagesList.CommandText_Next);
                    }
                }
            }
        }

        /// <summary>
        /// On a finish page, runs the Finish action and, if it returns true, sends the Finish
        /// command and closes with OK. On any other page, the button jumps straight to the pages
        /// list's finish page.
        /// </summary>
        private void BtnFinishClick(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (CurrentPage is IWizardFinishPage)
                {
                    if (WizardAction.ExecuteAction(BaseWizardPagesList.CommandText_Finish, Actions, this, WizardData))
                    {
                        DoCommand(BaseWizardPagesList.CommandText_Finish);
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    CurrentPage = WizardPages.GetFinishPage(WizardData);
                }
            }
        }

        /// <summary>
        /// On a modal form, setting DialogResult closes the dialog.
        /// </summary>
        private void ButtonCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// This hides Form.ShowDialog instead of overriding it, so the first page is chosen only
        /// when the call goes through a BaseWizardHost reference. WizardPages must be set first.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            CurrentPage = WizardPages.GetFirstPage(WizardData);
            return base.ShowDialog();
        }

        /// <summary>
        /// startPageId goes straight to GetPageById, which in BaseWizardPagesList is a type name
        /// resolved by reflection.
        /// </summary>
        public DialogResult ShowDialog(string startPageId)
        {
            CurrentPage = WizardPages.GetPageById(startPageId);
            return base.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Handles a deferred populate by clearing CurrentPage and loading a fresh instance of the
        /// same page id, so the new page goes through the setter's PopulateData path. Afterwards
        /// PrevPageId holds that same id. If the fresh page is still not ready, the flag is set
        /// again for the next activation.
        /// </summary>
        private void BaseWizardHostActivated(object sender, EventArgs e)
        {
            if (_isPendingPopulateData)
            {
                _isPendingPopulateData = false;
                if (CurrentPage != null)
                {
                    string currentPageId = CurrentPage.PageId;
                    CurrentPage = null;
                    CurrentPage = WizardPages.GetPageById(currentPageId);
                }
            }
        }

        public Hashtable Actions
        {
            [DebuggerStepThrough]
            get { return ActionsInternal; }
        }

        private void ButtonWarningsClick(object sender, EventArgs e)
        {
            WizardAction.ExecuteAction(BaseWizardPagesList.CommandText_Warnings, Actions, this, WizardData);
        }

        /// <summary>
        /// Every 200 ms, toggles the background between the warning icon and none, which makes the
        /// button blink.
        /// </summary>
        private void TimerWarningsBlinkTick(object sender, EventArgs e)
        {
            if (!Monitor.TryEnter(ButtonWarningsSync))
            {
                return;
            }

            try
            {
                buttonWarnings.BackgroundImage = (buttonWarnings.BackgroundImage == null) ? WarningIcon : null;
            }
            finally
            {
                Monitor.Exit(ButtonWarningsSync);
            }
        }

        /// <summary>
        /// Stops the blinking when the 10-second interval elapses; the button itself stays visible.
        /// </summary>
        private void TimerWarningsIntervalTick(object sender, EventArgs e)
        {
            timerWarningsInterval.Enabled = false;
            timerWarningsBlink.Enabled = false;
        }

        /// <summary>
        /// The components container owns both timers, so disposing it releases them.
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
        /// Builds a fixed 772x528 dialog: a 39-pixel bottom bar of buttons under a 2-pixel 3D
        /// separator, with the page container filling the rest. The warnings button starts hidden
        /// and flat, Cancel carries DialogResult.Cancel, and the timers are set to 200 ms and 10 s.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (BaseWizardHost));
            this.pnlBottomButtons = new System.Windows.Forms.Panel();
            this.buttonWarnings = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonFinish = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.labelBottomLine = new System.Windows.Forms.Label();
            this.PageContainerPanel = new System.Windows.Forms.Panel();
            this.timerWarningsBlink = new System.Windows.Forms.Timer(this.components);
            this.timerWarningsInterval = new System.Windows.Forms.Timer(this.components);
            this.pnlBottomButtons.SuspendLayout();
            this.SuspendLayout();
            this.pnlBottomButtons.Controls.Add(this.buttonWarnings);
            this.pnlBottomButtons.Controls.Add(this.buttonBack);
            this.pnlBottomButtons.Controls.Add(this.buttonNext);
            this.pnlBottomButtons.Controls.Add(this.buttonFinish);
            this.pnlBottomButtons.Controls.Add(this.buttonCancel);
            this.pnlBottomButtons.Controls.Add(this.buttonHelp);
            this.pnlBottomButtons.Controls.Add(this.labelBottomLine);
            this.pnlBottomButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomButtons.Location = new System.Drawing.Point(0, 489);
            this.pnlBottomButtons.Name = "pnlBottomButtons";
            this.pnlBottomButtons.Size = new System.Drawing.Size(772, 39);
            this.pnlBottomButtons.TabIndex = 1;
            this.buttonWarnings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonWarnings.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonWarnings.FlatAppearance.BorderSize = 0;
            this.buttonWarnings.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonWarnings.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonWarnings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWarnings.Location = new System.Drawing.Point(258, 11);
            this.buttonWarnings.Margin = new System.Windows.Forms.Padding(0);
            this.buttonWarnings.Name = "buttonWarnings";
            this.buttonWarnings.Size = new System.Drawing.Size(21, 21);
            this.buttonWarnings.TabIndex = 5;
            this.buttonWarnings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonWarnings.UseMnemonic = false;
            this.buttonWarnings.UseVisualStyleBackColor = true;
            this.buttonWarnings.Visible = false;
            this.buttonWarnings.Click += new System.EventHandler(this.ButtonWarningsClick);
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonBack.Location = new System.Drawing.Point(438, 9);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(75, 23);
            this.buttonBack.TabIndex = 1;
            this.buttonBack.Text = "<  Back";
            this.buttonBack.Click += new System.EventHandler(this.BtnBackClick);
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonNext.Location = new System.Drawing.Point(515, 9);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 23);
            this.buttonNext.TabIndex = 0;
            this.buttonNext.Text = "Next  >";
            this.buttonNext.Click += new System.EventHandler(this.BtnNextClick);
            this.buttonFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFinish.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonFinish.Location = new System.Drawing.Point(603, 9);
            this.buttonFinish.Name = "buttonFinish";
            this.buttonFinish.Size = new System.Drawing.Size(75, 23);
            this.buttonFinish.TabIndex = 3;
            this.buttonFinish.Text = "Finish";
            this.buttonFinish.Click += new System.EventHandler(this.BtnFinishClick);
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(691, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHelp.Location = new System.Drawing.Point(8, 9);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 2;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.Click += new System.EventHandler(this.BtnHelpClick);
            this.labelBottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelBottomLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelBottomLine.Enabled = false;
            this.labelBottomLine.Location = new System.Drawing.Point(0, 0);
            this.labelBottomLine.Name = "labelBottomLine";
            this.labelBottomLine.Size = new System.Drawing.Size(772, 2);
            this.labelBottomLine.TabIndex = 0;
            this.labelBottomLine.Text = "lblLine";
            this.PageContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageContainerPanel.Location = new System.Drawing.Point(0, 0);
            this.PageContainerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.PageContainerPanel.Name = "PageContainerPanel";
            this.PageContainerPanel.Size = new System.Drawing.Size(772, 489);
            this.PageContainerPanel.TabIndex = 0;
            this.timerWarningsBlink.Interval = 200;
            this.timerWarningsBlink.Tick += new System.EventHandler(this.TimerWarningsBlinkTick);
            this.timerWarningsInterval.Interval = 10000;
            this.timerWarningsInterval.Tick += new System.EventHandler(this.TimerWarningsIntervalTick);
            this.AcceptButton = this.buttonNext;
            this.ClientSize = new System.Drawing.Size(772, 528);
            this.Controls.Add(this.PageContainerPanel);
            this.Controls.Add(this.pnlBottomButtons);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseWizardHost";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wizard";
            this.Activated += new System.EventHandler(this.BaseWizardHostActivated);
            this.pnlBottomButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
