/*
 * Lets a wizard page build the list of pipe components on the sizing data's inlet line. A combo
 * lists catalogue entries, and a parameter editor shows a prototype built from the chosen entry.
 * Select adds a copy of that prototype with a count to the line, and Remove takes out the grid's
 * current row. PopulateData is the entry point: it casts the wizard data, localizes the labels,
 * hooks the combo handler and assigns Line, whose setter runs Fill to bind the combo, grid and
 * buttons. After each add or remove, the binding source is reset and the grid columns are rebuilt
 * from PipeComponentOld, which also refreshes the Remove button and the total label. The Line
 * object is shared: this control changes its PipeComponents list directly and reads its roughness,
 * length and total resistance.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.DAL.Pipes;
using Pelvirel.Valvestar.Core.Units;

using Xceed.Grid;
using Xceed.Grid.Editors;

using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Control to Select an existing pipe component
	/// </summary>
	public class CtlSelectExistingPipeComponent : Pelvirel.Valvestar.UI.Wizard.CtlWithProcessWizardData
	{
		/// <summary>
		/// Set by PopulateData; the control reads only its parameter-editor population and its
		/// Sizing.InletLine from it.
		/// </summary>
		private Wiz000WizardData			_wizardData;
		/// <summary>
		/// Catalogue loaded by Fill; the selection handler looks up the per-kind rows in it by ID,
		/// so Fill must run before that handler.
		/// </summary>
		private PipesDataSet				_pipesDataSet;
		/// <summary>
		/// Backing field of Line; each method that reads this.Line needs it set, which happens in
		/// PopulateData or through a direct Line assignment.
		/// </summary>
		private Line						_line;

		protected System.Windows.Forms.Label labelAvailable;
		protected System.Windows.Forms.Label labelSelected;
		private System.Windows.Forms.Label labelPipeComponentPrompt;
		private System.Windows.Forms.Panel pnlCombobox;
		private System.Windows.Forms.Panel pnlGap03;
		private System.Windows.Forms.Panel panelButtonSelect;
		private System.Windows.Forms.Label labelCount;
		private System.Windows.Forms.NumericUpDown txtUpDownCount;
		private System.Windows.Forms.Button buttonSelect;
		private System.Windows.Forms.Panel panelButtonRemove;
		private System.Windows.Forms.Button buttonRemove;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlCountGap02;
		private Xceed.Grid.GridControl gridSelectedPipeComponents;
		private Xceed.Grid.DataRow rowSelectedDataTemplate;
		private Xceed.Grid.ColumnManagerRow rowSelectedColumnManager;
		/// <summary>
		/// Image list read only by FillGrid, which maps combo items to images by position; the
		/// designer names 18 images in it.
		/// </summary>
		private System.Windows.Forms.ImageList imageListTest;
		/// <summary>
		/// Source the grid binds to; Fill and the add and remove handlers point it at
		/// Line.PipeComponents.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSourceSelectedPipeComponents;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerIconIndex1;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTotal1;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerNames1;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerZeta1;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerId1;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerQuantity1;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerName1;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTextId1;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerRoughness1;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerIconIndex2;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTotal2;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerNames2;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerZeta2;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerId2;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerQuantity2;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerName2;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTextId2;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerRoughness2;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerIconIndex3;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTotal3;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerNames3;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerZeta3;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerId3;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerQuantity3;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerName3;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTextId3;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerRoughness3;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerIconIndex4;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTotal4;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerNames4;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerZeta4;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerId4;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerQuantity4;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerName4;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTextId4;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerRoughness4;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerIconIndex5;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTotal5;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerNames5;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerZeta5;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerId5;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerQuantity5;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerName5;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTextId5;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerRoughness5;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerIconIndex6;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTotal6;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerNames6;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerZeta6;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerId6;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerQuantity6;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerName6;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTextId6;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerRoughness6;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerIconIndex7;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTotal7;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerNames7;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerZeta7;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerId7;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerQuantity7;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerName7;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTextId7;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerRoughness7;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerIconIndex8;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTotal8;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerNames8;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerZeta8;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerId8;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerQuantity8;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerName8;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerTextId8;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagerRoughness8;
		/// <summary>
		/// Holds the prototype component for the current combo choice; Select copies its
		/// PipeComponent, and a null there keeps Select disabled.
		/// </summary>
		private CtlPipeComponentParameters ctlPipeComponentParameters;
		private System.Windows.Forms.Label labelTotal;
		/// <summary>
		/// Catalogue combo; after Fill its items are DataRowViews over the PipeComponents table,
		/// and its ImageList also supplies the grid's row icons.
		/// </summary>
		private Xceed.Grid.Editors.GridComboBox comboPipeComponents;
		private Xceed.Grid.Column columnImage;
		private Xceed.Grid.DataCell cellrowSelectedDataTemplatecolumn1;
		private Xceed.Grid.ColumnManagerCell cellrowSelectedColumnManagercolumn1;
		private System.Windows.Forms.Label labelTotalValue;
	
		/// <summary>
		/// Assigning the same Line instance again still reloads the catalogue and rebuilds the
		/// grid, because the setter doesn't compare values.
		/// </summary>
		public Line Line
		{
			get
			{
				return _line;
			}
			set
			{
				_line = value;
				Fill();
			}
		}

		/// <summary>
		/// Rebinds everything to the current _line: reloads the catalogue for the UI culture, maps
		/// each combo item to its icon, binds the grid to the line's components and refreshes the
		/// parameter editor, grid, total and buttons. The setter of Line calls this on every
		/// assignment, so it must only run once InitializeComponent has created the controls.
		/// </summary>
		private void Fill()
		{
			int lcid = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;
			// The catalogue is fetched with the UI culture's LCID, so display texts follow the
			// current UI language; a culture change takes effect only on the next Fill.
			_pipesDataSet = Pelvirel.Valvestar.Core.DAL.Pipes.Pipes.GetPipeComponents( lcid );
			// Binding to the table makes each combo item a DataRowView, which the image map loop
			// below relies on; the TEXT column supplies the shown text.
			comboPipeComponents.DataSource = _pipesDataSet.PipeComponents;
			comboPipeComponents.DisplayMember = _pipesDataSet.PipeComponents.TEXTColumn.ColumnName;
			System.Windows.Forms.ImageList list = Pelvirel.Valvestar.Core.Pipes.Line.GetPipeIconsImageList();
			this.comboPipeComponents.ImageList = list;

			Xceed.Grid.Editors.ImageMap map;
			foreach(object item in comboPipeComponents.Items)
			{
				// Only DataRowView items carry a catalogue row; any other item is left without an
				// image map.
				if(item != null && item is DataRowView)
				{
					PipesDataSet.PipeComponentsRow row = (PipesDataSet.PipeComponentsRow)((DataRowView)item).Row;
					// The image map keys on the list item itself, so the icon index comes from the
					// catalogue row and not from the item's position in the list.
					map = new Xceed.Grid.Editors.ImageMap(item, row.IconIndex);
					comboPipeComponents.ImageMaps.Add(map);
				}
			}

			// An empty catalogue leaves nothing selected;
			// comboPipeComponents_SelectionChangeCommitted guards on Count for the same case.
			if(comboPipeComponents.Items.Count > 0)
				comboPipeComponents.SelectedIndex = 0;
			// The grid goes through the binding source rather than straight to the list, so the
			// add and remove handlers can refresh it by resetting only the source.
			bindingSourceSelectedPipeComponents.DataSource = this.Line.PipeComponents;
			gridSelectedPipeComponents.DataSource = this.bindingSourceSelectedPipeComponents;
			// An empty DataMember makes the grid bind to the binding source's list itself.
			this.gridSelectedPipeComponents.DataMember = string.Empty;

			// Called directly so the parameter editor and Select button match the first item
			// without a user selection; the combo raises SelectionChangeCommitted only for user
			// changes.
			comboPipeComponents_SelectionChangeCommitted( this, EventArgs.Empty );
			UpdateGridSelectedPipeComponents();
			UpdateButtonRemoveEnable();
		}

		/// <summary>
		/// Utils.RegisterXceedComponents runs before InitializeComponent creates any grid objects;
		/// nothing is bound until PopulateData or a Line assignment runs Fill.
		/// </summary>
		public CtlSelectExistingPipeComponent()
		{
			Utils.RegisterXceedComponents();
			InitializeComponent();

			this.comboPipeComponents.ImageList = Pelvirel.Valvestar.Core.Pipes.Line.GetPipeIconsImageList();
		}

		/// <summary>
		/// Ignores null and any other wizard data type, leaving the control unbound. Labels and the
		/// parameter control are set up before Line is assigned, because assigning Line runs Fill,
		/// which already uses the combo handler and the parameter control.
		/// </summary>
		public override void PopulateData(Pelvirel.Valvestar.UI.Wizard.IWizardData wizardData)
		{
			// Verify the argument
			if( wizardData == null	|| !(wizardData is Wiz000WizardData) )
			{
				return;
			}

			// Some marks.
			_wizardData		= (Wiz000WizardData)wizardData;

			// Populate the UI
			this.labelTotal.Text			= Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.Total");
			// The total stays hidden until UpdateTotalLabel finds at least one selected row.
			this.labelTotal.Visible			= false;
			this.labelTotalValue.Visible	= this.labelTotal.Visible;
			this.buttonRemove.Text			= Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonRemove");
			this.buttonSelect.Text			= Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonSelect");
			this.labelSelected.Text			= Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.SelectedComponents");
			this.labelAvailable.Text		= Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.AvailablePipeComponents");
			this.labelCount.Text			= Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.CountComponents");

			//  If wizard data is available any mark is available,
			//  popoulate the data on the components.
			this.ctlPipeComponentParameters.PopulateData( _wizardData );
			
			// Events
			this.comboPipeComponents.SelectionChangeCommitted -= new EventHandler(this.comboPipeComponents_SelectionChangeCommitted);
			// Removing first keeps repeated PopulateData calls from adding the handler twice,
			// which would run the selection logic twice per change.
			this.comboPipeComponents.SelectionChangeCommitted += new EventHandler(this.comboPipeComponents_SelectionChangeCommitted);

			// The control edits only the sizing data's InletLine, read once here; if the wizard
			// later replaces that line, PopulateData or a new Line assignment is needed to show
			// it.
			this.Line		= _wizardData.Sizing.InletLine;
		}

		/// <summary>
		/// Builds a prototype component from the chosen catalogue row and hands it to the parameter
		/// editor. The ID range picks the table: 0 to 99 are components with a zeta value, 100 to
		/// 199 bends, 500 and up straight line. IDs from 200 to 499, negatives, or an ID missing
		/// from its table give null, which disables Select.
		/// </summary>
		private void comboPipeComponents_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if( comboPipeComponents.Items.Count > 0)
			{
				PipesDataSet.PipeComponentsRow selectedRow = Utils.GetSelectedDataRowFromCombo<PipesDataSet.PipeComponentsRow>( comboPipeComponents );

				PipeComponentOld newValue = null;
				// For example, ID 42 looks up ComponentsWithZeta, ID 150 looks up Bends, ID 700
				// looks up StraightLine, and ID 300 matches no branch, so newValue stays null.
				if( 0 <= selectedRow.ID && selectedRow.ID < 100)
				{
					PipesDataSet.ComponentsWithZetaRow rowZeta = _pipesDataSet.ComponentsWithZeta.FindByID( selectedRow.ID );
					if( rowZeta != null )
					{
						newValue = ComponentWithZeta.Create( rowZeta );
					}
				}
				else if( 100 <= selectedRow.ID && selectedRow.ID < 200)
				{
					PipesDataSet.BendsRow rowBend = _pipesDataSet.Bends.FindByID( selectedRow.ID );
					if( rowBend != null )
					{
						// Bends and straight line are built with the roughness of the current
						// line, read without units, so changing the line's roughness needs a new
						// selection to take effect.
						double t = this.Line.Roughness[ ItemWithoutUnitUnit.free ];
						newValue = BendOld.Create( rowBend, t );
					}
				}
				else if( 500 <= selectedRow.ID )
				{
					PipesDataSet.StraightLineRow rowSL = _pipesDataSet.StraightLine.FindByID( selectedRow.ID );
					if( rowSL != null )
					{
						double t = this.Line.Roughness[ ItemWithoutUnitUnit.free ];
						// Straight line also takes the current line's length.
						newValue = StraightLineOld.Create( rowSL, this.Line.Length, t );
					}
				}

				// Update Parameters UI
				ctlPipeComponentParameters.PipeComponent = newValue;
			}

			// Update Select button
			UpdateButtonSelectEnable();
		}

		/// <summary>
		/// Detaches the combo handler and releases the parameter control, mirroring what
		/// PopulateData attaches.
		/// </summary>
		public override void UnBindData()
		{
			// Removing a handler that isn't attached does nothing, so this can be called without
			// an earlier PopulateData, or called twice.
			if( comboPipeComponents != null )
			{
				comboPipeComponents.SelectionChangeCommitted -= new EventHandler (	this.comboPipeComponents_SelectionChangeCommitted );
			}
			
			if( ctlPipeComponentParameters != null )
			{
				ctlPipeComponentParameters.UnBindData();
			}
		}

		/// <summary>
		/// Maps each combo item to the image at the same position in imageListTest, and only when
		/// that list has at least as many images as there are items; otherwise it does nothing.
		/// </summary>
		private void FillGrid()
		{
			ImageList imgL = imageListTest as ImageList;
			ComboBox.ObjectCollection imgT = comboPipeComponents.Items as ComboBox.ObjectCollection;
		
			// With the 18 images named in the designer and 20 combo items, the condition fails and
			// no maps are added; with 12 items, item i maps to image i for 0 to 11.
			if(imgL != null
			   && imgT != null
			   && imgT.Count > 0
			   && imgT.Count <= imgL.Images.Count)
			{
				Xceed.Grid.Editors.ImageMap map;
				// Agregando los IMAGE MAPS
				for(int i = 0; i < imgT.Count; i++)
				{
					map = new Xceed.Grid.Editors.ImageMap( imgT[i], i );
					comboPipeComponents.ImageMaps.Add( map );
				}
				// A selection set in code raises no SelectionChangeCommitted, so this doesn't
				// update the parameter editor.
				comboPipeComponents.SelectedIndex = 0;
			}
		}

		// -----------------------------------------------------------------
		// Data
		private void btnSelect_Click(object sender, EventArgs e)
		{
			// The component added is a copy of the one in the parameter editor, so later edits
			// there don't change components already on the line, and the same entry can be added
			// several times.
			if( ctlPipeComponentParameters.PipeComponent != null )
			{
				// Brings the count back into 1 to 99, the same range the spinner allows; a value
				// outside it becomes 1.
				if( txtUpDownCount.Value < 1 || 99 < txtUpDownCount.Value )
				{
					txtUpDownCount.Value = 1;
				}

				PipeComponentOld newPipeComponent =  ( PipeComponentOld ) ctlPipeComponentParameters.PipeComponent.Copy();
				// Quantity comes from the spinner at click time; a count of 3 adds one entry with
				// Quantity 3, not three entries.
				newPipeComponent.Quantity = Convert.ToInt32( txtUpDownCount.Value );
				// The shared line object is changed directly; the add takes effect on the wizard's
				// line at once, with no separate commit step.
				this.Line.PipeComponents.Add( newPipeComponent );
			}
		
			// Actualizando el grid.
			bindingSourceSelectedPipeComponents.DataSource = null;
			// Together with the null assignment before it, this makes the binding source bind to
			// the list afresh, so the grid picks up the changed contents.
			bindingSourceSelectedPipeComponents.DataSource = this.Line.PipeComponents;

			// Rebuilds the columns after the rebind, which also recomputes the total from the
			// line.
			UpdateGridSelectedPipeComponents();
			UpdateButtonRemoveEnable();
		}

		/// <summary>
		/// Removes the grid's current row from the line, then rebinds and refreshes in the same way
		/// as Select.
		/// </summary>
		private void buttonRemove_Click(object sender, EventArgs e)
		{
			// Checks Enabled so that a click with no rows does nothing.
			if( buttonRemove.Enabled )
			{
				RemoveCurrentSelectedPipeComponent();
				// Same rebind as after adding, so the grid shows the shortened list.
				bindingSourceSelectedPipeComponents.DataSource = null;
				bindingSourceSelectedPipeComponents.DataSource = this.Line.PipeComponents;
				UpdateGridSelectedPipeComponents();
				UpdateButtonRemoveEnable();
			}
		}

		/// <summary>
		/// Order matters: the grid is rebuilt first because the button state and the total both
		/// read its DataRows count.
		/// </summary>
		private void UpdateGridSelectedPipeComponents()
		{
			PrepareGridSelectedPipeComponents();
			UpdateButtonRemoveEnable();
			UpdateTotalLabel();
		}

		private void UpdateButtonRemoveEnable()
		{
			// Counts the grid's data rows rather than the line's list, so the result reflects the
			// state after the last rebind.
			this.buttonRemove.Enabled = gridSelectedPipeComponents.DataRows.Count > 0;
		}

		private void UpdateButtonSelectEnable()
		{
			// Select needs both a non-empty catalogue and a built prototype; a catalogue entry
			// whose ID matches no table leaves it disabled.
			this.buttonSelect.Enabled = comboPipeComponents.Items.Count > 0 && ctlPipeComponentParameters.PipeComponent != null;
		}

		/// <summary>
		/// Shows the line's total flow resistance only when the grid has rows. An infinite or NaN
		/// total is shown as 0; the format gives thousand separators and up to three decimals, so
		/// 1234.5678 shows as "1,234.568" in an English culture.
		/// </summary>
		private void UpdateTotalLabel()
		{
			if(gridSelectedPipeComponents.DataRows.Count > 0)
			{
				// The total is read without units, and the label shows only the number.
				double value = this.Line.ResistanceOfPipeComponents[ ItemWithoutUnitUnit.free ];
				value = Double.IsInfinity( value ) || Double.IsNaN( value ) ? 0 : value;
				labelTotalValue.Text				= value.ToString( "#,##0.###" );
				this.labelTotal.Visible				= true;
			}
			else
			{
				this.labelTotal.Visible				= false;
			}

			this.labelTotalValue.Visible = this.labelTotal.Visible;
		}

		/// <summary>
		/// Returns the row current in the binding manager for the grid's source and member, or null
		/// when the grid has no rows.
		/// </summary>
		private PipeComponentOld GetCurrentSelectedPipeComponent()
		{
			PipeComponentOld currentPipeComponent = null;

			// Verificando si hay alguno seleccionado.
			if( gridSelectedPipeComponents.DataRows.Count > 0 )
			{
				// Current comes from the BindingContext entry for the grid's DataSource and
				// DataMember, here the binding source with an empty member, so it follows that
				// source's position.
				currentPipeComponent = ( PipeComponentOld ) BindingContext[ gridSelectedPipeComponents.DataSource, this.gridSelectedPipeComponents.DataMember].Current ;
			}

			return currentPipeComponent;
		}

		private void RemoveCurrentSelectedPipeComponent()
		{
			// Verificando si hay alguno seleccionado.
			if( gridSelectedPipeComponents.DataRows.Count > 0 )
			{
				// A null here means the binding manager gave no current item, and the line is left
				// unchanged.
				PipeComponentOld currentPipeComponent = GetCurrentSelectedPipeComponent();
				if( currentPipeComponent != null )
				{
					// Remove takes the object itself, so the instance taken from the binding
					// manager is what leaves the line.
					this.Line.PipeComponents.Remove( currentPipeComponent );
				}
			}
		}

		/// <summary>
		/// Prepare the Grind Control.
		/// </summary>
		private void PrepareGridSelectedPipeComponents()
		{
			// A local reference lets the resize delegate below capture the grid.
			Xceed.Grid.GridControl grid = this.gridSelectedPipeComponents;

			// Variables para prepararlo
			EventHandler resizerColumnEvent =
				delegate( object sender, EventArgs e)
				{
					if( grid != null )
					{
						Xceed.Grid.Column colN = grid.Columns[ "Name" ];
						if( colN != null )
						{
							Utils.ResizeGridColumns(grid, colN.VisibleIndex);
						}
					}
				};

			// Preparando el grid.
			grid.Visible = false;
			// The grid is hidden and its layout suspended while columns are replaced, so the
			// rebuild isn't drawn part way.
			grid.SuspendLayout();

				// Guardando el origen de datos.
				object dataSource		= grid.DataSource;
				// DataSource and DataMember are saved here and set back at the end, so the grid is
				// bound again after its columns are regenerated.
				string dataMember		= grid.DataMember;
				// Ocasionales
				Column column;
				Xceed.Grid.Cell cell;
				// Each shown column takes the next visible index in the order set up below: image
				// 0, Name 1, Quantity 2, Zeta 3, Total 4; if a property is missing, the later
				// columns move up by one.
				int visibleIndex = 0;
				// Buscando el ColumnManagerRow
				Xceed.Grid.ColumnManagerRow rowManager = null;
				// Takes the first ColumnManagerRow among the fixed header rows; the designer
				// places rowSelectedColumnManager there, and its cells become the header captions.
				foreach(Row row in grid.FixedHeaderRows )
				{
					if(row is Xceed.Grid.ColumnManagerRow)
					{
						rowManager = row as Xceed.Grid.ColumnManagerRow;
						break;
					}
				}
				
				// Adding Columns
				grid.Columns.Clear();
				// The designer icon column is added back first because Columns.Clear removes it
				// too; it has no matching property in PipeComponentOld.
				grid.Columns.Add( columnImage );
				// Columns are generated from PipeComponentOld's properties, so the lookups by
				// Name, Quantity, Zeta and Total below depend on those property names.
				grid.Columns.GenerateFromType( typeof(PipeComponentOld) );

				// Configurando las columnas.
				foreach(Xceed.Grid.Column colL in grid.Columns )
				{
					// Every column starts hidden, so only the ones configured below appear; the
					// others, such as IconIndex, stay hidden but still hold values, which
					// AddingDataRow reads.
					colL.Visible		= false;
				}

				// Columna para la Imágen
				column						= columnImage as Xceed.Grid.Column;
				if( column != null )
				{
					column.Visible				= true;
					column.VisibleIndex			= visibleIndex++;
					column.ReadOnly				= true;
					// 23 matches the MinWidth and MaxWidth the designer gives this column.
					column.Width				= 23;
					column.VerticalAlignment	= Xceed.Grid.VerticalAlignment.Center;
					column.HorizontalAlignment	= Xceed.Grid.HorizontalAlignment.Left;
					column.CanBeGrouped			= false;
					column.CanBeSorted			= false;
					column.ReadOnly				= true;
					column.SortDirection		= SortDirection.None;

					// rowManager stays null if the grid has no ColumnManagerRow among its fixed
					// header rows; the designer adds one.
					cell						= rowManager.Cells[ column.Index ] as Xceed.Grid.Cell;
					// The header cells for the image and Name columns are blanked; the other shown
					// columns get localized captions.
					cell.Value					= string.Empty;
					cell.VerticalAlignment		= Xceed.Grid.VerticalAlignment.Center;
					cell.HorizontalAlignment	= Xceed.Grid.HorizontalAlignment.Center;
				}

				// Columna para el nombre del componente.
				column						= grid.Columns[ "Name" ] as Xceed.Grid.Column;
				if( column != null )
				{
					column.Visible				= true;
					column.VisibleIndex			= visibleIndex++;
					column.ReadOnly				= true;
					column.Width				= 70;
					column.VerticalAlignment	= Xceed.Grid.VerticalAlignment.Center;
					column.HorizontalAlignment	= Xceed.Grid.HorizontalAlignment.Left;

					cell						= rowManager.Cells[ column.Index ] as Xceed.Grid.Cell;
					cell.Value					= string.Empty;
					cell.VerticalAlignment		= Xceed.Grid.VerticalAlignment.Center;
					cell.HorizontalAlignment	= Xceed.Grid.HorizontalAlignment.Center;
					// WidthChanged is added on every rebuild; the columns are new objects after
					// GenerateFromType, so each column gets the handler once.
					column.WidthChanged			+= resizerColumnEvent;
				}
				
				// Columna para número
				column						= grid.Columns[ "Quantity" ] as Xceed.Grid.Column;
				if( column != null )
				{
					column.Visible				= true;
					column.VisibleIndex			= visibleIndex++;
					column.ReadOnly				= true;
					column.Width				= 60;
					// The Quantity format shows whole numbers with thousand separators.
					column.FormatSpecifier		= "#,##0.";
					column.VerticalAlignment	= Xceed.Grid.VerticalAlignment.Center;
					column.HorizontalAlignment	= Xceed.Grid.HorizontalAlignment.Center;

					cell						= rowManager.Cells[ column.Index ] as Xceed.Grid.Cell;
					cell.Value					= Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.Quantity_Header");
					cell.VerticalAlignment		= Xceed.Grid.VerticalAlignment.Center;
					cell.HorizontalAlignment	= Xceed.Grid.HorizontalAlignment.Center;
					column.WidthChanged			+= resizerColumnEvent;
				}

				// Columna para zeta.
				column						= grid.Columns[ "Zeta" ] as Xceed.Grid.Column;
				if( column != null )
				{
					column.Visible				= true;
					column.VisibleIndex			= visibleIndex++;
					column.ReadOnly				= true;
					column.Width				= 60;
					// Zeta and Total show up to three decimals with thousand separators, so 0.4567
					// shows as 0.457 and 1500 as 1,500.
					column.FormatSpecifier		= "#,##0.###";
					column.VerticalAlignment	= Xceed.Grid.VerticalAlignment.Center;
					column.HorizontalAlignment	= Xceed.Grid.HorizontalAlignment.Center;

					cell						= rowManager.Cells[ column.Index ] as Xceed.Grid.Cell;
					cell.Value					= Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.Zeta_Header");
					cell.VerticalAlignment		= Xceed.Grid.VerticalAlignment.Center;
					cell.HorizontalAlignment	= Xceed.Grid.HorizontalAlignment.Center;
					column.WidthChanged			+= resizerColumnEvent;
				}

				// Columna para total.
				column						= grid.Columns[ "Total" ] as Xceed.Grid.Column;
				if( column != null )
				{
					column.Visible				= true;
					column.VisibleIndex			= visibleIndex++;
					column.ReadOnly				= true;
					column.Width				= 60;
					column.FormatSpecifier		= "#,##0.###";
					column.VerticalAlignment	= Xceed.Grid.VerticalAlignment.Center;
					column.HorizontalAlignment	= Xceed.Grid.HorizontalAlignment.Center;

					cell						= rowManager.Cells[ column.Index ] as Xceed.Grid.Cell;
					cell.Value					= Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.Total_Header");
					cell.VerticalAlignment		= Xceed.Grid.VerticalAlignment.Center;
					cell.HorizontalAlignment	= Xceed.Grid.HorizontalAlignment.Center;
					column.WidthChanged			+= resizerColumnEvent;
				}
				
				// Events
				grid.ClientSizeChanged		-= resizerColumnEvent;
				grid.Resize					-= resizerColumnEvent;
				grid.ClientSizeChanged		+= resizerColumnEvent;
				grid.Resize					+= resizerColumnEvent;
				
			    // Restaurando el origen de datos
				grid.DataSource					= dataSource;
				grid.DataMember					= dataMember;

			grid.ResumeLayout();
			grid.Visible					= true;

			// Runs the resize once now, so the column widths are set even if none of the hooked
			// events fire after the rebuild.
			resizerColumnEvent(this, EventArgs.Empty);
		}

		/// <summary>
		/// Sets each new row's icon from its IconIndex cell; the index must be within the combo's
		/// ImageList, or the lookup throws. The cell value is blanked so only the image shows.
		/// </summary>
		private void gridSelectedPipeComponents_AddingDataRow(object sender, Xceed.Grid.AddingDataRowEventArgs e)
		{
			if( e.DataRow != null )
			{
				// Each data row must carry a non-null IconIndex value that parses as an integer
				// once it is trimmed.
				int imageIndex	= Convert.ToInt32( e.DataRow.Cells["IconIndex"].Value.ToString().Trim() );
				Xceed.Grid.Cell cell = e.DataRow.Cells[ columnImage.Index ];
				// The icon comes from the combo's ImageList, the same icons that Fill maps onto
				// the catalogue entries.
				cell.BackgroundImage = comboPipeComponents.ImageList.Images[ imageIndex ];
				cell.BackgroundImageAlignment = ContentAlignment.MiddleCenter;
				cell.Value = string.Empty;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the image list and the binding source, which were created with the
			// container in InitializeComponent.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Top-docked controls stack in reverse order of adding, so labelAvailable, the combo
		/// panel, the prompt, the parameter editor, the gap and the Select panel run downward. The
		/// Remove panel docks at the bottom and the grid fills the rest. The grid starts with only
		/// columnImage and a ColumnManagerRow, which PrepareGridSelectedPipeComponents later
		/// extends.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlSelectExistingPipeComponent));
			this.comboPipeComponents = new Xceed.Grid.Editors.GridComboBox();
			this.labelAvailable = new System.Windows.Forms.Label();
			this.labelPipeComponentPrompt = new System.Windows.Forms.Label();
			this.labelSelected = new System.Windows.Forms.Label();
			this.pnlCombobox = new System.Windows.Forms.Panel();
			this.pnlGap03 = new System.Windows.Forms.Panel();
			this.panelButtonSelect = new System.Windows.Forms.Panel();
			this.labelCount = new System.Windows.Forms.Label();
			this.txtUpDownCount = new System.Windows.Forms.NumericUpDown();
			this.pnlCountGap02 = new System.Windows.Forms.Panel();
			this.buttonSelect = new System.Windows.Forms.Button();
			this.panelButtonRemove = new System.Windows.Forms.Panel();
			this.labelTotal = new System.Windows.Forms.Label();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.gridSelectedPipeComponents = new Xceed.Grid.GridControl();
			this.columnImage = new Xceed.Grid.Column();
			this.rowSelectedDataTemplate = new Xceed.Grid.DataRow();
			this.cellrowSelectedDataTemplatecolumn1 = new Xceed.Grid.DataCell();
			this.rowSelectedColumnManager = new Xceed.Grid.ColumnManagerRow();
			this.cellrowSelectedColumnManagercolumn1 = new Xceed.Grid.ColumnManagerCell();
			this.imageListTest = new System.Windows.Forms.ImageList(this.components);
			this.cellrowSelectedColumnManagerIconIndex1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTotal1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerNames1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerZeta1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerId1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerQuantity1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerName1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTextId1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerRoughness1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerIconIndex2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTotal2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerNames2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerZeta2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerId2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerQuantity2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerName2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTextId2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerRoughness2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerIconIndex3 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTotal3 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerNames3 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerZeta3 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerId3 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerQuantity3 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerName3 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTextId3 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerRoughness3 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerIconIndex4 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTotal4 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerNames4 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerZeta4 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerId4 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerQuantity4 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerName4 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTextId4 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerRoughness4 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerIconIndex5 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTotal5 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerNames5 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerZeta5 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerId5 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerQuantity5 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerName5 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTextId5 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerRoughness5 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerIconIndex6 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTotal6 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerNames6 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerZeta6 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerId6 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerQuantity6 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerName6 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTextId6 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerRoughness6 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerIconIndex7 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTotal7 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerNames7 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerZeta7 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerId7 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerQuantity7 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerName7 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTextId7 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerRoughness7 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerIconIndex8 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTotal8 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerNames8 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerZeta8 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerId8 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerQuantity8 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerName8 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerTextId8 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagerRoughness8 = new Xceed.Grid.ColumnManagerCell();
			this.bindingSourceSelectedPipeComponents = new System.Windows.Forms.BindingSource(this.components);
			this.labelTotalValue = new System.Windows.Forms.Label();
			this.ctlPipeComponentParameters = new CtlPipeComponentParameters();
			this.pnlCombobox.SuspendLayout();
			this.panelButtonSelect.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtUpDownCount)).BeginInit();
			this.panelButtonRemove.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSelectedPipeComponents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSelectedDataTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSelectedColumnManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelectedPipeComponents)).BeginInit();
			this.SuspendLayout();
			// 
			// comboPipeComponents
			// 
			this.comboPipeComponents.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboPipeComponents.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.comboPipeComponents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPipeComponents.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.comboPipeComponents.FormattingEnabled = true;
			this.comboPipeComponents.ItemHeight = 13;
			this.comboPipeComponents.Location = new System.Drawing.Point(0, 1);
			this.comboPipeComponents.Margin = new System.Windows.Forms.Padding(0);
			this.comboPipeComponents.MaxDropDownItems = 10;
			this.comboPipeComponents.Name = "comboPipeComponents";
			this.comboPipeComponents.Size = new System.Drawing.Size(640, 19);
			this.comboPipeComponents.TabIndex = 0;
			// 
			// labelAvailable
			// 
			this.labelAvailable.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelAvailable.Location = new System.Drawing.Point(0, 0);
			this.labelAvailable.Name = "labelAvailable";
			this.labelAvailable.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.labelAvailable.Size = new System.Drawing.Size(640, 21);
			this.labelAvailable.TabIndex = 3;
			this.labelAvailable.Text = "Available pipe components";
			this.labelAvailable.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelPipeComponentPrompt
			// 
			this.labelPipeComponentPrompt.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelPipeComponentPrompt.Location = new System.Drawing.Point(0, 43);
			this.labelPipeComponentPrompt.Name = "labelPipeComponentPrompt";
			this.labelPipeComponentPrompt.Size = new System.Drawing.Size(640, 7);
			this.labelPipeComponentPrompt.TabIndex = 4;
			this.labelPipeComponentPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSelected
			// 
			this.labelSelected.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSelected.Location = new System.Drawing.Point(0, 96);
			this.labelSelected.Name = "labelSelected";
			this.labelSelected.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.labelSelected.Size = new System.Drawing.Size(640, 17);
			this.labelSelected.TabIndex = 5;
			this.labelSelected.Text = "Selected components";
			this.labelSelected.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// pnlCombobox
			// 
			this.pnlCombobox.Controls.Add(this.comboPipeComponents);
			this.pnlCombobox.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlCombobox.Location = new System.Drawing.Point(0, 21);
			this.pnlCombobox.Margin = new System.Windows.Forms.Padding(0);
			this.pnlCombobox.Name = "pnlCombobox";
			this.pnlCombobox.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.pnlCombobox.Size = new System.Drawing.Size(640, 22);
			this.pnlCombobox.TabIndex = 12;
			// 
			// pnlGap03
			// 
			this.pnlGap03.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlGap03.Location = new System.Drawing.Point(0, 70);
			this.pnlGap03.Margin = new System.Windows.Forms.Padding(0);
			this.pnlGap03.Name = "pnlGap03";
			this.pnlGap03.Size = new System.Drawing.Size(640, 5);
			this.pnlGap03.TabIndex = 13;
			// 
			// panelButtonSelect
			// 
			this.panelButtonSelect.Controls.Add(this.labelCount);
			this.panelButtonSelect.Controls.Add(this.txtUpDownCount);
			this.panelButtonSelect.Controls.Add(this.pnlCountGap02);
			this.panelButtonSelect.Controls.Add(this.buttonSelect);
			this.panelButtonSelect.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonSelect.Location = new System.Drawing.Point(0, 75);
			this.panelButtonSelect.Margin = new System.Windows.Forms.Padding(0);
			this.panelButtonSelect.Name = "panelButtonSelect";
			this.panelButtonSelect.Size = new System.Drawing.Size(640, 23);
			this.panelButtonSelect.TabIndex = 14;
			// 
			// labelCount
			// 
			this.labelCount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelCount.Location = new System.Drawing.Point(0, 0);
			this.labelCount.Margin = new System.Windows.Forms.Padding(0);
			this.labelCount.Name = "labelCount";
			this.labelCount.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.labelCount.Size = new System.Drawing.Size(465, 21);
			this.labelCount.TabIndex = 0;
			this.labelCount.Text = "Count";
			this.labelCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtUpDownCount
			// 
			this.txtUpDownCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUpDownCount.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtUpDownCount.Location = new System.Drawing.Point(465, 0);
			this.txtUpDownCount.Margin = new System.Windows.Forms.Padding(0);
			this.txtUpDownCount.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.txtUpDownCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtUpDownCount.Name = "txtUpDownCount";
			this.txtUpDownCount.Size = new System.Drawing.Size(50, 21);
			this.txtUpDownCount.TabIndex = 2;
			this.txtUpDownCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtUpDownCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// pnlCountGap02
			// 
			this.pnlCountGap02.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlCountGap02.Location = new System.Drawing.Point(515, 0);
			this.pnlCountGap02.Margin = new System.Windows.Forms.Padding(0);
			this.pnlCountGap02.Name = "pnlCountGap02";
			this.pnlCountGap02.Size = new System.Drawing.Size(8, 21);
			this.pnlCountGap02.TabIndex = 3;
			// 
			// buttonSelect
			// 
			this.buttonSelect.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonSelect.Location = new System.Drawing.Point(523, 0);
			this.buttonSelect.Name = "buttonSelect";
			this.buttonSelect.Size = new System.Drawing.Size(117, 21);
			this.buttonSelect.TabIndex = 4;
			this.buttonSelect.Text = "Select";
			this.buttonSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// panelButtonRemove
			// 
			this.panelButtonRemove.Controls.Add(this.labelTotal);
			this.panelButtonRemove.Controls.Add(this.labelTotalValue);
			this.panelButtonRemove.Controls.Add(this.buttonRemove);
			this.panelButtonRemove.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtonRemove.Location = new System.Drawing.Point(0, 257);
			this.panelButtonRemove.Margin = new System.Windows.Forms.Padding(0);
			this.panelButtonRemove.Name = "panelButtonRemove";
			this.panelButtonRemove.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.panelButtonRemove.Size = new System.Drawing.Size(640, 31);
			this.panelButtonRemove.TabIndex = 15;
			// 
			// labelTotal
			// 
			this.labelTotal.AutoSize = true;
			this.labelTotal.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelTotal.Location = new System.Drawing.Point(461, 4);
			this.labelTotal.Margin = new System.Windows.Forms.Padding(0);
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.labelTotal.Size = new System.Drawing.Size(36, 13);
			this.labelTotal.TabIndex = 5;
			this.labelTotal.Text = "Total";
			this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonRemove
			// 
			this.buttonRemove.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonRemove.Location = new System.Drawing.Point(523, 4);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(117, 21);
			this.buttonRemove.TabIndex = 4;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// gridSelectedPipeComponents
			// 
			this.gridSelectedPipeComponents.AllowCellNavigation = false;
			this.gridSelectedPipeComponents.BackColor = System.Drawing.SystemColors.Control;
			this.gridSelectedPipeComponents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridSelectedPipeComponents.Columns.Add(this.columnImage);
			this.gridSelectedPipeComponents.DataRowTemplate = this.rowSelectedDataTemplate;
			this.gridSelectedPipeComponents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSelectedPipeComponents.FixedHeaderRows.Add(this.rowSelectedColumnManager);
			this.gridSelectedPipeComponents.Location = new System.Drawing.Point(0, 113);
			this.gridSelectedPipeComponents.Margin = new System.Windows.Forms.Padding(0);
			this.gridSelectedPipeComponents.Name = "gridSelectedPipeComponents";
			this.gridSelectedPipeComponents.ReadOnly = true;
			this.gridSelectedPipeComponents.RowSelectorPane.Visible = false;
			this.gridSelectedPipeComponents.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridSelectedPipeComponents.Size = new System.Drawing.Size(640, 144);
			this.gridSelectedPipeComponents.TabIndex = 16;
			this.gridSelectedPipeComponents.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.gridSelectedPipeComponents.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridSelectedPipeComponents_AddingDataRow);
			// 
			// columnImage
			// 
			this.columnImage.MaxWidth = 23;
			this.columnImage.MinWidth = 23;
			this.columnImage.Title = "";
			this.columnImage.VisibleIndex = 0;
			this.columnImage.Width = 23;
			this.columnImage.Initialize("column1", typeof(string));
			// 
			// rowSelectedDataTemplate
			// 
			this.rowSelectedDataTemplate.AutoHeightMode = Xceed.Grid.AutoHeightMode.Minimum;
			this.rowSelectedDataTemplate.BackColor = System.Drawing.SystemColors.Window;
			this.rowSelectedDataTemplate.Cells.Add(this.cellrowSelectedDataTemplatecolumn1);
			this.rowSelectedDataTemplate.MinHeight = 21;
			this.rowSelectedDataTemplate.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellrowSelectedDataTemplatecolumn1.Initialize("column1");
			// 
			// rowSelectedColumnManager
			// 
			this.rowSelectedColumnManager.AutoHeightMode = Xceed.Grid.AutoHeightMode.Minimum;
			this.rowSelectedColumnManager.Cells.Add(this.cellrowSelectedColumnManagercolumn1);
			this.rowSelectedColumnManager.MinHeight = 22;
			this.cellrowSelectedColumnManagercolumn1.Initialize("column1");
			// 
			// imageListTest
			// 
			this.imageListTest.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTest.ImageStream")));
			this.imageListTest.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTest.Images.SetKeyName(0, "Pipes0.bmp");
			this.imageListTest.Images.SetKeyName(1, "Pipes1.bmp");
			this.imageListTest.Images.SetKeyName(2, "Pipes2.bmp");
			this.imageListTest.Images.SetKeyName(3, "Pipes3.bmp");
			this.imageListTest.Images.SetKeyName(4, "Pipes4.bmp");
			this.imageListTest.Images.SetKeyName(5, "Pipes5.bmp");
			this.imageListTest.Images.SetKeyName(6, "Pipes6.bmp");
			this.imageListTest.Images.SetKeyName(7, "Pipes7.bmp");
			this.imageListTest.Images.SetKeyName(8, "Pipes8.bmp");
			this.imageListTest.Images.SetKeyName(9, "Pipes0.bmp");
			this.imageListTest.Images.SetKeyName(10, "Pipes1.bmp");
			this.imageListTest.Images.SetKeyName(11, "Pipes2.bmp");
			this.imageListTest.Images.SetKeyName(12, "Pipes3.bmp");
			this.imageListTest.Images.SetKeyName(13, "Pipes4.bmp");
			this.imageListTest.Images.SetKeyName(14, "Pipes5.bmp");
			this.imageListTest.Images.SetKeyName(15, "Pipes6.bmp");
			this.imageListTest.Images.SetKeyName(16, "Pipes7.bmp");
			this.imageListTest.Images.SetKeyName(17, "Pipes8.bmp");
			// 
			// bindingSourceSelectedPipeComponents
			// 
			this.bindingSourceSelectedPipeComponents.DataMember = "PipeComponents";
			this.bindingSourceSelectedPipeComponents.DataSource = typeof(Pelvirel.Valvestar.Core.Pipes.Line);
			// 
			// labelTotalValue
			// 
			this.labelTotalValue.AutoSize = true;
			this.labelTotalValue.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelTotalValue.Location = new System.Drawing.Point(497, 4);
			this.labelTotalValue.Margin = new System.Windows.Forms.Padding(0);
			this.labelTotalValue.Name = "labelTotalValue";
			this.labelTotalValue.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.labelTotalValue.Size = new System.Drawing.Size(26, 13);
			this.labelTotalValue.TabIndex = 6;
			this.labelTotalValue.Text = "-";
			this.labelTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ctlPipeComponentParameters
			// 
			this.ctlPipeComponentParameters.AutoSize = true;
			this.ctlPipeComponentParameters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ctlPipeComponentParameters.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctlPipeComponentParameters.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ctlPipeComponentParameters.Location = new System.Drawing.Point(0, 50);
			this.ctlPipeComponentParameters.Margin = new System.Windows.Forms.Padding(0);
			this.ctlPipeComponentParameters.MinimumSize = new System.Drawing.Size(400, 20);
			this.ctlPipeComponentParameters.Name = "ctlPipeComponentParameters";
			this.ctlPipeComponentParameters.PipeComponent = null;
			this.ctlPipeComponentParameters.Size = new System.Drawing.Size(640, 20);
			this.ctlPipeComponentParameters.TabIndex = 17;
			// 
			// CtlSelectExistingPipeComponent
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.gridSelectedPipeComponents);
			this.Controls.Add(this.panelButtonRemove);
			this.Controls.Add(this.labelSelected);
			this.Controls.Add(this.panelButtonSelect);
			this.Controls.Add(this.pnlGap03);
			this.Controls.Add(this.ctlPipeComponentParameters);
			this.Controls.Add(this.labelPipeComponentPrompt);
			this.Controls.Add(this.pnlCombobox);
			this.Controls.Add(this.labelAvailable);
			this.DoubleBuffered = true;
			this.Name = "CtlSelectExistingPipeComponent";
			this.Size = new System.Drawing.Size(640, 286);
			this.pnlCombobox.ResumeLayout(false);
			this.panelButtonSelect.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtUpDownCount)).EndInit();
			this.panelButtonRemove.ResumeLayout(false);
			this.panelButtonRemove.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSelectedPipeComponents)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSelectedDataTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSelectedColumnManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelectedPipeComponents)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
