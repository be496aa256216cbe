namespace Pelvirel.Valvestar.UI.Wizard
{
  partial class BaseWizardWelcomePage
  {
    #region Designer Created Code

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseWizardWelcomePage));
      this.pnlWatermarkBig = new System.Windows.Forms.Panel();
      this.pnlWatermarkSmall = new System.Windows.Forms.Panel();
      this.pictWatermarkMedium = new System.Windows.Forms.PictureBox();
      this.WatermarkBigPicture = new System.Windows.Forms.PictureBox();
      this.ControlsPanel = new System.Windows.Forms.Panel();
      this.checkDontShowAgain = new System.Windows.Forms.CheckBox();
      this.pnlWatermarkBig.SuspendLayout();
      this.pnlWatermarkSmall.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictWatermarkMedium)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.WatermarkBigPicture)).BeginInit();
      this.ControlsPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // PageHeaderLabel
      // 
      this.PageHeaderLabel.Location = new System.Drawing.Point(16, 16);
      this.PageHeaderLabel.Size = new System.Drawing.Size(526, 40);
      this.PageHeaderLabel.Text = "Wizard welcome page";
      // 
      // PageSubHeaderLabel
      // 
      this.PageSubHeaderLabel.Location = new System.Drawing.Point(16, 60);
      this.PageSubHeaderLabel.Size = new System.Drawing.Size(526, 144);
      this.PageSubHeaderLabel.Text = "this is a base wizard";
      // 
      // pnlWatermarkBig
      // 
      this.pnlWatermarkBig.Controls.Add(this.pnlWatermarkSmall);
      this.pnlWatermarkBig.Controls.Add(this.WatermarkBigPicture);
      this.pnlWatermarkBig.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnlWatermarkBig.Location = new System.Drawing.Point(0, 0);
      this.pnlWatermarkBig.Name = "pnlWatermarkBig";
      this.pnlWatermarkBig.Size = new System.Drawing.Size(165, 461);
      this.pnlWatermarkBig.TabIndex = 0;
      // 
      // pnlWatermarkSmall
      // 
      this.pnlWatermarkSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlWatermarkSmall.Controls.Add(this.pictWatermarkMedium);
      this.pnlWatermarkSmall.Location = new System.Drawing.Point(90, 16);
      this.pnlWatermarkSmall.Name = "pnlWatermarkSmall";
      this.pnlWatermarkSmall.Size = new System.Drawing.Size(61, 61);
      this.pnlWatermarkSmall.TabIndex = 1;
      // 
      // pictWatermarkMedium
      // 
      this.pictWatermarkMedium.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pictWatermarkMedium.Location = new System.Drawing.Point(0, 0);
      this.pictWatermarkMedium.Name = "pictWatermarkMedium";
      this.pictWatermarkMedium.Size = new System.Drawing.Size(61, 61);
      this.pictWatermarkMedium.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictWatermarkMedium.TabIndex = 0;
      this.pictWatermarkMedium.TabStop = false;
      // 
      // WatermarkBigPicture
      // 
      this.WatermarkBigPicture.Dock = System.Windows.Forms.DockStyle.Fill;
      this.WatermarkBigPicture.Location = new System.Drawing.Point(0, 0);
      this.WatermarkBigPicture.Name = "WatermarkBigPicture";
      this.WatermarkBigPicture.Size = new System.Drawing.Size(165, 461);
      this.WatermarkBigPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.WatermarkBigPicture.TabIndex = 2;
      this.WatermarkBigPicture.TabStop = false;
      // 
      // ControlsPanel
      // 
      this.ControlsPanel.BackColor = System.Drawing.Color.White;
      this.ControlsPanel.Controls.Add(this.checkDontShowAgain);
      this.ControlsPanel.Controls.Add(this.PageHeaderLabel);
      this.ControlsPanel.Controls.Add(this.PageSubHeaderLabel);
      this.ControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ControlsPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.ControlsPanel.Location = new System.Drawing.Point(165, 0);
      this.ControlsPanel.Name = "ControlsPanel";
      this.ControlsPanel.Size = new System.Drawing.Size(555, 461);
      this.ControlsPanel.TabIndex = 1;
      this.ControlsPanel.Controls.SetChildIndex(this.PageSubHeaderLabel, 0);
      this.ControlsPanel.Controls.SetChildIndex(this.PageHeaderLabel, 0);
      this.ControlsPanel.Controls.SetChildIndex(this.checkDontShowAgain, 0);
      // 
      // checkDontShowAgain
      // 
      this.checkDontShowAgain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.checkDontShowAgain.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.checkDontShowAgain.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.checkDontShowAgain.Location = new System.Drawing.Point(16, 427);
      this.checkDontShowAgain.Name = "checkDontShowAgain";
      this.checkDontShowAgain.Size = new System.Drawing.Size(526, 24);
      this.checkDontShowAgain.TabIndex = 1;
      this.checkDontShowAgain.Text = "Don`t show this window again";
      // 
      // BaseWizardWelcomePage
      // 
      this.Controls.Add(this.ControlsPanel);
      this.Controls.Add(this.pnlWatermarkBig);
      this.Name = "BaseWizardWelcomePage";
      this.PageHeader = "Wizard welcome page";
      this.PageSubHeader = "this is a base wizard";
      this.Size = new System.Drawing.Size(720, 461);
      this.pnlWatermarkBig.ResumeLayout(false);
      this.pnlWatermarkSmall.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictWatermarkMedium)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.WatermarkBigPicture)).EndInit();
      this.ControlsPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    protected System.Windows.Forms.Panel pnlWatermarkBig;
    protected System.Windows.Forms.Panel pnlWatermarkSmall;
    protected System.Windows.Forms.Panel ControlsPanel;
    protected System.Windows.Forms.CheckBox checkDontShowAgain;
    protected System.Windows.Forms.PictureBox WatermarkBigPicture;
    protected System.Windows.Forms.PictureBox pictWatermarkMedium;
  }
}
