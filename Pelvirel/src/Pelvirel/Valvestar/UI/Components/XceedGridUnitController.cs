/*
 * Binds grid cells that show a physical quantity to their PhysicalEntity, keeping the shown
 * number, the unit drop-down and the entity in step. Register records a UnitProp for each value
 * cell in _cells and subscribes to the cell's edit end, the unit combo's selection change and the
 * entity's Changed and Updated events. A finished edit is written into the entity in the selected
 * unit, a new unit selection converts the shown value, and entity events refresh the cell. After
 * each of these, Rule checks paint failing cells red and show the rule's error message as a
 * balloon tooltip on hover.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Xceed.Grid;
using Xceed.Grid.Editors;
using XceedCell = Xceed.Grid.Cell;

namespace Pelvirel.Valvestar.UI.Components
{
	public sealed class XceedGridUnitController
	{
		/// <summary>
		/// Shown in place of a value whenever the entity reports NaN.
		/// </summary>
		private const string notNumber = "";
		private Hashtable _cells;
		private BalloonToolTip _toolTips;
		/// <summary>
		/// Holds the result of the last register or unregister call on any cell, not a per-cell
		/// state.
		/// </summary>
		public bool ToolTipRegistered;

		private delegate void UtilsMethodInvoker(XceedCell cell, string unitName);

		public XceedGridUnitController()
		{
			_cells = new Hashtable();
			_toolTips = new BalloonToolTip();
		}

		public void Register(XceedCell valueCell, XceedCell unitCell, PhysicalEntity entity)
		{
			Register(valueCell, unitCell, entity, null);
		}

		public void Register(XceedCell valueCell, XceedCell unitCell, PhysicalEntity entity, Rule rule)
		{
			if (_cells == null)
				_cells = new Hashtable();

			// A cell registered again has its old handlers removed and gets a fresh UnitProp, so
			// it is never subscribed twice.
			if(_cells[valueCell] == null)
				_cells[valueCell] = new UnitProp();
			else
			{
				if (!(entity is ItemWithoutUnit))
				{
					UnitProp u = (UnitProp)_cells[valueCell];
					if (u.UnitComboBox != null)
						u.UnitComboBox.SelectedIndexChanged -= unitComboBox_SelectedIndexChanged;
				}
				valueCell.LeavingEdit -= new Xceed.Grid.LeavingEditEventHandler(valueCell_LeavingEdit);
				entity.Changed -= unit_Changed;
				entity.Updated -= unit_Changed;

				_cells[valueCell] = new UnitProp();
			}

			UnitProp unitProp = (UnitProp)_cells[valueCell];
			unitProp.Unit = entity;
			unitProp.UnitCell = unitCell;
			unitProp.Rule = rule;

			valueCell.FormatSpecifier = entity.SelectedUnitInfo.Format;
			if (unitCell != null)
			{
				if (entity is ItemWithoutUnit)
				{
					unitCell.CellEditor = null;
					unitCell.Value = string.Empty;
				}
				else
				{
					unitCell.CellEditor = null;
					unitCell.CellViewer = null;
					// The unit cell's editor is rebuilt as a combo box of the entity's unit type;
					// its ComboBox is kept so selection changes can be traced back to this cell.
					Utils.SetupGridCellCombo(unitCell, entity.UnitType);
					unitProp.UnitComboBox = (ComboBox)unitCell.CellEditor;
					Utils.SelectComboboxItemByUnitName(unitCell, entity.SelectedUnit);
				}
			}

			if (!double.IsNaN(entity[entity.SelectedUnit]))
				valueCell.Value = entity[entity.SelectedUnit];
			else
				valueCell.Value = notNumber;

			if (unitCell != null && !(entity is ItemWithoutUnit))
				unitProp.UnitComboBox.SelectedIndexChanged += unitComboBox_SelectedIndexChanged;

			valueCell.LeavingEdit += valueCell_LeavingEdit;

			entity.Changed += unit_Changed;
			entity.Updated += unit_Changed;

			this.Validate(unitProp, valueCell);
			
		}

		public void UnRegisterByValueCell(XceedCell valueCell)
		{
			object o = _cells[valueCell];
			
			if (o != null && o is UnitProp)
			{
				_cells.Remove(valueCell);
				UnRegisterToolTip(valueCell);
				UnitProp up = (UnitProp)o;
				if (up.Unit != null)
				{
					up.Unit.Changed -= unit_Changed;
					up.Unit.Updated -= unit_Changed;
				}

				if(up.UnitComboBox != null)
					up.UnitComboBox.SelectedIndexChanged -= unitComboBox_SelectedIndexChanged;
				valueCell.LeavingEdit -= new Xceed.Grid.LeavingEditEventHandler(valueCell_LeavingEdit);
			}
		}


		private bool Validate(UnitProp unitProp, XceedCell valueCell)
		{
			if (unitProp.Rule != null && !unitProp.Rule.Validate(unitProp.Unit))
			{
				RegisterToolTip(valueCell);
				return false;
			}
			if(valueCell.BackColor == Color.Red)
				UnRegisterToolTip(valueCell);
			return true;
		}

		private void UnRegisterToolTip(XceedCell valueCell)
		{
			valueCell.ResetBackColor();
			valueCell.MouseEnter -= valueCell_MouseEnter;
			valueCell.MouseLeave -= valueCell_MouseLeave;
			ToolTipRegistered = false;
		}
		private void RegisterToolTip(XceedCell valueCell)
		{
			valueCell.BackColor = Color.Red;
			valueCell.MouseEnter -= valueCell_MouseEnter;
			valueCell.MouseLeave -= valueCell_MouseLeave;
			valueCell.MouseEnter += valueCell_MouseEnter;
			valueCell.MouseLeave += valueCell_MouseLeave;
			ToolTipRegistered = true;
		}

		private void unitComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Convert((ComboBox)sender);
			this.Validate();
		}

		private void valueCell_LeavingEdit(object sender, LeavingEditEventArgs e)
		{
			XceedCell valueCell = sender as XceedCell;
			if (_cells != null && valueCell != null && _cells.Contains(valueCell))
			{
				UnitProp unitProp = (UnitProp)_cells[valueCell];
				// The typed text is parsed with the current profile's number format; NaN is
				// handled below like any other value.
				double val = Pelvirel.Valvestar.Core.Utils.GetValue((string)e.CellEditorControl.Text, Profile.CurrentProfile.Options.NumberFormat);
				
				// Entities without a unit are addressed through the "free" key instead of a
				// selected unit.
				string targetUnit;
				if (unitProp.Unit is ItemWithoutUnit)
					targetUnit = "free";
				else
					targetUnit = ((EnumInfo)unitProp.UnitComboBox.SelectedItem).Value.ToString();
				
				// Both sides NaN means nothing changed, so the edit is cancelled and no write
				// happens.
				if (double.IsNaN(unitProp.Unit[targetUnit]) && double.IsNaN(val))
				{
					e.Cancel = true;
					return;
				}

				// The edit is also cancelled when the magnitudes differ by less than 1e-6 and the
				// signs agree: stored 2.5 against typed 2.5000001 is cancelled, but stored -2.5
				// against typed 2.5 is written. If only one side is NaN the difference is NaN, the
				// comparison is false and Math.Sign is never reached with a NaN.
				if (Math.Abs(Math.Abs(unitProp.Unit[targetUnit]) - Math.Abs(val)) < 1e-6 &&
					Math.Sign(unitProp.Unit[targetUnit]) == Math.Sign(val))
				{
					e.Cancel = true;
					return;
				}

				unitProp.Unit.PreventChanging = true;
				unitProp.Unit[targetUnit] = val;
				// All registered cells are revalidated, since a rule may depend on entities other
				// than the one just edited.
				this.Validate();

				// The cell shows the value read back from the entity rather than the parsed input.
				if (!double.IsNaN(unitProp.Unit[targetUnit]))
					e.NewValue = unitProp.Unit[targetUnit];
				else
					e.NewValue = notNumber;
			}
		}

		private void Convert(ComboBox unitComboBox)
		{
			foreach (DictionaryEntry de in _cells)
			{
				// Every cell that uses this combo box is converted: the entity's SelectedUnit
				// changes and the cell shows the stored quantity in the new unit.
				if (((UnitProp)de.Value).UnitComboBox == unitComboBox)
				{
					UnitProp unitProp = (UnitProp)de.Value;
					string targetUnit = ((EnumInfo)unitProp.UnitComboBox.SelectedItem).Value.ToString();
					unitProp.Unit.SelectedUnit = targetUnit;

					double val = unitProp.Unit[targetUnit];
					if (!double.IsNaN(val))
						((XceedCell)de.Key).Value = val;
					else
						((XceedCell)de.Key).Value = notNumber;
				}
			}
		}

		/// <summary>
		/// Only cells with a rule are checked; a passing cell is cleared only if it is currently
		/// red, and the result is false if any rule fails.
		/// </summary>
		public bool Validate()
		{
			bool ok = true;
			
			foreach (DictionaryEntry de in _cells)
			{
				UnitProp unitProp = (UnitProp)de.Value;
				if (unitProp.Rule != null)
				{
					if (!unitProp.Rule.Validate(unitProp.Unit))
					{
						this.RegisterToolTip((XceedCell)de.Key);
						ok = false;
					}
					else
					{
						if (((XceedCell)de.Key).BackColor == Color.Red)
							this.UnRegisterToolTip((XceedCell)de.Key);
					}
				}
			}
			return ok;
		}
		
		private void valueCell_MouseEnter(object sender, EventArgs e)
		{
			XceedCell ce = (XceedCell)sender;
			UnitProp up = (UnitProp)_cells[ce];

			if (up.Rule != null)
				_toolTips.SetToolTip(ce.GridControl, up.Rule.ErrorMessage);
		}

		private void valueCell_MouseLeave(object sender, EventArgs e)
		{
			_toolTips.SetToolTip(((XceedCell)sender).GridControl, notNumber);
		}

		private void unit_Changed(object sender, EventArgs e)
		{
			foreach (DictionaryEntry de in _cells)
			{
				// Only the first cell found for the sending entity is refreshed, because the loop
				// stops there.
				if (object.ReferenceEquals(((UnitProp)de.Value).Unit, sender))
				{
					UnitProp unitProp = (UnitProp)de.Value;
					double val = unitProp.Unit[unitProp.Unit.SelectedUnit];

					if (!double.IsNaN(val))
						((XceedCell)de.Key).Value = val;
					else
						((XceedCell)de.Key).Value = notNumber;

					if (unitProp.UnitCell != null && !(unitProp.Unit is ItemWithoutUnit))
					{
						ComboBox cbox = (ComboBox)unitProp.UnitCell.CellEditor;
						// Entity events may arrive on another thread, so the combo selection is
						// marshalled to the combo's UI thread when needed.
						if (cbox.InvokeRequired)
							cbox.Invoke(new UtilsMethodInvoker(Utils.SelectComboboxItemByUnitName), new object[] { unitProp.UnitCell, unitProp.Unit.SelectedUnit });
						else
							Utils.SelectComboboxItemByUnitName(unitProp.UnitCell, unitProp.Unit.SelectedUnit);
					}
					this.Validate(unitProp, (XceedCell)de.Key);
					break;
				}
			}
		}

	}

	/// <summary>
	/// Per-cell record of the entity, the optional unit cell and its combo box, and the rule used
	/// to validate the value.
	/// </summary>
	class UnitProp
	{
		private XceedCell _unitCell;
		private PhysicalEntity _unit;
		private ComboBox _unitComboBox;
		private Rule _rule;

		public XceedCell UnitCell
		{
			get { return _unitCell; }
			set { _unitCell = value; }
		}

		public PhysicalEntity Unit
		{
			get { return _unit; }
			set { _unit = value; }
		}

		public ComboBox UnitComboBox
		{
			get { return _unitComboBox; }
			set { _unitComboBox = value; }
		}

		public Rule Rule
		{
			get { return _rule; }
			set { _rule = value; }
		}

	}

}
