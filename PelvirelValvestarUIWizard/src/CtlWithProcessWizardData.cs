using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Wizard
{
	/// <summary>
	/// UserControl with processing wizard data.
	/// </summary>
	public class CtlWithProcessWizardData : System.Windows.Forms.UserControl,
                                            IPopulateWizardData,
                                            ICustomFocus
	{
        //---------------------------------------------------
		// Members
        //---------------------------------------------------

        private System.ComponentModel.Container components = null;

        
        //---------------------------------------------------
		// Public Methods
        //---------------------------------------------------

        public bool  IsReadyForData
        {
            // Only once the window handle exists can the controls reliably receive data; before
            // that, callers should hold off PopulateData.
            get { return IsHandleCreated; }
        }


        /// <summary>
        /// Populating user interface elements from the wizard data.
        /// </summary>
        public virtual void PopulateData(IWizardData wizardData)
        {
        }


        /// <summary>
        /// Removing a user interface elements binds to data.
        /// </summary>
        public virtual void UnBindData()
        {
        }


        /// <summary>
        /// Ctor.
        /// </summary>
		public CtlWithProcessWizardData()
		{
			InitializeComponent();
		}


        /// <summary>
        /// Focus first control.
        /// </summary>
        public virtual void CustomFocus()
        {
            // Walks forward through tab order, nested controls included, wrapping around, so the
            // first tab stop gets focus.
            this.SelectNextControl(this, true, true, true, true);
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // CtlWithProcessWizardData
            // 
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtlWithProcessWizardData";
            this.Size = new System.Drawing.Size(711, 394);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
