namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	partial class Wiz000ValveAccessoriesPage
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
			this.panelLiftRestriction = new System.Windows.Forms.Panel();
			this.panelAccessoriesLabel = new System.Windows.Forms.TableLayoutPanel();
			this.labelAvailableAccessories = new System.Windows.Forms.Label();
			this.buttonEditCustomAccesories = new System.Windows.Forms.Button();
			this.panelInspectionsLabelLayout = new System.Windows.Forms.TableLayoutPanel();
			this.labelInspections = new System.Windows.Forms.Label();
			this.buttonEditCustomInspections = new System.Windows.Forms.Button();
			this.ctlValveAccessoriesGrid = new Pelvirel.Valvestar.UI.Wiz000Lib.CtlValveAccessoriesGrid();
			this.ctlLiftRestriction = new Pelvirel.Valvestar.UI.Wiz000Lib.CtlLiftRestriction();
			this.ctlSimpleSelectedValvesGrid = new Pelvirel.Valvestar.UI.Wiz000Lib.CtlSimpleSelectedValvesGrid();
			this.ctlValveInspections = new global::Pelvirel.Valvestar.UI.Wiz000Lib.CtlValveInspections();
			this.pnlHeader.SuspendLayout();
			this.ControlsPanel.SuspendLayout();
			this.panelLiftRestriction.SuspendLayout();
			this.panelAccessoriesLabel.SuspendLayout();
			this.panelInspectionsLabelLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// ControlsPanel
			// 
			this.ControlsPanel.Controls.Add(this.ctlValveAccessoriesGrid);
			this.ControlsPanel.Controls.Add(this.panelInspectionsLabelLayout);
			this.ControlsPanel.Controls.Add(this.panelAccessoriesLabel);
			this.ControlsPanel.Controls.Add(this.panelLiftRestriction);
			this.ControlsPanel.Controls.Add(this.ctlSimpleSelectedValvesGrid);
			this.ControlsPanel.Controls.Add(this.ctlValveInspections);
			// 
			// pnlTopGap
			// 
			this.pnlTopGap.Margin = new System.Windows.Forms.Padding(0);
			// 
			// PageHeaderLabel
			// 
			this.PageHeaderLabel.Text = "Valve accessories";
			// 
			// PageSubHeaderLabel
			// 
			this.PageSubHeaderLabel.Text = "Select the required extra valve accessories.";
			// 
			// panelLiftRestriction
			// 
			this.panelLiftRestriction.BackColor = System.Drawing.SystemColors.Control;
			this.panelLiftRestriction.Controls.Add(this.ctlLiftRestriction);
			this.panelLiftRestriction.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelLiftRestriction.Location = new System.Drawing.Point(0, 75);
			this.panelLiftRestriction.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.panelLiftRestriction.Name = "panelLiftRestriction";
			this.panelLiftRestriction.Padding = new System.Windows.Forms.Padding(0, 14, 0, 0);
			this.panelLiftRestriction.Size = new System.Drawing.Size(711, 36);
			this.panelLiftRestriction.TabIndex = 6;
			// 
			// panelAccessoriesLabel
			// 
			this.panelAccessoriesLabel.ColumnCount = 2;
			this.panelAccessoriesLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelAccessoriesLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
			this.panelAccessoriesLabel.Controls.Add(this.labelAvailableAccessories, 0, 0);
			this.panelAccessoriesLabel.Controls.Add(this.buttonEditCustomAccesories, 1, 1);
			this.panelAccessoriesLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAccessoriesLabel.Location = new System.Drawing.Point(0, 111);
			this.panelAccessoriesLabel.Margin = new System.Windows.Forms.Padding(0);
			this.panelAccessoriesLabel.MinimumSize = new System.Drawing.Size(0, 35);
			this.panelAccessoriesLabel.Name = "panelAccessoriesLabel";
			this.panelAccessoriesLabel.RowCount = 3;
			this.panelAccessoriesLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelAccessoriesLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.panelAccessoriesLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
			this.panelAccessoriesLabel.Size = new System.Drawing.Size(711, 35);
			this.panelAccessoriesLabel.TabIndex = 7;
			// 
			// labelAvailableAccessories
			// 
			this.labelAvailableAccessories.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAvailableAccessories.Location = new System.Drawing.Point(0, 0);
			this.labelAvailableAccessories.Margin = new System.Windows.Forms.Padding(0);
			this.labelAvailableAccessories.Name = "labelAvailableAccessories";
			this.labelAvailableAccessories.Padding = new System.Windows.Forms.Padding(7, 0, 0, 7);
			this.panelAccessoriesLabel.SetRowSpan(this.labelAvailableAccessories, 3);
			this.labelAvailableAccessories.Size = new System.Drawing.Size(461, 35);
			this.labelAvailableAccessories.TabIndex = 6;
			this.labelAvailableAccessories.Text = "Available accessories";
			this.labelAvailableAccessories.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// buttonEditCustomAccesories
			// 
			this.buttonEditCustomAccesories.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonEditCustomAccesories.Location = new System.Drawing.Point(461, 6);
			this.buttonEditCustomAccesories.Margin = new System.Windows.Forms.Padding(0);
			this.buttonEditCustomAccesories.Name = "buttonEditCustomAccesories";
			this.buttonEditCustomAccesories.Size = new System.Drawing.Size(250, 22);
			this.buttonEditCustomAccesories.TabIndex = 7;
			this.buttonEditCustomAccesories.Text = "Edit custom...";
			this.buttonEditCustomAccesories.UseVisualStyleBackColor = true;
			this.buttonEditCustomAccesories.Click += new System.EventHandler(this.buttonEditCustomAccesories_Click);
			// 
			// panelInspectionsLabelLayout
			// 
			this.panelInspectionsLabelLayout.ColumnCount = 2;
			this.panelInspectionsLabelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelInspectionsLabelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
			this.panelInspectionsLabelLayout.Controls.Add(this.labelInspections, 0, 0);
			this.panelInspectionsLabelLayout.Controls.Add(this.buttonEditCustomInspections, 1, 1);
			this.panelInspectionsLabelLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelInspectionsLabelLayout.Location = new System.Drawing.Point(0, 272);
			this.panelInspectionsLabelLayout.Margin = new System.Windows.Forms.Padding(0);
			this.panelInspectionsLabelLayout.MinimumSize = new System.Drawing.Size(0, 35);
			this.panelInspectionsLabelLayout.Name = "panelInspectionsLabelLayout";
			this.panelInspectionsLabelLayout.RowCount = 3;
			this.panelInspectionsLabelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelInspectionsLabelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.panelInspectionsLabelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
			this.panelInspectionsLabelLayout.Size = new System.Drawing.Size(711, 35);
			this.panelInspectionsLabelLayout.TabIndex = 8;
			// 
			// labelInspections
			// 
			this.labelInspections.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelInspections.Location = new System.Drawing.Point(0, 0);
			this.labelInspections.Margin = new System.Windows.Forms.Padding(0);
			this.labelInspections.Name = "labelInspections";
			this.labelInspections.Padding = new System.Windows.Forms.Padding(7, 0, 0, 7);
			this.panelInspectionsLabelLayout.SetRowSpan(this.labelInspections, 3);
			this.labelInspections.Size = new System.Drawing.Size(461, 35);
			this.labelInspections.TabIndex = 6;
			this.labelInspections.Text = "inspections";
			this.labelInspections.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// buttonEditCustomInspections
			// 
			this.buttonEditCustomInspections.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonEditCustomInspections.Location = new System.Drawing.Point(461, 6);
			this.buttonEditCustomInspections.Margin = new System.Windows.Forms.Padding(0);
			this.buttonEditCustomInspections.Name = "buttonEditCustomInspections";
			this.buttonEditCustomInspections.Size = new System.Drawing.Size(250, 22);
			this.buttonEditCustomInspections.TabIndex = 7;
			this.buttonEditCustomInspections.Text = "Edit custom...";
			this.buttonEditCustomInspections.UseVisualStyleBackColor = true;
			this.buttonEditCustomInspections.Click += new System.EventHandler(this.buttonEditCustomInspections_Click);
			// 
			// ctlValveAccessoriesGrid
			// 
			this.ctlValveAccessoriesGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ctlValveAccessoriesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctlValveAccessoriesGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctlValveAccessoriesGrid.Location = new System.Drawing.Point(0, 146);
			this.ctlValveAccessoriesGrid.Margin = new System.Windows.Forms.Padding(0);
			this.ctlValveAccessoriesGrid.Name = "ctlValveAccessoriesGrid";
			this.ctlValveAccessoriesGrid.Size = new System.Drawing.Size(711, 126);
			this.ctlValveAccessoriesGrid.TabIndex = 0;
			// 
			// ctlLiftRestriction
			// 
			this.ctlLiftRestriction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ctlLiftRestriction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctlLiftRestriction.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctlLiftRestriction.Location = new System.Drawing.Point(0, 14);
			this.ctlLiftRestriction.Margin = new System.Windows.Forms.Padding(0);
			this.ctlLiftRestriction.Name = "ctlLiftRestriction";
			this.ctlLiftRestriction.Size = new System.Drawing.Size(711, 22);
			this.ctlLiftRestriction.TabIndex = 5;
			// 
			// ctlSimpleSelectedValvesGrid
			// 
			this.ctlSimpleSelectedValvesGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ctlSimpleSelectedValvesGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctlSimpleSelectedValvesGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctlSimpleSelectedValvesGrid.Location = new System.Drawing.Point(0, 0);
			this.ctlSimpleSelectedValvesGrid.Margin = new System.Windows.Forms.Padding(0);
			this.ctlSimpleSelectedValvesGrid.Name = "ctlSimpleSelectedValvesGrid";
			this.ctlSimpleSelectedValvesGrid.Size = new System.Drawing.Size(711, 75);
			this.ctlSimpleSelectedValvesGrid.TabIndex = 1;
			// 
			// ctlValveInspections
			// 
			this.ctlValveInspections.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ctlValveInspections.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctlValveInspections.Location = new System.Drawing.Point(0, 307);
			this.ctlValveInspections.Margin = new System.Windows.Forms.Padding(0);
			this.ctlValveInspections.Name = "ctlValveInspections";
			this.ctlValveInspections.Size = new System.Drawing.Size(711, 87);
			this.ctlValveInspections.TabIndex = 2;
			// 
			// Wiz000ValveAccessoriesPage
			// 
			this.Name = "Wiz000ValveAccessoriesPage";
			this.PageHeader = "Valve accessories";
			this.PageSubHeader = "Select the required extra valve accessories.";
			this.PageTitle = "Valve accessories";
			this.pnlHeader.ResumeLayout(false);
			this.ControlsPanel.ResumeLayout(false);
			this.panelLiftRestriction.ResumeLayout(false);
			this.panelAccessoriesLabel.ResumeLayout(false);
			this.panelInspectionsLabelLayout.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
