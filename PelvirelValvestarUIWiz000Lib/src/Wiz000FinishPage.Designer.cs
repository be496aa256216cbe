using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    partial class Wiz000FinishPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wiz000FinishPage));
            this.panelResults = new System.Windows.Forms.Panel();
            this.ctlStateItemsGrid = new Pelvirel.Valvestar.UI.Wiz000Lib.CtlStateItemsGrid();
            this.checkCreateAnotherSizing = new System.Windows.Forms.CheckBox();
            this.WatermarkBigPanel.SuspendLayout();
            this.WatermarkSmallPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WatermarkSmallPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WatermarkBigPicture)).BeginInit();
            this.ControlsPanel.SuspendLayout();
            this.panelResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // WatermarkBigPanel
            // 
            this.WatermarkBigPanel.Size = new System.Drawing.Size(165, 368);
			// 
			// WatermarkSmallPanel
			// 
			this.WatermarkSmallPanel.Location = new System.Drawing.Point(91, 16);
            this.WatermarkSmallPanel.Visible = false;
            // 
            // WatermarkSmallPicture
            // 
            this.WatermarkSmallPicture.Image = ((System.Drawing.Image)(resources.GetObject("WatermarkSmallPicture.Image")));
            // 
            // WatermarkBigPicture
            // 
            this.WatermarkBigPicture.Image = ((System.Drawing.Image)(resources.GetObject("WatermarkBigPicture.Image")));
            this.WatermarkBigPicture.Size = new System.Drawing.Size(165, 368);
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.Controls.Add(this.checkCreateAnotherSizing);
            this.ControlsPanel.Controls.Add(this.panelResults);
            this.ControlsPanel.Size = new System.Drawing.Size(523, 368);
            this.ControlsPanel.Controls.SetChildIndex(this.PageSubHeaderLabel, 0);
            this.ControlsPanel.Controls.SetChildIndex(this.PageHeaderLabel, 0);
            this.ControlsPanel.Controls.SetChildIndex(this.panelResults, 0);
            this.ControlsPanel.Controls.SetChildIndex(this.checkCreateAnotherSizing, 0);
            // 
            // PageHeaderLabel
            // 
            this.PageHeaderLabel.Size = new System.Drawing.Size(676, 40);
            this.PageHeaderLabel.Text = "New Sizing Completed!";
            // 
            // PageSubHeaderLabel
            // 
            this.PageSubHeaderLabel.Size = new System.Drawing.Size(676, 28);
            this.PageSubHeaderLabel.Text = "Results:";
            // 
            // panelResults
            // 
            this.panelResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelResults.Controls.Add(this.ctlStateItemsGrid);
            this.panelResults.Location = new System.Drawing.Point(16, 90);
            this.panelResults.Name = "panelResults";
            this.panelResults.Size = new System.Drawing.Size(486, 230);
            this.panelResults.TabIndex = 7;
            // 
            // ctlStateItemsGrid
            // 
            this.ctlStateItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlStateItemsGrid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlStateItemsGrid.Location = new System.Drawing.Point(0, 0);
            this.ctlStateItemsGrid.Margin = new System.Windows.Forms.Padding(0);
            this.ctlStateItemsGrid.Name = "ctlStateItemsGrid";
            this.ctlStateItemsGrid.Padding = new System.Windows.Forms.Padding(5);
            this.ctlStateItemsGrid.Size = new System.Drawing.Size(486, 230);
            this.ctlStateItemsGrid.StateFilter = Pelvirel.Valvestar.StateManagement.StateCriticality.Warning | Pelvirel.Valvestar.StateManagement.StateCriticality.Error;
            this.ctlStateItemsGrid.StateObject = null;
            this.ctlStateItemsGrid.TabIndex = 0;
            // 
            // checkCreateAnotherSizing
            // 
            this.checkCreateAnotherSizing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkCreateAnotherSizing.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkCreateAnotherSizing.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkCreateAnotherSizing.Location = new System.Drawing.Point(16, 334);
            this.checkCreateAnotherSizing.Name = "checkCreateAnotherSizing";
            this.checkCreateAnotherSizing.Size = new System.Drawing.Size(486, 24);
            this.checkCreateAnotherSizing.TabIndex = 8;
            this.checkCreateAnotherSizing.Text = "Create another sizing";
            this.checkCreateAnotherSizing.CheckedChanged += new System.EventHandler(this.checkCreateAnotherSizing_CheckedChanged);
            // 
            // Wiz000FinishPage
            // 
            this.Name = "Wiz000FinishPage";
            this.PageHeader = "New Sizing Completed!";
            this.PageSubHeader = "Results:";
            this.PageTitle = "Finish";
            this.Size = new System.Drawing.Size(688, 368);
            this.WatermarkBigPanel.ResumeLayout(false);
            this.WatermarkSmallPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WatermarkSmallPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WatermarkBigPicture)).EndInit();
            this.ControlsPanel.ResumeLayout(false);
            this.panelResults.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panelResults;
        private CheckBox checkCreateAnotherSizing;
        private CtlStateItemsGrid ctlStateItemsGrid;
    }

    public static class WizardResourcesProxy
    {
        #region Designer support - proxy for use in .Designer.cs files

        public static System.Drawing.Bitmap ApplyImage { get { return WizardResources.ApplyImage; } }
        public static System.Drawing.Bitmap CancelImage { get { return WizardResources.CancelImage; } }

        #endregion
    }
}
