using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Wizard
{
    /// <summary>
    /// Wizard page. Wizard pages are added to the wizard host.
    /// </summary>
    public class BaseWizardPage : CtlWithProcessWizardData, IWizardPage
	{
    	//---------------------------------------------------
		// Events
        //---------------------------------------------------

        /// <summary>
        /// Occurs when the host is change.
        /// </summary>
        public event   EventHandler  WizardHosterChanged;


        /// <summary>
        /// Called when the host is change.
        /// </summary>
        protected void OnWizardHosterChanged()
        {
            if (WizardHosterChanged != null)
            {
                WizardHosterChanged(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Occurs when the count of warning on the controls of this page is change.
        /// </summary>
        public event   EventHandler  WarningsCountChanged;

        /// <summary>
        /// Called when the count of warning on the controls of this page is change.
        /// </summary>
        protected void OnWarningsCountChanged()
        {
            if (WarningsCountChanged != null)
            {
                WarningsCountChanged(this, EventArgs.Empty);
            }
        }


        //---------------------------------------------------
		// Public Attributes
        //---------------------------------------------------

        /// <summary>
        /// The ID of the page. Default is WizardPage.
        /// </summary>
        [Category("WizardPage")]
        public string PageId
        {
            get
            {
                // Yields "Type, Assembly" from the full qualified name, dropping version, culture
                // and key token, so the id stays stable across builds.
                string assemblyQualifiedName = this.GetType().AssemblyQualifiedName;
                if (string.IsNullOrEmpty(assemblyQualifiedName))
                {
                    throw new InvalidOperationException("Assembly name is NULL or Empty!");
                }

                string[] assemblyQualifiedNameParts = assemblyQualifiedName.Split(',');
                return string.Format
                (
                    "{0},{1}"
                ,   assemblyQualifiedNameParts[0]
                ,   assemblyQualifiedNameParts[1]
                );
            }
        }


        /// <summary>
        /// Gets or sets the wizard that hosts this CtlWizardPage.
        /// </summary>
        public IWizardHost WizardHoster
        {
            get { return _wizardHoster; }
            set
            {
                IWizardHost previousWizardHoster = _wizardHoster;
                _wizardHoster = value;

                // Detaches from any previous window first, so setting null or a host that is not a
                // Form leaves the page unparented.
                this.Parent = null;
                if (value != null)
                {
                    if (value is Form)
                    {
                        Form parentForm = (Form)value;

                        // Looks the container up by its control name; a Form lacking a direct
                        // child named "PageContainerPanel" leaves the page unattached but still
                        // records the host.
                        Control PageContainerPanel = parentForm.Controls["PageContainerPanel"];
                        if (PageContainerPanel != null)
                        {
                            // Sized one pixel short of the container before docking; Fill then
                            // takes over the final bounds.
                            this.Size = new Size(PageContainerPanel.Size.Width - 1, PageContainerPanel.Size.Height - 1);
                            this.Parent = PageContainerPanel;
                            this.Dock   = DockStyle.Fill;
                            // Forces handle creation so IsReadyForData becomes true right after
                            // attachment.
                            this.CreateControl();
                        }

                    }
                }

                // Raised after attachment and only on a real change, so handlers see the new
                // parent; reassigning the same host raises nothing.
                if (previousWizardHoster != _wizardHoster)
                {
                    OnWizardHosterChanged();
                }
            }
        }


        /// <summary>
        /// Title of the page, tipe "Name page" + "Subheader".
        /// </summary>
        [DefaultValue("wizard page")] 
        [Category("WizardPage")]
        public virtual string PageTitle
        { 
            get { return _pageTitle; } 
            set { _pageTitle = value; }
        } 
 

        /// <summary>
        /// Equal Label.Text
        /// </summary>
        [DefaultValue("Wizard-page Header.")] 
        [Category("WizardPage")]
        public string PageHeader
        {
            // Backed by the label text, so the value exists only while the label does.
            get { return PageHeaderLabel.Text;  }
            set { PageHeaderLabel.Text = value; }
        }


        /// <summary>
        /// Equal Label.Text
        /// </summary>
        [DefaultValue("Wizard-page SubHeader.")] 
        [Category("WizardPage")]
        public string PageSubHeader
        {
            get { return PageSubHeaderLabel.Text;  }
            set { PageSubHeaderLabel.Text = value; }
        }
                 

        /// <summary>
        /// The Label that controls the Page Header text.
        /// </summary>
        protected Label  PageHeaderLabel
        {
            get { return _pageHeaderLabel;  }
            private set { _pageHeaderLabel = value; }
        }


        /// <summary>
        /// The Label that controls the Page SubHeader text.
        /// </summary>
        protected Label  PageSubHeaderLabel
        {
            get { return _pageSubHeaderLabel;  }
            private set { _pageSubHeaderLabel = value; }
        }


        /// <summary>
        /// The count of warning on the controls of this page.
        /// </summary>
        public int WarningsCount
        {
            get { return _warningsCount; }
            set 
            { 
                // Raises the event on every assignment, even when the count is unchanged.
                _warningsCount = value;
                OnWarningsCountChanged();
            }
        }


        //---------------------------------------------------
		// Members
        //---------------------------------------------------

        private System.ComponentModel.Container components = null;

        private string  _pageTitle;
        private IWizardHost _wizardHoster;
        private int _warningsCount;

        /// <summary>
        /// The Label that controls the Page Header text.
        /// </summary>
        private Label _pageHeaderLabel;

        /// <summary>
        /// The Label that controls the Page SubHeader text.
        /// </summary>
        private Label _pageSubHeaderLabel;


        //---------------------------------------------------
		// Ctor, Dtor
        //---------------------------------------------------

        /// <summary>
        /// Ctor.
        /// </summary>
		public BaseWizardPage()
		{
            InitializeComponent();

            // Assigned directly to bypass the WizardHoster setter, which would detach the page and
            // raise WizardHosterChanged.
            _wizardHoster = null;
        }


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.PageHeaderLabel = new System.Windows.Forms.Label();
            this.PageSubHeaderLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // PageHeaderLabel
            // 
            this.PageHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PageHeaderLabel.CausesValidation = false;
            this.PageHeaderLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.PageHeaderLabel.Location = new System.Drawing.Point(56, 16);
            this.PageHeaderLabel.Name = "PageHeaderLabel";
            this.PageHeaderLabel.Size = new System.Drawing.Size(534, 40);
            this.PageHeaderLabel.TabIndex = 4;
            this.PageHeaderLabel.Text = "Wizard complete page";
            // 
            // PageSubHeaderLabel
            // 
            this.PageSubHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PageSubHeaderLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.PageSubHeaderLabel.Location = new System.Drawing.Point(96, 104);
            this.PageSubHeaderLabel.Name = "PageSubHeaderLabel";
            this.PageSubHeaderLabel.Size = new System.Drawing.Size(526, 144);
            this.PageSubHeaderLabel.TabIndex = 5;
            this.PageSubHeaderLabel.Text = "Wizard completes";
            // 
            // BaseWizardPage
            // 
            this.Controls.Add(this.PageSubHeaderLabel);
            this.Controls.Add(this.PageHeaderLabel);
            this.Name = "BaseWizardPage";
            this.Size = new System.Drawing.Size(720, 461);
            this.ResumeLayout(false);

		}
    }
}
