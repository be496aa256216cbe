/*
 * Windows Forms dialog that searches valves by product, type, medium, body material, lifting
 * device, bonnet, nozzle, article number and description. On Load, PopulateForm fills each
 * criteria combo from lookup data sets loaded for the UI culture, adds a blank -1 entry, selects
 * it and calls the matching change handler so each id field starts at -1. Changing the product
 * rebuilds the valve type list, and changing the type rebuilds and resets the body and lifting
 * device lists, so selections cascade downward. The search queries valves with some criteria,
 * merges the result into valveDataSet and narrows it with a DataView row filter built from the
 * rest. The capacity table and datasheet buttons act on the current row of the result grid.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.ValveFilter;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Valve search dialog. Every id field uses -1 to mean "no restriction", and each lookup combo
	/// gets a blank entry with id -1 so the user can pick it.
	/// </summary>
	public class FormValveFinder : System.Windows.Forms.Form
	{
		/// <summary>
		/// Passed to the valve query on each search; the medium combo's change handler overwrites
		/// it.
		/// </summary>
		private MediumType _mediumType = MediumType.Liquid;
		/// <summary>
		/// Loaded in PopulateForm; supplies products, bonnets, lifting characteristics and the
		/// product/type pairs in HASTYPES that limit the type list. Blank -1 rows are added to its
		/// tables in place.
		/// </summary>
		private ValveFilterDataSet _valveFilterDataSet;
		/// <summary>
		/// Holds the full ValveTypes, Bodies and Caps tables plus TheTypes and TheBodies, which the
		/// change handlers replace with filtered copies on each selection.
		/// </summary>
		private Core.DAL.Types.TypeInfoDataSet _typeInfoDataSet;
		/// <summary>
		/// _valveTypeId, _bodyMaterialId and _liftingDeviceId are not passed to GetValves; they are
		/// applied only in the row filter after the query.
		/// </summary>
		private int _valveTypeId;
		private int _bodyMaterialId;
		private int _liftingDeviceId;
		/// <summary>
		/// _productId and _bonnetId go to GetValves; _productId also decides which types
		/// comboProducts_Changed lists.
		/// </summary>
		private int _productId;
		private int _bonnetId;
		private NozzleDesign _nozzleDesign;
		/// <summary>
		/// Passed to GetValves as the operating characteristic; the grid row holding its combo is
		/// created hidden in InitializeComponent.
		/// </summary>
		private int _operChartId;
		private Panel panelButtons;
		private Button buttonClose;
		private Panel panelContent;
		private Panel panelResultGrid;
		private Panel panelButtonSearch;
		private TD.SandBar.ButtonItem buttonItem3;
		private Button buttonSearch;
		private Column columnPrompt;
		private Column columnValue;
		private Xceed.Grid.DataRow dataRow2;
		private DataCell dataCell6;
		private DataCell dataCell7;
		private ValueRow rowDescription;
		private ValueCell cellDescription_Prompt;
		private ValueRow rowValveType;
		private ValueCell cellValveType_Prompt;
		private ValueRow rowBody;
		private ValueCell cellBody_Prompt;
		private ValueCell cellBody_Value;
		private ValueRow rowLiftingDevice;
		private ValueCell cellLiftingDevice_Prompt;
		private ValueCell cellLiftingDevice_Value;
		private GridControl gridControlCriteria;
		private ValueRow rowArticleNo;
		private ValueCell cellArticleNo_Prompt;
		private ValueCell cellDescription_Value;
		private ValueCell cellValveType_Value;
		private ValueCell cellArticleNo_Value;
		private System.ComponentModel.Container components = null;
		private ValueRow rowProductGroup;
		private ValueCell cellProductGroup_Prompt;
		private ValueCell cellProductGroup_Value;
		private ValueRow rowBonnet;
		private ValueCell cellBonnet_Prompt;
		private ValueCell cellBonnet_Value;
		private ValueRow rowNozzleDesign;
		private ValueCell cellNozzleDesign_Prompt;
		private ValueCell cellNozzleDesign_Value;
		private ValueRow rowOperatingCharacteristic;
		private ValueCell cellOperatingCharacteristic_Prompt;
		private ValueCell cellOperatingCharacteristic_Value;
		private ValueRow rowMediumType;
		private ValueCell cellMediumType_Prompt;
		private ValueCell cellMediumType_Value;
		/// <summary>
		/// Views valveDataSet.Valve; each search replaces its RowFilter and hands it to the result
		/// grid.
		/// </summary>
		private System.Data.DataView valveDataView;
		private GridControl gridValves;
		private Xceed.Grid.DataRow rowValvesDataTemplate;
		private ColumnManagerRow rowValvesColumnManager;
		/// <summary>
		/// Cleared at the start of each search and refilled by merging the query result.
		/// </summary>
		private Core.DAL.Valves.ValveDataSet valveDataSet;
		private GroupByRow groupByRow1;
		private GroupByRow groupByRow2;
		private System.Windows.Forms.Splitter splitter1;
		private Button buttonCapacityTable;
		private Button buttonProductDatasheet;

		/// <summary>
		/// The constructor only sets the -1 defaults and builds the controls; the combos are filled
		/// later by the Load handler.
		/// </summary>
		public FormValveFinder()
		{
			// This runs before InitializeComponent, which creates the Xceed grids and rows.
			Utils.RegisterXceedComponents();
			//
			// Required for Windows Form Designer support
			//
			_valveTypeId = -1;
			_bodyMaterialId = -1;
			_liftingDeviceId = -1;
			_operChartId = -1;
			_productId = -1;
			_bonnetId = -1;
			// This matches the combo's initial selection in PopulateForm, so the search sends
			// false for the nozzle until the user picks YES.
			_nozzleDesign = NozzleDesign.NozzleAbsent;
			_operChartId = -1;
			InitializeComponent();
		}

		/// <summary>
		/// Fills the criteria combos in cascade order: product, then valve type, then body and
		/// lifting device. Bonnet, nozzle and operating characteristic are independent of that
		/// chain.
		/// </summary>
		private void PopulateForm()
		{
			// Visible texts are replaced from resources, overriding the literal strings set in
			// InitializeComponent.
			this.Text = Core.Utils.GetResourceString("FormValveFinder");
			groupByRow2.NoGroupText = Core.Utils.GetResourceString("FormValveFinder.groupByRow2");
			buttonSearch.Text = Core.Utils.GetResourceString("FormValveFinder.buttonSearch");
			buttonProductDatasheet.Text = Core.Utils.GetResourceString("FormValveFinder.buttonProductDatasheet");
			cellProductGroup_Prompt.Value = Core.Utils.GetResourceString("FormValveFinder.cellProductGroup_Prompt");
			cellValveType_Prompt.Value = Core.Utils.GetResourceString("FormValveFinder.cellValveType_Prompt");
			cellMediumType_Prompt.Value = Core.Utils.GetResourceString("FormValveFinder.cellMediumType_Prompt");
			cellOperatingCharacteristic_Prompt.Value = Core.Utils.GetResourceString("FormValveFinder.cellOperatingCharacteristic_Prompt");
			cellArticleNo_Prompt.Value = Core.Utils.GetResourceString("FormValveFinder.cellArticleNo_Prompt");
			cellBody_Prompt.Value = Core.Utils.GetResourceString("FormValveFinder.cellBody_Prompt");
			cellLiftingDevice_Prompt.Value = Core.Utils.GetResourceString("FormValveFinder.cellLiftingDevice_Prompt");
			cellBonnet_Prompt.Value = Core.Utils.GetResourceString("FormValveFinder.cellBonnet_Prompt");
			cellNozzleDesign_Prompt.Value = Core.Utils.GetResourceString("FormValveFinder.cellNozzleDesign_Prompt");
			cellDescription_Prompt.Value = Core.Utils.GetResourceString("FormValveFinder.cellDescription_Prompt");
			groupByRow1.NoGroupText = Core.Utils.GetResourceString("FormValveFinder.groupByRow1");
			buttonClose.Text = Core.Utils.GetResourceString("ButtonClose");
			// The previous cursor is kept here and restored at the end of the method, after the
			// lookup data has loaded.
			Cursor cursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			// The lookup tables are loaded for the UI culture, so combo texts follow the display
			// language.
			int lcId = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;

			Utils.SetupGridCellCombo(cellMediumType_Value, typeof(MediumType));
			Utils.SetupGridCellCombo(cellMediumType_Value, 0);
			// The initial selection comes from _mediumType (WATER), so the field and the combo
			// agree before any change event.
			Utils.SetupGridCellCombo(cellMediumType_Value, typeof(MediumType), _mediumType.ToString(), new System.EventHandler(mediumType_Changed));
				
			// This must be loaded before comboProducts_Changed runs further down, because that
			// handler rebuilds the valve type list from this data set.
			_typeInfoDataSet = Core.DAL.Types.TypeInfo.GetTypeInfo(lcId);
			// Both data sets are loaded with the same LCID, so the texts in all combos share one
			// language.
			_valveFilterDataSet = ValveFilter.GetValveFilter(lcId);

			// The blank entry is added only when missing. A second add with the same key would
			// violate the table's key.
			if (_valveFilterDataSet.Products.FindByProductId(-1) == null)
			{
				// Add the NONE entry...
				_valveFilterDataSet.Products.AddProductsRow(-1, lcId, " ", -1, -1);
			}

			// Products are ordered by their SortId column rather than by their id.
			System.Data.DataView productsDataView = new System.Data.DataView(_valveFilterDataSet.Products, " ", 
				string.Format("{0} ASC", _valveFilterDataSet.Products.SortIdColumn.ColumnName),
				System.Data.DataViewRowState.CurrentRows);
			// The combo shows the TEXT column, stores ProductId and calls comboProducts_Changed on
			// change.
			Utils.SetupGridCellComboDataBound(this.cellProductGroup_Value, productsDataView,
				_valveFilterDataSet.Products.TEXTColumn.ColumnName, _valveFilterDataSet.Products.ProductIdColumn.ColumnName,
				new System.EventHandler(this.comboProducts_Changed));
			// Start on the blank entry, then call the handler directly so _productId and the
			// dependent combos match that selection.
			Utils.SetupGridCellCombo(cellProductGroup_Value, -1);
			// This call cascades: comboProducts_Changed calls valveType_Changed, which calls
			// body_Changed and liftingDevice_Changed, so the product, type, body and lifting
			// device fields all follow the blank selections when it returns.
			comboProducts_Changed(this, EventArgs.Empty);

			if (_valveFilterDataSet.Bonnets.FindByBONNETID(-1) == null)
			{
				// Add the NONE entry...
				_valveFilterDataSet.Bonnets.AddBonnetsRow(-1, lcId, " ", -1);
			}

			// The view is sorted by id, so the blank entry with -1 comes before any non-negative
			// bonnet id.
			productsDataView = new System.Data.DataView(_valveFilterDataSet.Bonnets, " ", 
				string.Format("{0} ASC", _valveFilterDataSet.Bonnets.BONNETIDColumn.ColumnName),
				System.Data.DataViewRowState.CurrentRows);
			Utils.SetupGridCellComboDataBound(this.cellBonnet_Value, productsDataView,
				_valveFilterDataSet.Bonnets.TEXTColumn.ColumnName, _valveFilterDataSet.Bonnets.BONNETIDColumn.ColumnName,
				new System.EventHandler(this.comboBonnet_Changed));
			Utils.SetupGridCellCombo(cellBonnet_Value, -1);
			comboBonnet_Changed(this, EventArgs.Empty);
			// The nozzle combo lists the NozzleDesign values and starts on NozzleAbsent.
			Utils.SetupGridCellCombo(cellNozzleDesign_Value, typeof(NozzleDesign), NozzleDesign.NozzleAbsent.ToString(), new System.EventHandler(comboNozzle_Changed));
			comboNozzle_Changed(this, EventArgs.Empty);

			// Same blank-entry pattern as for products and bonnets, here for the operating
			// characteristic list, which is sorted by LIFTCHARID.
			if (_valveFilterDataSet.LiftChars.FindByLIFTCHARID(-1) == null)
			{
				// Add the NONE entry...
				_valveFilterDataSet.LiftChars.AddLiftCharsRow(-1, lcId, " ", -1);
			}

			productsDataView = new System.Data.DataView(_valveFilterDataSet.LiftChars, " ", 
				string.Format("{0} ASC", _valveFilterDataSet.LiftChars.LIFTCHARIDColumn.ColumnName),
				System.Data.DataViewRowState.CurrentRows);
			Utils.SetupGridCellComboDataBound(this.cellOperatingCharacteristic_Value, productsDataView,
				_valveFilterDataSet.LiftChars.TEXTColumn.ColumnName, _valveFilterDataSet.LiftChars.LIFTCHARIDColumn.ColumnName,
				new System.EventHandler(this.comboOperChart_SelectionChangeCommitted));
			Utils.SetupGridCellCombo(cellOperatingCharacteristic_Value, -1);
			comboOperChart_SelectionChangeCommitted(this, EventArgs.Empty);
			
			// Capacity tables are offered only in advanced mode.
			buttonCapacityTable.Visible = Core.Profiles.Profile.CurrentProfile.Options.Mode == Core.Mode.Professional;

			this.Cursor = cursor;
		}
		/// <summary>
		/// Rebuilds the valve type list for the selected product, always with a blank -1 row first.
		/// With no product chosen (-1), every type is listed. Otherwise only types with a
		/// product/type pair in HASTYPES are listed. Body and lifting device are then reset through
		/// valveType_Changed.
		/// </summary>
		private void comboProducts_Changed(object sender, EventArgs eventArgs)
		{
			// A null row means nothing is selected, which is treated like the blank entry.
			ValveFilterDataSet.ProductsRow productRow = Utils.GetSelectedDataRowFromCellCombo<ValveFilterDataSet.ProductsRow>(this.cellProductGroup_Value);
		
			if (productRow != null)
			{
				_productId = productRow.ProductId;
			}
			else
			{
				_productId= -1;
			}
			
			int lcid = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;

			// This is a fresh table on every change, so types from a previously chosen product
			// never remain.
			_typeInfoDataSet.TheTypes = new Core.DAL.Types.TypeInfoDataSet.ValveTypesDataTable();
			// The blank row goes into TheTypes first, with id -1 and empty texts, so the type
			// combo always offers a no-restriction choice.
			_typeInfoDataSet.TheTypes.AddValveTypesRow(-1, -1, string.Empty, string.Empty, false, false, false, lcid,
				string.Empty, string.Empty);

			System.Data.DataView productsDataView;
			foreach (Core.DAL.Types.TypeInfoDataSet.ValveTypesRow row in _typeInfoDataSet.ValveTypes.Rows)
			{
				// Example: with product 4 and HASTYPES pairs (4,1) and (4,3), types 1 and 3 are
				// copied and type 2 is skipped; with product -1 all three are copied.
				if ((_productId == -1) || (_valveFilterDataSet.HASTYPES.FindByPRODUCTIDTYPEID(_productId, row.TYPEID) != null))
				{
					// Add the row!
					_typeInfoDataSet.TheTypes.Rows.Add(row.ItemArray);
				}
			}
			// Sorted by TYPEID ascending, so the -1 row comes ahead of any non-negative type id.
			productsDataView = new System.Data.DataView(_typeInfoDataSet.TheTypes, string.Empty, 
				string.Format("{0} ASC", _typeInfoDataSet.ValveTypes.TYPEIDColumn.ColumnName),
				System.Data.DataViewRowState.CurrentRows);
			Utils.SetupGridCellComboDataBound(this.cellValveType_Value, productsDataView,
				_typeInfoDataSet.ValveTypes.TypeAndTextColumn.ColumnName, _typeInfoDataSet.ValveTypes.TYPEIDColumn.ColumnName,
				new System.EventHandler(this.valveType_Changed));
			// Any earlier type selection is dropped, because it may not exist for the new product.
			Utils.SetupGridCellCombo(cellValveType_Value, -1);
			valveType_Changed(this, EventArgs.Empty);

		}
		// ============================================================================
		private void valveType_Changed(object sender, EventArgs e)
		{
			int lcId = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;

			// Its TYPEID becomes _valveTypeId, and the row itself is the parent given to the blank
			// body and caps rows below.
			Core.DAL.Types.TypeInfoDataSet.ValveTypesRow row = Utils.GetSelectedDataRowFromCellCombo<Core.DAL.Types.TypeInfoDataSet.ValveTypesRow>(this.cellValveType_Value);
			Core.DAL.Types.TypeInfoDataSet.CapsDataTable capsDataTable;
			if (row != null)
			{
				_valveTypeId = row.TYPEID;
				// "All types" uses the shared AllBodies/AllCaps tables directly. Their blank -1
				// rows are added only once, because this branch runs on every selection of the
				// blank type.
				if (_valveTypeId == -1)
				{
					_typeInfoDataSet.TheBodies = _typeInfoDataSet.AllBodies;
					capsDataTable = _typeInfoDataSet.AllCaps;
					// The blank rows are added only when ValveTypes has at least one row.
					if (_typeInfoDataSet.ValveTypes.Count > 0)
					{
						// The lookup uses the (type, body) key; with type -1 and body -1 it finds
						// the blank row left by an earlier call.
						if (_typeInfoDataSet.TheBodies.FindByTYPEIDBODYMAT(row.TYPEID, -1) == null)
						{
							_typeInfoDataSet.TheBodies.AddBodiesRow(row, string.Empty, string.Empty, lcId, string.Empty, -1);
						}
						if (capsDataTable.FindByTYPEIDLIFTDEVID(row.TYPEID, -1) == null)
						{
							capsDataTable.AddCapsRow(row, -1, -1, -1, lcId, string.Empty);
						}
					}
				}
				else
				{
					// A specific type gets new tables containing a blank -1 row plus only the
					// bodies and lifting devices of that type.
					_typeInfoDataSet.TheBodies = new Core.DAL.Types.TypeInfoDataSet.BodiesDataTable();
					_typeInfoDataSet.TheBodies.AddBodiesRow(row, string.Empty, string.Empty, -1, string.Empty, -1);
					// Only bodies whose TYPEID equals the selected type are copied; for type 7,
					// bodies of type 7 are kept and all others dropped.
					foreach (Core.DAL.Types.TypeInfoDataSet.BodiesRow bodyRow in _typeInfoDataSet.Bodies)
					{
						if ((_valveTypeId == -1) || (_valveTypeId == bodyRow.TYPEID))
						{
							_typeInfoDataSet.TheBodies.Rows.Add(bodyRow.ItemArray);
						}
					}

					capsDataTable = new Core.DAL.Types.TypeInfoDataSet.CapsDataTable();
					capsDataTable.AddCapsRow(row, -1, -1, -1, -1, string.Empty);
					// Lifting devices are filtered the same way, keeping only caps rows of the
					// selected type.
					foreach (Core.DAL.Types.TypeInfoDataSet.CapsRow capsRow in _typeInfoDataSet.Caps)
					{
						if ((_valveTypeId == -1) || (_valveTypeId == capsRow.TYPEID))
						{
							capsDataTable.Rows.Add(capsRow.ItemArray);
						}
					}
				}
			}
			else
			{
				// With no type row selected, both tables stay empty, so the body and lifting
				// device combos offer nothing.
				_typeInfoDataSet.TheBodies = new Core.DAL.Types.TypeInfoDataSet.BodiesDataTable();
				capsDataTable = new Core.DAL.Types.TypeInfoDataSet.CapsDataTable();
			}
			// Sorted by BODYMAT ascending; the combo shows MATERIAL_FULL_NAME and stores BODYMAT.
			System.Data.DataView bodiesDataView = new System.Data.DataView(_typeInfoDataSet.TheBodies, string.Empty, 	
				String.Format("{0} ASC", _typeInfoDataSet.Bodies.BODYMATColumn.ColumnName),
				System.Data.DataViewRowState.CurrentRows);
			Utils.SetupGridCellComboDataBound(this.cellBody_Value, bodiesDataView,
				_typeInfoDataSet.Bodies.MATERIAL_FULL_NAMEColumn.ColumnName, _typeInfoDataSet.Bodies.BODYMATColumn.ColumnName,
				new System.EventHandler(this.body_Changed));
			// Body and lifting device are reset to blank whenever the type changes. The handlers
			// are called directly so the id fields follow.
			Utils.SetupGridCellCombo(cellBody_Value, -1);
			body_Changed(this, EventArgs.Empty);

			// Lifting devices are sorted by LIFTDEVID and show the TEXT column.
			bodiesDataView = new System.Data.DataView(capsDataTable, string.Empty, 	string.Format("{0} ASC", _typeInfoDataSet.Caps.LIFTDEVIDColumn.ColumnName),
				System.Data.DataViewRowState.CurrentRows);
			Utils.SetupGridCellComboDataBound(this.cellLiftingDevice_Value, bodiesDataView,
				_typeInfoDataSet.Caps.TEXTColumn.ColumnName, _typeInfoDataSet.Caps.LIFTDEVIDColumn.ColumnName,
				new System.EventHandler(liftingDevice_Changed));
			Utils.SetupGridCellCombo(cellLiftingDevice_Value, -1);
			liftingDevice_Changed(this, EventArgs.Empty);
		}
		// ============================================================================
		private void liftingDevice_Changed(object sender, EventArgs e)
		{
			// With nothing selected the field falls back to -1, so the search adds no lifting
			// device condition.
			Core.DAL.Types.TypeInfoDataSet.CapsRow row = Utils.GetSelectedDataRowFromCellCombo<Core.DAL.Types.TypeInfoDataSet.CapsRow>(this.cellLiftingDevice_Value);
			if (row != null)
			{
				_liftingDeviceId = row.LIFTDEVID;
			}
			else
			{
				_liftingDeviceId = -1;
			}
		}
		// ============================================================================
		private void body_Changed(object sender, EventArgs e)
		{
			// With nothing selected the field falls back to -1, so the search adds no body
			// condition.
			Core.DAL.Types.TypeInfoDataSet.BodiesRow row = Utils.GetSelectedDataRowFromCellCombo<Core.DAL.Types.TypeInfoDataSet.BodiesRow>(this.cellBody_Value);
			if (row != null)
			{
				_bodyMaterialId = row.BODYMAT;
			}
			else
			{
				_bodyMaterialId = -1;
			}
		}
		// ============================================================================
		private void comboBonnet_Changed(object sender, EventArgs eventArgs)
		{
			// The id read here, -1 included, is passed unchanged to GetValves.
			ValveFilterDataSet.BonnetsRow bonnetRow = Utils.GetSelectedDataRowFromCellCombo<ValveFilterDataSet.BonnetsRow>(this.cellBonnet_Value);
		
			if (bonnetRow != null)
			{
				_bonnetId = bonnetRow.BONNETID;
			}
			else
			{
				_bonnetId= -1;
			}
		}
		// ============================================================================
		private void comboNozzle_Changed(object sender, EventArgs eventArgs)
		{
			// The search turns this into a boolean: only NozzlePresent gives true, any other value
			// gives false.
			_nozzleDesign = Utils.GetSelectedEnumItemFromCellCombo<NozzleDesign>(this.cellNozzleDesign_Value);
		}
		// ============================================================================
		private void comboOperChart_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// With nothing selected the field falls back to -1, the value PopulateForm also starts
			// with.
			ValveFilterDataSet.LiftCharsRow liftCharsRow = Utils.GetSelectedDataRowFromCellCombo<ValveFilterDataSet.LiftCharsRow>(this.cellOperatingCharacteristic_Value);
			if (liftCharsRow != null)
			{
				_operChartId = liftCharsRow.LIFTCHARID;
			}
			else
			{
				_operChartId = -1;
			}
		}
		// ============================================================================
		private void FormValveFinder_Load(object sender, EventArgs e)
		{
			// The criteria grid is sized before it is filled.
			gridControlCriteria_Resize(sender, e);
			// PopulateForm runs on Load, after InitializeComponent has built every cell it fills.
			PopulateForm();
		}
		// ============================================================================
		private void gridControlCriteria_Resize(object sender, EventArgs e)
		{
			// Wired to Resize, SizeChanged, ClientSizeChanged and ScrollBarsChanged, so column
			// widths are recomputed around the value column and the height reset after any of
			// those changes.
			Utils.ResizeGridColumns(gridControlCriteria, columnValue.VisibleIndex);
			Utils.SetActualGridHeight(gridControlCriteria);
		}
		// ============================================================================
		private static string EscapeLikeValue(string value)
		{
			// Makes user text literal inside a DataColumn LIKE pattern: the wildcards * and % and
			// both brackets are each wrapped in brackets, and a single quote is doubled for the
			// quoted literal. Example: 50%'A becomes 50[%]''A. The builder starts at the input
			// length, since escaping can only lengthen it.
			StringBuilder builder = new StringBuilder(value.Length);
			foreach (char c in value)
			{
				switch (c)
				{
					case '*':
					case '%':
					case '[':
					case ']':
						builder.Append('[').Append(c).Append(']');
						break;
					case '\'':
						builder.Append("''");
						break;
					default:
						builder.Append(c);
						break;
				}
			}
			return builder.ToString();
		}
		// ============================================================================
		private void buttonSearch_Click(object sender, EventArgs e)
		{
			Cursor cursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			// The result grid stays hidden while searching and is shown again only when at least
			// one valve was found.
			gridValves.Visible = false;
			int lcId = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;

			valveDataSet.Clear();
			// Only medium, product, operating characteristic, bonnet and nozzle narrow the query
			// itself, and the two false arguments are fixed; the other criteria are applied
			// afterwards to the merged rows.
			Core.DAL.Valves.ValveDataSet foundValves = Core.DAL.Valves.Valves.GetValves(lcId, _mediumType, false, false,
				_productId, _operChartId, _bonnetId, NozzleDesign.NozzlePresent == _nozzleDesign);
			if (foundValves.Valve.Count > 0)
			{
				// The grid is detached before the merge. PrepareAvailableValvesGrid receives the
				// filtered view afterwards.
				gridValves.DataSource = null;
				gridValves.DataMember = string.Empty;
				// The found rows are copied into the data set created in InitializeComponent,
				// which valveDataView reads from.
				valveDataSet.Merge(foundValves);

				string filter = string.Empty;
				string condition = string.Empty;
				string text = string.Empty;
				// Conditions are joined with AND, and a -1 id adds no condition. For example, type
				// 5 with body 3 gives "<type column> = 5 AND <body column> = 3".
				if (_valveTypeId != -1)
				{
					condition = string.Format("{0} = {1}", valveDataSet.Valve.TYPEIDColumn.ColumnName, _valveTypeId);
					if (filter.Length > 0)
					{
						filter += " AND ";
					}
					filter += condition;
				}

				// The article number is matched as a substring of the MATERIAL column. Input that
				// is null, empty or only spaces adds no condition. For example, " 12 " becomes
				// LIKE '*12*'.
				text = cellArticleNo_Value.Value as string;
				if (!string.IsNullOrEmpty(text))
				{
					text = text.Trim();
				}
				else
				{
					text = string.Empty;
				}
				if (text.Length > 0)
				{
					// EscapeLikeValue keeps user wildcards and quotes literal; for example A%1
					// becomes a LIKE '*A[%]1*' condition that matches only text containing A%1.
					condition = string.Format("{0} LIKE '*{1}*'", valveDataSet.Valve.MATERIALColumn.ColumnName, EscapeLikeValue(text));
					if (filter.Length > 0)
					{
						filter += " AND ";
					}
					filter += condition;
				}

				if (_bodyMaterialId != -1)
				{
					condition = string.Format("{0} = {1}", valveDataSet.Valve.BODYMATColumn.ColumnName, _bodyMaterialId);
					if (filter.Length > 0)
					{
						filter += " AND ";
					}
					filter += condition;
				}

				// Conditions appear in the order type, article number, body, lifting device,
				// description; type 5 with lifting device 2 and nothing else gives two equalities
				// joined by one AND.
				if (_liftingDeviceId != -1)
				{
					condition = string.Format("{0} = {1}", valveDataSet.Valve.LIFTDEVIDColumn.ColumnName, _liftingDeviceId);
					if (filter.Length > 0)
					{
						filter += " AND ";
					}
					filter += condition;
				}

				// The description is matched the same way, as a substring of the TEXT column.
				text = cellDescription_Value.Value as string;
				if (!string.IsNullOrEmpty(text))
				{
					text = text.Trim();
				}
				else
				{
					text = string.Empty;
				}
				if (text.Length > 0)
				{
					condition = string.Format("{0} LIKE '*{1}*'", valveDataSet.Valve.TEXTColumn.ColumnName, EscapeLikeValue(text));
					if (filter.Length > 0)
					{
						filter += " AND ";
					}
					filter += condition;
				}

				// An empty filter shows every valve returned by the query.
				valveDataView.RowFilter = filter.Trim();
				// The helper receives the grid, the filtered view and valveColumn_WidthChanged;
				// the direct call after it sizes the columns once without waiting for an event.
				Wiz000Lib.CtlValveSelection.PrepareAvailableValvesGrid(gridValves, valveDataView, null,
					new System.EventHandler(valveColumn_WidthChanged), null);
				valveColumn_WidthChanged(this, EventArgs.Empty);
				gridValves.Visible = true;
				// Called after the grid is made visible, so the columns fit its current size.
				gridValves_Resize(this, EventArgs.Empty);
			}
			// Both result buttons are usable only while the grid shows at least one valve.
			buttonProductDatasheet.Enabled = gridValves.DataRows.Count > 0;
			buttonCapacityTable.Enabled = buttonProductDatasheet.Enabled;
			this.Cursor = cursor;
		}
		// ============================================================================
		private void mediumType_Changed(object sender, EventArgs e)
		{
			// Takes effect at the next search; changing the medium rebuilds no other combo.
			_mediumType = Utils.GetSelectedEnumItemFromCellCombo<MediumType>(this.cellMediumType_Value);
		}
		// ============================================================================
		private void valveColumn_WidthChanged(object sender, EventArgs e)
		{
			// This is skipped in design mode and when there is no valve table, since the text
			// column lookup needs both.
			if (!Core.Utils.IsComponentInDesignMode(this) && (valveDataSet != null) && (valveDataSet.Valve != null))
			{
				// The TEXT column is the one passed to ResizeGridColumns. If that column is absent
				// from the grid, nothing is resized.
				Column textColumn = gridValves.Columns[valveDataSet.Valve.TEXTColumn.ColumnName];
				if (textColumn != null)
				{
					// The TEXT column's visible index is passed, in the same way the criteria grid
					// passes its value column.
					Utils.ResizeGridColumns(gridValves, textColumn.VisibleIndex);
				}
			}
		}
		// ============================================================================
		private void gridValves_Resize(object sender, EventArgs e)
		{
			// Runs on the result grid's Resize and ClientSizeChanged, and is also called directly
			// after each search that finds valves.
			valveColumn_WidthChanged(sender, e);
		}
		// ============================================================================
		private void buttonCapacityTable_Click(object sender, EventArgs e)
		{
			Core.DAL.Valves.ValveDataSet.ValveRow valveRow = null;
			// Nothing is prepared when the data set holds no valves, and valveRow then stays null.
			if (valveDataSet.Valve.Count > 0)
			{
				// Starts from the default unit set for EN ISO 4126 and switches the pressure unit
				// to bar_g, so the ranges below are in gauge bar.
				UnitsByStandard standard = UnitsByStandard.ENISO4126;
				Core.Profiles.UnitsInfo unitsInfo = Core.Profiles.UnitsInfo.DefaultUnits[standard];
				unitsInfo.Pressure.Unit = Core.Units.PressureUnit.bar_g.ToString();
				string pressureUnit = unitsInfo.Pressure.Unit;
				// The range set is built from the current profile, the adjusted units and the same
				// standard.
				Calculations.RangesAndUnits rangesAndUnits = new Calculations.RangesAndUnits(Core.Profiles.Profile.CurrentProfile, unitsInfo, standard);
				// These are three consecutive pressure bands in barg: 0.2–1, 1–10 and 10–150. Each
				// band starts where the previous one ends.
				rangesAndUnits.Add(new Calculations.PressureRange(new Core.Units.Pressure(0.2, pressureUnit),
					new Core.Units.Pressure(1d, pressureUnit), new Core.Units.Pressure(0.1, pressureUnit)));
				rangesAndUnits.Add(new Calculations.PressureRange(new Core.Units.Pressure(1d, pressureUnit),
					new Core.Units.Pressure(10d, pressureUnit), new Core.Units.Pressure(1d, pressureUnit)));
				rangesAndUnits.Add(new Calculations.PressureRange(new Core.Units.Pressure(10d, pressureUnit),
					new Core.Units.Pressure(150d, pressureUnit), new Core.Units.Pressure(10d, pressureUnit)));
				if (gridValves.DataRows.Count > 0)
				{
					// The selected valve is the current row of the grid's binding. It is read only
					// when the grid has rows.
					valveRow = (Core.DAL.Valves.ValveDataSet.ValveRow) ((DataRowView) this.BindingContext[gridValves.DataSource, gridValves.DataMember].Current).Row;
				}
			}
			// The dialog opens only when the grid shows rows, and it is modal, so this handler
			// returns after it closes.
			if (gridValves.DataRows.Count > 0)
			{
				new FormValveCapacityTable(valveRow).ShowDialog();
			}
		}
		// ============================================================================
		private void buttonProductDatasheet_Click(object sender, EventArgs e)
		{
			// The options form is disposed when the block ends, whether or not it was shown.
			using (FormProductDatasheetReportOptions form = new FormProductDatasheetReportOptions())
			{
				if (gridValves.DataRows.Count > 0)
				{
					// The dialog is opened only when a current valve row exists to pass to it.
					form.ShowDialog((Core.DAL.Valves.ValveDataSet.ValveRow) ((DataRowView) this.BindingContext[gridValves.DataSource, gridValves.DataMember].Current).Row);
				}
			}
		}

		#region clean in-out

		// ============================================================================
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on an explicit dispose; the base call runs
			// in both cases.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		// ============================================================================
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormValveFinder));
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonProductDatasheet = new System.Windows.Forms.Button();
			this.buttonCapacityTable = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.panelContent = new System.Windows.Forms.Panel();
			this.panelResultGrid = new System.Windows.Forms.Panel();
			this.gridValves = new Xceed.Grid.GridControl();
			this.rowValvesDataTemplate = new Xceed.Grid.DataRow();
			this.groupByRow2 = new Xceed.Grid.GroupByRow();
			this.rowValvesColumnManager = new Xceed.Grid.ColumnManagerRow();
			this.panelButtonSearch = new System.Windows.Forms.Panel();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.gridControlCriteria = new Xceed.Grid.GridControl();
			this.columnPrompt = new Xceed.Grid.Column();
			this.columnValue = new Xceed.Grid.Column();
			this.dataRow2 = new Xceed.Grid.DataRow();
			this.dataCell6 = new Xceed.Grid.DataCell();
			this.dataCell7 = new Xceed.Grid.DataCell();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.rowProductGroup = new Xceed.Grid.ValueRow();
			this.cellProductGroup_Prompt = new Xceed.Grid.ValueCell();
			this.cellProductGroup_Value = new Xceed.Grid.ValueCell();
			this.rowValveType = new Xceed.Grid.ValueRow();
			this.cellValveType_Prompt = new Xceed.Grid.ValueCell();
			this.cellValveType_Value = new Xceed.Grid.ValueCell();
			this.rowMediumType = new Xceed.Grid.ValueRow();
			this.cellMediumType_Prompt = new Xceed.Grid.ValueCell();
			this.cellMediumType_Value = new Xceed.Grid.ValueCell();
			this.rowOperatingCharacteristic = new Xceed.Grid.ValueRow();
			this.cellOperatingCharacteristic_Prompt = new Xceed.Grid.ValueCell();
			this.cellOperatingCharacteristic_Value = new Xceed.Grid.ValueCell();
			this.rowArticleNo = new Xceed.Grid.ValueRow();
			this.cellArticleNo_Prompt = new Xceed.Grid.ValueCell();
			this.cellArticleNo_Value = new Xceed.Grid.ValueCell();
			this.rowBody = new Xceed.Grid.ValueRow();
			this.cellBody_Prompt = new Xceed.Grid.ValueCell();
			this.cellBody_Value = new Xceed.Grid.ValueCell();
			this.rowLiftingDevice = new Xceed.Grid.ValueRow();
			this.cellLiftingDevice_Prompt = new Xceed.Grid.ValueCell();
			this.cellLiftingDevice_Value = new Xceed.Grid.ValueCell();
			this.rowBonnet = new Xceed.Grid.ValueRow();
			this.cellBonnet_Prompt = new Xceed.Grid.ValueCell();
			this.cellBonnet_Value = new Xceed.Grid.ValueCell();
			this.rowNozzleDesign = new Xceed.Grid.ValueRow();
			this.cellNozzleDesign_Prompt = new Xceed.Grid.ValueCell();
			this.cellNozzleDesign_Value = new Xceed.Grid.ValueCell();
			this.rowDescription = new Xceed.Grid.ValueRow();
			this.cellDescription_Prompt = new Xceed.Grid.ValueCell();
			this.cellDescription_Value = new Xceed.Grid.ValueCell();
			this.buttonItem3 = new TD.SandBar.ButtonItem();
			this.valveDataSet = new Pelvirel.Valvestar.Core.DAL.Valves.ValveDataSet();
			this.valveDataView = new System.Data.DataView();
			this.panelButtons.SuspendLayout();
			this.panelContent.SuspendLayout();
			this.panelResultGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridValves)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowValvesDataTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowValvesColumnManager)).BeginInit();
			this.panelButtonSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlCriteria)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowProductGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowValveType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMediumType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOperatingCharacteristic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowArticleNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBody)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiftingDevice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBonnet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowNozzleDesign)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valveDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valveDataView)).BeginInit();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonProductDatasheet);
			this.panelButtons.Controls.Add(this.buttonCapacityTable);
			this.panelButtons.Controls.Add(this.buttonClose);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(11, 455);
			this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(826, 33);
			this.panelButtons.TabIndex = 6;
			// 
			// buttonProductDatasheet
			// 
			this.buttonProductDatasheet.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonProductDatasheet.Enabled = false;
			this.buttonProductDatasheet.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonProductDatasheet.Location = new System.Drawing.Point(555, 11);
			this.buttonProductDatasheet.Margin = new System.Windows.Forms.Padding(0);
			this.buttonProductDatasheet.Name = "buttonProductDatasheet";
			this.buttonProductDatasheet.Size = new System.Drawing.Size(185, 22);
			this.buttonProductDatasheet.TabIndex = 10;
			this.buttonProductDatasheet.Text = "Product datasheet";
			this.buttonProductDatasheet.Click += new System.EventHandler(this.buttonProductDatasheet_Click);
			// 
			// buttonCapacityTable
			// 
			this.buttonCapacityTable.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonCapacityTable.Enabled = false;
			this.buttonCapacityTable.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCapacityTable.Location = new System.Drawing.Point(0, 11);
			this.buttonCapacityTable.Margin = new System.Windows.Forms.Padding(0);
			this.buttonCapacityTable.Name = "buttonCapacityTable";
			this.buttonCapacityTable.Size = new System.Drawing.Size(150, 22);
			this.buttonCapacityTable.TabIndex = 9;
			this.buttonCapacityTable.Text = "Capacity tables...";
			this.buttonCapacityTable.Click += new System.EventHandler(this.buttonCapacityTable_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonClose.Location = new System.Drawing.Point(749, 11);
			this.buttonClose.Margin = new System.Windows.Forms.Padding(0);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(77, 22);
			this.buttonClose.TabIndex = 8;
			this.buttonClose.Text = "Close";
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.panelResultGrid);
			this.panelContent.Controls.Add(this.splitter1);
			this.panelContent.Controls.Add(this.gridControlCriteria);
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(11, 11);
			this.panelContent.Margin = new System.Windows.Forms.Padding(0);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(826, 444);
			this.panelContent.TabIndex = 28;
			// 
			// panelResultGrid
			// 
			this.panelResultGrid.Controls.Add(this.gridValves);
			this.panelResultGrid.Controls.Add(this.panelButtonSearch);
			this.panelResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelResultGrid.Location = new System.Drawing.Point(0, 222);
			this.panelResultGrid.Margin = new System.Windows.Forms.Padding(0);
			this.panelResultGrid.Name = "panelResultGrid";
			this.panelResultGrid.Size = new System.Drawing.Size(826, 222);
			this.panelResultGrid.TabIndex = 26;
			// 
			// gridValves
			// 
			this.gridValves.AllowCellNavigation = false;
			this.gridValves.BackColor = System.Drawing.SystemColors.Control;
			this.gridValves.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridValves.DataMember = null;
			this.gridValves.DataRowTemplate = this.rowValvesDataTemplate;
			this.gridValves.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridValves.FixedColumnSplitter.Visible = false;
			this.gridValves.FixedHeaderRows.Add(this.groupByRow2);
			this.gridValves.FixedHeaderRows.Add(this.rowValvesColumnManager);
			this.gridValves.Location = new System.Drawing.Point(0, 43);
			this.gridValves.Margin = new System.Windows.Forms.Padding(0);
			this.gridValves.Name = "gridValves";
			this.gridValves.ReadOnly = true;
			this.gridValves.RowSelectorPane.Visible = false;
			this.gridValves.SingleClickEdit = true;
			this.gridValves.Size = new System.Drawing.Size(826, 179);
			this.gridValves.TabIndex = 85;
			this.gridValves.Visible = false;
			this.gridValves.Resize += new System.EventHandler(this.gridValves_Resize);
			this.gridValves.ClientSizeChanged += new System.EventHandler(this.gridValves_Resize);
			// 
			// rowValvesDataTemplate
			// 
			this.rowValvesDataTemplate.AutoHeightMode = Xceed.Grid.AutoHeightMode.RestrictedWrap;
			this.rowValvesDataTemplate.BackColor = System.Drawing.SystemColors.Window;
			this.rowValvesDataTemplate.MinHeight = 21;
			// 
			// groupByRow2
			// 
			this.groupByRow2.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow2.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte) (204)));
			this.groupByRow2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow2.Height = 22;
			this.groupByRow2.NoGroupText = "Search results";
			this.groupByRow2.Tag = "groupByRow2";
			// 
			// panelButtonSearch
			// 
			this.panelButtonSearch.Controls.Add(this.buttonSearch);
			this.panelButtonSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonSearch.Location = new System.Drawing.Point(0, 0);
			this.panelButtonSearch.Margin = new System.Windows.Forms.Padding(0);
			this.panelButtonSearch.Name = "panelButtonSearch";
			this.panelButtonSearch.Size = new System.Drawing.Size(826, 43);
			this.panelButtonSearch.TabIndex = 2;
			// 
			// buttonSearch
			// 
			this.buttonSearch.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonSearch.Location = new System.Drawing.Point(665, 3);
			this.buttonSearch.Margin = new System.Windows.Forms.Padding(0);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(161, 22);
			this.buttonSearch.TabIndex = 3;
			this.buttonSearch.Text = "Start searching";
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 215);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(826, 7);
			this.splitter1.TabIndex = 27;
			this.splitter1.TabStop = false;
			// 
			// gridControlCriteria
			// 
			this.gridControlCriteria.BackColor = System.Drawing.SystemColors.Control;
			this.gridControlCriteria.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.gridControlCriteria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridControlCriteria.ClipPartialLine = false;
			this.gridControlCriteria.Columns.Add(this.columnPrompt);
			this.gridControlCriteria.Columns.Add(this.columnValue);
			this.gridControlCriteria.DataRowTemplate = this.dataRow2;
			this.gridControlCriteria.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridControlCriteria.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlCriteria.HeaderRows.Add(this.rowProductGroup);
			this.gridControlCriteria.HeaderRows.Add(this.rowValveType);
			this.gridControlCriteria.HeaderRows.Add(this.rowMediumType);
			this.gridControlCriteria.HeaderRows.Add(this.rowOperatingCharacteristic);
			this.gridControlCriteria.HeaderRows.Add(this.rowArticleNo);
			this.gridControlCriteria.HeaderRows.Add(this.rowBody);
			this.gridControlCriteria.HeaderRows.Add(this.rowLiftingDevice);
			this.gridControlCriteria.HeaderRows.Add(this.rowBonnet);
			this.gridControlCriteria.HeaderRows.Add(this.rowNozzleDesign);
			this.gridControlCriteria.HeaderRows.Add(this.rowDescription);
			this.gridControlCriteria.Location = new System.Drawing.Point(0, 0);
			this.gridControlCriteria.Margin = new System.Windows.Forms.Padding(0);
			this.gridControlCriteria.Name = "gridControlCriteria";
			this.gridControlCriteria.RowSelectorPane.Visible = false;
			this.gridControlCriteria.RowSelectorPane.Width = 10;
			this.gridControlCriteria.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlCriteria.SingleClickEdit = true;
			this.gridControlCriteria.Size = new System.Drawing.Size(826, 215);
			this.gridControlCriteria.SynchronizeDetailGrids = false;
			this.gridControlCriteria.TabIndex = 1;
			this.gridControlCriteria.UIStyle = Xceed.UI.UIStyle.Standard;
			this.gridControlCriteria.Resize += new System.EventHandler(this.gridControlCriteria_Resize);
			this.gridControlCriteria.ScrollBarsChanged += new System.EventHandler(this.gridControlCriteria_Resize);
			this.gridControlCriteria.ClientSizeChanged += new System.EventHandler(this.gridControlCriteria_Resize);
			this.gridControlCriteria.SizeChanged += new System.EventHandler(this.gridControlCriteria_Resize);
			// 
			// columnPrompt
			// 
			this.columnPrompt.BackColor = System.Drawing.SystemColors.Window;
			this.columnPrompt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.columnPrompt.ReadOnly = true;
			this.columnPrompt.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnPrompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.columnPrompt.VisibleIndex = 0;
			this.columnPrompt.Width = 200;
			this.columnPrompt.Initialize("Field name", typeof(string));
			// 
			// columnValue
			// 
			this.columnValue.BackColor = System.Drawing.SystemColors.Window;
			this.columnValue.ForeColor = System.Drawing.SystemColors.WindowText;
			this.columnValue.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.columnValue.VisibleIndex = 1;
			this.columnValue.Width = 322;
			this.columnValue.Initialize("Field value", typeof(string));
			// 
			// dataRow2
			// 
			this.dataRow2.Cells.Add(this.dataCell6);
			this.dataRow2.Cells.Add(this.dataCell7);
			this.dataRow2.Height = 0;
			this.dataCell6.Initialize("Field name");
			this.dataCell7.Initialize("Field value");
			// 
			// groupByRow1
			// 
			this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow1.CellFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (204)));
			this.groupByRow1.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte) (204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Search by";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// rowProductGroup
			// 
			this.rowProductGroup.AutoHeightMode = Xceed.Grid.AutoHeightMode.RestrictedWrap;
			this.rowProductGroup.Cells.Add(this.cellProductGroup_Prompt);
			this.rowProductGroup.Cells.Add(this.cellProductGroup_Value);
			this.rowProductGroup.Height = 21;
			this.rowProductGroup.MinHeight = 21;
			this.rowProductGroup.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellProductGroup_Prompt
			// 
			this.cellProductGroup_Prompt.CanBeCurrent = false;
			this.cellProductGroup_Prompt.Tag = "cellProductGroup_Prompt";
			this.cellProductGroup_Prompt.Value = "Product group";
			this.cellProductGroup_Prompt.Initialize("Field name");
			// 
			// cellProductGroup_Value
			// 
			this.cellProductGroup_Value.Initialize("Field value");
			// 
			// rowValveType
			// 
			this.rowValveType.AutoHeightMode = Xceed.Grid.AutoHeightMode.RestrictedWrap;
			this.rowValveType.BackColor = System.Drawing.SystemColors.Window;
			this.rowValveType.Cells.Add(this.cellValveType_Prompt);
			this.rowValveType.Cells.Add(this.cellValveType_Value);
			this.rowValveType.FitHeightToEditors = false;
			this.rowValveType.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowValveType.Height = 21;
			this.rowValveType.MinHeight = 21;
			this.rowValveType.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellValveType_Prompt
			// 
			this.cellValveType_Prompt.CanBeCurrent = false;
			this.cellValveType_Prompt.ReadOnly = true;
			this.cellValveType_Prompt.Tag = "cellValveType_Prompt";
			this.cellValveType_Prompt.Value = "Valve type";
			this.cellValveType_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValveType_Prompt.Initialize("Field name");
			// 
			// cellValveType_Value
			// 
			this.cellValveType_Value.ClipPartialLine = false;
			this.cellValveType_Value.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (204)));
			this.cellValveType_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellValveType_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValveType_Value.WordWrap = false;
			this.cellValveType_Value.Initialize("Field value");
			// 
			// rowMediumType
			// 
			this.rowMediumType.AutoHeightMode = Xceed.Grid.AutoHeightMode.RestrictedWrap;
			this.rowMediumType.Cells.Add(this.cellMediumType_Prompt);
			this.rowMediumType.Cells.Add(this.cellMediumType_Value);
			this.rowMediumType.MinHeight = 21;
			// 
			// cellMediumType_Prompt
			// 
			this.cellMediumType_Prompt.CanBeCurrent = false;
			this.cellMediumType_Prompt.Tag = "cellMediumType_Prompt";
			this.cellMediumType_Prompt.Value = "Medium type";
			this.cellMediumType_Prompt.Initialize("Field name");
			// 
			// cellMediumType_Value
			// 
			this.cellMediumType_Value.Initialize("Field value");
			// 
			// rowOperatingCharacteristic
			// 
			this.rowOperatingCharacteristic.AutoHeightMode = Xceed.Grid.AutoHeightMode.RestrictedWrap;
			this.rowOperatingCharacteristic.Cells.Add(this.cellOperatingCharacteristic_Prompt);
			this.rowOperatingCharacteristic.Cells.Add(this.cellOperatingCharacteristic_Value);
			this.rowOperatingCharacteristic.MinHeight = 21;
			this.rowOperatingCharacteristic.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.rowOperatingCharacteristic.Visible = false;
			// 
			// cellOperatingCharacteristic_Prompt
			// 
			this.cellOperatingCharacteristic_Prompt.CanBeCurrent = false;
			this.cellOperatingCharacteristic_Prompt.Tag = "cellOperatingCharacteristic_Prompt";
			this.cellOperatingCharacteristic_Prompt.Value = "Operating characteristics";
			this.cellOperatingCharacteristic_Prompt.Initialize("Field name");
			// 
			// cellOperatingCharacteristic_Value
			// 
			this.cellOperatingCharacteristic_Value.Initialize("Field value");
			// 
			// rowArticleNo
			// 
			this.rowArticleNo.AutoHeightMode = Xceed.Grid.AutoHeightMode.RestrictedWrap;
			this.rowArticleNo.BackColor = System.Drawing.SystemColors.Window;
			this.rowArticleNo.Cells.Add(this.cellArticleNo_Prompt);
			this.rowArticleNo.Cells.Add(this.cellArticleNo_Value);
			this.rowArticleNo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowArticleNo.MinHeight = 21;
			this.rowArticleNo.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellArticleNo_Prompt
			// 
			this.cellArticleNo_Prompt.CanBeCurrent = false;
			this.cellArticleNo_Prompt.ReadOnly = true;
			this.cellArticleNo_Prompt.Tag = "cellArticleNo_Prompt";
			this.cellArticleNo_Prompt.Value = "Article No";
			this.cellArticleNo_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellArticleNo_Prompt.Initialize("Field name");
			// 
			// cellArticleNo_Value
			// 
			this.cellArticleNo_Value.FormatSpecifier = "####.####";
			this.cellArticleNo_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellArticleNo_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellArticleNo_Value.Initialize("Field value");
			// 
			// rowBody
			// 
			this.rowBody.AutoHeightMode = Xceed.Grid.AutoHeightMode.RestrictedWrap;
			this.rowBody.BackColor = System.Drawing.SystemColors.Window;
			this.rowBody.Cells.Add(this.cellBody_Prompt);
			this.rowBody.Cells.Add(this.cellBody_Value);
			this.rowBody.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowBody.MinHeight = 21;
			this.rowBody.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellBody_Prompt
			// 
			this.cellBody_Prompt.CanBeCurrent = false;
			this.cellBody_Prompt.ReadOnly = true;
			this.cellBody_Prompt.Tag = "cellBody_Prompt";
			this.cellBody_Prompt.Value = "Body material";
			this.cellBody_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellBody_Prompt.Initialize("Field name");
			// 
			// cellBody_Value
			// 
			this.cellBody_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellBody_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellBody_Value.Initialize("Field value");
			// 
			// rowLiftingDevice
			// 
			this.rowLiftingDevice.AutoHeightMode = Xceed.Grid.AutoHeightMode.RestrictedWrap;
			this.rowLiftingDevice.BackColor = System.Drawing.SystemColors.Window;
			this.rowLiftingDevice.Cells.Add(this.cellLiftingDevice_Prompt);
			this.rowLiftingDevice.Cells.Add(this.cellLiftingDevice_Value);
			this.rowLiftingDevice.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowLiftingDevice.MinHeight = 21;
			this.rowLiftingDevice.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellLiftingDevice_Prompt
			// 
			this.cellLiftingDevice_Prompt.CanBeCurrent = false;
			this.cellLiftingDevice_Prompt.ReadOnly = true;
			this.cellLiftingDevice_Prompt.Tag = "cellLiftingDevice_Prompt";
			this.cellLiftingDevice_Prompt.Value = "Lifting device";
			this.cellLiftingDevice_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLiftingDevice_Prompt.Initialize("Field name");
			// 
			// cellLiftingDevice_Value
			// 
			this.cellLiftingDevice_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellLiftingDevice_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLiftingDevice_Value.Initialize("Field value");
			// 
			// rowBonnet
			// 
			this.rowBonnet.AutoHeightMode = Xceed.Grid.AutoHeightMode.RestrictedWrap;
			this.rowBonnet.Cells.Add(this.cellBonnet_Prompt);
			this.rowBonnet.Cells.Add(this.cellBonnet_Value);
			this.rowBonnet.MinHeight = 21;
			this.rowBonnet.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellBonnet_Prompt
			// 
			this.cellBonnet_Prompt.CanBeCurrent = false;
			this.cellBonnet_Prompt.Tag = "cellBonnet_Prompt";
			this.cellBonnet_Prompt.Value = "Bonnet";
			this.cellBonnet_Prompt.Initialize("Field name");
			// 
			// cellBonnet_Value
			// 
			this.cellBonnet_Value.Initialize("Field value");
			// 
			// rowNozzleDesign
			// 
			this.rowNozzleDesign.AutoHeightMode = Xceed.Grid.AutoHeightMode.RestrictedWrap;
			this.rowNozzleDesign.Cells.Add(this.cellNozzleDesign_Prompt);
			this.rowNozzleDesign.Cells.Add(this.cellNozzleDesign_Value);
			this.rowNozzleDesign.MinHeight = 21;
			this.rowNozzleDesign.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellNozzleDesign_Prompt
			// 
			this.cellNozzleDesign_Prompt.CanBeCurrent = false;
			this.cellNozzleDesign_Prompt.Tag = "cellNozzleDesign_Prompt";
			this.cellNozzleDesign_Prompt.Value = "Nozzle design";
			this.cellNozzleDesign_Prompt.Initialize("Field name");
			// 
			// cellNozzleDesign_Value
			// 
			this.cellNozzleDesign_Value.Initialize("Field value");
			// 
			// rowDescription
			// 
			this.rowDescription.AutoHeightMode = Xceed.Grid.AutoHeightMode.RestrictedWrap;
			this.rowDescription.BackColor = System.Drawing.SystemColors.Window;
			this.rowDescription.Cells.Add(this.cellDescription_Prompt);
			this.rowDescription.Cells.Add(this.cellDescription_Value);
			this.rowDescription.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowDescription.MinHeight = 21;
			this.rowDescription.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.rowDescription.Visible = false;
			// 
			// cellDescription_Prompt
			// 
			this.cellDescription_Prompt.CanBeCurrent = false;
			this.cellDescription_Prompt.ReadOnly = true;
			this.cellDescription_Prompt.Tag = "cellDescription_Prompt";
			this.cellDescription_Prompt.Value = "Description";
			this.cellDescription_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellDescription_Prompt.Initialize("Field name");
			// 
			// cellDescription_Value
			// 
			this.cellDescription_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellDescription_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellDescription_Value.Initialize("Field value");
			// 
			// buttonItem3
			// 
			this.buttonItem3.IconSize = new System.Drawing.Size(24, 24);
			this.buttonItem3.Padding.Bottom = 0;
			this.buttonItem3.Padding.Top = 0;
			this.buttonItem3.Text = "Searching criteria";
			this.buttonItem3.Visible = false;
			// 
			// valveDataSet
			// 
			this.valveDataSet.DataSetName = "ValveDataSet";
			this.valveDataSet.Locale = new System.Globalization.CultureInfo("");
			this.valveDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// valveDataView
			// 
			this.valveDataView.AllowDelete = false;
			this.valveDataView.AllowEdit = false;
			this.valveDataView.AllowNew = false;
			this.valveDataView.Table = this.valveDataSet.Valve;
			// 
			// FormValveFinder
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(848, 499);
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.panelButtons);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (204)));
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FormValveFinder";
			this.Padding = new System.Windows.Forms.Padding(11);
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Valve Finder";
			this.Load += new System.EventHandler(this.FormValveFinder_Load);
			this.panelButtons.ResumeLayout(false);
			this.panelContent.ResumeLayout(false);
			this.panelResultGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridValves)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowValvesDataTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowValvesColumnManager)).EndInit();
			this.panelButtonSearch.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlCriteria)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowProductGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowValveType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMediumType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOperatingCharacteristic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowArticleNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBody)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiftingDevice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBonnet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowNozzleDesign)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valveDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valveDataView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
