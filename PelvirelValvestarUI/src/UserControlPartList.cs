/*
 * Shows one valve's part list in an Xceed grid that is bound through a BindingSource and can be
 * limited to one section of the list, chosen by the PoprvInfo passed to the constructor. The valve
 * arrives through IValveView.Valve and is stored. IBaseView.Update then localizes the column
 * headers, binds the grid to that valve's parts and hooks DataRowsChanged, so Update needs a valve
 * to have been set first. As the grid adds each row, gridInternal_AddingDataRow hides parts
 * outside the section or not shown at the sizing's set pressure. For the rows it keeps, it sets up
 * the certificate check box and attaches double-click handlers, which open the part editor in
 * superuser mode only. After the rows change, each row's RegNo cell is registered with the
 * comments controller, which is then updated for the valve's sizing.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Valves;
using static Pelvirel.Valvestar.Core.Valves.Components;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.UI.Components;
using Wiz000 = Pelvirel.Valvestar.UI.Wiz000Lib.Controls.EditPart;
using Pelvirel.Valvestar.Core.Profiles;
using System.Drawing;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Summary description for UserControlPartList.
	/// </summary>
	public class UserControlPartList : UserControl, IValveView, IBaseView
	{
		#region Fields
		/// <summary>
		/// Stored by the IValveView.Valve setter; Update reads its Components.Parts, and the row
		/// filter and comments update read its ParentSizing.
		/// </summary>
		private Valve _currentValve; // Текущий клапан.
		/// <summary>
		/// Read by the row filter for every added row and once by the Load handler for the title;
		/// PoprvInfo.All lets rows of every section through.
		/// </summary>
		private PoprvInfo _poprvID;// Содержит информация о части спецификации, которая будет показана.

		/// <summary>
		/// Gets the RegNo cell of every data row in gridPartList_DataRowsChanged, then is updated
		/// with the valve's sizing for the part list report section.
		/// </summary>
		private CommentsController commentsController1 = new CommentsController();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Xceed.Grid.GridControl gridPartList;
		private Xceed.Grid.DataRow dataRowTemplate;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.GroupByRow groupByRow1;
		/// <summary>
		/// Designer-typed to PartList so the columns can bind at design time; the real parts list
		/// is assigned in Update.
		/// </summary>
		public System.Windows.Forms.BindingSource bindingSourcePartList;

		private Xceed.Grid.DataBoundColumn colShortPL;

	
		private Xceed.Grid.DataBoundColumn colMaterialEU;
		private Xceed.Grid.DataBoundColumn colRegNo;
		private Xceed.Grid.DataBoundColumn colPosition;
		private Xceed.Grid.DataBoundColumn colMaterialUS;
		private Xceed.Grid.DataBoundColumn colText;
		private Xceed.Grid.DataBoundColumn colHasCertificate;
		private Xceed.Grid.DataBoundColumn colCertificateSelected;
		private Xceed.Grid.DataBoundColumn colQuantity;
		private Xceed.Grid.DataBoundColumn colPoprvID;


		private Xceed.Grid.DataCell celldataRowTemplateShortPL;
		private Xceed.Grid.DataCell celldataRowTemplateMaterialEU;
		private Xceed.Grid.DataCell celldataRowTemplateRegNo;
		private Xceed.Grid.DataCell celldataRowTemplatePosition;
		private Xceed.Grid.DataCell celldataRowTemplateMaterialUS;
		private Xceed.Grid.DataCell celldataRowTemplateText;
		private Xceed.Grid.DataCell celldataRowTemplateHasCertificate;
		private Xceed.Grid.DataCell celldataRowTemplateCertificateSelected;
		private Xceed.Grid.DataCell celldataRowTemplateQuantity;
		private Xceed.Grid.DataCell celldataRowTemplatePoprvID;

		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1ShortPL;
		private Xceed.Grid.ColumnManagerCell rowMaterialEU;
		private Xceed.Grid.ColumnManagerCell rowRegNo;
		private Xceed.Grid.ColumnManagerCell rowPosition;
		private Xceed.Grid.ColumnManagerCell rowMaterialUS;
		private Xceed.Grid.ColumnManagerCell rowText;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1HasCertificate;
		private Xceed.Grid.ColumnManagerCell rowCertificateSelected;
		private Xceed.Grid.ColumnManagerCell rowQuantity;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1PoprvID;
		private Xceed.Grid.DataBoundColumn colPoprvIDForViewsInFormsAndReports; // Values from the ENUM "PoprvInfo" are generated for the Forms and Reports but not for PartListDataTable. A new column PoprvIDForViewsInFormsAndReports ist created an initialized with the ENUM
		private Xceed.Grid.DataCell celldataRowTemplatePoprvIDForViewsInFormsAndReports;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1PoprvIDForViewsInFormsAndReports;
		#endregion // Fields

		#region Properties
		/// <summary>
		/// Setting this after Load does not change the title, which Load sets only once, but rows
		/// added afterwards are filtered by the new value.
		/// </summary>
		public PoprvInfo PoprvID
		{
			get {return this._poprvID ; }
			set { _poprvID = value; }
		}
		#endregion // Properties

		#region Constructors
		/// <summary>
		/// poprvID picks the section shown, e.g. PoprvInfo.Main shows only main-valve parts,
		/// PoprvInfo.All shows every section.
		/// </summary>
		public UserControlPartList(PoprvInfo poprvID)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			_poprvID = poprvID;
		}
		#endregion // Constructors

		#region Protected Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns bindingSourcePartList, so disposing it also disposes the binding
			// source.
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
		#endregion // Protected Methods

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private  void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.gridPartList = new Xceed.Grid.GridControl();
            this.colShortPL = new Xceed.Grid.DataBoundColumn();
            this.colMaterialEU = new Xceed.Grid.DataBoundColumn();
            this.colRegNo = new Xceed.Grid.DataBoundColumn();
            this.colPosition = new Xceed.Grid.DataBoundColumn();
            this.colMaterialUS = new Xceed.Grid.DataBoundColumn();
            this.colText = new Xceed.Grid.DataBoundColumn();
            this.colHasCertificate = new Xceed.Grid.DataBoundColumn();
            this.colCertificateSelected = new Xceed.Grid.DataBoundColumn();
            this.colQuantity = new Xceed.Grid.DataBoundColumn();
            this.colPoprvID = new Xceed.Grid.DataBoundColumn();
            this.colPoprvIDForViewsInFormsAndReports = new Xceed.Grid.DataBoundColumn();
            this.dataRowTemplate = new Xceed.Grid.DataRow();
            this.celldataRowTemplateShortPL = new Xceed.Grid.DataCell();
            this.celldataRowTemplateMaterialEU = new Xceed.Grid.DataCell();
            this.celldataRowTemplateRegNo = new Xceed.Grid.DataCell();
            this.celldataRowTemplatePosition = new Xceed.Grid.DataCell();
            this.celldataRowTemplateMaterialUS = new Xceed.Grid.DataCell();
            this.celldataRowTemplateText = new Xceed.Grid.DataCell();
            this.celldataRowTemplateHasCertificate = new Xceed.Grid.DataCell();
            this.celldataRowTemplateCertificateSelected = new Xceed.Grid.DataCell();
            this.celldataRowTemplateQuantity = new Xceed.Grid.DataCell();
            this.celldataRowTemplatePoprvID = new Xceed.Grid.DataCell();
            this.celldataRowTemplatePoprvIDForViewsInFormsAndReports = new Xceed.Grid.DataCell();
            this.bindingSourcePartList = new System.Windows.Forms.BindingSource(this.components);
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1ShortPL = new Xceed.Grid.ColumnManagerCell();
            this.rowMaterialEU = new Xceed.Grid.ColumnManagerCell();
            this.rowRegNo = new Xceed.Grid.ColumnManagerCell();
            this.rowPosition = new Xceed.Grid.ColumnManagerCell();
            this.rowMaterialUS = new Xceed.Grid.ColumnManagerCell();
            this.rowText = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1HasCertificate = new Xceed.Grid.ColumnManagerCell();
            this.rowCertificateSelected = new Xceed.Grid.ColumnManagerCell();
            this.rowQuantity = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1PoprvID = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1PoprvIDForViewsInFormsAndReports = new Xceed.Grid.ColumnManagerCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridPartList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePartList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPartList
            // 
            this.gridPartList.AllowCellNavigation = true;
            this.gridPartList.BackColor = System.Drawing.SystemColors.Control;
            this.gridPartList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridPartList.Columns.Add(this.colShortPL);
            this.gridPartList.Columns.Add(this.colMaterialEU);
            this.gridPartList.Columns.Add(this.colRegNo);
            this.gridPartList.Columns.Add(this.colPosition);
            this.gridPartList.Columns.Add(this.colMaterialUS);
            this.gridPartList.Columns.Add(this.colText);
            this.gridPartList.Columns.Add(this.colHasCertificate);
            this.gridPartList.Columns.Add(this.colCertificateSelected);
            this.gridPartList.Columns.Add(this.colQuantity);
            this.gridPartList.Columns.Add(this.colPoprvID);
            this.gridPartList.Columns.Add(this.colPoprvIDForViewsInFormsAndReports);
            this.gridPartList.DataRowTemplate = this.dataRowTemplate;
            this.gridPartList.DataSource = this.bindingSourcePartList;
            this.gridPartList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPartList.FixedColumnSplitter.Visible = false;
            this.gridPartList.FixedHeaderRows.Add(this.groupByRow1);
            this.gridPartList.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridPartList.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridPartList.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Near;
            this.gridPartList.Location = new System.Drawing.Point(0, 0);
            this.gridPartList.Name = "gridPartList";
            this.gridPartList.ReadOnly = false;
            this.gridPartList.RowSelectorPane.Visible = false;
            this.gridPartList.ScrollBars = Xceed.Grid.GridScrollBars.Both;
            this.gridPartList.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridPartList.ShowUnlinkedColumns = false;
            this.gridPartList.SingleClickEdit = true;
            this.gridPartList.Size = new System.Drawing.Size(596, 150);
            this.gridPartList.TabIndex = 1;
            this.gridPartList.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridPartList.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridInternal_AddingDataRow);
            this.gridPartList.Resize += new System.EventHandler(this.gridControlPartList_Resize);
            // 
            // colShortPL
            // 
            this.colShortPL.ReadOnly = true;
            this.colShortPL.SortDirection = Xceed.Grid.SortDirection.None;
            this.colShortPL.Title = "ShortPL";
            this.colShortPL.Visible = false;
            this.colShortPL.VisibleIndex = 8;
            this.colShortPL.Initialize("ShortPL");
            // 
            // colMaterialEU
            // 
            this.colMaterialEU.ReadOnly = true;
            this.colMaterialEU.Title = "MaterialEU";
            this.colMaterialEU.VisibleIndex = 5;
            this.colMaterialEU.Width = 90;
            this.colMaterialEU.Initialize("MaterialEU");
            // 
            // colRegNo
            // 
            this.colRegNo.ReadOnly = true;
            this.colRegNo.SortDirection = Xceed.Grid.SortDirection.None;
            this.colRegNo.Title = "RegNo";
            this.colRegNo.VisibleIndex = 0;
            this.colRegNo.Width = 50;
            this.colRegNo.Initialize("RegNo");
            // 
            // colPosition
            // 
            this.colPosition.ReadOnly = true;
            this.colPosition.Title = "Position";
            this.colPosition.VisibleIndex = 1;
            this.colPosition.Width = 50;
            this.colPosition.Initialize("Position");
            // 
            // colMaterialUS
            // 
            this.colMaterialUS.ReadOnly = true;
            this.colMaterialUS.Title = "MaterialUS";
            this.colMaterialUS.VisibleIndex = 4;
            this.colMaterialUS.Width = 90;
            this.colMaterialUS.Initialize("MaterialUS");
            // 
            // colText
            // 
            this.colText.ReadOnly = true;
            this.colText.Title = "Text";
            this.colText.VisibleIndex = 2;
            this.colText.Width = 181;
            this.colText.Initialize("Text");
            // 
            // colHasCertificate
            // 
            this.colHasCertificate.ReadOnly = true;
            this.colHasCertificate.Title = "HasCertificate";
            this.colHasCertificate.Visible = false;
            this.colHasCertificate.VisibleIndex = 7;
            this.colHasCertificate.Initialize("HasCertificate");
            // 
            // colCertificateSelected
            // 
            this.colCertificateSelected.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.colCertificateSelected.ReadOnly = true;
            this.colCertificateSelected.Title = "CertificateSelected";
            this.colCertificateSelected.VisibleIndex = 6;
            this.colCertificateSelected.Width = 80;
            this.colCertificateSelected.Initialize("CertificateSelected");
            // 
            // colQuantity
            // 
            this.colQuantity.ReadOnly = true;
            this.colQuantity.Title = "Quantity";
            this.colQuantity.VisibleIndex = 3;
            this.colQuantity.Width = 26;
            this.colQuantity.Initialize("Quantity");
            // 
            // colPoprvID
            // 
            this.colPoprvID.ReadOnly = true;
            this.colPoprvID.Title = "PoprvID";
            this.colPoprvID.Visible = false;
            this.colPoprvID.VisibleIndex = 9;
            this.colPoprvID.Width = 26;
            this.colPoprvID.Initialize("PoprvID");
            // 
            // colPoprvIDForViewsInFormsAndReports
            // 
            this.colPoprvIDForViewsInFormsAndReports.Title = "PoprvIDForViewsInFormsAndReports";
            this.colPoprvIDForViewsInFormsAndReports.Visible = false;
            this.colPoprvIDForViewsInFormsAndReports.VisibleIndex = 10;
            this.colPoprvIDForViewsInFormsAndReports.Initialize("PoprvIDForViewsInFormsAndReports");
            // 
            // dataRowTemplate
            // 
            this.dataRowTemplate.AllowCellNavigation = true;
            this.dataRowTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.dataRowTemplate.CanBeSelected = true;
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplateShortPL);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplateMaterialEU);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplateRegNo);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplatePosition);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplateMaterialUS);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplateText);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplateHasCertificate);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplateCertificateSelected);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplateQuantity);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplatePoprvID);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplatePoprvIDForViewsInFormsAndReports);
            this.dataRowTemplate.Height = 21;
            // 
            // celldataRowTemplateShortPL
            // 
            this.celldataRowTemplateShortPL.Initialize("ShortPL");
            // 
            // celldataRowTemplateMaterialEU
            // 
            this.celldataRowTemplateMaterialEU.Initialize("MaterialEU");
            // 
            // celldataRowTemplateRegNo
            // 
            this.celldataRowTemplateRegNo.Initialize("RegNo");
            // 
            // celldataRowTemplatePosition
            // 
            this.celldataRowTemplatePosition.Initialize("Position");
            // 
            // celldataRowTemplateMaterialUS
            // 
            this.celldataRowTemplateMaterialUS.Initialize("MaterialUS");
            // 
            // celldataRowTemplateText
            // 
            this.celldataRowTemplateText.Initialize("Text");
            // 
            // celldataRowTemplateHasCertificate
            // 
            this.celldataRowTemplateHasCertificate.Initialize("HasCertificate");
            // 
            // celldataRowTemplateCertificateSelected
            // 
            this.celldataRowTemplateCertificateSelected.Initialize("CertificateSelected");
            // 
            // celldataRowTemplateQuantity
            // 
            this.celldataRowTemplateQuantity.Initialize("Quantity");
            // 
            // celldataRowTemplatePoprvID
            // 
            this.celldataRowTemplatePoprvID.Initialize("PoprvID");
            // 
            // celldataRowTemplatePoprvIDForViewsInFormsAndReports
            // 
            this.celldataRowTemplatePoprvIDForViewsInFormsAndReports.Initialize("PoprvIDForViewsInFormsAndReports");
            // 
            // bindingSourcePartList
            // 
            this.bindingSourcePartList.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.PartList);
            this.bindingSourcePartList.Filter = "";
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow1.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Near;
            this.groupByRow1.NoGroupText = "Parts";
            this.groupByRow1.RowSelector.Visible = false;
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.AllowCellNavigation = false;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1ShortPL);
            this.columnManagerRow1.Cells.Add(this.rowMaterialEU);
            this.columnManagerRow1.Cells.Add(this.rowRegNo);
            this.columnManagerRow1.Cells.Add(this.rowPosition);
            this.columnManagerRow1.Cells.Add(this.rowMaterialUS);
            this.columnManagerRow1.Cells.Add(this.rowText);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1HasCertificate);
            this.columnManagerRow1.Cells.Add(this.rowCertificateSelected);
            this.columnManagerRow1.Cells.Add(this.rowQuantity);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1PoprvID);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1PoprvIDForViewsInFormsAndReports);
            this.columnManagerRow1.ClipPartialLine = false;
            this.columnManagerRow1.Height = 21;
            this.columnManagerRow1.Indented = true;
            this.columnManagerRow1.ReadOnly = true;
            this.columnManagerRow1.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // 
            // cellcolumnManagerRow1ShortPL
            // 
            this.cellcolumnManagerRow1ShortPL.Initialize("ShortPL");
            // 
            // rowMaterialEU
            // 
            this.rowMaterialEU.Initialize("MaterialEU");
            // 
            // rowRegNo
            // 
            this.rowRegNo.Initialize("RegNo");
            // 
            // rowPosition
            // 
            this.rowPosition.Initialize("Position");
            // 
            // rowMaterialUS
            // 
            this.rowMaterialUS.Initialize("MaterialUS");
            // 
            // rowText
            // 
            this.rowText.Initialize("Text");
            // 
            // cellcolumnManagerRow1HasCertificate
            // 
            this.cellcolumnManagerRow1HasCertificate.Initialize("HasCertificate");
            // 
            // rowCertificateSelected
            // 
            this.rowCertificateSelected.Initialize("CertificateSelected");
            // 
            // rowQuantity
            // 
            this.rowQuantity.Initialize("Quantity");
            // 
            // cellcolumnManagerRow1PoprvID
            // 
            this.cellcolumnManagerRow1PoprvID.Initialize("PoprvID");            
            // 
            // cellcolumnManagerRow1PoprvIDForViewsInFormsAndReports
            // 
            this.cellcolumnManagerRow1PoprvIDForViewsInFormsAndReports.Initialize("PoprvIDForViewsInFormsAndReports");
            // 
            // UserControlPartList
            // 
            this.Controls.Add(this.gridPartList);
            this.Name = "UserControlPartList";
            this.Size = new System.Drawing.Size(596, 150);
            this.Load += new System.EventHandler(this.UserControlPartList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridPartList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePartList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		#region EventHandlers
		/// <summary>
		/// Event handler. Size gridPartList depending on size UserControlPartList.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">EventArgs.</param>
		private void gridControlPartList_Resize(object sender, System.EventArgs e)
		{
			// Only a grid sender triggers the resize; the grid's own Resize event is the one wired
			// here.
			if(sender is GridControl)
			{
				// Passes the visible index of the Text column, 2 as set in InitializeComponent, to
				// the shared column resize helper.
				Utils.ResizeGridColumns(gridPartList, this.colText.VisibleIndex);
			}
		}

		#endregion // EventHandlers

		#region IValveView Members

		Valve IValveView.Valve
		{
			get
			{
				return _currentValve;
			}
			set
			{
				// If valve is null then hide valve view
				if(value == null)
				{
					// A null valve hides the control but is still stored, so Update must not run
					// until a real valve is set again.
					if(this.Visible)
					{
						this.Hide();
					}
				}
				_currentValve = value;
			}
		}

		void IBaseView.Update(Target target)
		{
            // This is implemented for longer Strings (localization: de, fr), because the strings for empty columns are not displayed completely
            rowRegNo.Value = string.Empty;

            // RegNo gets an empty header, while the other visible columns get localized headers
            // from resources.
            rowPosition.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnPosNo");
            rowText.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnDenomination");
            rowQuantity.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnQuantity");
            rowMaterialEU.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnMaterialEU");
            rowMaterialUS.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnMaterialUS");
            rowCertificateSelected.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnCertificate");

			// Clearing first makes the next assignment a real change even when the valve returns
			// the same parts list object, so the grid rebinds and AddingDataRow runs again for
			// each part.
			bindingSourcePartList.DataSource = null;

			// Binding here raises AddingDataRow for each part, so the section and pressure filters
			// are applied on every Update.
			bindingSourcePartList.DataSource = _currentValve.Components.Parts;					

			// Установить атрибуты колонок зависимо от текущего режима работы.
			Utils.SetColumnReadonlyDependOnAppMode(colCertificateSelected);
	
			// Removing before adding keeps a single subscription however often Update runs;
			// otherwise each call would add one more handler and repeat the comment registration.
			gridPartList.DataRowsChanged -= new EventHandler(gridPartList_DataRowsChanged);
			gridPartList.DataRowsChanged += new EventHandler(gridPartList_DataRowsChanged);
		}

		void IBaseView.Show(Target target)
		{

		}

		#endregion IValveView

		#region Private Methods

		/// <summary>
		/// Handles the AddingDataRow event of the grid: hides rows that do not belong
		/// to the shown part of the list and sets up the certificate cell.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		private void gridInternal_AddingDataRow(object sender, AddingDataRowEventArgs e)
		{
			// The part is taken from the row's bound source object, so it matches the row
			// whatever the grid's sort or grouping order.
			Part part = (Part)e.DataRow.SourceObject;

			// Pilot accessory and spare parts count as Pilot, e.g. a PilotSpare part appears in a
			// Pilot list but is hidden in a Main list.
			PoprvInfo poprv = part.PoprvIDForViewsInFormsAndReports;
			if(poprv == PoprvInfo.PilotAccessory || poprv == PoprvInfo.PilotSpare)
				poprv = PoprvInfo.Pilot;

			// The first filter hides parts that report themselves invisible, and parts of another
			// section unless the control shows All.
			if(!part.IsVisible() || (_poprvID != PoprvInfo.All && poprv != _poprvID))
			{
				e.DataRow.Visible = false;
				return;
			}

			// The second filter checks the part against the set pressure of the valve's sizing;
			// hidden rows skip the cell setup below.
			bool visible = IsRowVisible(e.DataRow.SourceObject as Part, _currentValve.ParentSizing);
			e.DataRow.Visible = visible;
			if(!visible)
				return;

			// Without a certificate the cell is read-only, cannot become current and is not drawn,
			// so no check box appears.
			Cell certificateCell = e.DataRow.Cells[colCertificateSelected.Index];
			if(!part.HasCertificate)
			{
				certificateCell.ReadOnly = true;
				certificateCell.CanBeCurrent = false;
				certificateCell.Visible = false;
			}
			else
			{
				Utils.SetupCheckBoxCell(certificateCell, part.CertificateSelected, new EventHandler(certCheck_Changed));
				// With a certificate the check box reflects CertificateSelected and is editable in
				// every mode except Standard.
				certificateCell.ReadOnly = Profile.CurrentProfile.Options.Mode == Mode.Standard;
			}

			// Every cell of a kept row forwards double-clicks, so a double-click anywhere on the
			// row can open the editor.
			foreach(Cell cell in e.DataRow.Cells)
			{
				cell.DoubleClick += new EventHandler(CtlValvePartListGrid_DoubleClick);
			}
		}

		/// <summary>
		/// Checks whether the part is to be shown at the set pressure of the sizing.
		/// </summary>
		private static bool IsRowVisible(Part part, Sizing sizing)
		{
			// With no part or no sizing there is nothing to test against, so the row stays
			// visible.
			if(part == null)
				return true;

			if(sizing == null)
				return true;

			// The set pressure is read in bar gauge before it is compared by Part.IsVisible.
			return Part.IsVisible(part, ((PhysicalEntity)sizing.ServiceCondition.SetPressure)[PressureUnit.bar_g]);
		}

		/// <summary>
		/// Ends the editing of the certificate cell as soon as its check box is changed.
		/// </summary>
		private void certCheck_Changed(object sender, EventArgs e)
		{
			// Leaves editing of the current row's certificate cell as soon as its check box
			// changes, if that cell is being edited.
			Row currentRow = gridPartList.CurrentRow;
			if(currentRow != null && currentRow is DataRow)
			{
				DataRow dataRow = (DataRow)currentRow;
				if(dataRow.Cells[colCertificateSelected.Index].IsBeingEdited)
					dataRow.Cells[colCertificateSelected.Index].LeaveEdit(true);
			}
		}

		/// <summary>
		/// Sets the title of the list depending on the shown part of the list.
		/// </summary>
		private void UserControlPartList_Load(object sender, EventArgs e)
		{
			// Pilot, Main and Tubing get their own titles; All and any other value use the default
			// group row text.
			switch(PoprvID)
			{
				case PoprvInfo.Pilot:
					groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlPartList.Pilot");
					break;
				case PoprvInfo.Main:
					groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlPartList.Main");
					break;
				case PoprvInfo.Tubing:
					groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlPartList.Tubing");
					break;
				default:
					groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlPartList.groupByRow1");
					break;
			}
		}

		/// <summary>
		/// Handles the DataRowsChanged event of the gridInternal control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void gridPartList_DataRowsChanged(object sender, EventArgs e)
		{
			foreach(DataRow dataRow in gridPartList.DataRows)
			{
				// Each RegNo cell value must be a DesignationNumbers; the cell is registered under
				// that number so the controller can act on it.
				this.commentsController1.Register((Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers)dataRow.Cells[colRegNo.Index].Value, dataRow.Cells[colRegNo.Index]);
			}
			// Called only after every row is registered, with the valve's sizing and the part list
			// report section.
			this.commentsController1.UpdateSizing(this._currentValve.ParentSizing, Pelvirel.Valvestar.Core.DAL.Designations.ReportSectionsEnumeration.ValvePartlist);
		}

		#endregion // Private Methods

		#region Eventshandlers
		/// <summary>
		/// Handles the DoubleClick event of the CtlValvePartListGrid control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void CtlValvePartListGrid_DoubleClick(object sender, System.EventArgs e)
		{
			// Если режим работы программы - не суперюзер,
			// то по клику на атрибуты колонок/строк никаких действий не должно происходить.
			if(!Profile.CurrentProfile.Options.IsSuperUserMode())
				return;

			// Edits the part that is current in the binding source, not necessarily the part in
			// the clicked cell.
			this.EditCurrentPart();
		}

		/// <summary>
		/// Шаблон строки grid'а.
		/// Вызывается по doubleclick на ячейке строки грида.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void dataRowTemplate_DoubleClick(object sender, System.EventArgs e)
		{
			// Если режим работы программы - не суперюзер,
			// то по клику на атрибуты колонок/строк никаких действий не должно происходить.
			if(!Profile.CurrentProfile.Options.IsSuperUserMode())
				return;

			this.EditCurrentPart();
		}
		#endregion // Eventshandlers

		#region EditCurrentPart
		/// <summary>
		/// Opens the part editor for the current part.
		/// </summary>
		public void EditCurrentPart()
		{
			// Requires a current grid row and a current binding source item that is a Part;
			// otherwise nothing opens.
			if(this.gridPartList.CurrentRow != null && bindingSourcePartList.Current != null && bindingSourcePartList.Current is Part)
			{
				Part part = (Part)bindingSourcePartList.Current;

				using(Wiz000.FormEditPart formEditPart = new Wiz000.FormEditPart())
				{
					// The editor gets the Part object itself, and the form is disposed when the
					// using block ends.
					formEditPart.BindData(part);

					DialogResult dr = formEditPart.ShowDialog();
				}
			}
		}

		#endregion
	}
}
