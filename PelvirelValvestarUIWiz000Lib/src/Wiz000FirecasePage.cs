/*
 * Shows the fire-case grid control beside two pictures, one of the chosen vessel type and one of
 * its head, and keeps the pictures current as the fire case changes. PopulateData hands the wizard
 * data to the grid, subscribes to the fire case's Changed event and loads both sets of images.
 * Firecase_Changed reloads only the pictures whose type differs from the type recorded at the last
 * load. The page disposes each small and big image it took from the fire case when it replaces it,
 * and all remaining ones in UnBindData. Clicking a picture opens a modal preview of the matching
 * big image.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;


namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Firecase wizard page
    /// </summary>
    public class Wiz000FirecasePage : Pelvirel.Valvestar.UI.Wizard.BaseWizardInteriorPage
    {
        #region Private data members

        /// <summary>
        /// Stays null until PopulateData accepts a Wiz000WizardData; UnBindData checks for that
        /// case before unsubscribing.
        /// </summary>
        private Wiz000WizardData _wizardData = null;

        /// <summary>
        /// The head and vessel types whose images are currently loaded; Firecase_Changed compares
        /// the fire case against these so unrelated edits cause no image reload.
        /// </summary>
        private Core.VesselHeadType _savedHeadType;
        private Core.VesselType     _savedVesselType;

        private System.Windows.Forms.Splitter splitterImagesGrid;
        private System.Windows.Forms.Panel pnlImages;
        private System.Windows.Forms.Splitter splitterImages;
        private System.Windows.Forms.PictureBox pictureVesselType;
        private System.Windows.Forms.PictureBox pictureHeadType;
        private CtlFireCaseGrid ctlFireCaseGrid;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The small images are shown in the picture boxes and the big ones only in the preview
        /// dialog. Each field is set by the matching Accept method, which disposes the previous
        /// image first, and is cleared in UnBindData.
        /// </summary>
        private Image imageVesselTypeSmall = null;
        private Image imageVesselTypeBig   = null;
        private Image imageHeadTypeSmall   = null;
        private Image imageHeadTypeBig     = null;

        #endregion

        #region Constructor

        public Wiz000FirecasePage()
        {
            Utils.RegisterXceedComponents();
        
            InitializeComponent();
        }

        #endregion

        #region Data management

        // Initializes the page controls.
        // Called once.
        public override void PopulateData(Wizard.IWizardData wizardData)
        {
            // With missing or foreign data the page stays empty and no handler is attached. The
            // null image fields then make picture clicks do nothing.
            if (wizardData == null || ! (wizardData is Wiz000WizardData))
            {
                return;
            }

            PageHeaderLabel.Text    = Core.Utils.GetResourceString("Wizard.FireCasePage.PageHeaderLabel");
            PageSubHeaderLabel.Text = Core.Utils.GetResourceString("Wizard.FireCasePage.PageSubHeaderLabel");

            _wizardData = (Wiz000WizardData)wizardData;

            // The grid control binds to the same wizard data and is unbound again in UnBindData.
            ctlFireCaseGrid.PopulateData(wizardData);

            // Removing first keeps a single subscription if this runs more than once. Removing a
            // handler that was never added does nothing.
            _wizardData.Sizing.FireCase.Changed -= new EventHandler(this.Firecase_Changed);
            _wizardData.Sizing.FireCase.Changed += new EventHandler(this.Firecase_Changed);

            // These also record the shown head and vessel types that Firecase_Changed compares
            // against.
            AcceptHeadTypeChange();
            AcceptVesselTypeChange();
        }


        // Deinitializes the page controls.
        // Called by wizard when wizard is closed.
        // Releases resources.
        public override void UnBindData()
        {
            // Each link may be null, for example when PopulateData returned early, so teardown
            // still completes.
            if (_wizardData != null
                && _wizardData.Sizing               != null 
                && _wizardData.Sizing.FireCase      != null)
            {
                _wizardData.Sizing.FireCase.Changed -= new EventHandler(this.Firecase_Changed);
            }

            if (ctlFireCaseGrid != null)
            {
                ctlFireCaseGrid.UnBindData();
            }

            // Detaches the images from the picture boxes before disposing them, so a box never
            // holds a disposed image.
            pictureHeadType.Image   = null;
            pictureVesselType.Image = null;

            if (imageHeadTypeBig != null)
            {
                imageHeadTypeBig.Dispose();
                imageHeadTypeBig = null;
            }

            if (imageHeadTypeSmall != null)
            {
                imageHeadTypeSmall.Dispose();
                imageHeadTypeSmall = null;
            }

            if (imageVesselTypeBig != null)
            {
                imageVesselTypeBig.Dispose();
                imageVesselTypeBig = null;
            }

            if (imageVesselTypeSmall != null)
            {
                imageVesselTypeSmall.Dispose();
                imageVesselTypeSmall = null;
            }
        }
        #endregion


        /// <summary>
        /// Changed can be raised for any fire case edit. Images are reloaded only when the vessel
        /// type or head differs from the one last shown.
        /// </summary>
        private void Firecase_Changed(object sender, EventArgs e)
        {
            // Example: if an edit changes only the vessel type, say to Spherical, only the vessel
            // images reload and the head picture is hidden, while the head images stay as they
            // were.
            if (_savedVesselType != _wizardData.Sizing.FireCase.VesselType)
            {
                AcceptVesselTypeChange();
            }

            if (_savedHeadType != _wizardData.Sizing.FireCase.VesselHead)
            {
                AcceptHeadTypeChange();
            }
        }
    
        /// <summary>
        /// Records the head type before swapping the images, so a later Changed event with the same
        /// head does not reload it. The small image goes into the picture box; the big one is held
        /// for a click.
        /// </summary>
        private void AcceptHeadTypeChange()
        {
            _savedHeadType  = _wizardData.Sizing.FireCase.VesselHead;

            // The page disposes each image it holds before replacing it, and again in UnBindData.
            if (imageHeadTypeBig != null)
            {
                imageHeadTypeBig.Dispose();
                imageHeadTypeBig = null;
            }

            imageHeadTypeBig = _wizardData.Sizing.FireCase.VesselHeadImageBig;

            if (imageHeadTypeSmall != null)
            {
                imageHeadTypeSmall.Dispose();
                imageHeadTypeSmall = null;
            }

            imageHeadTypeSmall = _wizardData.Sizing.FireCase.VesselHeadImageSmall;

            pictureHeadType.Image = imageHeadTypeSmall;
        }
    
        private void AcceptVesselTypeChange()
        {
            // Must be recorded before the visibility check below, which reads the saved type
            // rather than the fire case.
            _savedVesselType  = _wizardData.Sizing.FireCase.VesselType;
            
            if (imageVesselTypeBig != null)
            {
                imageVesselTypeBig.Dispose();
                imageVesselTypeBig = null;
            }

            imageVesselTypeBig = _wizardData.Sizing.FireCase.VesselTypeImageBig;


            if (imageVesselTypeSmall != null)
            {
                imageVesselTypeSmall.Dispose();
                imageVesselTypeSmall = null;
            }

            imageVesselTypeSmall = _wizardData.Sizing.FireCase.VesselTypeImageSmall;

            pictureVesselType.Image         = imageVesselTypeSmall;
            // The head picture is hidden for a spherical vessel. Its image is still loaded and
            // kept, but a hidden box cannot be clicked.
            pictureHeadType.Visible         = (_savedVesselType != Core.VesselType.Spherical);
        }

        private void imgTypeOfVessel_Click(object sender, System.EventArgs e)
        {
            // Passes the big vessel image, which is null before PopulateData has loaded images, so
            // the click then does nothing.
            ShowImagePreview(imageVesselTypeBig);
        }

        private void imgVesselHead_Click(object sender, System.EventArgs e)
        {
            ShowImagePreview(imageHeadTypeBig);
        }

        /// <summary>
        /// Does nothing when there is no large image.
        /// </summary>
        private static void ShowImagePreview(Image image)
        {
            if (image != null)
            {
                using (FormImagePreview decorationImageDialog = new FormImagePreview())
                {
                    decorationImageDialog.PreviewPicture.Image = image;

                    // Blocks until the preview closes, either through its button or by losing
                    // activation.
                    decorationImageDialog.ShowDialog();

                    // Detached before the using block disposes the dialog, so the image stays with
                    // the page, which disposes it itself.
                    decorationImageDialog.PreviewPicture.Image = null;
                }
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Designer generated code
        /// <summary>
        /// The images panel is added last, so it docks first at the right edge, then the splitter
        /// docks beside it and the grid fills the rest. Inside the panel the vessel picture is
        /// added last, so it sits at the top with the splitter and head picture below it. The
        /// designer header strings are replaced by resource strings in PopulateData.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitterImagesGrid = new System.Windows.Forms.Splitter();
            this.pnlImages = new System.Windows.Forms.Panel();
            this.pictureHeadType = new System.Windows.Forms.PictureBox();
            this.splitterImages = new System.Windows.Forms.Splitter();
            this.pictureVesselType = new System.Windows.Forms.PictureBox();
            this.ctlFireCaseGrid = new CtlFireCaseGrid();
            this.pnlHeader.SuspendLayout();
            this.ControlsPanel.SuspendLayout();
            this.pnlImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeadType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureVesselType)).BeginInit();
            this.SuspendLayout();
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.Controls.Add(this.ctlFireCaseGrid);
            this.ControlsPanel.Controls.Add(this.splitterImagesGrid);
            this.ControlsPanel.Controls.Add(this.pnlImages);
            // 
            // PageHeaderLabel
            // 
            this.PageHeaderLabel.Text = "Fire case";
            // 
            // PageSubHeaderLabel
            // 
            this.PageSubHeaderLabel.Text = "Use this page to specify a type and size of a vessel, its head design, the height of a medium in the vessel along with other related measurements.";
            // 
            // splitterImagesGrid
            // 
            this.splitterImagesGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterImagesGrid.Location = new System.Drawing.Point(475, 0);
            this.splitterImagesGrid.Name = "splitterImagesGrid";
            this.splitterImagesGrid.Size = new System.Drawing.Size(3, 351);
            this.splitterImagesGrid.TabIndex = 1;
            this.splitterImagesGrid.TabStop = false;
            // 
            // pnlImages
            // 
            this.pnlImages.Controls.Add(this.pictureHeadType);
            this.pnlImages.Controls.Add(this.splitterImages);
            this.pnlImages.Controls.Add(this.pictureVesselType);
            this.pnlImages.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlImages.Location = new System.Drawing.Point(478, 0);
            this.pnlImages.Name = "pnlImages";
            this.pnlImages.Size = new System.Drawing.Size(193, 351);
            this.pnlImages.TabIndex = 2;
            // 
            // pictureHeadType
            // 
            this.pictureHeadType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureHeadType.Location = new System.Drawing.Point(0, 163);
            this.pictureHeadType.Name = "pictureHeadType";
            this.pictureHeadType.Size = new System.Drawing.Size(193, 160);
            this.pictureHeadType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureHeadType.TabIndex = 2;
            this.pictureHeadType.TabStop = false;
            this.pictureHeadType.Click += new System.EventHandler(this.imgVesselHead_Click);
            // 
            // splitterImages
            // 
            this.splitterImages.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterImages.Location = new System.Drawing.Point(0, 160);
            this.splitterImages.Name = "splitterImages";
            this.splitterImages.Size = new System.Drawing.Size(193, 3);
            this.splitterImages.TabIndex = 1;
            this.splitterImages.TabStop = false;
            // 
            // pictureVesselType
            // 
            this.pictureVesselType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureVesselType.Location = new System.Drawing.Point(0, 0);
            this.pictureVesselType.Name = "pictureVesselType";
            this.pictureVesselType.Size = new System.Drawing.Size(193, 160);
            this.pictureVesselType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureVesselType.TabIndex = 0;
            this.pictureVesselType.TabStop = false;
            this.pictureVesselType.Click += new System.EventHandler(this.imgTypeOfVessel_Click);
            // 
            // ctlFireCaseGrid
            // 
            this.ctlFireCaseGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlFireCaseGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ctlFireCaseGrid.Location = new System.Drawing.Point(0, 0);
            this.ctlFireCaseGrid.Margin = new System.Windows.Forms.Padding(0);
            this.ctlFireCaseGrid.Name = "ctlFireCaseGrid";
            this.ctlFireCaseGrid.Size = new System.Drawing.Size(475, 351);
            this.ctlFireCaseGrid.TabIndex = 3;
            // 
            // Wiz000FirecasePage
            // 
            this.Name = "Wiz000FirecasePage";
            this.PageHeader = "Fire case";
            this.PageSubHeader = "Use this page to specify a type and size of a vessel, its head design, the height of a medium in the vessel along with other related measurements.";
            this.PageTitle = "Fire case";
            this.pnlHeader.ResumeLayout(false);
            this.ControlsPanel.ResumeLayout(false);
            this.pnlImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeadType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureVesselType)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
