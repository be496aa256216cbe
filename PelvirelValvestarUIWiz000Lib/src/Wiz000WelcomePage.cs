/*
 * Shows the opening page of a wizard, built on the layout inherited from BaseWizardWelcomePage: a
 * header, a sub-header, and six task lines stacked in one panel. InitializeComponent builds the
 * controls with English literal text. The constructor then overwrites the header, sub-header and
 * task texts with strings from Utils.GetResourceString.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class Wiz000WelcomePage : Pelvirel.Valvestar.UI.Wizard.BaseWizardWelcomePage
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelTask01;
        /// <summary>
        /// Empty 10-pixel-high label docked between task lines as a spacer; label8 through label11
        /// and label13 do the same.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelTask02;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelTask03;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelTask04;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelTask05;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelTask06;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;

        /// <summary> Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first: the assignments below use controls it creates, and
        /// its literal texts would otherwise overwrite the localized ones.
        /// </summary>
        public Wiz000WelcomePage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // localize text value
            this.PageHeaderLabel.Text = Utils.GetResourceString("Wizard.WelcomePage.PageHeaderLabel");
            this.PageSubHeaderLabel.Text = Utils.GetResourceString("Wizard.WelcomePage.PageSubHeaderLabel");

            // Keys follow the label names one to one, labelTask01 through labelTask06, so adding a
            // task line needs a matching resource key.
            this.labelTask01.Text = Utils.GetResourceString("Wizard.WelcomePage.labelTask01");
            this.labelTask02.Text = Utils.GetResourceString("Wizard.WelcomePage.labelTask02");
            this.labelTask03.Text = Utils.GetResourceString("Wizard.WelcomePage.labelTask03");
            this.labelTask04.Text = Utils.GetResourceString("Wizard.WelcomePage.labelTask04");
            this.labelTask05.Text = Utils.GetResourceString("Wizard.WelcomePage.labelTask05");
            this.labelTask06.Text = Utils.GetResourceString("Wizard.WelcomePage.labelTask06");
        }

        /// <summary> Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container, but base.Dispose runs on
            // every path so the inherited page also cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wiz000WelcomePage));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.labelTask06 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelTask05 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelTask04 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelTask03 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelTask02 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTask01 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlWatermarkBig.SuspendLayout();
            this.pnlWatermarkSmall.SuspendLayout();
            this.ControlsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WatermarkBigPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictWatermarkMedium)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PageHeaderLabel
            // 
            this.PageHeaderLabel.Size = new System.Drawing.Size(518, 40);
            this.PageHeaderLabel.Text = "Welcome to the Create New Sizing Wizard";
            // 
            // PageSubHeaderLabel
            // 
            this.PageSubHeaderLabel.AutoSize = true;
            this.PageSubHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PageSubHeaderLabel.Size = new System.Drawing.Size(259, 13);
            this.PageSubHeaderLabel.Text = "The Wizard will help you perform the following tasks:";
            this.PageSubHeaderLabel.UseMnemonic = false;
            // 
            // pnlWatermarkBig
            // 
            this.pnlWatermarkBig.Size = new System.Drawing.Size(165, 410);
            // 
            // pnlWatermarkSmall
            // 
            this.pnlWatermarkSmall.Visible = false;
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.Controls.Add(this.panel1);
            this.ControlsPanel.Size = new System.Drawing.Size(493, 410);
            this.ControlsPanel.Controls.SetChildIndex(this.checkDontShowAgain, 0);
            this.ControlsPanel.Controls.SetChildIndex(this.panel1, 0);
            this.ControlsPanel.Controls.SetChildIndex(this.PageSubHeaderLabel, 0);
            this.ControlsPanel.Controls.SetChildIndex(this.PageHeaderLabel, 0);
            // 
            // checkDontShowAgain
            // 
            this.checkDontShowAgain.Visible = false;
            // 
            // WatermarkBigPicture
            // 
            this.WatermarkBigPicture.Image = ((System.Drawing.Image)(resources.GetObject("WatermarkBigPicture.Image")));
            this.WatermarkBigPicture.Size = new System.Drawing.Size(165, 410);
            // 
            // pictWatermarkMedium
            // 
            this.pictWatermarkMedium.Image = ((System.Drawing.Image)(resources.GetObject("pictWatermarkMedium.Image")));
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.labelTask06);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.labelTask05);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.labelTask04);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.labelTask03);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.labelTask02);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.labelTask01);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.panel1.Location = new System.Drawing.Point(16, 80);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(456, 272);
            this.panel1.TabIndex = 6;
            // 
            // label13
            // 
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Location = new System.Drawing.Point(10, 138);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(436, 10);
            this.label13.TabIndex = 33;
            // 
            // labelTask06
            // 
            this.labelTask06.AutoSize = true;
            this.labelTask06.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTask06.Location = new System.Drawing.Point(10, 125);
            this.labelTask06.Name = "labelTask06";
            this.labelTask06.Size = new System.Drawing.Size(207, 13);
            this.labelTask06.TabIndex = 32;
            this.labelTask06.Text = "Calculate Back Pressure in the Outlet Pipe";
            this.labelTask06.UseMnemonic = false;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.Location = new System.Drawing.Point(10, 115);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(436, 10);
            this.label11.TabIndex = 31;
            // 
            // labelTask05
            // 
            this.labelTask05.AutoSize = true;
            this.labelTask05.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTask05.Location = new System.Drawing.Point(10, 102);
            this.labelTask05.Name = "labelTask05";
            this.labelTask05.Size = new System.Drawing.Size(200, 13);
            this.labelTask05.TabIndex = 29;
            this.labelTask05.Text = "Calculate Pressure Drop in the Inlet Pipe";
            this.labelTask05.UseMnemonic = false;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Location = new System.Drawing.Point(10, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(436, 10);
            this.label10.TabIndex = 28;
            // 
            // labelTask04
            // 
            this.labelTask04.AutoSize = true;
            this.labelTask04.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTask04.Location = new System.Drawing.Point(10, 79);
            this.labelTask04.Name = "labelTask04";
            this.labelTask04.Size = new System.Drawing.Size(209, 13);
            this.labelTask04.TabIndex = 25;
            this.labelTask04.Text = "Specify a correct configuration for a valve";
            this.labelTask04.UseMnemonic = false;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Location = new System.Drawing.Point(10, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(436, 10);
            this.label9.TabIndex = 24;
            // 
            // labelTask03
            // 
            this.labelTask03.AutoSize = true;
            this.labelTask03.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTask03.Location = new System.Drawing.Point(10, 56);
            this.labelTask03.Name = "labelTask03";
            this.labelTask03.Size = new System.Drawing.Size(124, 13);
            this.labelTask03.TabIndex = 20;
            this.labelTask03.Text = "Choose a suitable valve ";
            this.labelTask03.UseMnemonic = false;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Location = new System.Drawing.Point(10, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(436, 10);
            this.label8.TabIndex = 19;
            // 
            // labelTask02
            // 
            this.labelTask02.AutoSize = true;
            this.labelTask02.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTask02.Location = new System.Drawing.Point(10, 33);
            this.labelTask02.Name = "labelTask02";
            this.labelTask02.Size = new System.Drawing.Size(119, 13);
            this.labelTask02.TabIndex = 10;
            this.labelTask02.Text = "Input Service Condition";
            this.labelTask02.UseMnemonic = false;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(10, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(436, 10);
            this.label2.TabIndex = 1;
            // 
            // labelTask01
            // 
            this.labelTask01.AutoSize = true;
            this.labelTask01.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTask01.Location = new System.Drawing.Point(10, 10);
            this.labelTask01.Name = "labelTask01";
            this.labelTask01.Size = new System.Drawing.Size(156, 13);
            this.labelTask01.TabIndex = 0;
            this.labelTask01.Text = "Select Sizing Type and Medium ";
            this.labelTask01.UseMnemonic = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 23);
            this.label12.TabIndex = 0;
            // 
            // Wiz000WelcomePage
            // 
            this.Name = "Wiz000WelcomePage";
            this.PageHeader = "Welcome to the Create New Sizing Wizard";
            this.PageSubHeader = "The Wizard will help you perform the following tasks:";
            this.PageTitle = "Welcome";
            this.Size = new System.Drawing.Size(658, 410);
            this.pnlWatermarkBig.ResumeLayout(false);
            this.pnlWatermarkSmall.ResumeLayout(false);
            this.ControlsPanel.ResumeLayout(false);
            this.ControlsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WatermarkBigPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictWatermarkMedium)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
