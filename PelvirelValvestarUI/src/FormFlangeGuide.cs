/*
 * Shows a dialog that lists flange pressure ratings from a FlangeGuideDataSet and marks each one
 * as permissible or not for a set pressure and temperature. On Load, the two grids have their
 * columns sized first. PopulateForm then localizes the texts, picks the pressure and temperature
 * objects, registers them with the unit controller, and fills the dataset and the combo boxes.
 * Choosing a standard rebinds the material and DN lists to that standard's child rows. Pressing
 * Check filters the FLANGES table by the three selections and rebinds the grid, whose
 * AddingDataRow handler gives each row an icon from FlangeGuide.IsFlangeValid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.DAL.Connections;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Utility;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Xceed.Grid;
using Xceed.Editors;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.UI.Wiz000Lib;


namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Lists the flange pressure ratings for the chosen standard, body material and size, and marks
	/// each one against the entered set pressure and temperature.
	/// </summary>
	public class FormFlangeGuide : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel87;
		private System.Windows.Forms.GroupBox groupBoxInletFlange;
		private System.Windows.Forms.Panel panel110;
		private System.Windows.Forms.Panel panel111;
		private System.Windows.Forms.Panel panel112;
		private System.Windows.Forms.Panel panel113;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Panel panel102;
		private System.Windows.Forms.Panel panel103;
		private System.Windows.Forms.Panel panel104;
		private System.Windows.Forms.Panel panel105;
		private GridControl gridControlServiceCondition;
		private Column colParamsPrompt;
		private Column column5;
		private Column column6;
		private Xceed.Grid.DataRow dataRow1;
		private DataCell celldataRow1Fieldname;
		private DataCell celldataRow1Fieldvalue;
		private DataCell celldataRow1column5;
		private ValueRow valueRow8;
		private ValueCell cellLabelP0;
		private ValueCell cellValueP0;
		private ValueCell cellUnitP0;
		private ValueRow valueRow9;
		private ValueCell cellLabelOverpressure;
		private ValueCell cellUnitTemperature;
		private Column column1;
		private Column column2;
		private Column column3;
		private Xceed.Grid.DataRow dataRow2;
		private DataCell dataCell1;
		private DataCell dataCell2;
		private DataCell dataCell3;
		private ValueRow valueRow1;
		private ValueCell valueCell1;
		private ValueCell cellUnitP0Add;
		private ValueRow valueRow2;
		private ValueCell valueCell4;
		private ValueCell cellUnitTemperatureAdd;
		private Label label1;
		private Label label2;
		private Label label3;
		private Column column17;
		private Xceed.Grid.DataRow dataRow4;
		private DataCell celldataRow4column17;
		private VisualGridElementStyle dataRowStyle1;
		private ColumnManagerRow columnManagerRow1;
		private ColumnManagerCell cellcolumnManagerRow1column17;
		private System.Windows.Forms.Panel panel2;
		private GridControl gridControlServiceConditions;
		private ValueCell cellValueP0Add;
		private ValueCell cellValueTemperatureAdd;
		private ValueCell cellValueTemperature;
		private ComboBox comboBoxDN_NPS;
		private ComboBox comboBoxPipeStandard;
		private ComboBox comboBoxBodyMaterials;
		private PictureBox pictureBox1;
		private Label label4;
		private Label label5;
		private Label label6;
		private PictureBox pictureBox2;
		private FlangeGuideDataSet flangeGuideDataSet1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource bindingSource1;
		private DataBoundColumn colCODE;
		private DataBoundColumn colPN;
		private DataBoundColumn colBODYMAT;
		private DataBoundColumn colDN;
		private DataBoundColumn colDNOUT;
		private DataCell celldataRow4CODE;
		private DataCell celldataRow4PN;
		private DataCell celldataRow4BODYMAT;
		private DataCell celldataRow4DN;
		private DataCell celldataRow4DNOUT;
		private ColumnManagerCell cellcolumnManagerRow1CODE;
		private ColumnManagerCell cellcolumnManagerRow1PN;
		private ColumnManagerCell cellcolumnManagerRow1BODYMAT;
		private ColumnManagerCell cellcolumnManagerRow1DN;
		private ColumnManagerCell cellcolumnManagerRow1DNOUT;
		/// <summary>
		/// Icon bytes are built once in the constructor and shared by every ImageViewer created for
		/// the rows.
		/// </summary>
		private readonly byte[] _validImageBytes;
		/// <summary>
		/// Counterpart of _validImageBytes, built from the cancel image and used for rows that fail
		/// the check.
		/// </summary>
		private readonly byte[] _invalidImageBytes;
		/// <summary>
		/// Ties each value cell and unit cell pair to a quantity object and a rule; PopulateForm
		/// registers the two pairs of the service-condition grid.
		/// </summary>
		private readonly XceedGridUnitController _unitController = new XceedGridUnitController();

		/// <summary>
		/// These are the quantities that AddingDataRow tests each flange against; PopulateForm may
		/// replace them before registering them, so the field initialisers only give fallbacks.
		/// </summary>
		private Pressure serviceConditionPressure = new Pressure();
		private Temperature serviceConditionTemperature = new Temperature();
		private Pressure alternativePressure = new Pressure();
		private Temperature alternativeTemperature = new Temperature();

		/// <summary>
		/// Builds the designer controls first, then turns the two status images into bytes once for
		/// the whole life of the form.
		/// </summary>
		public FormFlangeGuide()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();

      // MakeTransparent runs before conversion so that the stored bytes carry the transparency.
      // The using block disposes the bitmap once its bytes are taken.
      using (Bitmap image = WizardResourcesProxy.ApplyImage)
      {
				image.MakeTransparent();
				_validImageBytes = ImageUtil.ConvertToByteArray(image);
			}

      using (Bitmap image = WizardResourcesProxy.CancelImage)
      {
				image.MakeTransparent();
				_invalidImageBytes = ImageUtil.ConvertToByteArray(image);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only on an explicit dispose are the designer container's components released; on the
			// finalizer path the call goes straight to the base class.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFlangeGuide));
			this.panel7 = new System.Windows.Forms.Panel();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel87 = new System.Windows.Forms.Panel();
			this.groupBoxInletFlange = new System.Windows.Forms.GroupBox();
			this.gridControlServiceCondition = new Xceed.Grid.GridControl();
			this.colParamsPrompt = new Xceed.Grid.Column();
			this.column5 = new Xceed.Grid.Column();
			this.column6 = new Xceed.Grid.Column();
			this.dataRow1 = new Xceed.Grid.DataRow();
			this.celldataRow1Fieldname = new Xceed.Grid.DataCell();
			this.celldataRow1Fieldvalue = new Xceed.Grid.DataCell();
			this.celldataRow1column5 = new Xceed.Grid.DataCell();
			this.valueRow8 = new Xceed.Grid.ValueRow();
			this.cellLabelP0 = new Xceed.Grid.ValueCell();
			this.cellValueP0 = new Xceed.Grid.ValueCell();
			this.cellUnitP0 = new Xceed.Grid.ValueCell();
			this.valueRow9 = new Xceed.Grid.ValueRow();
			this.cellLabelOverpressure = new Xceed.Grid.ValueCell();
			this.cellValueTemperature = new Xceed.Grid.ValueCell();
			this.cellUnitTemperature = new Xceed.Grid.ValueCell();
			this.panel110 = new System.Windows.Forms.Panel();
			this.panel111 = new System.Windows.Forms.Panel();
			this.panel112 = new System.Windows.Forms.Panel();
			this.panel113 = new System.Windows.Forms.Panel();
			this.comboBoxDN_NPS = new System.Windows.Forms.ComboBox();
			this.flangeGuideDataSet1 = new Pelvirel.Valvestar.Core.DAL.Connections.FlangeGuideDataSet();
			this.comboBoxBodyMaterials = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxPipeStandard = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.column1 = new Xceed.Grid.Column();
			this.column2 = new Xceed.Grid.Column();
			this.column3 = new Xceed.Grid.Column();
			this.dataRow2 = new Xceed.Grid.DataRow();
			this.dataCell1 = new Xceed.Grid.DataCell();
			this.dataCell2 = new Xceed.Grid.DataCell();
			this.dataCell3 = new Xceed.Grid.DataCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.valueCell1 = new Xceed.Grid.ValueCell();
			this.cellValueP0Add = new Xceed.Grid.ValueCell();
			this.cellUnitP0Add = new Xceed.Grid.ValueCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.valueCell4 = new Xceed.Grid.ValueCell();
			this.cellValueTemperatureAdd = new Xceed.Grid.ValueCell();
			this.cellUnitTemperatureAdd = new Xceed.Grid.ValueCell();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.gridControlServiceConditions = new Xceed.Grid.GridControl();
			this.column17 = new Xceed.Grid.Column();
			this.colCODE = new Xceed.Grid.DataBoundColumn();
			this.colPN = new Xceed.Grid.DataBoundColumn();
			this.colBODYMAT = new Xceed.Grid.DataBoundColumn();
			this.colDN = new Xceed.Grid.DataBoundColumn();
			this.colDNOUT = new Xceed.Grid.DataBoundColumn();
			this.dataRow4 = new Xceed.Grid.DataRow();
			this.celldataRow4column17 = new Xceed.Grid.DataCell();
			this.celldataRow4CODE = new Xceed.Grid.DataCell();
			this.celldataRow4PN = new Xceed.Grid.DataCell();
			this.celldataRow4BODYMAT = new Xceed.Grid.DataCell();
			this.celldataRow4DN = new Xceed.Grid.DataCell();
			this.celldataRow4DNOUT = new Xceed.Grid.DataCell();
			this.dataRowStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1CODE = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1PN = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1BODYMAT = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1DN = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1DNOUT = new Xceed.Grid.ColumnManagerCell();
			this.panel102 = new System.Windows.Forms.Panel();
			this.panel103 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panel104 = new System.Windows.Forms.Panel();
			this.panel105 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel7.SuspendLayout();
			this.panel87.SuspendLayout();
			this.groupBoxInletFlange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlServiceCondition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flangeGuideDataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			this.groupBox9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlServiceConditions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panel103.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.button3);
			this.panel7.Controls.Add(this.button2);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(11, 358);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(638, 44);
			this.panel7.TabIndex = 23;
			// 
			// button3
			// 
			this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button3.Location = new System.Drawing.Point(515, 10);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(109, 22);
			this.button3.TabIndex = 11;
			this.button3.Text = "Close";
			// 
			// button2
			// 
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(400, 10);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(109, 22);
			this.button2.TabIndex = 10;
			this.button2.Text = "Check";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 11);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(11, 391);
			this.panel4.TabIndex = 22;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(649, 11);
			this.panel1.TabIndex = 20;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(649, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(11, 402);
			this.panel3.TabIndex = 21;
			// 
			// panel87
			// 
			this.panel87.Controls.Add(this.groupBoxInletFlange);
			this.panel87.Controls.Add(this.comboBoxDN_NPS);
			this.panel87.Controls.Add(this.comboBoxBodyMaterials);
			this.panel87.Controls.Add(this.label3);
			this.panel87.Controls.Add(this.label1);
			this.panel87.Controls.Add(this.comboBoxPipeStandard);
			this.panel87.Controls.Add(this.label2);
			this.panel87.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel87.Location = new System.Drawing.Point(11, 11);
			this.panel87.Name = "panel87";
			this.panel87.Size = new System.Drawing.Size(638, 107);
			this.panel87.TabIndex = 67;
			// 
			// groupBoxInletFlange
			// 
			this.groupBoxInletFlange.Controls.Add(this.gridControlServiceCondition);
			this.groupBoxInletFlange.Controls.Add(this.panel110);
			this.groupBoxInletFlange.Controls.Add(this.panel111);
			this.groupBoxInletFlange.Controls.Add(this.panel112);
			this.groupBoxInletFlange.Controls.Add(this.panel113);
			this.groupBoxInletFlange.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBoxInletFlange.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxInletFlange.Location = new System.Drawing.Point(0, 0);
			this.groupBoxInletFlange.Name = "groupBoxInletFlange";
			this.groupBoxInletFlange.Size = new System.Drawing.Size(344, 107);
			this.groupBoxInletFlange.TabIndex = 0;
			this.groupBoxInletFlange.TabStop = false;
			this.groupBoxInletFlange.Text = "Service condition";
			// 
			// gridControlServiceCondition
			// 
			this.gridControlServiceCondition.Columns.Add(this.colParamsPrompt);
			this.gridControlServiceCondition.Columns.Add(this.column5);
			this.gridControlServiceCondition.Columns.Add(this.column6);
			this.gridControlServiceCondition.DataRowTemplate = this.dataRow1;
			this.gridControlServiceCondition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlServiceCondition.FixedColumnSplitter.Visible = false;
			this.gridControlServiceCondition.HeaderRows.Add(this.valueRow8);
			this.gridControlServiceCondition.HeaderRows.Add(this.valueRow9);
			this.gridControlServiceCondition.Location = new System.Drawing.Point(14, 23);
			this.gridControlServiceCondition.Name = "gridControlServiceCondition";
			this.gridControlServiceCondition.RowSelectorPane.Visible = false;
			this.gridControlServiceCondition.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlServiceCondition.ShowTreeLines = false;
			this.gridControlServiceCondition.SingleClickEdit = true;
			this.gridControlServiceCondition.Size = new System.Drawing.Size(316, 70);
			this.gridControlServiceCondition.TabIndex = 1;
			this.gridControlServiceCondition.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.gridControlServiceCondition.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
			// 
			// colParamsPrompt
			// 
			this.colParamsPrompt.BackColor = System.Drawing.SystemColors.Window;
			this.colParamsPrompt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.colParamsPrompt.ReadOnly = true;
			this.colParamsPrompt.SortDirection = Xceed.Grid.SortDirection.None;
			this.colParamsPrompt.VisibleIndex = 0;
			this.colParamsPrompt.Width = 90;
			this.colParamsPrompt.Initialize("Field name", typeof(string));
			// 
			// column5
			// 
			this.column5.BackColor = System.Drawing.SystemColors.Window;
			this.column5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column5.SortDirection = Xceed.Grid.SortDirection.None;
			this.column5.VisibleIndex = 1;
			this.column5.Width = 74;
			this.column5.Initialize("Field value", typeof(string));
			// 
			// column6
			// 
			this.column6.SortDirection = Xceed.Grid.SortDirection.None;
			this.column6.VisibleIndex = 2;
			this.column6.Initialize("column5", typeof(string));
			// 
			// dataRow1
			// 
			this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
			this.dataRow1.Cells.Add(this.celldataRow1Fieldvalue);
			this.dataRow1.Cells.Add(this.celldataRow1column5);
			// 
			// celldataRow1Fieldname
			// 
			this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow1Fieldname.Initialize("Field name");
			// 
			// celldataRow1Fieldvalue
			// 
			this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow1Fieldvalue.Initialize("Field value");
			// 
			// celldataRow1column5
			// 
			this.celldataRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow1column5.Initialize("column5");
			// 
			// valueRow8
			// 
			this.valueRow8.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow8.Cells.Add(this.cellLabelP0);
			this.valueRow8.Cells.Add(this.cellValueP0);
			this.valueRow8.Cells.Add(this.cellUnitP0);
			this.valueRow8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow8.Height = 22;
			// 
			// cellLabelP0
			// 
			this.cellLabelP0.CanBeCurrent = false;
			this.cellLabelP0.ReadOnly = true;
			this.cellLabelP0.Tag = "cellLabelP0";
			this.cellLabelP0.Value = "Set pressure";
			this.cellLabelP0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLabelP0.Initialize("Field name");
			// 
			// cellValueP0
			// 
			this.cellValueP0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueP0.ReadOnly = false;
			this.cellValueP0.Value = "1";
			this.cellValueP0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueP0.Initialize("Field value");
			// 
			// cellUnitP0
			// 
			this.cellUnitP0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitP0.Initialize("column5");
			// 
			// valueRow9
			// 
			this.valueRow9.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow9.Cells.Add(this.cellLabelOverpressure);
			this.valueRow9.Cells.Add(this.cellValueTemperature);
			this.valueRow9.Cells.Add(this.cellUnitTemperature);
			this.valueRow9.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow9.Height = 22;
			// 
			// cellLabelOverpressure
			// 
			this.cellLabelOverpressure.CanBeCurrent = false;
			this.cellLabelOverpressure.ReadOnly = true;
			this.cellLabelOverpressure.Tag = "cellLabelOverpressure";
			this.cellLabelOverpressure.Value = "Temperature";
			this.cellLabelOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLabelOverpressure.Initialize("Field name");
			// 
			// cellValueTemperature
			// 
			this.cellValueTemperature.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueTemperature.ReadOnly = false;
			this.cellValueTemperature.Value = "20";
			this.cellValueTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueTemperature.Initialize("Field value");
			// 
			// cellUnitTemperature
			// 
			this.cellUnitTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitTemperature.Initialize("column5");
			// 
			// panel110
			// 
			this.panel110.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel110.Location = new System.Drawing.Point(14, 17);
			this.panel110.Name = "panel110";
			this.panel110.Size = new System.Drawing.Size(316, 6);
			this.panel110.TabIndex = 58;
			// 
			// panel111
			// 
			this.panel111.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel111.Location = new System.Drawing.Point(14, 93);
			this.panel111.Name = "panel111";
			this.panel111.Size = new System.Drawing.Size(316, 11);
			this.panel111.TabIndex = 57;
			// 
			// panel112
			// 
			this.panel112.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel112.Location = new System.Drawing.Point(3, 17);
			this.panel112.Name = "panel112";
			this.panel112.Size = new System.Drawing.Size(11, 87);
			this.panel112.TabIndex = 56;
			// 
			// panel113
			// 
			this.panel113.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel113.Location = new System.Drawing.Point(330, 17);
			this.panel113.Name = "panel113";
			this.panel113.Size = new System.Drawing.Size(11, 87);
			this.panel113.TabIndex = 55;
			// 
			// comboBoxDN_NPS
			// 
			this.comboBoxDN_NPS.DataSource = this.flangeGuideDataSet1;
			this.comboBoxDN_NPS.DisplayMember = "CODE.CODE_DN.DNOUT";
			this.comboBoxDN_NPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDN_NPS.FormattingEnabled = true;
			this.comboBoxDN_NPS.Location = new System.Drawing.Point(457, 71);
			this.comboBoxDN_NPS.Name = "comboBoxDN_NPS";
			this.comboBoxDN_NPS.Size = new System.Drawing.Size(166, 21);
			this.comboBoxDN_NPS.TabIndex = 7;
			this.comboBoxDN_NPS.ValueMember = "CODE.CODE_DN.DNOUT";
			// 
			// flangeGuideDataSet1
			// 
			this.flangeGuideDataSet1.DataSetName = "FlangeGuideDataSet";
			this.flangeGuideDataSet1.Locale = new System.Globalization.CultureInfo("");
			this.flangeGuideDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// comboBoxBodyMaterials
			// 
			this.comboBoxBodyMaterials.DataSource = this.flangeGuideDataSet1;
			this.comboBoxBodyMaterials.DisplayMember = "CODE.CODE_MATERIALLIST.MATERIAL_FULL_NAME";
			this.comboBoxBodyMaterials.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBodyMaterials.FormattingEnabled = true;
			this.comboBoxBodyMaterials.Location = new System.Drawing.Point(457, 44);
			this.comboBoxBodyMaterials.Name = "comboBoxBodyMaterials";
			this.comboBoxBodyMaterials.Size = new System.Drawing.Size(166, 21);
			this.comboBoxBodyMaterials.TabIndex = 5;
			this.comboBoxBodyMaterials.ValueMember = "CODE.CODE_MATERIALLIST.BODYMAT";
			// 
			// label3
			// 
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Location = new System.Drawing.Point(350, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 22);
			this.label3.TabIndex = 71;
			this.label3.Text = "DN:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = new System.Drawing.Point(350, 46);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(101, 22);
			this.label1.TabIndex = 67;
			this.label1.Text = "Material:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxPipeStandard
			// 
			this.comboBoxPipeStandard.DataSource = this.flangeGuideDataSet1;
			this.comboBoxPipeStandard.DisplayMember = "CODE.TEXT";
			this.comboBoxPipeStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPipeStandard.FormattingEnabled = true;
			this.comboBoxPipeStandard.Location = new System.Drawing.Point(457, 17);
			this.comboBoxPipeStandard.Name = "comboBoxPipeStandard";
			this.comboBoxPipeStandard.Size = new System.Drawing.Size(166, 21);
			this.comboBoxPipeStandard.TabIndex = 6;
			this.comboBoxPipeStandard.ValueMember = "CODE.CODE";
			// 
			// label2
			// 
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Location = new System.Drawing.Point(350, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 22);
			this.label2.TabIndex = 69;
			this.label2.Text = "Flange standard:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// column1
			// 
			this.column1.BackColor = System.Drawing.SystemColors.Window;
			this.column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column1.ReadOnly = true;
			this.column1.SortDirection = Xceed.Grid.SortDirection.None;
			this.column1.VisibleIndex = 0;
			this.column1.Width = 90;
			this.column1.Initialize("Field name", typeof(string));
			// 
			// column2
			// 
			this.column2.BackColor = System.Drawing.SystemColors.Window;
			this.column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column2.SortDirection = Xceed.Grid.SortDirection.None;
			this.column2.VisibleIndex = 1;
			this.column2.Width = 74;
			this.column2.Initialize("Field value", typeof(string));
			// 
			// column3
			// 
			this.column3.SortDirection = Xceed.Grid.SortDirection.None;
			this.column3.VisibleIndex = 2;
			this.column3.Initialize("column5", typeof(string));
			// 
			// dataCell1
			// 
			this.dataCell1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// dataCell2
			// 
			this.dataCell2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.dataCell2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// dataCell3
			// 
			this.dataCell3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// valueRow1
			// 
			this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow1.Height = 22;
			// 
			// valueCell1
			// 
			this.valueCell1.CanBeCurrent = false;
			this.valueCell1.ReadOnly = true;
			this.valueCell1.Value = "Set pressure";
			this.valueCell1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellValueP0Add
			// 
			this.cellValueP0Add.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueP0Add.Value = "1";
			this.cellValueP0Add.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellUnitP0Add
			// 
			this.cellUnitP0Add.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// valueRow2
			// 
			this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow2.Height = 22;
			// 
			// valueCell4
			// 
			this.valueCell4.CanBeCurrent = false;
			this.valueCell4.ReadOnly = true;
			this.valueCell4.Value = "Temperature";
			this.valueCell4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellValueTemperatureAdd
			// 
			this.cellValueTemperatureAdd.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueTemperatureAdd.Value = "20";
			this.cellValueTemperatureAdd.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellUnitTemperatureAdd
			// 
			this.cellUnitTemperatureAdd.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.gridControlServiceConditions);
			this.groupBox9.Controls.Add(this.panel102);
			this.groupBox9.Controls.Add(this.panel103);
			this.groupBox9.Controls.Add(this.panel104);
			this.groupBox9.Controls.Add(this.panel105);
			this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox9.Location = new System.Drawing.Point(11, 129);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(638, 229);
			this.groupBox9.TabIndex = 4;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Flanges";
			// 
			// gridControlServiceConditions
			// 
			this.gridControlServiceConditions.Columns.Add(this.column17);
			this.gridControlServiceConditions.Columns.Add(this.colCODE);
			this.gridControlServiceConditions.Columns.Add(this.colPN);
			this.gridControlServiceConditions.Columns.Add(this.colBODYMAT);
			this.gridControlServiceConditions.Columns.Add(this.colDN);
			this.gridControlServiceConditions.Columns.Add(this.colDNOUT);
			this.gridControlServiceConditions.DataMember = null;
			this.gridControlServiceConditions.DataRowTemplate = this.dataRow4;
			this.gridControlServiceConditions.DataRowTemplateStyles.Add(this.dataRowStyle1);
			this.gridControlServiceConditions.DataSource = this.bindingSource1;
			this.gridControlServiceConditions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gridControlServiceConditions.FixedColumnSplitter.Visible = false;
			this.gridControlServiceConditions.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridControlServiceConditions.Location = new System.Drawing.Point(14, 44);
			this.gridControlServiceConditions.Name = "gridControlServiceConditions";
			this.gridControlServiceConditions.RowSelectorPane.Visible = false;
			this.gridControlServiceConditions.ScrollBars = Xceed.Grid.GridScrollBars.Automatic;
			this.gridControlServiceConditions.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlServiceConditions.ShowTreeLines = false;
			this.gridControlServiceConditions.SingleClickEdit = true;
			this.gridControlServiceConditions.Size = new System.Drawing.Size(610, 149);
			this.gridControlServiceConditions.TabIndex = 8;
			this.gridControlServiceConditions.Title = "";
			this.gridControlServiceConditions.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.gridControlServiceConditions.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridControlServiceConditions_AddingDataRow);
			this.gridControlServiceConditions.Resize += new System.EventHandler(this.gridControlInletChosenComponents_Resize);
			// 
			// column17
			// 
			this.column17.ReadOnly = true;
			this.column17.SortDirection = Xceed.Grid.SortDirection.None;
			this.column17.Title = "Allowed for service condition";
			this.column17.VisibleIndex = 1;
			this.column17.Width = 240;
			this.column17.Initialize("column17", typeof(string));
			// 
			// colCODE
			// 
			this.colCODE.SortDirection = Xceed.Grid.SortDirection.None;
			this.colCODE.Title = "CODE";
			this.colCODE.Visible = false;
			this.colCODE.VisibleIndex = 2;
			this.colCODE.Initialize("CODE");
			// 
			// colPN
			// 
			this.colPN.ReadOnly = true;
			this.colPN.SortDirection = Xceed.Grid.SortDirection.None;
			this.colPN.Title = "PN";
			this.colPN.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.colPN.VisibleIndex = 0;
			this.colPN.Initialize("PN");
			// 
			// colBODYMAT
			// 
			this.colBODYMAT.SortDirection = Xceed.Grid.SortDirection.None;
			this.colBODYMAT.Title = "BODYMAT";
			this.colBODYMAT.Visible = false;
			this.colBODYMAT.VisibleIndex = 3;
			this.colBODYMAT.Initialize("BODYMAT");
			// 
			// colDN
			// 
			this.colDN.SortDirection = Xceed.Grid.SortDirection.None;
			this.colDN.Title = "DN";
			this.colDN.Visible = false;
			this.colDN.VisibleIndex = 4;
			this.colDN.Initialize("DN");
			// 
			// colDNOUT
			// 
			this.colDNOUT.SortDirection = Xceed.Grid.SortDirection.None;
			this.colDNOUT.Title = "DNOUT";
			this.colDNOUT.Visible = false;
			this.colDNOUT.VisibleIndex = 5;
			this.colDNOUT.Initialize("DNOUT");
			// 
			// dataRow4
			// 
			this.dataRow4.Cells.Add(this.celldataRow4column17);
			this.dataRow4.Cells.Add(this.celldataRow4CODE);
			this.dataRow4.Cells.Add(this.celldataRow4PN);
			this.dataRow4.Cells.Add(this.celldataRow4BODYMAT);
			this.dataRow4.Cells.Add(this.celldataRow4DN);
			this.dataRow4.Cells.Add(this.celldataRow4DNOUT);
			// 
			// celldataRow4column17
			// 
			this.celldataRow4column17.Initialize("column17");
			// 
			// celldataRow4CODE
			// 
			this.celldataRow4CODE.Initialize("CODE");
			// 
			// celldataRow4PN
			// 
			this.celldataRow4PN.Initialize("PN");
			// 
			// celldataRow4BODYMAT
			// 
			this.celldataRow4BODYMAT.Initialize("BODYMAT");
			// 
			// celldataRow4DN
			// 
			this.celldataRow4DN.Initialize("DN");
			// 
			// celldataRow4DNOUT
			// 
			this.celldataRow4DNOUT.Initialize("DNOUT");
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataMember = "FLANGES";
			this.bindingSource1.DataSource = typeof(Pelvirel.Valvestar.Core.DAL.Connections.FlangeGuideDataSet);
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowSort = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column17);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1CODE);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1PN);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1BODYMAT);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1DN);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1DNOUT);
			this.columnManagerRow1.FitHeightToEditors = false;
			this.columnManagerRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.columnManagerRow1.Height = 22;
			// 
			// cellcolumnManagerRow1column17
			// 
			this.cellcolumnManagerRow1column17.Tag = "cellcolumnManagerRow1column17";
			this.cellcolumnManagerRow1column17.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1column17.Initialize("column17");
			// 
			// cellcolumnManagerRow1CODE
			// 
			this.cellcolumnManagerRow1CODE.Initialize("CODE");
			// 
			// cellcolumnManagerRow1PN
			// 
			this.cellcolumnManagerRow1PN.Tag = "cellcolumnManagerRow1PN";
			this.cellcolumnManagerRow1PN.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1PN.Initialize("PN");
			// 
			// cellcolumnManagerRow1BODYMAT
			// 
			this.cellcolumnManagerRow1BODYMAT.Initialize("BODYMAT");
			// 
			// cellcolumnManagerRow1DN
			// 
			this.cellcolumnManagerRow1DN.Initialize("DN");
			// 
			// cellcolumnManagerRow1DNOUT
			// 
			this.cellcolumnManagerRow1DNOUT.Initialize("DNOUT");
			// 
			// panel102
			// 
			this.panel102.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel102.Location = new System.Drawing.Point(14, 17);
			this.panel102.Name = "panel102";
			this.panel102.Size = new System.Drawing.Size(610, 6);
			this.panel102.TabIndex = 66;
			// 
			// panel103
			// 
			this.panel103.Controls.Add(this.label6);
			this.panel103.Controls.Add(this.pictureBox2);
			this.panel103.Controls.Add(this.label5);
			this.panel103.Controls.Add(this.label4);
			this.panel103.Controls.Add(this.pictureBox1);
			this.panel103.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel103.Location = new System.Drawing.Point(14, 193);
			this.panel103.Name = "panel103";
			this.panel103.Size = new System.Drawing.Size(610, 33);
			this.panel103.TabIndex = 65;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(440, 9);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(220, 22);
			this.label6.TabIndex = 4;
			this.label6.Text = "- non permissible pressure rating";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(407, 3);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(24, 24);
			this.pictureBox2.TabIndex = 3;
			this.pictureBox2.TabStop = false;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(198, 9);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(198, 22);
			this.label5.TabIndex = 2;
			this.label5.Text = "- permissible pressure rating";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 23);
			this.label4.TabIndex = 1;
			this.label4.Text = "Legend:";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(165, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(24, 24);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panel104
			// 
			this.panel104.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel104.Location = new System.Drawing.Point(3, 17);
			this.panel104.Name = "panel104";
			this.panel104.Size = new System.Drawing.Size(11, 209);
			this.panel104.TabIndex = 64;
			// 
			// panel105
			// 
			this.panel105.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel105.Location = new System.Drawing.Point(624, 17);
			this.panel105.Name = "panel105";
			this.panel105.Size = new System.Drawing.Size(11, 209);
			this.panel105.TabIndex = 63;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(11, 118);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(638, 11);
			this.panel2.TabIndex = 68;
			// 
			// FormFlangeGuide
			// 
			this.CancelButton = this.button3;
			this.ClientSize = new System.Drawing.Size(660, 402);
			this.Controls.Add(this.groupBox9);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel87);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel3);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFlangeGuide";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Flange guide";
			this.Load += new System.EventHandler(this.FormFlangeGuide_Load);
			this.panel7.ResumeLayout(false);
			this.panel87.ResumeLayout(false);
			this.groupBoxInletFlange.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlServiceCondition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flangeGuideDataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			this.groupBox9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlServiceConditions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panel103.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs once from the Load handler, in a fixed order: texts, then quantity objects, then
		/// unit registration, then data, and last the standard combo box.
		/// </summary>
		private void PopulateForm()
		{
			// Each resource string replaces the designer default; the trailing comments show those
			// defaults.
			this.Text = Core.Utils.GetResourceString("FormFlangeGuide"); //"Flange guide";
			this.groupBox9.Text = Core.Utils.GetResourceString("FormFlangeGuide.groupBox9"); //"Flanges";
			this.cellcolumnManagerRow1column17.Value = Core.Utils.GetResourceString("FormFlangeGuide.cellcolumnManagerRow1column17");
			this.cellcolumnManagerRow1PN.Value = Core.Utils.GetResourceString("FormFlangeGuide.cellcolumnManagerRow1PN");
			this.label6.Text = Core.Utils.GetResourceString("FormFlangeGuide.label6");
			this.label5.Text = Core.Utils.GetResourceString("FormFlangeGuide.label5");
			this.label4.Text = Core.Utils.GetResourceString("FormFlangeGuide.label4");
			this.groupBoxInletFlange.Text = Core.Utils.GetResourceString("FormFlangeGuide.groupBoxInletFlange");
			this.cellLabelP0.Value = Core.Utils.GetResourceString("FormFlangeGuide.cellLabelP0");
			this.cellLabelOverpressure.Value = Core.Utils.GetResourceString("FormFlangeGuide.cellLabelOverpressure");
			this.label3.Text = Core.Utils.GetResourceString("FormFlangeGuide.label3");
			this.label1.Text = Core.Utils.GetResourceString("FormFlangeGuide.label1");
			this.label2.Text = Core.Utils.GetResourceString("FormFlangeGuide.label2");
			this.button3.Text = Core.Utils.GetResourceString("ButtonClose");
			this.button2.Text = Core.Utils.GetResourceString("ButtonCheck");

			// Without a current sizing, the field-initialised Pressure and Temperature objects are
			// kept, and only their units are taken from the profile.
			if (SizingController.Instance.CurrentSizing != null)
			{
				// The casts require Copy to return the same quantity type as the original; any
				// other type throws InvalidCastException.
				this.serviceConditionPressure = (Pressure)SizingController.Instance.CurrentSizing.ServiceCondition.SetPressure.Copy();
				this.serviceConditionTemperature = (Temperature)SizingController.Instance.CurrentSizing.ServiceCondition.Temperature.Copy();
			}
			else
			{
				// The profile's default sizing type is compared with each StandardInfo.Type by
				// exact Type equality, so a derived type does not match.
				Type sizingType = Profile.CurrentProfile.Options.DefaultSizingType;
				GenericCollection<StandardInfo> standards = Sizing.Standards;
				// Falls back to the first standard when none matches the profile's default sizing
				// type. An empty Standards collection throws here.
				UnitsByStandard unitsByStandard = Utils.GetUnitsByStandard(standards[0]);

				// The first matching standard wins; the break ignores any later match.
				foreach (StandardInfo standard in standards)
				{
					if (standard.Type == sizingType)
					{
						unitsByStandard = Utils.GetUnitsByStandard(standard);
						break;
					}
				}

				// Only the units change here; the numeric values stay as the field initialisers
				// left them. UnitsInfo is indexed by the UnitsByStandard chosen above.
				this.serviceConditionPressure.SelectedUnit = Profile.CurrentProfile.Options.UnitsInfo[unitsByStandard].Pressure.Unit;
				this.serviceConditionTemperature.SelectedUnit = Profile.CurrentProfile.Options.UnitsInfo[unitsByStandard].Temperature.Unit;
			}
			
			// Registration must follow the assignments above, so the controller receives the
			// copied or default objects and not the ones created by the field initialisers.
			this._unitController.Register(this.cellValueP0, this.cellUnitP0, this.serviceConditionPressure, new SetPressureRule());
			this._unitController.Register(this.cellValueTemperature, this.cellUnitTemperature, this.serviceConditionTemperature, new GeneralTemperatureRule());

			// Loads the flange data for the locale id of the current UI culture.
			FlangeGuideDataSet flangeGuideDateSetNew = 
				  FlangeGuide.GetFlangeGuideDataSet(System.Globalization.CultureInfo.CurrentUICulture.LCID);
			// Clear and Merge keep the same dataset instance that the three combo boxes were bound
			// to in InitializeComponent. Assigning a new dataset to the field would leave them
			// bound to the old one.
			this.flangeGuideDataSet1.Clear();
			this.flangeGuideDataSet1.Merge(flangeGuideDateSetNew);

			// Mono's combo boxes take no "table.relation.column" member: the standards list is the
			// CODE table, and the materials and DNs are the chosen standard's child rows.
			this.comboBoxPipeStandard.DataSource = this.flangeGuideDataSet1.CODE;
			this.comboBoxPipeStandard.DisplayMember = "TEXT";
			this.comboBoxPipeStandard.ValueMember = "CODE";
			// The handler is attached after the three assignments, so it never runs on a partly
			// configured combo box. The direct call then fills the child lists for whichever
			// standard is selected.
			this.comboBoxPipeStandard.SelectedIndexChanged += new EventHandler(this.comboBoxPipeStandard_SelectedIndexChanged);
			this.comboBoxPipeStandard_SelectedIndexChanged(this, EventArgs.Empty);

		}

		private void comboBoxPipeStandard_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedItem is a row of the CODE table. When nothing is selected, the cast yields
			// null and the material and DN lists keep their previous source.
			DataRowView code = this.comboBoxPipeStandard.SelectedItem as DataRowView;
			if (code == null)
			{
				return;
			}
			// CreateChildView follows the named relation, so this list holds only the materials
			// that belong to the chosen standard.
			this.comboBoxBodyMaterials.DataSource = code.CreateChildView("CODE_MATERIALLIST");
			this.comboBoxBodyMaterials.DisplayMember = "MATERIAL_FULL_NAME";
			this.comboBoxBodyMaterials.ValueMember = "BODYMAT";
			// DNOUT is both the shown text and the value, so the Check filter compares exactly
			// what the user sees in this list.
			this.comboBoxDN_NPS.DataSource = code.CreateChildView("CODE_DN");
			this.comboBoxDN_NPS.DisplayMember = "DNOUT";
			this.comboBoxDN_NPS.ValueMember = "DNOUT";
		}

		/// <summary>
		/// Re-runs column sizing whenever the flanges grid changes size, keyed on the visible index
		/// of the PN column.
		/// </summary>
		private void gridControlInletChosenComponents_Resize(object sender, System.EventArgs e)
		{
			Utils.ResizeGridColumns(this.gridControlServiceConditions, this.colPN.VisibleIndex);
		}

		private void FormFlangeGuide_Load(object sender, System.EventArgs e)
		{
			// The wait cursor covers the dataset load in PopulateForm and is set back to Default
			// after it returns.
			Cursor.Current = Cursors.WaitCursor;
			// Both resize handlers ignore their sender and args, so the Load handler's own
			// arguments can be passed on.
			this.gridControlInletChosenComponents_Resize(sender, e);
			this.gridControlServiceCondition_Resize(sender, e);
			// Columns are sized before data and localized texts are loaded.
			this.PopulateForm();
			Cursor.Current = Cursors.Default;
		}

		private void gridControlServiceCondition_Resize(object sender, System.EventArgs e)
		{
      // Uses the same sizing as the flanges grid, keyed on the label column of the
      // service-condition grid.
      Utils.ResizeGridColumns(this.gridControlServiceCondition, this.colParamsPrompt.VisibleIndex);
		}

    /// <summary>
    /// Sets the status column's viewer to the permissible or the non-permissible icon for each row
    /// as it is added.
    /// </summary>
    private void gridControlServiceConditions_AddingDataRow(object sender, Xceed.Grid.AddingDataRowEventArgs e)
    {
			// The row comes from the FLANGES view that button2_Click binds, so PN and BODYMAT hold
			// that table's values for this flange.
			Xceed.Grid.DataRow dataRow = e.DataRow;
			// A null PN cell throws NullReferenceException here.
			string PN = dataRow.Cells[this.colPN.Index].Value.ToString();
			// The cast requires BODYMAT to hold a boxed int. A DBNull or any other type throws
			// InvalidCastException.
			int BODYMAT = (int)dataRow.Cells[colBODYMAT.Index].Value;
			// Reads the same Pressure and Temperature instances that PopulateForm registered with
			// _unitController. If either field is reassigned after registration, the grid cells
			// and this check refer to different objects.
			bool isValid = FlangeGuide.IsFlangeValid(serviceConditionPressure, serviceConditionTemperature, PN, BODYMAT);
			// column17 is unbound and its cell holds no data, so the viewer alone shows the
			// result. A new ImageViewer is created for each row.
			dataRow.Cells[this.column17.Index].CellViewer = isValid ?
				(ICellViewer)new ImageViewer(_validImageBytes) :
				(ICellViewer)new ImageViewer(_invalidImageBytes);
    }

		private void button2_Click(object sender, System.EventArgs e)
		{
      // The cursor is reset only after the rebind below has raised AddingDataRow for every row, so
      // the wait cursor also covers the validity checks.
      Cursor.Current = Cursors.WaitCursor;

			// CODE and BODYMAT are compared as numbers and DNOUT as a quoted string. When a combo
			// box has no selection, -1 or an empty string is put in its place so the expression
			// still parses.
			string filterExpression = string.Format("CODE = {0} AND BODYMAT = {1} AND DNOUT = '{2}'", this.comboBoxPipeStandard.SelectedValue ?? -1, this.comboBoxBodyMaterials.SelectedValue ?? -1, this.comboBoxDN_NPS.SelectedValue ?? string.Empty);
			// Example: standard value 3, material 12 and DN "50" give CODE = 3 AND BODYMAT = 12
			// AND DNOUT = '50'. CurrentRows leaves deleted rows out, and the empty sort string
			// keeps table order.
			DataView view = new DataView(this.flangeGuideDataSet1.FLANGES, filterExpression, string.Empty, DataViewRowState.CurrentRows);
      
			// Each new view rebinds the grid, which raises AddingDataRow for every row. The icons
			// are therefore worked out again only when Check is pressed, using whatever pressure
			// and temperature are held at that moment.
			this.bindingSource1.DataSource = view;
			// Mono's BindingSource puts its own (empty) filter on the view it is given; this keeps the one above.
			this.bindingSource1.Filter = filterExpression;

      Cursor.Current = Cursors.Default;
    }
	}
}
