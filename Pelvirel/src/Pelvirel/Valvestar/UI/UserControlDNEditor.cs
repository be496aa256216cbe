/*
 * Hosts a small grid that acts as the custom editor of another grid's cell, so a DN is edited
 * through a copy. BindToCell creates the editor, attaches it to the cell and subscribes to the
 * cell's edit events. On entering edit, the DN is copied and the copy is bound to the output and
 * unit cells. On leaving, a committed edit copies Display and the millimetre DIN value and unit
 * back to the original, then the outer cell is rebound. UnBind reverses the hookup and disposes
 * the editor grid.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI
{
	public partial class UserControlDNEditor : UserControl
	{
		DN _dn;
		DN _dnForEdit;
		Cell _cell;

		XceedGridUnitController unitController1;

		public UserControlDNEditor()
		{
			unitController1 = new XceedGridUnitController();

			Utils.RegisterXceedComponents();
			InitializeComponent();
		}

		void gridControlDNEdit_Resize(object sender, EventArgs e)
		{
			Utils.ResizeGridColumns(gridControlDNEdit, columnDNOut.Index, false);
		}

		void cellDN_EditLeft(object sender, EditLeftEventArgs e)
		{
			// Without a commit the copy is dropped, so a cancelled edit leaves the original DN
			// untouched.
			if (e.Commited)
			{
				_dn.Display = _dnForEdit.Display;
				_dn.DIN[LengthUnit.mm] = _dnForEdit.DIN[LengthUnit.mm];
				_dn.DIN.SelectedUnit = _dnForEdit.DIN.SelectedUnit;
			}

			unitController1.UnRegisterByValueCell(cellDNValue);
			StringBindingController.UnBind(cellDNOut);

			// Пользовательский тип не сохраняет информацию о том, что объект, который мы подсоединили изменен
			StringBindingController.UnBind(_cell);
			StringBindingController.Bind(_cell, _dn, "Display");
		}

		void cellDN_EditEntered(object sender, EventArgs e)
		{
			_dnForEdit = _dn.Copy() as DN;

			StringBindingController.Bind(cellDNOut, _dnForEdit, "Display");
			unitController1.Register(cellDNValue, cellDNUnit, _dnForEdit.DIN, null);
		}

		public static UserControlDNEditor BindToCell(Cell cell, DN dn)
		{
			var result = new UserControlDNEditor();

			result._dn = dn;
			result._cell = cell;

			// Clears any editor an earlier BindToCell attached, so handlers and bindings don't
			// pile up on the same cell.
			UnBind(cell);
			cell.CellEditor = new CustomEditor(result.gridControlDNEdit, "Tag", true);
			cell.EditEntered += result.cellDN_EditEntered;
			cell.EditLeft += result.cellDN_EditLeft;

			return result;
		}

		public static void UnBind(Cell cell)
		{
			if (cell != null && cell.CellEditor != null && cell.CellEditor.Control != null && cell.CellEditor.Control.Parent != null && cell.CellEditor is CustomEditor)
			{
				var customEditor = (CustomEditor)cell.CellEditor;

				// Acts only when the editor's grid sits inside a UserControlDNEditor; other custom
				// editors are left alone.
				if (customEditor.Control.Parent is UserControlDNEditor)
				{
					var unitControlDNEditor = (UserControlDNEditor)customEditor.Control.Parent;

					cell.EditEntered -= unitControlDNEditor.cellDN_EditEntered;
					cell.EditLeft -= unitControlDNEditor.cellDN_EditLeft;

					StringBindingController.UnBind(unitControlDNEditor._cell);
					unitControlDNEditor._dn = null;
					unitControlDNEditor._cell = null;

					customEditor.Control.Dispose();
					cell.CellEditor = null;
				}
			}
		}

		private void UserControlDNEditor_Load(object sender, EventArgs e)
		{
			valueCell1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlDNEditor.valueCell1");
			cellvalueRow2column4.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlDNEditor.cellvalueRow2column4");
		}
	}
}
