/*
 * Lets the user enter a serial number and a nameplate date for each physical unit of every valve
 * in a project, with one grid row per unit. The constructor builds the grid, applies localized
 * titles, then walks the project's sizings and valves to add the rows. Each editable row keeps a
 * reference to its Valve in a cell Tag. Edits stay in the grid until OK, when btnOk_Click empties
 * each valve's nameplate list and rebuilds it from the tagged rows, changing the Valve objects
 * reached through the project.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Valves;

using Xceed.Grid;

namespace Pelvirel.Valvestar.UI.Forms.DialogForms
{
	/// <summary>
	/// Only the serialNo and date columns accept input; the sizingNo, article, orderCode, valveNo
	/// and index columns are read-only.
	/// </summary>
	public class FormValveSerialSetup : Form
	{
		/// <summary>
		/// Set by fillTheGrid and read again by btnOk_Click, which walks the same sizings and
		/// valves; when it is null, OK changes nothing.
		/// </summary>
		Project currentProject;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Cells are reached by field name, such as serialNo or date, not through the column and
		/// cell variables below.
		/// </summary>
		private Xceed.Grid.GridControl gridSerialSetup;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		/// <summary>
		/// Its VisibleIndex, 3 as set in InitializeComponent, is passed to Utils.ResizeGridColumns
		/// whenever the grid resizes.
		/// </summary>
		private Xceed.Grid.Column colOrderCode;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		/// <summary>
		/// Bound to valveNo and hidden; it holds the 1-based unit number within one valve.
		/// </summary>
		private Xceed.Grid.Column column4;
		private Xceed.Grid.DataCell celldataRowTemplate1column4;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
		private Xceed.Grid.Column column5;
		private Xceed.Grid.DataCell celldataRowTemplate1column5;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column5;
		private Xceed.Grid.Column column6;
		private Xceed.Grid.DataCell celldataRowTemplate1column6;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column6;
		/// <summary>
		/// Bound to index and placed first through VisibleIndex 0, so the running row number shows
		/// at the left edge.
		/// </summary>
		private Xceed.Grid.Column column7;
		private Xceed.Grid.DataCell celldataRowTemplate1column7;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column7;

		/// <summary>
		/// The order matters: the columns must exist before loadGridTitle sets their titles and
		/// before fillTheGrid adds rows whose cells are found by field name.
		/// </summary>
		public FormValveSerialSetup(Project cProject)
		{
			InitializeComponent();

			loadGridTitle();
			fillTheGrid(cProject);
		}

		private void loadGridTitle()
		{
			// These localized titles replace the designer texts, so they must run after
			// InitializeComponent.
			this.Text = Utils.GetResourceString("FormValveSerialSetup.Title");
			// The column variables map to field names set in InitializeComponent; for example
			// column5 is serialNo and column7 is index.
			column1.Title = Utils.GetResourceString("FormValveSerialSetup.TagNo");
			column2.Title = Utils.GetResourceString("FormValveSerialSetup.ArticleNo");
			colOrderCode.Title = Utils.GetResourceString("FormValveSerialSetup.OrderCode");
			column4.Title = Utils.GetResourceString("FormValveSerialSetup.ValveNo");
			column5.Title = Utils.GetResourceString("FormValveSerialSetup.SerialNo");
			column6.Title = Utils.GetResourceString("FormValveSerialSetup.Date");
			column7.Title = Utils.GetResourceString("FormValveSerialSetup.IndexNo");
	}

		/// <summary>
		/// Adds one row per physical unit. For example, a valve with QuantityOfValves 3 gives rows
		/// with valveNo 1, 2 and 3, read from AdditFieldsForNameplate[0..2]. A null or empty
		/// project gives only the trailing row.
		/// </summary>
		private void fillTheGrid(Project cProject)
		{
			// For two valves with quantities 2 and 1, the index column reads 1, 2 and 3.
			int count = 0;

			currentProject = cProject;

			if (currentProject != null && currentProject.Sizings != null && currentProject.Sizings.Count > 0)
			{
				for (int i = 0; i < currentProject.Sizings.Count; i++)
				{
					Sizing tempSizing = currentProject.Sizings[i];

					if (tempSizing != null && tempSizing.Valves != null && tempSizing.Valves.Count > 0)
					{
						for (int j = 0; j < tempSizing.Valves.Count; j++)
						{
							Valve currentValve = tempSizing.Valves[j];

							if (currentValve != null)
							{
								// A quantity of zero or less adds no rows for that valve.
								for (int k = 1; k < currentValve.QuantityOfValves + 1; k++)
								{
									// The running count keeps numbering across all sizings, so
									// index is unique for the whole project.
									count++;

									// Each following line addresses the row just added as
									// DataRows[Count - 1].
									gridSerialSetup.DataRows.AddNew();

									gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["index"].Value = count.ToString();

									// Every unit of every valve in one sizing repeats that
									// sizing's TagNo.
									gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["sizingNo"].Value = tempSizing.TagNo;
									gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["article"].Value = currentValve.ArticleNumber;
									gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["orderCode"].Value = OnePageReportController.GetValve_OrderCode(currentValve);
									// The valve column is hidden, but btnOk reads it to find the
									// nameplate slot, so it must stay in the grid.
									gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["valveNo"].Value = k.ToString();

									// A valve may hold fewer nameplate entries than its quantity.
									// Missing or null slots are shown blank.
									if (currentValve.AdditFieldsForNameplate.Count > k - 1 && currentValve.AdditFieldsForNameplate[k - 1] != null)
									{
										// Only the serialNo Tag is read back by btnOk_Click; the
										// date Tag is set to the same Valve.
										gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["serialNo"].Tag = tempSizing.Valves[j];
										gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["serialNo"].Value = currentValve.AdditFieldsForNameplate[k - 1].SerialNumberForNameplate;

										gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["date"].Tag = tempSizing.Valves[j];

										// DateForNameplate is stored as text; Convert.ToDateTime
										// parses it in the current culture to fill the
										// DateTime-typed date column.
										if (currentValve.AdditFieldsForNameplate[k - 1].DateForNameplate != null)
										{
											gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["date"].Value = Convert.ToDateTime(currentValve.AdditFieldsForNameplate[k - 1].DateForNameplate);
										}
										else
										{
											gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["date"].Value = null;
										}
									}
									else
									{
										// Units without a stored entry still get the Tag, so OK
										// creates an entry for them, with an empty serial if the
										// user leaves it blank.
										gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["serialNo"].Tag = tempSizing.Valves[j];
										gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["serialNo"].Value = "";

										gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["date"].Tag = tempSizing.Valves[j];
										gridSerialSetup.DataRows[gridSerialSetup.DataRows.Count - 1].Cells["date"].Value = null;

									}
								}
							}
						}
					}
				}
			}

			// This row gets no Tag, so btnOk ignores it.
			gridSerialSetup.DataRows.AddNew();
		}

		/// <summary>
		/// Wired to the orderCode cell's ValidationError event in InitializeComponent; its body is
		/// empty.
		/// </summary>
		private void celldataRowTemplate1column3_ValidationError(object sender, CellValidationErrorEventArgs e)
		{

		}

		/// <summary>
		/// Rebuilds every valve's nameplate list from the grid. The dialog closes with OK after
		/// this runs, and Cancel writes nothing back.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			if (currentProject != null && currentProject.Sizings != null && currentProject.Sizings.Count > 0)
			{
				for (int i = 0; i < currentProject.Sizings.Count; i++)
				{
					Sizing tempSizing = currentProject.Sizings[i];

					if (tempSizing != null && tempSizing.Valves != null && tempSizing.Valves.Count > 0)
					{
						for (int j = 0; j < tempSizing.Valves.Count; j++)
						{
							Valve currentValve = tempSizing.Valves[j];

							if (currentValve != null)
							{
								// Clearing first means units removed since the dialog opened lose
								// their entries, and a valve with no rows ends with an empty list.
								currentValve.AdditFieldsForNameplate.Clear();
							}
						}
					}
				}

				// Add appends, so an entry lands at valveNo - 1 only because each valve's rows
				// come in ascending valveNo. Sorting is disabled on every column, which keeps that
				// order.
				for (int i = 0; i < gridSerialSetup.DataRows.Count; i++)
				{
					// The Valve reference stored in the Tag maps a row back to its valve. Rows
					// without one, such as the trailing row, are skipped.
					Valve tempValve = (Valve)gridSerialSetup.DataRows[i].Cells["serialNo"].Tag;

					if (tempValve != null)
					{
						// Stays 0 when the valveNo cell is empty, so such a row writes to the
						// first slot.
						int tempValveNo = 0;

						if (gridSerialSetup.DataRows[i].Cells["valveNo"].Value != null)
						{
							// valveNo is 1-based in the grid, so subtracting 1 gives the list
							// index.
							tempValveNo = Convert.ToInt32(gridSerialSetup.DataRows[i].Cells["valveNo"].Value) - 1;
						}

						// Negative only when valveNo is 0 or less, and such rows are dropped.
						if (tempValveNo >= 0)
						{
							// Ensures the Add below has a list to append to.
							if (tempValve.AdditFieldsForNameplate == null)
								tempValve.AdditFieldsForNameplate = new List<AdditionalFieldsForNameplate>();

							// A non-null entry already at the slot is overwritten; otherwise a new
							// one is appended. After the clear above, a valve with rows valveNo 1
							// and 2 takes the append branch both times, with count 0 then 1.
							// Overwriting happens only when a later row targets a slot that is
							// already filled.
							if (tempValve.AdditFieldsForNameplate.Count > tempValveNo && tempValve.AdditFieldsForNameplate[tempValveNo] != null)
							{
								// A blank serial becomes an empty string and a blank date becomes
								// null, the same defaults as in the append branch.
								string serialNumberForNameplate = "";
								string dateForNameplate = null;

								if (gridSerialSetup.DataRows[i].Cells["serialNo"].Value != null)
								{
									serialNumberForNameplate = gridSerialSetup.DataRows[i].Cells["serialNo"].Value.ToString();
								}

								if (gridSerialSetup.DataRows[i].Cells["date"].Value != null)
								{
									// The date is stored as text in the current culture's format.
									// The grid reads it back with Convert.ToDateTime, so both
									// sides must use the same culture.
									dateForNameplate = gridSerialSetup.DataRows[i].Cells["date"].Value.ToString();
								}

								tempValve.AdditFieldsForNameplate[tempValveNo].SerialNumberForNameplate = serialNumberForNameplate;
								tempValve.AdditFieldsForNameplate[tempValveNo].DateForNameplate = dateForNameplate;
							}
							else
							{
								string serialNumberForNameplate = "";
								string dateForNameplate = null;

								if (gridSerialSetup.DataRows[i].Cells["serialNo"].Value != null)
								{
									serialNumberForNameplate = gridSerialSetup.DataRows[i].Cells["serialNo"].Value.ToString();
								}

								if (gridSerialSetup.DataRows[i].Cells["date"].Value != null)
								{
									dateForNameplate = gridSerialSetup.DataRows[i].Cells["date"].Value.ToString();
								}

								// The constructor takes the serial first, then the date text.
								tempValve.AdditFieldsForNameplate.Add(new AdditionalFieldsForNameplate(serialNumberForNameplate, dateForNameplate));
								tempValve.AdditFieldsForNameplate = tempValve.AdditFieldsForNameplate;
							}
						}
					}
				}
			}
		}

		private void column1_SortDirectionChanged(object sender, EventArgs e)
		{

		}

		private void column7_SortDirectionChanged(object sender, EventArgs e)
		{

		}

		private void gridSerialSetup_AddingDataRow(object sender, AddingDataRowEventArgs e)
		{

		}

		private void column2_SortDirectionChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Runs on every resize of the grid, passing colOrderCode's visible position to
		/// Utils.ResizeGridColumns.
		/// </summary>
		private void gridSerialSetup_Resize(object sender, EventArgs e)
		{
			Utils.ResizeGridColumns(gridSerialSetup, colOrderCode.VisibleIndex);
		}

		/// <summary>
		/// The designer container is disposed only on an explicit dispose; the base Form then
		/// releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds seven columns bound by field name, a template row whose cells use the same
		/// fields, and a fixed header row that forbids column reordering and sorting. The designer
		/// titles set here are replaced later by loadGridTitle. AcceptButton and CancelButton map
		/// Enter to OK and Escape to Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormValveSerialSetup));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.gridSerialSetup = new Xceed.Grid.GridControl();
			this.column1 = new Xceed.Grid.Column();
			this.column2 = new Xceed.Grid.Column();
			this.colOrderCode = new Xceed.Grid.Column();
			this.column4 = new Xceed.Grid.Column();
			this.column5 = new Xceed.Grid.Column();
			this.column6 = new Xceed.Grid.Column();
			this.column7 = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column5 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column6 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column7 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column5 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column6 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column7 = new Xceed.Grid.ColumnManagerCell();
			((System.ComponentModel.ISupportInitialize)(this.gridSerialSetup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnCancel.Location = new System.Drawing.Point(637, 519);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(77, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnOk.Location = new System.Drawing.Point(549, 519);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(77, 22);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// gridSerialSetup
			// 
			this.gridSerialSetup.AllowCellNavigation = true;
			this.gridSerialSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridSerialSetup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridSerialSetup.ClipPartialLine = true;
			this.gridSerialSetup.Columns.Add(this.column1);
			this.gridSerialSetup.Columns.Add(this.column2);
			this.gridSerialSetup.Columns.Add(this.colOrderCode);
			this.gridSerialSetup.Columns.Add(this.column4);
			this.gridSerialSetup.Columns.Add(this.column5);
			this.gridSerialSetup.Columns.Add(this.column6);
			this.gridSerialSetup.Columns.Add(this.column7);
			this.gridSerialSetup.DataRowTemplate = this.dataRowTemplate1;
			this.gridSerialSetup.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("gridSerialSetup.ErrorIcon")));
			this.gridSerialSetup.FixedColumnSplitter.Visible = false;
			this.gridSerialSetup.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridSerialSetup.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.gridSerialSetup.Location = new System.Drawing.Point(12, 12);
			this.gridSerialSetup.Name = "gridSerialSetup";
			this.gridSerialSetup.SelectionBackColor = System.Drawing.SystemColors.Window;
			this.gridSerialSetup.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			this.gridSerialSetup.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridSerialSetup.ShowTreeLines = false;
			this.gridSerialSetup.SingleClickEdit = true;
			this.gridSerialSetup.Size = new System.Drawing.Size(702, 493);
			this.gridSerialSetup.TabIndex = 0;
			this.gridSerialSetup.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridSerialSetup_AddingDataRow);
			this.gridSerialSetup.Resize += new System.EventHandler(this.gridSerialSetup_Resize);
			// 
			// column1
			// 
			this.column1.CanBeGrouped = false;
			this.column1.CanBeSorted = false;
			this.column1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.column1.ReadOnly = true;
			this.column1.SortDirection = Xceed.Grid.SortDirection.None;
			this.column1.VisibleIndex = 1;
			this.column1.Width = 119;
			this.column1.SortDirectionChanged += new System.EventHandler(this.column1_SortDirectionChanged);
			this.column1.Initialize("sizingNo", typeof(string));
			// 
			// column2
			// 
			this.column2.CanBeGrouped = false;
			this.column2.CanBeSorted = false;
			this.column2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.column2.ReadOnly = true;
			this.column2.SortDirection = Xceed.Grid.SortDirection.None;
			this.column2.VisibleIndex = 2;
			this.column2.Width = 69;
			this.column2.SortDirectionChanged += new System.EventHandler(this.column2_SortDirectionChanged);
			this.column2.Initialize("article", typeof(string));
			// 
			// colOrderCode
			// 
			this.colOrderCode.CanBeGrouped = false;
			this.colOrderCode.CanBeSorted = false;
			this.colOrderCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.colOrderCode.ReadOnly = true;
			this.colOrderCode.SortDirection = Xceed.Grid.SortDirection.None;
			this.colOrderCode.VisibleIndex = 3;
			this.colOrderCode.Width = 163;
			this.colOrderCode.Initialize("orderCode", typeof(string));
			// 
			// column4
			// 
			this.column4.CanBeGrouped = false;
			this.column4.CanBeSorted = false;
			this.column4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.column4.ReadOnly = true;
			this.column4.SortDirection = Xceed.Grid.SortDirection.None;
			this.column4.Visible = false;
			this.column4.VisibleIndex = 4;
			this.column4.Width = 50;
			this.column4.Initialize("valveNo", typeof(string));
			// 
			// column5
			// 
			this.column5.CanBeGrouped = false;
			this.column5.CanBeSorted = false;
			this.column5.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.column5.SortDirection = Xceed.Grid.SortDirection.None;
			this.column5.VisibleIndex = 5;
			this.column5.Width = 147;
			this.column5.Initialize("serialNo", typeof(string));
			// 
			// column6
			// 
			this.column6.CanBeGrouped = false;
			this.column6.CanBeSorted = false;
			this.column6.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.column6.FormatSpecifier = "d";
			this.column6.SortDirection = Xceed.Grid.SortDirection.None;
			this.column6.VisibleIndex = 6;
			this.column6.Width = 118;
			this.column6.Initialize("date", typeof(System.DateTime));
			// 
			// column7
			// 
			this.column7.CanBeGrouped = false;
			this.column7.CanBeSorted = false;
			this.column7.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.column7.ReadOnly = true;
			this.column7.SortDirection = Xceed.Grid.SortDirection.None;
			this.column7.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.column7.VisibleIndex = 0;
			this.column7.Width = 28;
			this.column7.SortDirectionChanged += new System.EventHandler(this.column7_SortDirectionChanged);
			this.column7.Initialize("index", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column5);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column6);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column7);
			this.dataRowTemplate1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.dataRowTemplate1.Height = 22;
			this.dataRowTemplate1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRowTemplate1column1.Initialize("sizingNo");
			this.celldataRowTemplate1column2.Initialize("article");
			this.celldataRowTemplate1column3.ValidationError += new Xceed.Grid.CellValidationErrorEventHandler(this.celldataRowTemplate1column3_ValidationError);
			this.celldataRowTemplate1column3.Initialize("orderCode");
			this.celldataRowTemplate1column4.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.celldataRowTemplate1column4.Initialize("valveNo");
			this.celldataRowTemplate1column5.Initialize("serialNo");
			this.celldataRowTemplate1column6.Initialize("date");
			this.celldataRowTemplate1column7.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.celldataRowTemplate1column7.Initialize("index");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.AllowSort = false;
			this.columnManagerRow1.BackColor = System.Drawing.SystemColors.Control;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column4);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column5);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column6);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column7);
			this.columnManagerRow1.Height = 22;
			this.columnManagerRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1column1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.cellcolumnManagerRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellcolumnManagerRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1column1.Initialize("sizingNo");
			this.cellcolumnManagerRow1column2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.cellcolumnManagerRow1column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellcolumnManagerRow1column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1column2.Initialize("article");
			this.cellcolumnManagerRow1column3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.cellcolumnManagerRow1column3.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellcolumnManagerRow1column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1column3.Initialize("orderCode");
			this.cellcolumnManagerRow1column4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.cellcolumnManagerRow1column4.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellcolumnManagerRow1column4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1column4.Initialize("valveNo");
			this.cellcolumnManagerRow1column5.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.cellcolumnManagerRow1column5.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellcolumnManagerRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1column5.Initialize("serialNo");
			this.cellcolumnManagerRow1column6.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.cellcolumnManagerRow1column6.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellcolumnManagerRow1column6.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1column6.Initialize("date");
			this.cellcolumnManagerRow1column7.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1column7.Initialize("index");
			// 
			// FormValveSerialSetup
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(726, 554);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.gridSerialSetup);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormValveSerialSetup";
			this.Text = "Valve serial/date setup";
			((System.ComponentModel.ISupportInitialize)(this.gridSerialSetup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
