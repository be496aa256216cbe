namespace Pelvirel.Valvestar.UI.Wiz000Lib.Controls.EditPart {
	partial class FormEditPart {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditPart));
			Xceed.Validation.CustomValidationMessages customValidationMessages10 = new Xceed.Validation.CustomValidationMessages();
			Xceed.Validation.CustomValidationMessages customValidationMessages14 = new Xceed.Validation.CustomValidationMessages();
			Xceed.Validation.CustomValidationMessages customValidationMessages16 = new Xceed.Validation.CustomValidationMessages();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.grid = new Xceed.Grid.GridControl();
			this.columnPrompt = new Xceed.Grid.Column();
			this.columnValue = new Xceed.Grid.Column();
			this.rowDataTemplate = new Xceed.Grid.DataRow();
			this.cellrowDataTemplatecolumn1 = new Xceed.Grid.DataCell();
			this.cellrowDataTemplatecolumn2 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.rowPosition = new Xceed.Grid.ValueRow();
			this.cellPosition_Prompt = new Xceed.Grid.ValueCell();
			this.cellPosition_Value = new Xceed.Grid.ValueCell();
			this.rowText = new Xceed.Grid.ValueRow();
			this.cellText_Prompt = new Xceed.Grid.ValueCell();
			this.cellText_Value = new Xceed.Grid.ValueCell();
			this.rowQuantity = new Xceed.Grid.ValueRow();
			this.cellQuantity_Prompt = new Xceed.Grid.ValueCell();
			this.cellQuantity_Value = new Xceed.Grid.ValueCell();
			this.rowMaterialEu = new Xceed.Grid.ValueRow();
			this.cellMaterialEu_Prompt = new Xceed.Grid.ValueCell();
			this.cellMaterialEu_Value = new Xceed.Grid.ValueCell();
			this.rowMaterialUs = new Xceed.Grid.ValueRow();
			this.cellMaterialUs_Prompt = new Xceed.Grid.ValueCell();
			this.cellMaterialUs_Value = new Xceed.Grid.ValueCell();
			this.rowCertCode = new Xceed.Grid.ValueRow();
			this.cellCerCode_Prompt = new Xceed.Grid.ValueCell();
			this.cellCerCode_Value = new Xceed.Grid.ValueCell();
			this.rowCertSelected = new Xceed.Grid.ValueRow();
			this.cellCerSelected_Prompt = new Xceed.Grid.ValueCell();
			this.cellCerSelected_Value = new Xceed.Grid.ValueCell();
			this.rowOrderCode = new Xceed.Grid.ValueRow();
			this.cellOrderCode_Prompt = new Xceed.Grid.ValueCell();
			this.cellOrderCode_Value = new Xceed.Grid.ValueCell();
			this.rowShortPl = new Xceed.Grid.ValueRow();
			this.cellShortPl_Prompt = new Xceed.Grid.ValueCell();
			this.cellShortPl_Value = new Xceed.Grid.ValueCell();
			this.validationProvider = new Xceed.Validation.ValidationProvider();
			this.constantValueCriterion1 = new Xceed.Validation.ConstantValueCriterion("PosNo", Xceed.Validation.ValidationLevel.Inform, Xceed.Validation.CompareValueOperator.GreaterThan, 1, Xceed.Validation.ValidationDataType.Integer, true, false, true, customValidationMessages10);
			this.dataTypeCriterion1 = new Xceed.Validation.DataTypeCriterion("Text", Xceed.Validation.ValidationLevel.Inform, Xceed.Validation.ValidationDataType.Text, true, false, true, customValidationMessages14);
			this.constantValueCriterion2 = new Xceed.Validation.ConstantValueCriterion("Q", Xceed.Validation.ValidationLevel.Inform, Xceed.Validation.CompareValueOperator.GreaterThan, 1, Xceed.Validation.ValidationDataType.Integer, true, false, true, customValidationMessages16);
			this.certCodeRegExCriterion = new Xceed.Validation.RegularExpressionCriterion();
			this.orderCodeRegExCriterion = new Xceed.Validation.RegularExpressionCriterion();
			this.panelButtons.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowQuantity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMaterialEu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMaterialUs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCertCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCertSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOrderCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowShortPl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panelButtons, 3);
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.panelButtons.Controls.Add(this.buttonOk);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelButtons.Location = new System.Drawing.Point(0, 262);
			this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(541, 50);
			this.panelButtons.TabIndex = 0;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(455, 27);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(374, 27);
			this.buttonOk.Margin = new System.Windows.Forms.Padding(0);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Text = "Ok";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
			this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.grid, 1, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(541, 312);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// grid
			// 
			this.grid.BackColor = System.Drawing.SystemColors.Control;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grid.Columns.Add(this.columnPrompt);
			this.grid.Columns.Add(this.columnValue);
			this.grid.DataRowTemplate = this.rowDataTemplate;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.FixedHeaderRows.Add(this.columnManagerRow1);
			this.grid.FooterRows.Add(this.rowPosition);
			this.grid.FooterRows.Add(this.rowText);
			this.grid.FooterRows.Add(this.rowQuantity);
			this.grid.FooterRows.Add(this.rowMaterialEu);
			this.grid.FooterRows.Add(this.rowMaterialUs);
			this.grid.FooterRows.Add(this.rowCertCode);
			this.grid.FooterRows.Add(this.rowCertSelected);
			this.grid.FooterRows.Add(this.rowOrderCode);
			this.grid.FooterRows.Add(this.rowShortPl);
			this.grid.Location = new System.Drawing.Point(11, 11);
			this.grid.Margin = new System.Windows.Forms.Padding(0);
			this.grid.Name = "grid";
			this.grid.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.grid.RowSelectorPane.Visible = false;
			this.grid.RowSelectorPane.Width = 17;
			this.grid.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.grid.SideMargin.Visible = false;
			this.grid.SingleClickEdit = true;
			this.grid.Size = new System.Drawing.Size(519, 251);
			this.grid.TabIndex = 1;
			this.grid.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.grid.Resize += new System.EventHandler(this.grid_Resize);
			// 
			// columnPrompt
			// 
			this.columnPrompt.CanBeSorted = false;
			this.columnPrompt.MinWidth = 5;
			this.columnPrompt.ReadOnly = true;
			this.columnPrompt.Title = "";
			this.columnPrompt.VisibleIndex = 0;
			this.columnPrompt.Width = 223;
			this.columnPrompt.WidthChanged += new System.EventHandler(this.columnPrompt_WidthChanged);
			this.columnPrompt.Initialize("column1", typeof(string));
			// 
			// columnValue
			// 
			this.columnValue.MinWidth = 5;
			this.columnValue.Title = "";
			this.columnValue.VisibleIndex = 1;
			this.columnValue.WidthChanged += new System.EventHandler(this.columnValue_WidthChanged);
			this.columnValue.Initialize("column2", typeof(string));
			// 
			// rowDataTemplate
			// 
			this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn1);
			this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn2);
			this.rowDataTemplate.MaxHeight = 0;
			this.cellrowDataTemplatecolumn1.Initialize("column1");
			this.cellrowDataTemplatecolumn2.Initialize("column2");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Visible = false;
			this.cellcolumnManagerRow1column1.CanBeCurrent = false;
			this.cellcolumnManagerRow1column1.HotTracking = false;
			this.cellcolumnManagerRow1column1.ReadOnly = true;
			this.cellcolumnManagerRow1column1.Initialize("column1");
			this.cellcolumnManagerRow1column2.CanBeCurrent = false;
			this.cellcolumnManagerRow1column2.HotTracking = false;
			this.cellcolumnManagerRow1column2.ReadOnly = true;
			this.cellcolumnManagerRow1column2.Initialize("column2");
			// 
			// rowPosition
			// 
			this.rowPosition.AutoHeightMode = Xceed.Grid.AutoHeightMode.String;
			this.rowPosition.BackColor = System.Drawing.SystemColors.Window;
			this.rowPosition.Cells.Add(this.cellPosition_Prompt);
			this.rowPosition.Cells.Add(this.cellPosition_Value);
			this.rowPosition.MinHeight = 21;
			this.cellPosition_Prompt.CanBeCurrent = false;
			this.cellPosition_Prompt.Initialize("column1");
			this.validationProvider.SetValidationExpression(this.cellPosition_Value, this.constantValueCriterion1);
			this.cellPosition_Value.Initialize("column2");
			// 
			// rowText
			// 
			this.rowText.AutoHeightMode = Xceed.Grid.AutoHeightMode.String;
			this.rowText.BackColor = System.Drawing.SystemColors.Window;
			this.rowText.Cells.Add(this.cellText_Prompt);
			this.rowText.Cells.Add(this.cellText_Value);
			this.rowText.MinHeight = 21;
			this.cellText_Prompt.CanBeCurrent = false;
			this.cellText_Prompt.Initialize("column1");
			this.validationProvider.SetValidationExpression(this.cellText_Value, this.dataTypeCriterion1);
			this.cellText_Value.Initialize("column2");
			// 
			// rowQuantity
			// 
			this.rowQuantity.AutoHeightMode = Xceed.Grid.AutoHeightMode.String;
			this.rowQuantity.BackColor = System.Drawing.SystemColors.Window;
			this.rowQuantity.Cells.Add(this.cellQuantity_Prompt);
			this.rowQuantity.Cells.Add(this.cellQuantity_Value);
			this.rowQuantity.MinHeight = 21;
			this.cellQuantity_Prompt.CanBeCurrent = false;
			this.cellQuantity_Prompt.Initialize("column1");
			this.validationProvider.SetValidationExpression(this.cellQuantity_Value, this.constantValueCriterion2);
			this.cellQuantity_Value.Initialize("column2");
			// 
			// rowMaterialEu
			// 
			this.rowMaterialEu.AutoHeightMode = Xceed.Grid.AutoHeightMode.String;
			this.rowMaterialEu.BackColor = System.Drawing.SystemColors.Window;
			this.rowMaterialEu.Cells.Add(this.cellMaterialEu_Prompt);
			this.rowMaterialEu.Cells.Add(this.cellMaterialEu_Value);
			this.rowMaterialEu.MinHeight = 21;
			this.cellMaterialEu_Prompt.CanBeCurrent = false;
			this.cellMaterialEu_Prompt.Initialize("column1");
			this.cellMaterialEu_Value.Initialize("column2");
			// 
			// rowMaterialUs
			// 
			this.rowMaterialUs.AutoHeightMode = Xceed.Grid.AutoHeightMode.String;
			this.rowMaterialUs.BackColor = System.Drawing.SystemColors.Window;
			this.rowMaterialUs.Cells.Add(this.cellMaterialUs_Prompt);
			this.rowMaterialUs.Cells.Add(this.cellMaterialUs_Value);
			this.rowMaterialUs.MinHeight = 21;
			this.cellMaterialUs_Prompt.CanBeCurrent = false;
			this.cellMaterialUs_Prompt.Initialize("column1");
			this.cellMaterialUs_Value.Initialize("column2");
			// 
			// rowCertCode
			// 
			this.rowCertCode.AutoHeightMode = Xceed.Grid.AutoHeightMode.String;
			this.rowCertCode.BackColor = System.Drawing.SystemColors.Window;
			this.rowCertCode.Cells.Add(this.cellCerCode_Prompt);
			this.rowCertCode.Cells.Add(this.cellCerCode_Value);
			this.rowCertCode.MinHeight = 21;
			this.cellCerCode_Prompt.CanBeCurrent = false;
			this.cellCerCode_Prompt.Initialize("column1");
			this.validationProvider.SetValidationExpression(this.cellCerCode_Value, this.certCodeRegExCriterion);
			this.cellCerCode_Value.ValueChanged += new System.EventHandler(this.cellCerCode_Value_ValueChanged);
			this.cellCerCode_Value.Initialize("column2");
			// 
			// rowCertSelected
			// 
			this.rowCertSelected.AutoHeightMode = Xceed.Grid.AutoHeightMode.String;
			this.rowCertSelected.BackColor = System.Drawing.SystemColors.Window;
			this.rowCertSelected.Cells.Add(this.cellCerSelected_Prompt);
			this.rowCertSelected.Cells.Add(this.cellCerSelected_Value);
			this.rowCertSelected.MinHeight = 21;
			this.cellCerSelected_Prompt.CanBeCurrent = false;
			this.cellCerSelected_Prompt.Initialize("column1");
			this.cellCerSelected_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellCerSelected_Value.Initialize("column2");
			// 
			// rowOrderCode
			// 
			this.rowOrderCode.AutoHeightMode = Xceed.Grid.AutoHeightMode.String;
			this.rowOrderCode.BackColor = System.Drawing.SystemColors.Window;
			this.rowOrderCode.Cells.Add(this.cellOrderCode_Prompt);
			this.rowOrderCode.Cells.Add(this.cellOrderCode_Value);
			this.rowOrderCode.MinHeight = 21;
			this.cellOrderCode_Prompt.CanBeCurrent = false;
			this.cellOrderCode_Prompt.Initialize("column1");
			this.validationProvider.SetValidationExpression(this.cellOrderCode_Value, this.orderCodeRegExCriterion);
			this.cellOrderCode_Value.Initialize("column2");
			// 
			// rowShortPl
			// 
			this.rowShortPl.AutoHeightMode = Xceed.Grid.AutoHeightMode.String;
			this.rowShortPl.BackColor = System.Drawing.SystemColors.Window;
			this.rowShortPl.Cells.Add(this.cellShortPl_Prompt);
			this.rowShortPl.Cells.Add(this.cellShortPl_Value);
			this.rowShortPl.MinHeight = 21;
			this.cellShortPl_Prompt.CanBeCurrent = false;
			this.cellShortPl_Prompt.Initialize("column1");
			this.cellShortPl_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellShortPl_Value.Initialize("column2");
			// 
			// validationProvider
			// 
			this.validationProvider.DefaultValidationMessages.RegularExpression = "regexErrorMsg";
			this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
			// 
			// constantValueCriterion1
			// 
			this.constantValueCriterion1.CaseSensitive = false;
			this.constantValueCriterion1.Constant = 1;
			this.constantValueCriterion1.CriterionName = "PosNo";
			this.constantValueCriterion1.DataType = Xceed.Validation.ValidationDataType.Integer;
			this.constantValueCriterion1.Operator = Xceed.Validation.CompareValueOperator.GreaterThan;
			this.constantValueCriterion1.RequiredField = true;
			this.constantValueCriterion1.Trim = true;
			// 
			// dataTypeCriterion1
			// 
			this.dataTypeCriterion1.CaseSensitive = false;
			this.dataTypeCriterion1.CriterionName = "Text";
			this.dataTypeCriterion1.DataType = Xceed.Validation.ValidationDataType.Text;
			this.dataTypeCriterion1.RequiredField = true;
			this.dataTypeCriterion1.Trim = true;
			// 
			// constantValueCriterion2
			// 
			this.constantValueCriterion2.CaseSensitive = false;
			this.constantValueCriterion2.Constant = 1;
			this.constantValueCriterion2.CriterionName = "Q";
			this.constantValueCriterion2.DataType = Xceed.Validation.ValidationDataType.Integer;
			this.constantValueCriterion2.Operator = Xceed.Validation.CompareValueOperator.GreaterThan;
			this.constantValueCriterion2.RequiredField = true;
			this.constantValueCriterion2.Trim = true;
			// 
			// certCodeRegExCriterion
			// 
			this.certCodeRegExCriterion.CaseSensitive = false;
			this.certCodeRegExCriterion.CriterionName = "CC";
			this.certCodeRegExCriterion.CustomValidationMessages.RegularExpression = "regexErrorMsgCC";
			this.certCodeRegExCriterion.RegularExpression = "^[A-Z]\\d{2}$";
			this.certCodeRegExCriterion.Trim = true;
			// 
			// orderCodeRegExCriterion
			// 
			this.orderCodeRegExCriterion.CaseSensitive = false;
			this.orderCodeRegExCriterion.CriterionName = "OC";
			this.orderCodeRegExCriterion.CustomValidationMessages.RegularExpression = "regexErrorMsgOC";
			this.orderCodeRegExCriterion.RegularExpression = "^[A-Z]\\d{2}$";
			this.orderCodeRegExCriterion.Trim = true;
			// 
			// FormEditPart
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(541, 327);
			this.Controls.Add(this.tableLayoutPanel1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEditPart";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " ";
			this.panelButtons.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowQuantity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMaterialEu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMaterialUs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCertCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCertSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOrderCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowShortPl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Xceed.Grid.GridControl grid;
		private Xceed.Grid.DataRow rowDataTemplate;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ValueRow rowPosition;
		private Xceed.Grid.Column columnPrompt;
		private Xceed.Grid.Column columnValue;
		private Xceed.Grid.DataCell cellrowDataTemplatecolumn1;
		private Xceed.Grid.DataCell cellrowDataTemplatecolumn2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.ValueCell cellPosition_Prompt;
		private Xceed.Grid.ValueCell cellPosition_Value;
		private Xceed.Grid.ValueRow rowText;
		private Xceed.Grid.ValueCell cellText_Prompt;
		private Xceed.Grid.ValueCell cellText_Value;
		private Xceed.Grid.ValueRow rowMaterialUs;
		private Xceed.Grid.ValueCell cellMaterialUs_Prompt;
		private Xceed.Grid.ValueCell cellMaterialUs_Value;
		private Xceed.Grid.ValueRow rowMaterialEu;
		private Xceed.Grid.ValueCell cellMaterialEu_Prompt;
		private Xceed.Grid.ValueCell cellMaterialEu_Value;
		private Xceed.Grid.ValueRow rowQuantity;
		private Xceed.Grid.ValueCell cellQuantity_Prompt;
		private Xceed.Grid.ValueCell cellQuantity_Value;
		private Xceed.Grid.ValueRow rowCertSelected;
		private Xceed.Grid.ValueCell cellCerSelected_Prompt;
		private Xceed.Grid.ValueCell cellCerSelected_Value;
		private Xceed.Grid.ValueRow rowCertCode;
		private Xceed.Grid.ValueCell cellCerCode_Prompt;
		private Xceed.Grid.ValueCell cellCerCode_Value;
		private Xceed.Grid.ValueRow rowOrderCode;
		private Xceed.Grid.ValueCell cellOrderCode_Prompt;
		private Xceed.Grid.ValueCell cellOrderCode_Value;
		private Xceed.Grid.ValueRow rowShortPl;
		private Xceed.Grid.ValueCell cellShortPl_Prompt;
		private Xceed.Grid.ValueCell cellShortPl_Value;
		private Xceed.Validation.ValidationProvider validationProvider;
		private Xceed.Validation.ConstantValueCriterion constantValueCriterion1;
		private Xceed.Validation.DataTypeCriterion dataTypeCriterion1;
		private Xceed.Validation.ConstantValueCriterion constantValueCriterion2;
		private Xceed.Validation.RegularExpressionCriterion certCodeRegExCriterion;
		private Xceed.Validation.RegularExpressionCriterion orderCodeRegExCriterion;
	}
}
