/*
 * Builds a finish page with a watermark strip docked on the left and a white controls area filling
 * the rest. InitializeComponent runs after the BaseWizardPage constructor, so the inherited header
 * and subheader labels already exist. It moves them into the controls panel, since adding a
 * control to another container takes it out of its old parent, and gives them new positions. The
 * big picture fills the 165-wide strip, and a 61x61 small picture sits in a panel anchored to the
 * strip's top right. Both images load from this class's resources.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Wizard
{
	/// <summary>
	/// The complete wizard page.
	/// </summary>
    public class BaseWizardFinishPage : BaseWizardPage, IWizardFinishPage
	{
        //---------------------------------------------------
		// Members
        //---------------------------------------------------

        private System.ComponentModel.Container components = null;


        /// <summary>
        /// Gets the refrence to the watermark panel.
        /// </summary>
		protected Panel  WatermarkBigPanel
		{
            get { return _watermarkBigPanel;  }
            // The setter is private, so subclasses can read and restyle these controls but cannot
            // replace them; only InitializeComponent assigns them.
            private set { _watermarkBigPanel = value; }
		}


        /// <summary>
        /// Gets the refrence to the watermark small panel.
        /// </summary>
		protected Panel  WatermarkSmallPanel
		{
			get { return _watermarkSmallPanel;  }
			private set { _watermarkSmallPanel = value; }
		}


		/// <summary>
		/// Gets the refrence to the watermark small picture.
		/// </summary>
		protected PictureBox  WatermarkSmallPicture
		{
			get { return _watermarkSmallPicture;  }
			private set { _watermarkSmallPicture = value; }
		}


		/// <summary>
		/// Gets the refrence to the watermark big picture.
		/// </summary>
		protected PictureBox  WatermarkBigPicture
		{
			get { return _watermarkBigPicture;  }
			private set { _watermarkBigPicture = value; }
		}


		/// <summary>
		/// Gets the refrence to the controls panel.
		/// </summary>
		protected Panel  ControlsPanel
		{
			get { return _controlsPanel;  }
			private set { _controlsPanel = value; }
		}


		/// <summary>
		/// The panel that contains the watermark picture.
		/// </summary>
		private Panel _watermarkBigPanel;


		/// <summary>
		/// The panel that contains the watermark small picture.
		/// </summary>
		private Panel _watermarkSmallPanel;


		/// <summary>
		/// For WatermarkSmallPanel.
		/// </summary>
		private PictureBox _watermarkSmallPicture;


		/// <summary>
		/// For WatermarkBigPanel.
		/// </summary>
		private PictureBox _watermarkBigPicture;


		/// <summary>
		/// For ControlsPanel.
		/// </summary>
		private Panel _controlsPanel;


		//---------------------------------------------------
		// Ctor, Dtor
		//---------------------------------------------------

		/// <summary>
        /// Ctor.
        /// </summary>
        public BaseWizardFinishPage()
		{
            // Because the watermark panel is added to Controls after the controls panel, WinForms
            // docks it first, and the Fill panel then takes the remaining 515 of the 680 width.
            InitializeComponent();
        }


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call runs BaseWizardPage's own cleanup and then disposes the control tree.
			base.Dispose( disposing );
		}


		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseWizardFinishPage));
            this.WatermarkBigPanel = new System.Windows.Forms.Panel();
            this.WatermarkSmallPanel = new System.Windows.Forms.Panel();
            this.WatermarkSmallPicture = new System.Windows.Forms.PictureBox();
            this.WatermarkBigPicture = new System.Windows.Forms.PictureBox();
            this.ControlsPanel = new System.Windows.Forms.Panel();
            this.WatermarkBigPanel.SuspendLayout();
            this.WatermarkSmallPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WatermarkSmallPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WatermarkBigPicture)).BeginInit();
            this.ControlsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // PageHeaderLabel
            // 
            this.PageHeaderLabel.Location = new System.Drawing.Point(16, 16);
            this.PageHeaderLabel.Size = new System.Drawing.Size(486, 40);
            // 
            // PageSubHeaderLabel
            // 
            this.PageSubHeaderLabel.Location = new System.Drawing.Point(16, 60);
            this.PageSubHeaderLabel.Size = new System.Drawing.Size(486, 220);
            this.PageSubHeaderLabel.Text = "this wizard is completed";
            // 
            // WatermarkBigPanel
            // 
            this.WatermarkBigPanel.Controls.Add(this.WatermarkSmallPanel);
            this.WatermarkBigPanel.Controls.Add(this.WatermarkBigPicture);
            this.WatermarkBigPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.WatermarkBigPanel.Location = new System.Drawing.Point(0, 0);
            this.WatermarkBigPanel.Name = "WatermarkBigPanel";
            this.WatermarkBigPanel.Size = new System.Drawing.Size(165, 418);
            this.WatermarkBigPanel.TabIndex = 1;
            // 
            // WatermarkSmallPanel
            // 
            this.WatermarkSmallPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WatermarkSmallPanel.Controls.Add(this.WatermarkSmallPicture);
            this.WatermarkSmallPanel.Location = new System.Drawing.Point(90, 16);
            this.WatermarkSmallPanel.Name = "WatermarkSmallPanel";
            this.WatermarkSmallPanel.Size = new System.Drawing.Size(61, 61);
            this.WatermarkSmallPanel.TabIndex = 1;
            // 
            // WatermarkSmallPicture
            // 
            this.WatermarkSmallPicture.BackColor = System.Drawing.SystemColors.Desktop;
            this.WatermarkSmallPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WatermarkSmallPicture.Image = ((System.Drawing.Image)(resources.GetObject("WatermarkSmallPicture.Image")));
            this.WatermarkSmallPicture.Location = new System.Drawing.Point(0, 0);
            this.WatermarkSmallPicture.Name = "WatermarkSmallPicture";
            this.WatermarkSmallPicture.Size = new System.Drawing.Size(61, 61);
            this.WatermarkSmallPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.WatermarkSmallPicture.TabIndex = 4;
            this.WatermarkSmallPicture.TabStop = false;
            // 
            // WatermarkBigPicture
            // 
            this.WatermarkBigPicture.BackColor = System.Drawing.SystemColors.ControlDark;
            this.WatermarkBigPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WatermarkBigPicture.Image = ((System.Drawing.Image)(resources.GetObject("WatermarkBigPicture.Image")));
            this.WatermarkBigPicture.Location = new System.Drawing.Point(0, 0);
            this.WatermarkBigPicture.Name = "WatermarkBigPicture";
            this.WatermarkBigPicture.Size = new System.Drawing.Size(165, 418);
            this.WatermarkBigPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.WatermarkBigPicture.TabIndex = 0;
            this.WatermarkBigPicture.TabStop = false;
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.BackColor = System.Drawing.Color.White;
            this.ControlsPanel.Controls.Add(this.PageHeaderLabel);
            this.ControlsPanel.Controls.Add(this.PageSubHeaderLabel);
            this.ControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlsPanel.Location = new System.Drawing.Point(165, 0);
            this.ControlsPanel.Name = "ControlsPanel";
            this.ControlsPanel.Size = new System.Drawing.Size(515, 418);
            this.ControlsPanel.TabIndex = 2;
            // 
            // BaseWizardFinishPage
            // 
            this.Controls.Add(this.ControlsPanel);
            this.Controls.Add(this.WatermarkBigPanel);
            this.Name = "BaseWizardFinishPage";
            this.PageSubHeader = "this wizard is completed";
            this.Size = new System.Drawing.Size(680, 418);
            this.WatermarkBigPanel.ResumeLayout(false);
            this.WatermarkSmallPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WatermarkSmallPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WatermarkBigPicture)).EndInit();
            this.ControlsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
    }
}
