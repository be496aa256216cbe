/*
 * Lets a user add and remove custom accessories on the wizard's selected valve.
 * ShowDialog(wizardData) calls PopulateData, which stores the wizard data, sets localized captions
 * and binds the lower grid to the valve's CustomAccessories list. Every change of the code cell
 * runs AcceptOrdIdChanges, which enables Add only for a code that passes the duplicate, pattern
 * and valve checks. Add and Remove edit the valve's list at once and then rebuild the grid. The
 * _wizardData field is read by validation and both click handlers, so PopulateData must run before
 * any of them.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Common;
using Xceed.Grid;
using Pelvirel.Valvestar.Core;
using Xceed.UI;
using Xceed.Editors;
using Pelvirel.Valvestar.UI.Wizard;

using GridCell = Xceed.Grid.Cell;
using System.Data;

#endregion //Using directives


namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Dialog that edits the selected valve's custom accessories. The top grid takes a new order
	/// code and description, and the bottom grid lists the entries already added.
	/// </summary>
	public class FormEditValveCustomAccessories : System.Windows.Forms.Form
	{
		#region ZONE_declaration

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.BindingSource bsAccessories;

		private Xceed.Grid.GridControl grid;
		private Xceed.Grid.DataRow rowDataTemplate;
		private Xceed.Grid.ColumnManagerRow rowColumnManager;
		private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion_cellInsert_ORDID;
		private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion_cellTemplate_ORDID;
		private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion1;
		private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion2;
		private Xceed.Grid.GridControl gridInsertion;
		private Xceed.Grid.DataRow rowInsertionTemplate;
		private Xceed.Grid.ColumnManagerRow rowInsertionColumnManager;
		private Xceed.Grid.Column columnOrdId;
		private Xceed.Grid.Column columnText;
		private Xceed.Grid.DataCell cellrowInsertionTemplatecolumn1;
		private Xceed.Grid.DataCell cellrowInsertionTemplatecolumn2;
		private Xceed.Grid.ColumnManagerCell cellInsertionColumnManager_OrdId;
		private Xceed.Grid.ColumnManagerCell cellInsertionColumnManager_Description;
		/// <summary>
		/// Footer row of the insertion grid that holds the two input cells; Add reads the new entry
		/// from these cells.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellInsertion_OrdId;
		private Xceed.Grid.ValueCell cellInsertion_Text;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Panel panelRemoveButton;
		private System.Windows.Forms.Button buttonRemove;
		private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion3;
		private System.Windows.Forms.TableLayoutPanel panelAddButton;
		private System.Windows.Forms.Label labelWarning;


		private ColumnManagerCell cellrowColumnManagerCode;
		private ColumnManagerCell cellrowColumnManagerText;
		private ColumnManagerCell cellrowColumnManagerSelected;
		private DataBoundColumn colCode;
		private DataBoundColumn colText;
		private DataBoundColumn colSelected;
		private DataCell cellrowDataTemplateCode;
		private DataCell cellrowDataTemplateText;
		private DataCell cellrowDataTemplateSelected;
		/// <summary>
		/// Stays null until PopulateData runs; AcceptOrdIdChanges, IsAccessoryDuplicated and the
		/// click handlers dereference it.
		/// </summary>
		private Wiz000WizardData _wizardData = null;

		

		#endregion //Declaration

		#region ZONE_constructors

		public FormEditValveCustomAccessories()
		{
			// Required for Windows Form Designer support
			Utils.RegisterXceedComponents();
			// Creates every control, grid and binding source; RegisterXceedComponents is called
			// before the grid controls are built here.
			InitializeComponent();
		}
		#endregion // constructors

		#region ZONE_Methods
		//---------------------------------------
		// Public Methods
		//---------------------------------------
		public DialogResult ShowDialog(Wiz000WizardData  wizardData)
		{
			// A null wizardData returns Cancel without showing the form.
			DialogResult result = DialogResult.Cancel;
			if (wizardData != null)
			{
				// Runs before the form is shown so the captions, grid binding and Add and Remove
				// states are ready on first paint.
				PopulateData(wizardData);
				result = this.ShowDialog();
			}
			return result;
		}

		//---------------------------------------
		// Protected Methods
		//---------------------------------------
		protected void PopulateData(Wiz000WizardData wizardData)
		{
			// Stored here because the validation and the button handlers read the valve through
			// this field.
			_wizardData = wizardData;
			if (wizardData!=null)
			{
				// Replaces the English texts set in InitializeComponent with resource strings.
				this.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.CustomAccessories.FormCaption");
				buttonAdd.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonAdd");
				buttonRemove.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonRemove");
				buttonOk.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonOk");
				buttonCancel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonCancel");

				cellInsertionColumnManager_OrdId.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.CustomAccessories.OrderID_Header");
				cellInsertionColumnManager_Description.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.CustomAccessories.Description_Header");

				labelWarning.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.CustomAccessories.Warning");
			}
			PopulateCustomAccessoriesGrid(wizardData);

			// Typed letters become upper case, so "a01" arrives as "A01". This matters because the
			// duplicate check compares codes with case-sensitive ==.
			WinTextBox b = (WinTextBox)cellInsertion_OrdId.CellEditorManager.TemplateControl;
			// The cast expects the code cell's editor template to be a WinTextBox; any other
			// editor throws InvalidCastException here.
			b.TextBoxArea.CharacterCasing = CharacterCasing.Upper;

		}

		/// <summary>
		/// Rebinds the list grid, shows only the Code and Text columns, then refreshes both buttons
		/// and the grid sizes; it runs at startup and after every add or remove.
		/// </summary>
		private void PopulateCustomAccessoriesGrid(Wiz000WizardData wizardData)
		{
			//Populate Static Grid
			bsAccessories.DataSource=null;
			// Setting the same list instance again would not rebind. Clearing the source first
			// makes the grid pick up added and removed items.
			bsAccessories.DataSource = wizardData.SelectedValve.Components.CustomAccessories;

			// hide all columns, then show only needed ones
			foreach (Column col in grid.Columns)
				col.Visible = false;

			// Only Code and Text are shown. The Selected column stays hidden.
			colCode.Visible = true;
			// The 80-pixel width matches the fixed 80-pixel width of the insertion grid's code
			// column.
			colCode.VisibleIndex = 0;
			colCode.Width = 80;
			colText.Visible = true;
			colText.VisibleIndex = 1;
			colText.Width = 100;

			// Re-evaluated after every repopulation so the Add button matches the current list and
			// input.
			AcceptOrdIdChanges();
			// Remove follows the row count of the freshly bound grid, so it is disabled when the
			// list becomes empty.
			UpdateRemoveButton();
			// set the best column size for the grids
			this.gridInsertion_Resize(this, System.EventArgs.Empty);
			this.grid_Resize(this, System.EventArgs.Empty);
			this.gridInsertion_Resize(this, System.EventArgs.Empty);


		}
	
		/// <summary>
		/// Enables Add only when the code clashes with none of the valve's Accessories, matches one
		/// letter plus two digits (e.g. "A01" passes, "A1" and "AB1" fail), and the valve accepts
		/// it. A null or empty code fails the pattern test and leaves Add disabled.
		/// </summary>
		protected void AcceptOrdIdChanges()
		{
			// The "as" cast yields null for an unset or non-string value, and null then goes
			// through the duplicate and pattern checks.
			string ordId =  this.cellInsertion_OrdId.Value as string;

			string validationError= string.Empty;
			bool isValid = string.IsNullOrEmpty(validationError);
			if (isValid)
			{
				// For example, if the valve already has an accessory coded "A01", typing "a01"
				// arrives as "A01" and matches, so Add stays disabled.
				validationError = IsAccessoryDuplicated(ordId);
				isValid = string.IsNullOrEmpty(validationError);
			}

			if (isValid)
			{
				Regex ordPattern = new Regex("^[A-Z][0-9][0-9]$",
					RegexOptions.IgnoreCase| RegexOptions.Compiled| RegexOptions.Singleline|RegexOptions.CultureInvariant);

				// IgnoreCase lets "a01" pass here even without the upper-casing editor.
				isValid = ordPattern.IsMatch(ordId ?? string.Empty);

			}
			// Runs only after the format check passes; a false result from the valve disables Add
			// even for a well-formed, unique code.
			if (isValid)
				isValid = Pelvirel.Valvestar.Core.Valves.Components.IsSteelBellowAccessoryApplicable(ordId, new Pelvirel.Valvestar.Core.Common.WeakReference<Valve>(this._wizardData.SelectedValve));

			//toggle btnAdd
			this.buttonAdd.Enabled = isValid;


		}
	
		/// <summary>
		/// With zero data rows Remove is disabled, so the remove handler runs only while the list
		/// has rows.
		/// </summary>
		protected void UpdateRemoveButton()
		{
			//toggle btnRemove
			bool isAnythingToRemove = grid.DataRows.Count>0;
			this.buttonRemove.Enabled = isAnythingToRemove;
		}

		/// <summary>
		/// Returns null when no accessory has this code. Otherwise returns the formatted conflict
		/// message for the first match.
		/// </summary>
		public string IsAccessoryDuplicated(string ordId)
		{
			// Scans the valve's Accessories collection, not the CustomAccessories list that the
			// grid shows; the first equal code ends the scan.
			foreach (Pelvirel.Valvestar.Core.Valves.Components.Accessory a in this._wizardData.SelectedValve.Components.Accessories)
			{
				if(a.Code == ordId)
				{
					// ordId is passed as the first format argument of the localized message.
					return string.Format(Pelvirel.Valvestar.Core.Utils.GetResourceString("ConflictOrd_Message"), ordId);
				}
			}
			return null;
		}

	#region ZONE_ = XCEED RELATED METHODS =
	private void grid_Resize(object sender, System.EventArgs e)
	{
		// colText's index is 1 once PopulateCustomAccessoriesGrid has run; it is passed to the
		// shared column sizing helper.
		Utils.ResizeGridColumns(this.grid, this.colText.VisibleIndex);
	}

	/// <summary>
	/// Apply best size for columns
	/// </summary>
	private void gridInsertion_Resize(object sender, System.EventArgs e)
	{
		Utils.ResizeGridColumns(this.gridInsertion, columnText.VisibleIndex);
		// Recomputes the insertion grid's height as well, since that grid is docked at the top and
		// holds only a header and a footer row.
		Utils.SetActualGridHeight(this.gridInsertion);
	}


	#endregion ZONE

		#endregion //Methods

		#region ZONE_(Handlers)

		#region ZONE_(buttons' click)

		/// <summary>
		/// Example: code "B12" with text "Seal" is added to the valve, the grid is rebound, and
		/// both input cells are cleared for the next entry.
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			// Relies on the Add button having been enabled by the last validation of the code
			// cell.
			this._wizardData.SelectedValve.Components.CustomAccessories.Add((string)cellInsertion_OrdId.Value,(string)cellInsertion_Text.Value);
			// Rebinding shows the new item and enables Remove now that the list has at least one
			// row.
			this.PopulateCustomAccessoriesGrid(this._wizardData);
			this.grid.Refresh();
			// Clearing the code raises its ValueChanged, which validates again and resets the Add
			// button.
			this.cellInsertion_OrdId.Value = string.Empty;
			// Only the code cell triggers validation, so clearing the description just resizes the
			// insertion grid.
			this.cellInsertion_Text.Value = string.Empty;
		}
		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			// The current item of the grid's binding is the selected row. Remove is enabled only
			// while the grid has rows.
			Pelvirel.Valvestar.Core.Valves.Components.CustomAccessory acc = (Pelvirel.Valvestar.Core.Valves.Components.CustomAccessory)this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].Current;
			// With SelectionMode.One on the grid, at most one accessory is removed per click.
			this._wizardData.SelectedValve.Components.CustomAccessories.Remove(acc);
			// Repopulating also updates the Remove button for the shortened list.
			this.PopulateCustomAccessoriesGrid(this._wizardData);
			this.grid.Refresh();
		}

		#endregion //buttons

		#region ZONE_(*_ValueChanged)
			/// <summary>
			/// Wired to the code cell's ValueChanged in InitializeComponent; it also fires when
			/// buttonAdd_Click clears the cell.
			/// </summary>
			private void cellInsertion_OrdId_ValueChanged(object sender, System.EventArgs e)
			{
				// Validation runs on every change of the code, so the Add button follows the typed
				// text.
				AcceptOrdIdChanges();
						
				// set the best column size for the grids
				this.gridInsertion_Resize(this, System.EventArgs.Empty);
			}
			private void cellInsertion_Text_ValueChanged(object sender, System.EventArgs e)
			{
				// set the best column size for the grids
				this.gridInsertion_Resize(this, System.EventArgs.Empty);
			}
		#endregion // ValueChanged

		#region ZONE_(BS *_Changing)

		private void bsAccessories_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
		{
		}
		#endregion //BS

		#endregion //Handlers

		#region Windows Form Designer generated code

		/// <summary>
		/// bsAccessories was created with the components container, so it is disposed here together
		/// with the container.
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

		/// <summary>
		/// Dock order follows reverse add order: gridInsertion and panelAddButton stack at the top,
		/// panelButtons and panelRemoveButton stack at the bottom, and the read-only list grid
		/// fills the space left. bsAccessories starts out typed to CustomAccessoryList so the Code,
		/// Text and Selected columns exist; PopulateCustomAccessoriesGrid later replaces it with
		/// the valve's live list.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.grid = new Xceed.Grid.GridControl();
			this.colCode = new Xceed.Grid.DataBoundColumn();
			this.colText = new Xceed.Grid.DataBoundColumn();
			this.colSelected = new Xceed.Grid.DataBoundColumn();
			this.rowDataTemplate = new Xceed.Grid.DataRow();
			this.cellrowDataTemplateCode = new Xceed.Grid.DataCell();
			this.cellrowDataTemplateText = new Xceed.Grid.DataCell();
			this.cellrowDataTemplateSelected = new Xceed.Grid.DataCell();
			this.bsAccessories = new System.Windows.Forms.BindingSource(this.components);
			this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
			this.cellrowColumnManagerCode = new Xceed.Grid.ColumnManagerCell();
			this.cellrowColumnManagerText = new Xceed.Grid.ColumnManagerCell();
			this.cellrowColumnManagerSelected = new Xceed.Grid.ColumnManagerCell();
			this.regularExpressionCriterion_cellTemplate_ORDID = new Xceed.Validation.RegularExpressionCriterion();
			this.regularExpressionCriterion_cellInsert_ORDID = new Xceed.Validation.RegularExpressionCriterion();
			this.regularExpressionCriterion1 = new Xceed.Validation.RegularExpressionCriterion();
			this.cellInsertion_OrdId = new Xceed.Grid.ValueCell();
			this.regularExpressionCriterion3 = new Xceed.Validation.RegularExpressionCriterion();
			this.regularExpressionCriterion2 = new Xceed.Validation.RegularExpressionCriterion();
			this.gridInsertion = new Xceed.Grid.GridControl();
			this.columnOrdId = new Xceed.Grid.Column();
			this.columnText = new Xceed.Grid.Column();
			this.rowInsertionTemplate = new Xceed.Grid.DataRow();
			this.cellrowInsertionTemplatecolumn1 = new Xceed.Grid.DataCell();
			this.cellrowInsertionTemplatecolumn2 = new Xceed.Grid.DataCell();
			this.rowInsertionColumnManager = new Xceed.Grid.ColumnManagerRow();
			this.cellInsertionColumnManager_OrdId = new Xceed.Grid.ColumnManagerCell();
			this.cellInsertionColumnManager_Description = new Xceed.Grid.ColumnManagerCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellInsertion_Text = new Xceed.Grid.ValueCell();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.panelRemoveButton = new System.Windows.Forms.Panel();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.panelAddButton = new System.Windows.Forms.TableLayoutPanel();
			this.labelWarning = new System.Windows.Forms.Label();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsAccessories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridInsertion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowInsertionTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowInsertionColumnManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			this.panelRemoveButton.SuspendLayout();
			this.panelAddButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(409, 18);
			this.buttonOk.Margin = new System.Windows.Forms.Padding(0);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(494, 18);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonOk);
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(12, 321);
			this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(569, 41);
			this.panelButtons.TabIndex = 3;
			// 
			// grid
			// 
			this.grid.AllowCellNavigation = false;
			this.grid.BackColor = System.Drawing.SystemColors.Control;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.grid.Columns.Add(this.colCode);
			this.grid.Columns.Add(this.colText);
			this.grid.Columns.Add(this.colSelected);
			this.grid.DataRowTemplate = this.rowDataTemplate;
			this.grid.DataSource = this.bsAccessories;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.ErrorBehaviors = ((Xceed.Grid.ErrorBehaviors)(511));
			this.grid.FixedColumnSplitter.Visible = false;
			this.grid.FixedHeaderRows.Add(this.rowColumnManager);
			this.grid.Location = new System.Drawing.Point(12, 87);
			this.grid.Margin = new System.Windows.Forms.Padding(0);
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RowSelectorPane.Visible = false;
			this.grid.RowSelectorPane.Width = 21;
			this.grid.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.grid.SingleClickEdit = true;
			this.grid.Size = new System.Drawing.Size(569, 189);
			this.grid.TabIndex = 4;
			this.grid.ValueMember = "ORDID";
			this.grid.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.grid.Resize += new System.EventHandler(this.grid_Resize);
			this.grid.ClientSizeChanged += new System.EventHandler(this.grid_Resize);
			// 
			// colCode
			// 
			this.colCode.Title = "Code";
			this.colCode.VisibleIndex = 0;
			this.colCode.Initialize("Code");
			// 
			// colText
			// 
			this.colText.Title = "Text";
			this.colText.VisibleIndex = 1;
			this.colText.Initialize("Text");
			// 
			// colSelected
			// 
			this.colSelected.Title = "Selected";
			this.colSelected.VisibleIndex = 2;
			this.colSelected.Initialize("Selected");
			// 
			// rowDataTemplate
			// 
			this.rowDataTemplate.AutoHeightMode = Xceed.Grid.AutoHeightMode.AsNeeded;
			this.rowDataTemplate.BackColor = System.Drawing.SystemColors.Window;
			this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateCode);
			this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateText);
			this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateSelected);
			this.rowDataTemplate.FitHeightToEditors = true;
			this.rowDataTemplate.MinHeight = 21;
			// 
			// cellrowDataTemplateCode
			// 
			this.cellrowDataTemplateCode.Initialize("Code");
			// 
			// cellrowDataTemplateText
			// 
			this.cellrowDataTemplateText.Initialize("Text");
			// 
			// cellrowDataTemplateSelected
			// 
			this.cellrowDataTemplateSelected.Initialize("Selected");
			// 
			// bsAccessories
			// 
			this.bsAccessories.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.CustomAccessoryList);
			this.bsAccessories.Filter = "";
			this.bsAccessories.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bsAccessories_AddingNew);
			// 
			// rowColumnManager
			// 
			this.rowColumnManager.Cells.Add(this.cellrowColumnManagerCode);
			this.rowColumnManager.Cells.Add(this.cellrowColumnManagerText);
			this.rowColumnManager.Cells.Add(this.cellrowColumnManagerSelected);
			this.rowColumnManager.Visible = false;
			// 
			// cellrowColumnManagerCode
			// 
			this.cellrowColumnManagerCode.Initialize("Code");
			// 
			// cellrowColumnManagerText
			// 
			this.cellrowColumnManagerText.Initialize("Text");
			// 
			// cellrowColumnManagerSelected
			// 
			this.cellrowColumnManagerSelected.Initialize("Selected");
			// 
			// regularExpressionCriterion_cellTemplate_ORDID
			// 
			this.regularExpressionCriterion_cellTemplate_ORDID.CaseSensitive = false;
			this.regularExpressionCriterion_cellTemplate_ORDID.CriterionName = "cellTemplate_ORDID Criterion";
			this.regularExpressionCriterion_cellTemplate_ORDID.RegularExpression = "^[A-Za-z][\\d][\\d]$";
			this.regularExpressionCriterion_cellTemplate_ORDID.RequiredField = true;
			this.regularExpressionCriterion_cellTemplate_ORDID.Trim = true;
			// 
			// regularExpressionCriterion_cellInsert_ORDID
			// 
			this.regularExpressionCriterion_cellInsert_ORDID.CaseSensitive = false;
			this.regularExpressionCriterion_cellInsert_ORDID.CriterionName = "cellInsert_ORDID Criterion";
			this.regularExpressionCriterion_cellInsert_ORDID.RegularExpression = "^[A-Za-z][\\d][\\d]$";
			this.regularExpressionCriterion_cellInsert_ORDID.RequiredField = true;
			this.regularExpressionCriterion_cellInsert_ORDID.Trim = true;
			// 
			// regularExpressionCriterion1
			// 
			this.regularExpressionCriterion1.CaseSensitive = false;
			this.regularExpressionCriterion1.CriterionName = "cellDataTemplate_ORDID Criterion";
			this.regularExpressionCriterion1.RegularExpression = "^[A-Za-z][0-9][0-9]$";
			this.regularExpressionCriterion1.RequiredField = true;
			this.regularExpressionCriterion1.Trim = true;
			// 
			// cellInsertion_OrdId
			// 
			this.cellInsertion_OrdId.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellInsertion_OrdId.ValueChanged += new System.EventHandler(this.cellInsertion_OrdId_ValueChanged);
			this.cellInsertion_OrdId.Initialize("column1");
			// 
			// regularExpressionCriterion3
			// 
			this.regularExpressionCriterion3.CaseSensitive = false;
			this.regularExpressionCriterion3.CriterionName = "cellInsertion_OrdId Criterion";
			this.regularExpressionCriterion3.RegularExpression = "^[A-Za-z][0-9][0-9]$";
			this.regularExpressionCriterion3.Trim = true;
			// 
			// regularExpressionCriterion2
			// 
			this.regularExpressionCriterion2.CaseSensitive = false;
			this.regularExpressionCriterion2.CriterionName = "cellInsertionRow_ORDID Criterion";
			this.regularExpressionCriterion2.RegularExpression = "^[A-Za-z][0-9][0-9]$";
			this.regularExpressionCriterion2.RequiredField = true;
			this.regularExpressionCriterion2.Trim = true;
			// 
			// gridInsertion
			// 
			this.gridInsertion.BackColor = System.Drawing.SystemColors.Control;
			this.gridInsertion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridInsertion.Columns.Add(this.columnOrdId);
			this.gridInsertion.Columns.Add(this.columnText);
			this.gridInsertion.DataRowTemplate = this.rowInsertionTemplate;
			this.gridInsertion.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridInsertion.FixedColumnSplitter.ReportStyle.Visible = false;
			this.gridInsertion.FixedColumnSplitter.Visible = false;
			this.gridInsertion.FixedHeaderRows.Add(this.rowInsertionColumnManager);
			this.gridInsertion.FooterRows.Add(this.valueRow1);
			this.gridInsertion.Location = new System.Drawing.Point(12, 15);
			this.gridInsertion.Margin = new System.Windows.Forms.Padding(0);
			this.gridInsertion.Name = "gridInsertion";
			this.gridInsertion.RowSelectorPane.Visible = false;
			this.gridInsertion.RowSelectorPane.Width = 21;
			this.gridInsertion.ScrollBars = ((Xceed.Grid.GridScrollBars)((Xceed.Grid.GridScrollBars.Horizontal | Xceed.Grid.GridScrollBars.Automatic)));
			this.gridInsertion.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridInsertion.ShowFocusRectangle = false;
			this.gridInsertion.ShowTreeLines = false;
			this.gridInsertion.SingleClickEdit = true;
			this.gridInsertion.Size = new System.Drawing.Size(569, 37);
			this.gridInsertion.TabIndex = 6;
			this.gridInsertion.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.gridInsertion.Resize += new System.EventHandler(this.gridInsertion_Resize);
			this.gridInsertion.ClientSizeChanged += new System.EventHandler(this.gridInsertion_Resize);
			// 
			// columnOrdId
			// 
			this.columnOrdId.CanBeGrouped = false;
			this.columnOrdId.CanBeSorted = false;
			this.columnOrdId.MaxWidth = 80;
			this.columnOrdId.MinWidth = 80;
			this.columnOrdId.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnOrdId.Title = "OrderCode";
			this.columnOrdId.VisibleIndex = 0;
			this.columnOrdId.Width = 80;
			this.columnOrdId.Initialize("column1", typeof(string));
			// 
			// columnText
			// 
			this.columnText.CanBeGrouped = false;
			this.columnText.CanBeSorted = false;
			this.columnText.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnText.Title = "Description";
			this.columnText.VisibleIndex = 1;
			this.columnText.Initialize("column2", typeof(string));
			// 
			// rowInsertionTemplate
			// 
			this.rowInsertionTemplate.Cells.Add(this.cellrowInsertionTemplatecolumn1);
			this.rowInsertionTemplate.Cells.Add(this.cellrowInsertionTemplatecolumn2);
			this.rowInsertionTemplate.MaxHeight = 0;
			// 
			// cellrowInsertionTemplatecolumn1
			// 
			this.cellrowInsertionTemplatecolumn1.Initialize("column1");
			// 
			// cellrowInsertionTemplatecolumn2
			// 
			this.cellrowInsertionTemplatecolumn2.Initialize("column2");
			// 
			// rowInsertionColumnManager
			// 
			this.rowInsertionColumnManager.AllowColumnReorder = false;
			this.rowInsertionColumnManager.AllowSort = false;
			this.rowInsertionColumnManager.AutoHeightMode = Xceed.Grid.AutoHeightMode.AsNeeded;
			this.rowInsertionColumnManager.Cells.Add(this.cellInsertionColumnManager_OrdId);
			this.rowInsertionColumnManager.Cells.Add(this.cellInsertionColumnManager_Description);
			this.rowInsertionColumnManager.FitHeightToEditors = true;
			this.rowInsertionColumnManager.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.rowInsertionColumnManager.HotTracking = false;
			this.rowInsertionColumnManager.MaxHeight = -1;
			this.rowInsertionColumnManager.MinHeight = 21;
			this.rowInsertionColumnManager.ReadOnly = true;
			// 
			// cellInsertionColumnManager_OrdId
			// 
			this.cellInsertionColumnManager_OrdId.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellInsertionColumnManager_OrdId.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellInsertionColumnManager_OrdId.Initialize("column1");
			// 
			// cellInsertionColumnManager_Description
			// 
			this.cellInsertionColumnManager_Description.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellInsertionColumnManager_Description.HotTracking = false;
			this.cellInsertionColumnManager_Description.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellInsertionColumnManager_Description.Initialize("column2");
			// 
			// valueRow1
			// 
			this.valueRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.AsNeeded;
			this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow1.Cells.Add(this.cellInsertion_OrdId);
			this.valueRow1.Cells.Add(this.cellInsertion_Text);
			this.valueRow1.FitHeightToEditors = true;
			this.valueRow1.MaxHeight = 21;
			this.valueRow1.MinHeight = 21;
			this.valueRow1.ShowTreeLine = true;
			this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellInsertion_Text
			// 
			this.cellInsertion_Text.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Default;
			this.cellInsertion_Text.ValueChanged += new System.EventHandler(this.cellInsertion_Text_ValueChanged);
			this.cellInsertion_Text.Initialize("column2");
			// 
			// buttonAdd
			// 
			this.buttonAdd.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonAdd.Location = new System.Drawing.Point(494, 5);
			this.buttonAdd.Margin = new System.Windows.Forms.Padding(0);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonAdd.TabIndex = 0;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// panelRemoveButton
			// 
			this.panelRemoveButton.Controls.Add(this.buttonRemove);
			this.panelRemoveButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelRemoveButton.Location = new System.Drawing.Point(12, 276);
			this.panelRemoveButton.Name = "panelRemoveButton";
			this.panelRemoveButton.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.panelRemoveButton.Size = new System.Drawing.Size(569, 45);
			this.panelRemoveButton.TabIndex = 7;
			// 
			// buttonRemove
			// 
			this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRemove.Location = new System.Drawing.Point(494, 5);
			this.buttonRemove.Margin = new System.Windows.Forms.Padding(0);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(75, 23);
			this.buttonRemove.TabIndex = 0;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// panelAddButton
			// 
			this.panelAddButton.AutoSize = true;
			this.panelAddButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelAddButton.ColumnCount = 3;
			this.panelAddButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelAddButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
			this.panelAddButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
			this.panelAddButton.Controls.Add(this.buttonAdd, 2, 1);
			this.panelAddButton.Controls.Add(this.labelWarning, 0, 1);
			this.panelAddButton.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAddButton.Location = new System.Drawing.Point(12, 52);
			this.panelAddButton.Margin = new System.Windows.Forms.Padding(0);
			this.panelAddButton.Name = "panelAddButton";
			this.panelAddButton.RowCount = 3;
			this.panelAddButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.panelAddButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelAddButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
			this.panelAddButton.Size = new System.Drawing.Size(569, 35);
			this.panelAddButton.TabIndex = 8;
			// 
			// labelWarning
			// 
			this.labelWarning.AutoSize = true;
			this.labelWarning.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelWarning.Location = new System.Drawing.Point(3, 5);
			this.labelWarning.Name = "labelWarning";
			this.labelWarning.Size = new System.Drawing.Size(481, 23);
			this.labelWarning.TabIndex = 1;
			this.labelWarning.Text = "Order Code should be unique, contain first Latin character and two digits (like \"" +
				"A01\") ";
			// 
			// FormEditValveCustomAccessories
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(593, 374);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.panelRemoveButton);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelAddButton);
			this.Controls.Add(this.gridInsertion);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "FormEditValveCustomAccessories";
			this.Padding = new System.Windows.Forms.Padding(12, 15, 12, 12);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " ";
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsAccessories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridInsertion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowInsertionTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowInsertionColumnManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			this.panelRemoveButton.ResumeLayout(false);
			this.panelAddButton.ResumeLayout(false);
			this.panelAddButton.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	
	}
}
