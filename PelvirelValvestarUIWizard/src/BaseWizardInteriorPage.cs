/*
 * Lays out an interior wizard page. It has a white 64-pixel header holding the inherited header
 * and subheader labels and a 50x50 watermark picture anchored top-right. A fill-docked
 * ControlsPanel takes the page content, framed by 30-pixel side and 14-pixel top and bottom spacer
 * panels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Wizard
{
    public class BaseWizardInteriorPage : BaseWizardPage, IWizardInteriorPage
    {
        private Panel pnlLeft;
        private Panel pnlRight;
        protected Panel pnlTopGap;
        protected Panel pnlBottomGap;
        private PictureBox _watermarkSmallPicture;

        private PictureBox WatermarkSmallPicture
        {
            get { return _watermarkSmallPicture; }
            set { _watermarkSmallPicture = value; }
        }

        public BaseWizardInteriorPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the components container when disposing, then hands over to the base page.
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (BaseWizardInteriorPage));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.ControlsPanel = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlTopGap = new System.Windows.Forms.Panel();
            this.pnlBottomGap = new System.Windows.Forms.Panel();
            this.pnlWatermarkSmall = new System.Windows.Forms.Panel();
            this.WatermarkSmallPicture = new System.Windows.Forms.PictureBox();
            this.pnlHeader.SuspendLayout();
            this.pnlWatermarkSmall.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WatermarkSmallPicture)).BeginInit();
            this.SuspendLayout();
            this.PageHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.PageHeaderLabel.Location = new System.Drawing.Point(8, 8);
            this.PageHeaderLabel.Size = new System.Drawing.Size(697, 24);
            this.PageHeaderLabel.Text = "Wizard interior-page header";
            this.PageSubHeaderLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PageSubHeaderLabel.Location = new System.Drawing.Point(24, 32);
            this.PageSubHeaderLabel.Size = new System.Drawing.Size(681, 25);
            this.PageSubHeaderLabel.Text = "interior page";
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.pnlWatermarkSmall);
            this.pnlHeader.Controls.Add(this.PageHeaderLabel);
            this.pnlHeader.Controls.Add(this.PageSubHeaderLabel);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(771, 64);
            this.pnlHeader.TabIndex = 0;
            this.pnlHeader.Controls.SetChildIndex(this.PageSubHeaderLabel, 0);
            this.pnlHeader.Controls.SetChildIndex(this.PageHeaderLabel, 0);
            this.pnlHeader.Controls.SetChildIndex(this.pnlWatermarkSmall, 0);
            this.ControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlsPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ControlsPanel.Location = new System.Drawing.Point(30, 78);
            this.ControlsPanel.Name = "ControlsPanel";
            this.ControlsPanel.Size = new System.Drawing.Size(711, 394);
            this.ControlsPanel.TabIndex = 1;
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 64);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(30, 422);
            this.pnlLeft.TabIndex = 2;
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(741, 64);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(30, 422);
            this.pnlRight.TabIndex = 3;
            this.pnlTopGap.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopGap.Location = new System.Drawing.Point(30, 64);
            this.pnlTopGap.Name = "pnlTopGap";
            this.pnlTopGap.Size = new System.Drawing.Size(711, 14);
            this.pnlTopGap.TabIndex = 4;
            this.pnlBottomGap.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomGap.Location = new System.Drawing.Point(30, 472);
            this.pnlBottomGap.Name = "pnlBottomGap";
            this.pnlBottomGap.Size = new System.Drawing.Size(711, 14);
            this.pnlBottomGap.TabIndex = 5;
            this.pnlWatermarkSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWatermarkSmall.Controls.Add(this.WatermarkSmallPicture);
            this.pnlWatermarkSmall.Location = new System.Drawing.Point(713, 9);
            this.pnlWatermarkSmall.Name = "pnlWatermarkSmall";
            this.pnlWatermarkSmall.Size = new System.Drawing.Size(50, 50);
            this.pnlWatermarkSmall.TabIndex = 2;
            this.WatermarkSmallPicture.BackColor = System.Drawing.SystemColors.Desktop;
            this.WatermarkSmallPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WatermarkSmallPicture.BackgroundImage")));
            this.WatermarkSmallPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WatermarkSmallPicture.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.WatermarkSmallPicture.Location = new System.Drawing.Point(0, 0);
            this.WatermarkSmallPicture.Name = "WatermarkSmallPicture";
            this.WatermarkSmallPicture.Size = new System.Drawing.Size(50, 50);
            this.WatermarkSmallPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.WatermarkSmallPicture.TabIndex = 4;
            this.WatermarkSmallPicture.TabStop = false;
            this.Controls.Add(this.ControlsPanel);
            this.Controls.Add(this.pnlBottomGap);
            this.Controls.Add(this.pnlTopGap);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlHeader);
            this.Name = "BaseWizardInteriorPage";
            this.PageHeader = "Wizard interior-page header";
            this.PageSubHeader = "interior page";
            this.PageTitle = "";
            this.Size = new System.Drawing.Size(771, 486);
            this.pnlHeader.ResumeLayout(false);
            this.pnlWatermarkSmall.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WatermarkSmallPicture)).EndInit();
            this.ResumeLayout(false);
        }

        protected Panel pnlHeader;
        protected Panel ControlsPanel;
        protected Panel pnlWatermarkSmall;
        private System.ComponentModel.Container components;
    }
}
