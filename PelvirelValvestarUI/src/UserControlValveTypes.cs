/*
 * Lets the user pick a valve type from a grid bound to the ValveTypes table of a TypeInfoDataSet
 * and, for that type, choose a body material and a lifting device. The grid, the read-only
 * description box and a CurrencyManager over ValveTypes share one position. Moving the grid's
 * current row therefore updates the description and, through the handler attached on Load,
 * rebuilds both combo boxes from the Bodies and Caps rows filtered by that type's TYPEID. Each
 * combo preselects the choice stored for the type in TypeBody or TypeCap, and a choice the user
 * commits is written back there, keyed by TYPEID. Resizing the grid, or its TYPE or DN column,
 * refits the columns through Utils.ResizeGridColumns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core.DAL;
using System.Globalization;
namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Valve type selection panel. The grid on the left is bound to the ValveTypes table. The right
	/// side shows the body material, lifting device and description of the current type through
	/// child relations of the same data set.
	/// </summary>
	public class UserControlValveTypes : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel110;
		private System.Windows.Forms.Panel panel111;
		private System.Windows.Forms.Panel panel112;
		private System.Windows.Forms.Panel panel113;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private Xceed.Grid.DataCell cellDataRowTYPE;
		private Xceed.Grid.DataCell cellDataRowDN;
		private Xceed.Grid.DataCell cellDataRowTEXTNR;
		private Xceed.Grid.DataCell cellDataRowTYPELSTNR;
		private Xceed.Grid.DataCell cellDataRowISTADA2;
		private Xceed.Grid.DataCell cellDataRowISTASME8;
		private Xceed.Grid.DataCell cellDataRowISTASME1;
		private Xceed.Grid.DataCell cellDataRowISTAPI1520;
		private Xceed.Grid.DataCell cellDataRowISTTRD7215;
		private Xceed.Grid.DataCell cellDataRowISTTRD7216;
		private Xceed.Grid.DataCell cellDataRowZEILE1;
		private Xceed.Grid.DataCell cellDataRowTypesCaps;
		private Xceed.Grid.DataCell cellDataRowTypesBodies;
		private Xceed.Grid.DataCell cellDataRowTypesTypeCap;
		private Xceed.Grid.DataCell cellDataRowTypesTypeBody;
		/// <summary>
		/// colTYPE through colTypesCaps, the cellDataRow* cells and rowDataTemplate are built in
		/// InitializeComponent but are never added to gridControlValveTypes. The grid uses the
		/// colTYPE1/colDN1 set and templateDataRow instead.
		/// </summary>
		private Xceed.Grid.DataBoundColumn colTYPE;
		private Xceed.Grid.DataBoundColumn colDN;
		private Xceed.Grid.DataBoundColumn colTYPELSTNR;
		private Xceed.Grid.DataBoundColumn colZEILE1;
		private Xceed.Grid.DataBoundColumn colTypesTypeCap;
		private Xceed.Grid.DataBoundColumn colTypesTypeBody;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Read-only multiline box bound to ValveTypes.TEXT, so it follows the grid's current row
		/// with no code of its own.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Internal so that other code in the assembly can fill this data set. The grid, both combo
		/// boxes, the hidden list boxes and the description box all bind to it through the
		/// "ValveTypes" table and its relations. Moving the grid to another row therefore changes
		/// the body, lifting-device and description lists together.
		/// </summary>
		internal Pelvirel.Valvestar.Core.DAL.Types.TypeInfoDataSet typeInfoDataSet1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TypesBodies;
		private Xceed.Grid.DataCell cellDN;
		private Xceed.Grid.DataCell cellTEXTNR;
		private Xceed.Grid.DataCell cellTYPELSTNR;
		private Xceed.Grid.DataCell cellISTADA2;
		private Xceed.Grid.DataCell cellISTASME8;
		private Xceed.Grid.DataCell cellISTASME1;
		private Xceed.Grid.DataCell cellISTAPI1520;
		private Xceed.Grid.DataCell cellISTTRD7215;
		private Xceed.Grid.DataCell cellISTTRD7216;
		private Xceed.Grid.DataCell cellZEILE1;
		private Xceed.Grid.DataCell cellTypesTypeCap;
		private Xceed.Grid.DataCell cellTypesCaps;
		private Xceed.Grid.DataCell cellTypesBodies;
		private Xceed.Grid.DataCell cellTypesTypeBody;
		/// <summary>
		/// The designer binds this to the TypesBodies relation path, but ShowSelections replaces
		/// that binding with a filtered DataView on Load whenever the type list is not empty.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxBodies;
		/// <summary>
		/// Same as comboBoxBodies, but filled from the Caps table, showing TEXT with LIFTDEVID as
		/// the value.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxCaps;
		private Xceed.Grid.DataBoundColumn colTEXTID;
		private Xceed.Grid.DataBoundColumn colHASFLANGE;
		private Xceed.Grid.DataBoundColumn colHASTHREAD;
		private Xceed.Grid.DataBoundColumn colHASCS;
		private Xceed.Grid.DataBoundColumn colLANGID;
		private Xceed.Grid.DataCell cellTEXTID;
		private Xceed.Grid.DataCell cellHASFLANGE;
		private Xceed.Grid.DataCell cellHASTHREAD;
		private Xceed.Grid.DataCell cellHASCS;
		private Xceed.Grid.DataCell cellLANGID;
		private Xceed.Grid.DataBoundColumn colTypesBodies;
		private Xceed.Grid.DataBoundColumn colTypesCaps;
		private Xceed.Grid.DataCell cellTypesBodies1;
		private Xceed.Grid.DataCell cellTypesCaps1;
		private Xceed.Grid.DataCell cellTEXTID1;
		private Xceed.Grid.DataCell cellTYPEID;
		private Xceed.Grid.DataCell cellDN1;
		private Xceed.Grid.DataCell cellTYPE1;
		private Xceed.Grid.DataCell cellHASFLANGE1;
		private Xceed.Grid.DataCell cellHASTHREAD1;
		private Xceed.Grid.DataCell cellHASCS1;
		private Xceed.Grid.DataCell cellLANGID1;
		private Xceed.Grid.DataCell cellTEXT;
		private Xceed.Grid.DataCell cellTypesCaps2;
		private Xceed.Grid.DataCell cellTypesBodies2;
		private Xceed.Grid.DataCell cellTypesTypeCap1;
		private Xceed.Grid.DataCell cellTypesTypeBody1;
		private Xceed.Grid.DataCell cellTypeAndText;
		private Xceed.Grid.DataRow rowDataTemplate;
		private Xceed.Grid.DataCell cellrowDataTemplateCode;
		private Xceed.Grid.DataCell cellrowDataTemplateText;
		private Xceed.Grid.DataCell cellrowDataTemplateSelected;
		/// <summary>
		/// Only the TYPE and DN columns are visible. The other columns of
		/// colTEXTID1..colTypesBodies1 are bound but hidden, so reading them from a row still
		/// works.
		/// </summary>
		private Xceed.Grid.GridControl gridControlValveTypes;
		/// <summary>
		/// The grid builds its data rows from this template, which has one cell per bound column
		/// and a minimum height of 22.
		/// </summary>
		private Xceed.Grid.DataRow templateDataRow;
		/// <summary>
		/// Header row of the grid: sorting is allowed, reordering is not, and only the DN and TYPE
		/// header cells are visible. Load sets their text.
		/// </summary>
		protected Xceed.Grid.ColumnManagerRow columnManagerRow1;

		private Xceed.Grid.DataBoundColumn colTEXTID1;
		private Xceed.Grid.DataBoundColumn colTYPEID;
		private Xceed.Grid.DataBoundColumn colDN1;
		private Xceed.Grid.DataBoundColumn colTYPE1;
		private Xceed.Grid.DataBoundColumn colHASFLANGE1;
		private Xceed.Grid.DataBoundColumn colHASTHREAD1;
		private Xceed.Grid.DataBoundColumn colHASCS1;
		private Xceed.Grid.DataBoundColumn colLANGID1;
		private Xceed.Grid.DataBoundColumn colTEXT;
		private Xceed.Grid.DataBoundColumn colTypeAndText;
		private Xceed.Grid.DataBoundColumn colTypesCaps1;
		private Xceed.Grid.DataBoundColumn colTypesTypeCap1;
		private Xceed.Grid.DataBoundColumn colTypesTypeBody1;
		private Xceed.Grid.DataBoundColumn colTypesBodies1;
		private Xceed.Grid.DataCell celldataRowTemplate1TEXTID;
		private Xceed.Grid.DataCell celldataRowTemplate1TYPEID;
		private Xceed.Grid.DataCell celldataRowTemplate1DN;
		private Xceed.Grid.DataCell celldataRowTemplate1TYPE;
		private Xceed.Grid.DataCell celldataRowTemplate1HASFLANGE;
		private Xceed.Grid.DataCell celldataRowTemplate1HASTHREAD;
		private Xceed.Grid.DataCell celldataRowTemplate1HASCS;
		private Xceed.Grid.DataCell celldataRowTemplate1LANGID;
		private Xceed.Grid.DataCell celldataRowTemplate1TEXT;
		private Xceed.Grid.DataCell celldataRowTemplate1TypeAndText;
		private Xceed.Grid.DataCell celldataRowTemplate1TypesCaps;
		private Xceed.Grid.DataCell celldataRowTemplate1TypesTypeCap;
		private Xceed.Grid.DataCell celldataRowTemplate1TypesTypeBody;
		private Xceed.Grid.DataCell celldataRowTemplate1TypesBodies;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TEXTID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TYPEID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1DN;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TYPE;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1HASFLANGE;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1HASTHREAD;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1HASCS;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1LANGID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TEXT;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TypeAndText;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TypesCaps;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TypesTypeCap;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TypesTypeBody;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TypesBodies1;
		/// <summary>
		/// listBox1 and listBox2 are hidden and disabled. They bind to the same TypesCaps and
		/// TypesBodies lists as comboBoxCaps and comboBoxBodies.
		/// </summary>
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.ListBox listBox2;
		private System.ComponentModel.Container components = null;

		public UserControlValveTypes()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when disposing is true.
			// Designer-created controls are disposed through the base class.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel110 = new System.Windows.Forms.Panel();
			this.panel111 = new System.Windows.Forms.Panel();
			this.panel112 = new System.Windows.Forms.Panel();
			this.panel113 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gridControlValveTypes = new Xceed.Grid.GridControl();
			this.colTEXTID1 = new Xceed.Grid.DataBoundColumn();
			this.colTYPEID = new Xceed.Grid.DataBoundColumn();
			this.colDN1 = new Xceed.Grid.DataBoundColumn();
			this.colTYPE1 = new Xceed.Grid.DataBoundColumn();
			this.colHASFLANGE1 = new Xceed.Grid.DataBoundColumn();
			this.colHASTHREAD1 = new Xceed.Grid.DataBoundColumn();
			this.colHASCS1 = new Xceed.Grid.DataBoundColumn();
			this.colLANGID1 = new Xceed.Grid.DataBoundColumn();
			this.colTEXT = new Xceed.Grid.DataBoundColumn();
			this.colTypeAndText = new Xceed.Grid.DataBoundColumn();
			this.colTypesCaps1 = new Xceed.Grid.DataBoundColumn();
			this.colTypesTypeCap1 = new Xceed.Grid.DataBoundColumn();
			this.colTypesTypeBody1 = new Xceed.Grid.DataBoundColumn();
			this.colTypesBodies1 = new Xceed.Grid.DataBoundColumn();
			this.templateDataRow = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1TEXTID = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TYPEID = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1DN = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TYPE = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1HASFLANGE = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1HASTHREAD = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1HASCS = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1LANGID = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TEXT = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TypeAndText = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TypesCaps = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TypesTypeCap = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TypesTypeBody = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TypesBodies = new Xceed.Grid.DataCell();
			this.typeInfoDataSet1 = new Pelvirel.Valvestar.Core.DAL.Types.TypeInfoDataSet();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1TEXTID = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1TYPEID = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1DN = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1TYPE = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1HASFLANGE = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1HASTHREAD = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1HASCS = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1LANGID = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1TEXT = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1TypeAndText = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1TypesCaps = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1TypesTypeCap = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1TypesTypeBody = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1TypesBodies1 = new Xceed.Grid.ColumnManagerCell();
			this.label1 = new System.Windows.Forms.Label();
			this.cellcolumnManagerRow1TypesBodies = new Xceed.Grid.ColumnManagerCell();
			this.panel2 = new System.Windows.Forms.Panel();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.comboBoxCaps = new System.Windows.Forms.ComboBox();
			this.comboBoxBodies = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cellDataRowTYPE = new Xceed.Grid.DataCell();
			this.cellDataRowDN = new Xceed.Grid.DataCell();
			this.cellDataRowTEXTNR = new Xceed.Grid.DataCell();
			this.cellDataRowTYPELSTNR = new Xceed.Grid.DataCell();
			this.cellDataRowISTADA2 = new Xceed.Grid.DataCell();
			this.cellDataRowISTASME8 = new Xceed.Grid.DataCell();
			this.cellDataRowISTASME1 = new Xceed.Grid.DataCell();
			this.cellDataRowISTAPI1520 = new Xceed.Grid.DataCell();
			this.cellDataRowISTTRD7215 = new Xceed.Grid.DataCell();
			this.cellDataRowISTTRD7216 = new Xceed.Grid.DataCell();
			this.cellDataRowZEILE1 = new Xceed.Grid.DataCell();
			this.cellDataRowTypesCaps = new Xceed.Grid.DataCell();
			this.cellDataRowTypesBodies = new Xceed.Grid.DataCell();
			this.cellDataRowTypesTypeCap = new Xceed.Grid.DataCell();
			this.cellDataRowTypesTypeBody = new Xceed.Grid.DataCell();
			this.cellDN = new Xceed.Grid.DataCell();
			this.cellTEXTNR = new Xceed.Grid.DataCell();
			this.cellTYPELSTNR = new Xceed.Grid.DataCell();
			this.cellISTADA2 = new Xceed.Grid.DataCell();
			this.cellISTASME8 = new Xceed.Grid.DataCell();
			this.cellISTASME1 = new Xceed.Grid.DataCell();
			this.cellISTAPI1520 = new Xceed.Grid.DataCell();
			this.cellISTTRD7215 = new Xceed.Grid.DataCell();
			this.cellISTTRD7216 = new Xceed.Grid.DataCell();
			this.cellZEILE1 = new Xceed.Grid.DataCell();
			this.cellTypesTypeCap = new Xceed.Grid.DataCell();
			this.cellTypesCaps = new Xceed.Grid.DataCell();
			this.cellTypesBodies = new Xceed.Grid.DataCell();
			this.cellTypesTypeBody = new Xceed.Grid.DataCell();
			this.cellTEXTID = new Xceed.Grid.DataCell();
			this.cellHASFLANGE = new Xceed.Grid.DataCell();
			this.cellHASTHREAD = new Xceed.Grid.DataCell();
			this.cellHASCS = new Xceed.Grid.DataCell();
			this.cellLANGID = new Xceed.Grid.DataCell();
			this.cellTypesBodies1 = new Xceed.Grid.DataCell();
			this.cellTypesCaps1 = new Xceed.Grid.DataCell();
			this.colTYPE = new Xceed.Grid.DataBoundColumn();
			this.colDN = new Xceed.Grid.DataBoundColumn();
			this.colTYPELSTNR = new Xceed.Grid.DataBoundColumn();
			this.colZEILE1 = new Xceed.Grid.DataBoundColumn();
			this.colTypesTypeCap = new Xceed.Grid.DataBoundColumn();
			this.colTypesTypeBody = new Xceed.Grid.DataBoundColumn();
			this.colTEXTID = new Xceed.Grid.DataBoundColumn();
			this.colHASFLANGE = new Xceed.Grid.DataBoundColumn();
			this.colHASTHREAD = new Xceed.Grid.DataBoundColumn();
			this.colHASCS = new Xceed.Grid.DataBoundColumn();
			this.colLANGID = new Xceed.Grid.DataBoundColumn();
			this.colTypesBodies = new Xceed.Grid.DataBoundColumn();
			this.colTypesCaps = new Xceed.Grid.DataBoundColumn();
			this.cellTEXTID1 = new Xceed.Grid.DataCell();
			this.cellTYPEID = new Xceed.Grid.DataCell();
			this.cellDN1 = new Xceed.Grid.DataCell();
			this.cellTYPE1 = new Xceed.Grid.DataCell();
			this.cellHASFLANGE1 = new Xceed.Grid.DataCell();
			this.cellHASTHREAD1 = new Xceed.Grid.DataCell();
			this.cellHASCS1 = new Xceed.Grid.DataCell();
			this.cellLANGID1 = new Xceed.Grid.DataCell();
			this.cellTEXT = new Xceed.Grid.DataCell();
			this.cellTypesCaps2 = new Xceed.Grid.DataCell();
			this.cellTypesBodies2 = new Xceed.Grid.DataCell();
			this.cellTypesTypeCap1 = new Xceed.Grid.DataCell();
			this.cellTypesTypeBody1 = new Xceed.Grid.DataCell();
			this.cellTypeAndText = new Xceed.Grid.DataCell();
			this.rowDataTemplate = new Xceed.Grid.DataRow();
			this.cellrowDataTemplateCode = new Xceed.Grid.DataCell();
			this.cellrowDataTemplateText = new Xceed.Grid.DataCell();
			this.cellrowDataTemplateSelected = new Xceed.Grid.DataCell();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlValveTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.templateDataRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeInfoDataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
			this.SuspendLayout();
			// 
			// panel110
			// 
			this.panel110.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel110.Location = new System.Drawing.Point(11, 0);
			this.panel110.Name = "panel110";
			this.panel110.Size = new System.Drawing.Size(656, 1);
			this.panel110.TabIndex = 62;
			// 
			// panel111
			// 
			this.panel111.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel111.Location = new System.Drawing.Point(11, 365);
			this.panel111.Name = "panel111";
			this.panel111.Size = new System.Drawing.Size(656, 11);
			this.panel111.TabIndex = 61;
			// 
			// panel112
			// 
			this.panel112.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel112.Location = new System.Drawing.Point(0, 0);
			this.panel112.Name = "panel112";
			this.panel112.Size = new System.Drawing.Size(11, 376);
			this.panel112.TabIndex = 60;
			// 
			// panel113
			// 
			this.panel113.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel113.Location = new System.Drawing.Point(667, 0);
			this.panel113.Name = "panel113";
			this.panel113.Size = new System.Drawing.Size(11, 376);
			this.panel113.TabIndex = 59;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.gridControlValveTypes);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(11, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(331, 364);
			this.panel1.TabIndex = 63;
			// 
			// gridControlValveTypes
			// 
			this.gridControlValveTypes.AllowCellNavigation = false;
			this.gridControlValveTypes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridControlValveTypes.ClipPartialLine = false;
			this.gridControlValveTypes.Columns.Add(this.colTEXTID1);
			this.gridControlValveTypes.Columns.Add(this.colTYPEID);
			this.gridControlValveTypes.Columns.Add(this.colDN1);
			this.gridControlValveTypes.Columns.Add(this.colTYPE1);
			this.gridControlValveTypes.Columns.Add(this.colHASFLANGE1);
			this.gridControlValveTypes.Columns.Add(this.colHASTHREAD1);
			this.gridControlValveTypes.Columns.Add(this.colHASCS1);
			this.gridControlValveTypes.Columns.Add(this.colLANGID1);
			this.gridControlValveTypes.Columns.Add(this.colTEXT);
			this.gridControlValveTypes.Columns.Add(this.colTypeAndText);
			this.gridControlValveTypes.Columns.Add(this.colTypesCaps1);
			this.gridControlValveTypes.Columns.Add(this.colTypesTypeCap1);
			this.gridControlValveTypes.Columns.Add(this.colTypesTypeBody1);
			this.gridControlValveTypes.Columns.Add(this.colTypesBodies1);
			this.gridControlValveTypes.DataMember = "ValveTypes";
			this.gridControlValveTypes.DataRowTemplate = this.templateDataRow;
			this.gridControlValveTypes.DataSource = this.typeInfoDataSet1;
			this.gridControlValveTypes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlValveTypes.FixedColumnSplitter.Visible = false;
			this.gridControlValveTypes.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridControlValveTypes.Location = new System.Drawing.Point(0, 25);
			this.gridControlValveTypes.Margin = new System.Windows.Forms.Padding(0);
			this.gridControlValveTypes.Name = "gridControlValveTypes";
			this.gridControlValveTypes.RowSelectorPane.Visible = false;
			this.gridControlValveTypes.RowSelectorPane.Width = 0;
			this.gridControlValveTypes.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlValveTypes.ShowFocusRectangle = false;
			this.gridControlValveTypes.Size = new System.Drawing.Size(331, 339);
			this.gridControlValveTypes.SynchronizeDetailGrids = false;
			this.gridControlValveTypes.TabIndex = 4;
			this.gridControlValveTypes.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.gridControlValveTypes.Resize += new System.EventHandler(this.gridControlValveTypes_Resize);
			// 
			// colTEXTID1
			// 
			this.colTEXTID1.Title = "TEXTID";
			this.colTEXTID1.Visible = false;
			this.colTEXTID1.VisibleIndex = 2;
			this.colTEXTID1.Initialize("TEXTID");
			// 
			// colTYPEID
			// 
			this.colTYPEID.Title = "TYPEID";
			this.colTYPEID.Visible = false;
			this.colTYPEID.VisibleIndex = 3;
			this.colTYPEID.Initialize("TYPEID");
			// 
			// colDN1
			// 
			this.colDN1.Title = "DN";
			this.colDN1.VisibleIndex = 1;
			this.colDN1.WidthChanged += new System.EventHandler(this.colTYPE1_WidthChanged);
			this.colDN1.Initialize("DN");
			// 
			// colTYPE1
			// 
			this.colTYPE1.Title = "TYPE";
			this.colTYPE1.VisibleIndex = 0;
			this.colTYPE1.Width = 130;
			this.colTYPE1.WidthChanged += new System.EventHandler(this.colTYPE1_WidthChanged);
			this.colTYPE1.Initialize("TYPE");
			// 
			// colHASFLANGE1
			// 
			this.colHASFLANGE1.Title = "HASFLANGE";
			this.colHASFLANGE1.Visible = false;
			this.colHASFLANGE1.VisibleIndex = 4;
			this.colHASFLANGE1.Initialize("HASFLANGE");
			// 
			// colHASTHREAD1
			// 
			this.colHASTHREAD1.Title = "HASTHREAD";
			this.colHASTHREAD1.Visible = false;
			this.colHASTHREAD1.VisibleIndex = 5;
			this.colHASTHREAD1.Initialize("HASTHREAD");
			// 
			// colHASCS1
			// 
			this.colHASCS1.Title = "HASCS";
			this.colHASCS1.Visible = false;
			this.colHASCS1.VisibleIndex = 6;
			this.colHASCS1.Initialize("HASCS");
			// 
			// colLANGID1
			// 
			this.colLANGID1.Title = "LANGID";
			this.colLANGID1.Visible = false;
			this.colLANGID1.VisibleIndex = 7;
			this.colLANGID1.Initialize("LANGID");
			// 
			// colTEXT
			// 
			this.colTEXT.Title = "TEXT";
			this.colTEXT.Visible = false;
			this.colTEXT.VisibleIndex = 8;
			this.colTEXT.Initialize("TEXT");
			// 
			// colTypeAndText
			// 
			this.colTypeAndText.Title = "TypeAndText";
			this.colTypeAndText.Visible = false;
			this.colTypeAndText.VisibleIndex = 9;
			this.colTypeAndText.Initialize("TypeAndText");
			// 
			// colTypesCaps1
			// 
			this.colTypesCaps1.Title = "TypesCaps";
			this.colTypesCaps1.Visible = false;
			this.colTypesCaps1.VisibleIndex = 10;
			this.colTypesCaps1.Initialize("TypesCaps");
			// 
			// colTypesTypeCap1
			// 
			this.colTypesTypeCap1.Title = "TypesTypeCap";
			this.colTypesTypeCap1.Visible = false;
			this.colTypesTypeCap1.VisibleIndex = 11;
			this.colTypesTypeCap1.Initialize("TypesTypeCap");
			// 
			// colTypesTypeBody1
			// 
			this.colTypesTypeBody1.Title = "TypesTypeBody";
			this.colTypesTypeBody1.Visible = false;
			this.colTypesTypeBody1.VisibleIndex = 12;
			this.colTypesTypeBody1.Initialize("TypesTypeBody");
			// 
			// colTypesBodies1
			// 
			this.colTypesBodies1.Title = "TypesBodies";
			this.colTypesBodies1.Visible = false;
			this.colTypesBodies1.VisibleIndex = 13;
			this.colTypesBodies1.Initialize("TypesBodies");
			// 
			// templateDataRow
			// 
			this.templateDataRow.AllowCellNavigation = false;
			this.templateDataRow.AutoHeightMode = Xceed.Grid.AutoHeightMode.Grow;
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1TEXTID);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1TYPEID);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1DN);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1TYPE);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1HASFLANGE);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1HASTHREAD);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1HASCS);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1LANGID);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1TEXT);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1TypeAndText);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1TypesCaps);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1TypesTypeCap);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1TypesTypeBody);
			this.templateDataRow.Cells.Add(this.celldataRowTemplate1TypesBodies);
			this.templateDataRow.FitHeightToEditors = true;
			this.templateDataRow.MinHeight = 22;
			this.templateDataRow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// celldataRowTemplate1TEXTID
			// 
			this.celldataRowTemplate1TEXTID.Initialize("TEXTID");
			// 
			// celldataRowTemplate1TYPEID
			// 
			this.celldataRowTemplate1TYPEID.Initialize("TYPEID");
			// 
			// celldataRowTemplate1DN
			// 
			this.celldataRowTemplate1DN.Initialize("DN");
			// 
			// celldataRowTemplate1TYPE
			// 
			this.celldataRowTemplate1TYPE.Initialize("TYPE");
			// 
			// celldataRowTemplate1HASFLANGE
			// 
			this.celldataRowTemplate1HASFLANGE.Initialize("HASFLANGE");
			// 
			// celldataRowTemplate1HASTHREAD
			// 
			this.celldataRowTemplate1HASTHREAD.Initialize("HASTHREAD");
			// 
			// celldataRowTemplate1HASCS
			// 
			this.celldataRowTemplate1HASCS.Initialize("HASCS");
			// 
			// celldataRowTemplate1LANGID
			// 
			this.celldataRowTemplate1LANGID.Initialize("LANGID");
			// 
			// celldataRowTemplate1TEXT
			// 
			this.celldataRowTemplate1TEXT.Initialize("TEXT");
			// 
			// celldataRowTemplate1TypeAndText
			// 
			this.celldataRowTemplate1TypeAndText.Initialize("TypeAndText");
			// 
			// celldataRowTemplate1TypesCaps
			// 
			this.celldataRowTemplate1TypesCaps.Initialize("TypesCaps");
			// 
			// celldataRowTemplate1TypesTypeCap
			// 
			this.celldataRowTemplate1TypesTypeCap.Initialize("TypesTypeCap");
			// 
			// celldataRowTemplate1TypesTypeBody
			// 
			this.celldataRowTemplate1TypesTypeBody.Initialize("TypesTypeBody");
			// 
			// celldataRowTemplate1TypesBodies
			// 
			this.celldataRowTemplate1TypesBodies.Initialize("TypesBodies");
			// 
			// typeInfoDataSet1
			// 
			this.typeInfoDataSet1.DataSetName = "TypeInfoDataSet";
			this.typeInfoDataSet1.Locale = new System.Globalization.CultureInfo("");
			this.typeInfoDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.ExcludeSchema;
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.AllowSort = true;
			this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.Grow;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TEXTID);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TYPEID);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1DN);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TYPE);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1HASFLANGE);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1HASTHREAD);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1HASCS);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1LANGID);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TEXT);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TypeAndText);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TypesCaps);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TypesTypeCap);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TypesTypeBody);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TypesBodies1);
			this.columnManagerRow1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.columnManagerRow1.MinHeight = 22;
			this.columnManagerRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellcolumnManagerRow1TEXTID
			// 
			this.cellcolumnManagerRow1TEXTID.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1TEXTID.Visible = false;
			this.cellcolumnManagerRow1TEXTID.Initialize("TEXTID");
			// 
			// cellcolumnManagerRow1TYPEID
			// 
			this.cellcolumnManagerRow1TYPEID.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1TYPEID.Visible = false;
			this.cellcolumnManagerRow1TYPEID.Initialize("TYPEID");
			// 
			// cellcolumnManagerRow1DN
			// 
			this.cellcolumnManagerRow1DN.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1DN.Initialize("DN");
			// 
			// cellcolumnManagerRow1TYPE
			// 
			this.cellcolumnManagerRow1TYPE.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1TYPE.Initialize("TYPE");
			// 
			// cellcolumnManagerRow1HASFLANGE
			// 
			this.cellcolumnManagerRow1HASFLANGE.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1HASFLANGE.Visible = false;
			this.cellcolumnManagerRow1HASFLANGE.Initialize("HASFLANGE");
			// 
			// cellcolumnManagerRow1HASTHREAD
			// 
			this.cellcolumnManagerRow1HASTHREAD.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1HASTHREAD.Visible = false;
			this.cellcolumnManagerRow1HASTHREAD.Initialize("HASTHREAD");
			// 
			// cellcolumnManagerRow1HASCS
			// 
			this.cellcolumnManagerRow1HASCS.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1HASCS.Visible = false;
			this.cellcolumnManagerRow1HASCS.Initialize("HASCS");
			// 
			// cellcolumnManagerRow1LANGID
			// 
			this.cellcolumnManagerRow1LANGID.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1LANGID.Visible = false;
			this.cellcolumnManagerRow1LANGID.Initialize("LANGID");
			// 
			// cellcolumnManagerRow1TEXT
			// 
			this.cellcolumnManagerRow1TEXT.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1TEXT.Visible = false;
			this.cellcolumnManagerRow1TEXT.Initialize("TEXT");
			// 
			// cellcolumnManagerRow1TypeAndText
			// 
			this.cellcolumnManagerRow1TypeAndText.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1TypeAndText.Visible = false;
			this.cellcolumnManagerRow1TypeAndText.Initialize("TypeAndText");
			// 
			// cellcolumnManagerRow1TypesCaps
			// 
			this.cellcolumnManagerRow1TypesCaps.Initialize("TypesCaps");
			// 
			// cellcolumnManagerRow1TypesTypeCap
			// 
			this.cellcolumnManagerRow1TypesTypeCap.Initialize("TypesTypeCap");
			// 
			// cellcolumnManagerRow1TypesTypeBody
			// 
			this.cellcolumnManagerRow1TypesTypeBody.Initialize("TypesTypeBody");
			// 
			// cellcolumnManagerRow1TypesBodies1
			// 
			this.cellcolumnManagerRow1TypesBodies1.Initialize("TypesBodies");
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.label1.Size = new System.Drawing.Size(331, 25);
			this.label1.TabIndex = 3;
			this.label1.Text = "Type";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.listBox2);
			this.panel2.Controls.Add(this.listBox1);
			this.panel2.Controls.Add(this.comboBoxCaps);
			this.panel2.Controls.Add(this.comboBoxBodies);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.textBoxDescription);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(342, 1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(325, 364);
			this.panel2.TabIndex = 64;
			// 
			// listBox2
			// 
			this.listBox2.DataSource = this.typeInfoDataSet1;
			this.listBox2.DisplayMember = "ValveTypes.TypesBodies.MATERIAL_FULL_NAME";
			this.listBox2.Enabled = false;
			this.listBox2.FormattingEnabled = true;
			this.listBox2.Location = new System.Drawing.Point(183, 140);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(120, 17);
			this.listBox2.TabIndex = 12;
			this.listBox2.TabStop = false;
			this.listBox2.UseTabStops = false;
			this.listBox2.ValueMember = "ValveTypes.TypesBodies.BODYMAT";
			this.listBox2.Visible = false;
			// 
			// listBox1
			// 
			this.listBox1.DataSource = this.typeInfoDataSet1;
			this.listBox1.DisplayMember = "ValveTypes.TypesCaps.TEXT";
			this.listBox1.Enabled = false;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(199, 131);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(120, 17);
			this.listBox1.TabIndex = 12;
			this.listBox1.TabStop = false;
			this.listBox1.UseTabStops = false;
			this.listBox1.ValueMember = "ValveTypes.TypesCaps.LIFTDEVID";
			this.listBox1.Visible = false;
			// 
			// comboBoxCaps
			// 
			this.comboBoxCaps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxCaps.DataSource = this.typeInfoDataSet1;
			this.comboBoxCaps.DisplayMember = "ValveTypes.TypesCaps.TEXT";
			this.comboBoxCaps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCaps.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.comboBoxCaps.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.comboBoxCaps.ItemHeight = 13;
			this.comboBoxCaps.Location = new System.Drawing.Point(7, 98);
			this.comboBoxCaps.Margin = new System.Windows.Forms.Padding(0);
			this.comboBoxCaps.Name = "comboBoxCaps";
			this.comboBoxCaps.Size = new System.Drawing.Size(317, 21);
			this.comboBoxCaps.TabIndex = 11;
			this.comboBoxCaps.ValueMember = "ValveTypes.TypesCaps.LIFTDEVID";
			// 
			// comboBoxBodies
			// 
			this.comboBoxBodies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxBodies.DataSource = this.typeInfoDataSet1;
			this.comboBoxBodies.DisplayMember = "ValveTypes.TypesBodies.MATERIAL_FULL_NAME";
			this.comboBoxBodies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBodies.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.comboBoxBodies.Location = new System.Drawing.Point(7, 25);
			this.comboBoxBodies.Margin = new System.Windows.Forms.Padding(0);
			this.comboBoxBodies.Name = "comboBoxBodies";
			this.comboBoxBodies.Size = new System.Drawing.Size(317, 21);
			this.comboBoxBodies.TabIndex = 10;
			this.comboBoxBodies.ValueMember = "ValveTypes.TypesBodies.BODYMAT";
			// 
			// label4
			// 
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(7, 76);
			this.label4.Margin = new System.Windows.Forms.Padding(0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(296, 16);
			this.label4.TabIndex = 8;
			this.label4.Text = "Lifting device";
			// 
			// label3
			// 
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(7, 5);
			this.label3.Margin = new System.Windows.Forms.Padding(0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(296, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "Body material";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.typeInfoDataSet1, "ValveTypes.TEXT", true));
			this.textBoxDescription.Location = new System.Drawing.Point(7, 172);
			this.textBoxDescription.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.ReadOnly = true;
			this.textBoxDescription.Size = new System.Drawing.Size(315, 192);
			this.textBoxDescription.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(7, 151);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(296, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Description";
			// 
			// cellDataRowTYPE
			// 
			this.cellDataRowTYPE.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowTYPE.AccessibleDescription = "";
			this.cellDataRowTYPE.AccessibleName = "";
			// 
			// cellDataRowDN
			// 
			this.cellDataRowDN.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowDN.AccessibleDescription = "";
			this.cellDataRowDN.AccessibleName = "";
			// 
			// cellDataRowTEXTNR
			// 
			this.cellDataRowTEXTNR.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowTEXTNR.AccessibleDescription = "";
			this.cellDataRowTEXTNR.AccessibleName = "";
			// 
			// cellDataRowTYPELSTNR
			// 
			this.cellDataRowTYPELSTNR.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowTYPELSTNR.AccessibleDescription = "";
			this.cellDataRowTYPELSTNR.AccessibleName = "";
			// 
			// cellDataRowISTADA2
			// 
			this.cellDataRowISTADA2.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowISTADA2.AccessibleDescription = "";
			this.cellDataRowISTADA2.AccessibleName = "";
			// 
			// cellDataRowISTASME8
			// 
			this.cellDataRowISTASME8.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowISTASME8.AccessibleDescription = "";
			this.cellDataRowISTASME8.AccessibleName = "";
			// 
			// cellDataRowISTASME1
			// 
			this.cellDataRowISTASME1.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowISTASME1.AccessibleDescription = "";
			this.cellDataRowISTASME1.AccessibleName = "";
			// 
			// cellDataRowISTAPI1520
			// 
			this.cellDataRowISTAPI1520.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowISTAPI1520.AccessibleDescription = "";
			this.cellDataRowISTAPI1520.AccessibleName = "";
			// 
			// cellDataRowISTTRD7215
			// 
			this.cellDataRowISTTRD7215.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowISTTRD7215.AccessibleDescription = "";
			this.cellDataRowISTTRD7215.AccessibleName = "";
			// 
			// cellDataRowISTTRD7216
			// 
			this.cellDataRowISTTRD7216.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowISTTRD7216.AccessibleDescription = "";
			this.cellDataRowISTTRD7216.AccessibleName = "";
			// 
			// cellDataRowZEILE1
			// 
			this.cellDataRowZEILE1.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowZEILE1.AccessibleDescription = "";
			this.cellDataRowZEILE1.AccessibleName = "";
			// 
			// cellDataRowTypesCaps
			// 
			this.cellDataRowTypesCaps.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowTypesCaps.AccessibleDescription = "";
			this.cellDataRowTypesCaps.AccessibleName = "";
			// 
			// cellDataRowTypesBodies
			// 
			this.cellDataRowTypesBodies.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowTypesBodies.AccessibleDescription = "";
			this.cellDataRowTypesBodies.AccessibleName = "";
			// 
			// cellDataRowTypesTypeCap
			// 
			this.cellDataRowTypesTypeCap.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowTypesTypeCap.AccessibleDescription = "";
			this.cellDataRowTypesTypeCap.AccessibleName = "";
			// 
			// cellDataRowTypesTypeBody
			// 
			this.cellDataRowTypesTypeBody.AccessibleDefaultActionDescription = "Edit";
			this.cellDataRowTypesTypeBody.AccessibleDescription = "";
			this.cellDataRowTypesTypeBody.AccessibleName = "";
			// 
			// colTYPE
			// 
			this.colTYPE.CanBeGrouped = false;
			this.colTYPE.CanBeSorted = false;
			this.colTYPE.ReadOnly = true;
			this.colTYPE.Title = "TYPE";
			this.colTYPE.VisibleIndex = 0;
			this.colTYPE.Initialize("TYPE");
			// 
			// colDN
			// 
			this.colDN.CanBeGrouped = false;
			this.colDN.CanBeSorted = false;
			this.colDN.ReadOnly = true;
			this.colDN.Title = "DN";
			this.colDN.VisibleIndex = 1;
			this.colDN.Initialize("DN");
			// 
			// colTYPELSTNR
			// 
			this.colTYPELSTNR.Title = "TYPEID";
			this.colTYPELSTNR.Visible = false;
			this.colTYPELSTNR.VisibleIndex = 2;
			this.colTYPELSTNR.Initialize("TYPEID");
			// 
			// colZEILE1
			// 
			this.colZEILE1.Title = "TEXT";
			this.colZEILE1.Visible = false;
			this.colZEILE1.VisibleIndex = 3;
			this.colZEILE1.Initialize("TEXT");
			// 
			// colTypesTypeCap
			// 
			this.colTypesTypeCap.Title = "TypesTypeCap";
			this.colTypesTypeCap.Visible = false;
			this.colTypesTypeCap.VisibleIndex = 4;
			this.colTypesTypeCap.Initialize("TypesTypeCap");
			// 
			// colTypesTypeBody
			// 
			this.colTypesTypeBody.Title = "TypesTypeBody";
			this.colTypesTypeBody.Visible = false;
			this.colTypesTypeBody.VisibleIndex = 5;
			this.colTypesTypeBody.Initialize("TypesTypeBody");
			// 
			// colTEXTID
			// 
			this.colTEXTID.Title = "TEXTID";
			this.colTEXTID.Visible = false;
			this.colTEXTID.VisibleIndex = 6;
			this.colTEXTID.Initialize("TEXTID");
			// 
			// colHASFLANGE
			// 
			this.colHASFLANGE.Title = "HASFLANGE";
			this.colHASFLANGE.Visible = false;
			this.colHASFLANGE.VisibleIndex = 7;
			this.colHASFLANGE.Initialize("HASFLANGE");
			// 
			// colHASTHREAD
			// 
			this.colHASTHREAD.Title = "HASTHREAD";
			this.colHASTHREAD.Visible = false;
			this.colHASTHREAD.VisibleIndex = 8;
			this.colHASTHREAD.Initialize("HASTHREAD");
			// 
			// colHASCS
			// 
			this.colHASCS.Title = "HASCS";
			this.colHASCS.Visible = false;
			this.colHASCS.VisibleIndex = 9;
			this.colHASCS.Initialize("HASCS");
			// 
			// colLANGID
			// 
			this.colLANGID.Title = "LANGID";
			this.colLANGID.Visible = false;
			this.colLANGID.VisibleIndex = 10;
			this.colLANGID.Initialize("LANGID");
			// 
			// colTypesBodies
			// 
			this.colTypesBodies.Title = "TypesBodies";
			this.colTypesBodies.Visible = false;
			this.colTypesBodies.VisibleIndex = 11;
			this.colTypesBodies.Initialize("TypesBodies");
			// 
			// colTypesCaps
			// 
			this.colTypesCaps.Title = "TypesCaps";
			this.colTypesCaps.Visible = false;
			this.colTypesCaps.VisibleIndex = 12;
			this.colTypesCaps.Initialize("TypesCaps");
			// 
			// rowDataTemplate
			// 
			this.rowDataTemplate.AllowCellNavigation = false;
			this.rowDataTemplate.AutoHeightMode = Xceed.Grid.AutoHeightMode.Grow;
			this.rowDataTemplate.BackColor = System.Drawing.SystemColors.Window;
			this.rowDataTemplate.FitHeightToEditors = true;
			this.rowDataTemplate.MinHeight = 21;
			this.rowDataTemplate.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// UserControlValveTypes
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel110);
			this.Controls.Add(this.panel111);
			this.Controls.Add(this.panel112);
			this.Controls.Add(this.panel113);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "UserControlValveTypes";
			this.Size = new System.Drawing.Size(678, 376);
			this.Load += new System.EventHandler(this.UserControlValveTypes_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlValveTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.templateDataRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeInfoDataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		public void gridControlValveTypes_Resize(object sender, System.EventArgs e)
		{
			// Both the grid's Resize and the width changes of the TYPE and DN columns call this,
			// so the columns are refitted whenever the grid or either visible column changes size.
			// The index of the DN column is passed, and it is the last visible column (TYPE is 0,
			// DN is 1).
			Utils.ResizeGridColumns(gridControlValveTypes, colDN1.VisibleIndex);
		}

		/// <summary>
		/// Replaces the designer's English captions with localised strings when the panel loads.
		/// Only the DN and TYPE header cells are set because they are the only headers left
		/// visible; the others have Visible set to false in InitializeComponent.
		/// </summary>
		private void UserControlValveTypes_Load(object sender, System.EventArgs e)
		{
			// Mono binds no combo box through a DataSet relation ("ValveTypes.TypesCaps.TEXT", SelectedValue to
			// "ValveTypes.TypesTypeCap.LIFTDEVID"), so the lists and choices of the grid's current type are kept here.
			System.Windows.Forms.CurrencyManager types = (System.Windows.Forms.CurrencyManager)this.BindingContext[this.typeInfoDataSet1, "ValveTypes"];
			// PositionChanged fires when the grid moves to another type, so the combo lists and
			// their preselected values are rebuilt for the new TYPEID.
			types.PositionChanged += delegate { ShowSelections(types); };
			// SelectionChangeCommitted is raised only by a user choice, not by setting
			// SelectedValue in code. As a result, the preselection done in ShowSelection never
			// writes itself back into TypeCap or TypeBody.
			this.comboBoxCaps.SelectionChangeCommitted += delegate { StoreSelection(types, this.typeInfoDataSet1.TypeCap, this.comboBoxCaps); };
			this.comboBoxBodies.SelectionChangeCommitted += delegate { StoreSelection(types, this.typeInfoDataSet1.TypeBody, this.comboBoxBodies); };
			// The row that is current when the control loads raises no PositionChanged, so the
			// combos are filled once here.
			ShowSelections(types);
			label4.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlValveTypes.label4");
			label3.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlValveTypes.label3");
			label2.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlValveTypes.label2");
			label1.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlValveTypes.label1");
			// The header cells take the text through Value rather than a column Title, so the
			// Title values set in InitializeComponent stay as field names.
			cellcolumnManagerRow1DN.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlValveTypes.cellcolumnManagerRow1DN");
			cellcolumnManagerRow1TYPE.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlValveTypes.cellcolumnManagerRow1TYPE");
		}

		private void ShowSelections(System.Windows.Forms.CurrencyManager types)
		{
			// Position is -1 when ValveTypes has no rows. The combos are then left as they are and
			// no TYPEID is read.
			if (types.Position < 0)
				return;
			// The cast needs TYPEID to hold an int. A DBNull value would throw
			// InvalidCastException.
			int typeId = (int)((System.Data.DataRowView)types.Current)["TYPEID"];
			// A new DataView is built on each call. For TYPEID 42 the filter reads "TYPEID = 42",
			// so only that type's Caps rows are listed, and Rows.Find looks up the type's stored
			// choice by primary key, giving null when none is stored.
			ShowSelection(this.comboBoxCaps, new System.Data.DataView(this.typeInfoDataSet1.Caps, "TYPEID = " + typeId, null, System.Data.DataViewRowState.CurrentRows), "TEXT", "LIFTDEVID", this.typeInfoDataSet1.TypeCap.Rows.Find(typeId));
			ShowSelection(this.comboBoxBodies, new System.Data.DataView(this.typeInfoDataSet1.Bodies, "TYPEID = " + typeId, null, System.Data.DataViewRowState.CurrentRows), "MATERIAL_FULL_NAME", "BODYMAT", this.typeInfoDataSet1.TypeBody.Rows.Find(typeId));
		}

		/// <summary>
		/// Rebinds one combo to the given rows and, if a stored choice exists, selects it by value.
		/// Otherwise the combo keeps the selection it makes by default after binding.
		/// </summary>
		private static void ShowSelection(System.Windows.Forms.ComboBox combo, System.Data.DataView items, string display, string value, System.Data.DataRow selected)
		{
			// The source is cleared first. While the data set is still the DataSource, a bare
			// ValueMember such as LIFTDEVID would be resolved against the data set rather than the
			// view, and binding would fail.
			combo.DataSource = null;
			combo.DisplayMember = display;
			combo.ValueMember = value;
			// DataSource is assigned last, so both members are already in place when the list is
			// bound.
			combo.DataSource = items;
			// The stored row must have a column with the same name as the combo's value column
			// (LIFTDEVID or BODYMAT). A null there leaves the default selection.
			if (selected != null && !selected.IsNull(value))
				combo.SelectedValue = selected[value];
		}

		/// <summary>
		/// The choice goes to the type's row of TypeCap or TypeBody (TYPEID, then the chosen id).
		/// </summary>
		private static void StoreSelection(System.Windows.Forms.CurrencyManager types, System.Data.DataTable selections, System.Windows.Forms.ComboBox combo)
		{
			// SelectedValue is null when the combo has no item selected, for instance when the
			// filtered list is empty. Nothing is stored then.
			if (types.Position < 0 || combo.SelectedValue == null)
				return;
			// This is the same TYPEID read as in ShowSelections, so the choice is stored against
			// the type the grid currently shows.
			int typeId = (int)((System.Data.DataRowView)types.Current)["TYPEID"];
			// Find uses the table's primary key. Because of this lookup, a type gets at most one
			// row added here, and later choices overwrite it.
			System.Data.DataRow row = selections.Rows.Find(typeId);
			// Example: for type 42, choosing LIFTDEVID 7 adds the row (42, 7). Choosing 9 later
			// finds that row and sets its second column to 9.
			if (row == null)
				selections.Rows.Add(typeId, combo.SelectedValue);
			else
				row[1] = combo.SelectedValue;
		}

		/// <summary>
		/// Shared by colTYPE1 and colDN1 despite its name. Dragging either visible column's width
		/// triggers the same refit as resizing the grid. If Utils.ResizeGridColumns sets column
		/// widths itself, that can raise WidthChanged again.
		/// </summary>
		private void colTYPE1_WidthChanged(object sender, System.EventArgs e)
		{
			// colDN1.VisibleIndex is 1, the last visible column, the same argument the grid's
			// Resize handler passes.
			Utils.ResizeGridColumns(gridControlValveTypes, colDN1.VisibleIndex);
		}


	}
}
