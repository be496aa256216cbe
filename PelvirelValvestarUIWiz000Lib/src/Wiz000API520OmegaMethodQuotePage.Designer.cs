using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	public class Wiz000API520OmegaMethodQuotePage : Wizard.BaseWizardInteriorPage
	{
		#region Embedded UI controls / Generated fields ...
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox checkQuoteRead;
		private System.Windows.Forms.Label labelQuote;
		#endregion

		#region Other fields ...
		private Pelvirel.Valvestar.UI.Wizard.IWizardHost _wizardHoster;
		private string _warningEmptyQuoteCheck;
		#endregion

		#region Constructors ...
		public Wiz000API520OmegaMethodQuotePage() : base()
		{
			Utils.RegisterXceedComponents();
			InitializeComponent();
		}
		#endregion

		#region Public methods ...
		public override void PopulateData(Wizard.IWizardData wizardData)
		{
			_wizardHoster = this.ParentForm as Wizard.IWizardHost;

			if (_wizardHoster != null)
			{
				this.PageHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodQuotePage.PageHeaderLabel");
				this.PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodQuotePage.PageSubHeaderLabel");

				checkQuoteRead.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodQuotePage.checkQuoteRead");
				labelQuote.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodQuotePage.labelQuote");

				this._warningEmptyQuoteCheck = Pelvirel.Valvestar.Core.Utils.GetResourceString("StateItem.API520OmegaMethodQuoteNotConfimed.Message");

				Wizard.WizardAction nextAction = Wizard.WizardAction.FindAction(Wizard.BaseWizardPagesList.CommandText_Next, _wizardHoster.Actions);
				if (nextAction != null)
				{
					//Removed before, if required.
					nextAction.BeforeAction -= new EventHandler<Wizard.WizardBeforeActionEventArgs>(this.NextAction_BeforeAction);
					nextAction.BeforeAction += new EventHandler<Wizard.WizardBeforeActionEventArgs>(this.NextAction_BeforeAction);
				}
			}

		}

		public override void UnBindData()
		{
			#region Detach events - underlying object...
			//None.
			#endregion

			#region Detach events - controls presentation...
			if (_wizardHoster != null)
			{
				Wizard.WizardAction nextAction = Wizard.WizardAction.FindAction(Wizard.BaseWizardPagesList.CommandText_Next, _wizardHoster.Actions);
				if (nextAction != null)
				{
					nextAction.BeforeAction -= new EventHandler<Wizard.WizardBeforeActionEventArgs>(this.NextAction_BeforeAction);
				}
			}
			#endregion
		}
		#endregion

		#region Event handlers ...
		private void NextAction_BeforeAction(object sender, Wizard.WizardBeforeActionEventArgs e)
		{
			if (checkQuoteRead.Checked == false)
			{
				System.Windows.Forms.MessageBox.Show(_warningEmptyQuoteCheck, String.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
		}
		#endregion

		#region Visual routines ...
		#region Dispose ...
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Forms generated code ...
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pelvirel.Valvestar.UI.Wiz000Lib.Wiz000API520OmegaMethodQuotePage));
			this.labelQuote = new System.Windows.Forms.Label();
			this.checkQuoteRead = new System.Windows.Forms.CheckBox();
			this.pnlHeader.SuspendLayout();
			this.ControlsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ControlsPanel
			// 
			this.ControlsPanel.Controls.Add(this.checkQuoteRead);
			this.ControlsPanel.Controls.Add(this.labelQuote);
			// 
			// labelQuote
			// 
			this.labelQuote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelQuote.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelQuote.Location = new System.Drawing.Point(0, 0);
			this.labelQuote.Name = "labelQuote";
			this.labelQuote.Size = new System.Drawing.Size(671, 351);
			this.labelQuote.TabIndex = 0;
			this.labelQuote.Text = resources.GetString("labelQuote.Text");
			// 
			// checkQuoteRead
			// 
			this.checkQuoteRead.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.checkQuoteRead.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.checkQuoteRead.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkQuoteRead.Location = new System.Drawing.Point(0, 316);
			this.checkQuoteRead.Margin = new System.Windows.Forms.Padding(0);
			this.checkQuoteRead.Name = "checkQuoteRead";
			this.checkQuoteRead.Padding = new System.Windows.Forms.Padding(11, 0, 0, 11);
			this.checkQuoteRead.Size = new System.Drawing.Size(671, 35);
			this.checkQuoteRead.TabIndex = 1;
			this.checkQuoteRead.Text = "Confirm it before pressing Next";
			this.checkQuoteRead.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.checkQuoteRead.UseVisualStyleBackColor = true;
			// 
			// Wiz000API520OmegaMethodQuotePage
			// 
			this.Name = "Wiz000API520OmegaMethodQuotePage";
			this.pnlHeader.ResumeLayout(false);
			this.ControlsPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
