/*
 * Static helpers for a Windows Forms UI built on Xceed grids. They turn grid cells into combo-box
 * or check-box editors, fill combos from enums, lists, collections or data sources, read the
 * chosen item back in typed form, and release those editors again. The combo setup methods use one
 * control as both CellEditor and CellViewer, and the getters cast CellEditor back, so they expect
 * a cell prepared by these methods. Two private handlers share static fields to restore a combo's
 * selection when its drop-down closes empty; every combo wired to them shares that state. Further
 * groups size grids and columns to their container, copy report sections and sizings between
 * domain objects and check-box rows, set column read-only state by application mode, export form
 * captions to resource files, wrap file dialogs and forward Core.Utils members.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Properties;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Utility;

using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ExplorerTaskPane;
using Xceed.Grid.Collections;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Xceed.Utils.Collections;
using System.ComponentModel.Design;
using Xceed.SmartUI.Controls.Shortcut;

namespace Pelvirel.Valvestar.UI
{
    public static class Utils
    {
        /// <summary>
        /// Case-insensitive ordinal comparison used when matching report band names against the
        /// excluded-section list, so "spareparts" is excluded just like "SpareParts".
        /// </summary>
        private const StringComparison _oic = StringComparison.OrdinalIgnoreCase;

        /// <summary>
        /// Combo whose drop-down is open right now. comboBox_DroppedDown records it and
        /// comboBox_DropDownClosed compares it by reference. It is null when no combo is being
        /// tracked.
        /// </summary>
        private static GridComboBox _currentComboBox;
        /// <summary>
        /// Selected index of that combo when its list opened; -1 means there is nothing to restore.
        /// Both fields are reset after every close, so a value cannot carry over to the next combo.
        /// </summary>
        private static int _currentComboBoxSelectedIndex = -1;
        /// <summary>
        /// Slack in pixels kept free when a column is stretched to fill the grid. Each
        /// ResizeGridColumns overload subtracts it from the computed width.
        /// </summary>
        private const int gridPixelsToFitWidth = 6;
        // Metric indexes of user32 GetSystemMetrics (SM_CXVSCROLL, SM_CXEDGE); SystemInformation reads the
        // same metrics and also works where user32 is not available (Mono).
        private const int verticalScrollWidth = 2;
        private const int control3DBorderWidth = 45;
        /// <summary>
        /// Smallest column width, in pixels, that the scroll-bar and border adjustments in
        /// ResizeGridColumns may leave. Below it, an adjustment is skipped or the width is pinned
        /// to this value.
        /// </summary>
        private const int fittingWidth = 10;

        public static string ExpirationDate = "2023-05-01";

        /// <summary>  
        /// Register Xceed Licensed Components  
        /// </summary>  
        public static void RegisterXceedComponents()
        {
            // Each Xceed component family (grid, SmartUI, validation, editors) has its own
            // Licenser class, so a key is assigned to each of the four separately.
            Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
            Xceed.SmartUI.Licenser.LicenseKey =
                "XXXXX-XXXXX-XXXXX-XXXX";
            Xceed.Validation.Licenser.LicenseKey =
                "XXXXX-XXXXX-XXXXX-XXXX";
            Xceed.Editors.Licenser.LicenseKey =
                "XXXXX-XXXXX-XXXXX-XXXX";
        }

        /// <summary>  
        /// Зададим текущим значением в выпадающем списке элемент, 
        /// находящийся по указанному индексу 
        /// </summary>  
        [Obsolete]
        public static void SelectComboboxItemByIndex(ComboBox comboBox, int selectedIndex)
        {
            // Only the upper bound is guarded: an index at or past the item count is ignored. A
            // negative index is handed to SelectedIndex, where -1 clears the selection.
            if (comboBox != null)
            {
                if (comboBox.Items.Count > 0)
                {
                    if (selectedIndex < comboBox.Items.Count)
                    {
                        comboBox.SelectedIndex = selectedIndex;
                    }
                }
            }
        }

        /// <summary>  
        /// Зададим текущим значением в выпадающем списке элемент, 
        /// со строковым значением - text
        /// </summary>  
        [Obsolete]
        public static void SelectComboboxItemByText(ComboBox comboBox, string text)
        {
            if (comboBox != null)
            {
                if (comboBox.Items.Count > 0)
                {
                    // A position counter is kept in step with the foreach because enumerating
                    // Items gives no index. The first string item equal to text (case-sensitive)
                    // is selected and non-string items are skipped. With no match, the selection
                    // stays as it was.
                    int index = 0;
                    foreach (object item in comboBox.Items)
                    {
                        string strItem = item as string;
                        if (strItem != null && strItem == text)
                        {
                            comboBox.SelectedIndex = index;
                            break;
                        }
                        index++;
                    }                    
                }
            }
        }

        /// <summary>  
        /// Зададим текущим значением в выпадающем списке cellCombo элемент, 
        /// содержащий объект EnumInfo, значимое слово в котором - unitName
        /// </summary>  
        public static void SelectComboboxItemByUnitName(Cell cell, string unitName)
        {
            // A null cell returns at once. Any failure after this, such as an editor that is not a
            // ComboBox, is swallowed by the empty catch, so the method returns silently instead of
            // throwing.
            if (cell == null)
                return;

            try
            {
                // A null CellEditor casts to null and is caught by the check below. A non-ComboBox
                // editor throws InvalidCastException into the catch.
                System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)cell.CellEditor;

                if (comboBox != null)
                {
                    if (comboBox.Items.Count > 0)
                    {
                        int index = 0;
                        foreach (object item in comboBox.Items)
                        {
                            EnumInfo enumInfo = item as EnumInfo;
                            // A match is decided by EnumInfo.Equals called with the string
                            // unitName. On the first hit both the combo index and cell.Value are
                            // set, so the cell's displayed text stays in line with the editor.
                            if (enumInfo != null && enumInfo.Equals(unitName))
                            {
                                comboBox.SelectedIndex = index;
                                cell.Value = enumInfo.ToString();
                                break;
                            }
                            index++;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the same search as the Cell overload but on a plain combo. It has no try/catch and
        /// sets only SelectedIndex, since there is no cell value to update.
        /// </summary>
        public static void SelectComboboxItemByUnitName(System.Windows.Forms.ComboBox combo, string unitName)
        {
            if (combo != null)
            {
                if (combo.Items.Count > 0)
                {
                    int index = 0;
                    foreach (object item in combo.Items)
                    {
                        EnumInfo enumInfo = item as EnumInfo;
                        if (enumInfo != null && enumInfo.Equals(unitName))
                        {
                            combo.SelectedIndex = index;
                            break;
                        }
                        index++;
                    }
                }
            }
        }

        /// <summary>  
        /// Из указанного cellCombo вернуть Id планки в списке 
        /// </summary>  
        /// <param name="cell">cellCombo</param>  
        /// <returns></returns>  
        public static string GetSelectedUnitName(Cell cell)
        {
            // Returns the selected EnumInfo's Value as text. It returns an empty string when the
            // cell is null, the editor is null, the list is empty or the selection is not an
            // EnumInfo. There is no catch here, so an editor that is not a ComboBox raises
            // InvalidCastException.
            if (cell == null)
                return string.Empty;

            System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)cell.CellEditor;

            if (comboBox != null)
            {
                if (comboBox.Items.Count > 0)
                {
                    EnumInfo enumInfo = comboBox.SelectedItem as EnumInfo;
                    if (enumInfo != null)
                        return enumInfo.Value.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>  
        /// Из указанного cellCombo вернуть текстовое значение выбранного в списке элемента 
        /// </summary>  
        /// <param name="cell">cellCombo</param>  
        /// <returns></returns>  
        public static string GetSelectedItemText(Cell cell)
        {
            if (cell == null)
                return string.Empty;

            System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)cell.CellEditor;

            if (comboBox != null)
            {
                // With items present, the combo's Text is returned; for a DropDown-style editor
                // this can be typed text rather than an item. An empty list yields an empty string
                // even if Text is set.
                if (comboBox.Items.Count > 0)
                    return comboBox.Text; 
            }
            return string.Empty;
        }

        /// <summary>  
        /// Вернуть выбранный в списке сombo-cell ItemInfo 
        /// </summary>  
        public static ItemInfo GetSelectedItemInfo(Cell cell)
        {
            if (cell == null)
                return null;

            System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)cell.CellEditor;

            if (comboBox != null)
            {
                // The as-cast yields null when the selection is not an ItemInfo, so callers get
                // null both for no selection and for a selection of another type.
                if (comboBox.Items.Count > 0)
                    return comboBox.SelectedItem as ItemInfo;
            }
            return null;
        }

        /// <summary>  
        /// Вернуть выбранный в списке cellCombo, 
        /// если EnumInfo - определенного перечисления
        /// </summary>  
        public static TEnum GetSelectedEnumItemFromCellCombo<TEnum>(Cell cellCombo)
        {
            // Chains GetSelectedItemFromCellCombo<EnumInfo> with Enum.Parse on the text of the
            // EnumInfo's value. Precondition: the cell's editor is a GridComboBox with an EnumInfo
            // selected whose value names a TEnum member. Otherwise the null item is dereferenced
            // or Enum.Parse throws ArgumentException.
            TEnum ret = (TEnum)Enum.Parse(typeof(TEnum), GetSelectedItemFromCellCombo<EnumInfo>(cellCombo).Value.ToString());
            return ret;
        }

        /// <summary>  
        /// Вернуть выбранный в списке cellCombo
        /// </summary>  
        public static TItem GetSelectedItemFromCellCombo<TItem>(Cell cellCombo)
        {
            var selectedItem = default(TItem);
            // The type check keeps cells with no editor, or a non-GridComboBox editor, away from
            // the cast; they yield default(TItem), which is null for reference types.
            if ((cellCombo != null) && (cellCombo.CellEditor is GridComboBox))
            {
                 selectedItem = GetSelectedItemFromCombo<TItem>((GridComboBox) cellCombo.CellEditor);
            }
            return selectedItem;
        }

        /// <summary>  
        /// Return the SelectedItem of the passed in ComboBox  
        /// if it is of the type we're looking for.
        /// </summary>  
        public static TItem GetSelectedItemFromCombo<TItem>(System.Windows.Forms.ComboBox combo)
        {
            var selectedItem = default(TItem);
            // A null combo or an empty selection returns default(TItem) before any type test.
            if (combo == null)
                return selectedItem;

            object objSelectedItem = combo.SelectedItem;

            if (objSelectedItem == null)
                return selectedItem;

            // The comparison is on the exact runtime type, so an item of a subclass of TItem does
            // not match and yields default.
            if (objSelectedItem.GetType() == typeof(TItem))
            {
                selectedItem = (TItem)objSelectedItem;
            }
            else if (typeof(ValveConnection) == typeof(TItem))
            {
                KeyValuePair<ValveConnection, string>? keyVal = objSelectedItem as KeyValuePair<ValveConnection, string>?;
                if (keyVal != null)
                    selectedItem = (TItem)(object)keyVal.Value.Key;
            }

            return selectedItem;
        }

        /// <summary>  
        /// Return the DataRow of the SelectedItem of the passed in ComboBox  
        /// if it is of the type we're looking for.
        /// </summary>  
        public static T GetSelectedDataRowFromCombo<T>(System.Windows.Forms.ComboBox combo) where T : System.Data.DataRow
        {
            // Bound combos expose each row as a DataRowView, so the row view is fetched first. Its
            // Row is returned only when the row's runtime type is exactly T, such as a typed
            // dataset row class; anything else gives null.
            var selectedRow = default(T);
            DataRowView selectedItem = GetSelectedItemFromCombo<DataRowView>(combo);
            if ((selectedItem != null) && (selectedItem.Row.GetType() == typeof(T)))
            {
                selectedRow = (T)selectedItem.Row;
            }
            return selectedRow;
        }

        /// <summary>  
        /// Вернуть выбранный в списке cellCombo, если DataRow из databound cellCombo
        /// </summary>  
        public static T GetSelectedDataRowFromCellCombo<T>(Cell cellCombo) where T : System.Data.DataRow
        {
            var selectedItem = default(T);            

            // Works like GetSelectedDataRowFromCombo but starts from a grid cell, so a cell
            // without a GridComboBox editor also gives null.
            DataRowView dataRowviewItem = GetSelectedItemFromCellCombo<DataRowView>(cellCombo);
            if ((dataRowviewItem != null) && (dataRowviewItem.Row.GetType() == typeof(T)))
            {
                selectedItem = (T)dataRowviewItem.Row;
            }
            return selectedItem;
        }

        /// <summary>  
        /// Вернуть выбранное в списке cellCombo DataBound value 
        /// </summary>  
        public static TItemValue GetSelectedValueFromCombo<TItemValue>(GridComboBox combo)
        {
            var selectedValue = default(TItemValue);
            // Returns default unless a value is selected and its runtime type is exactly
            // TItemValue. For example, a ValueMember column of type int read as long yields 0, not
            // the number, because a boxed int is not a long.
            if ((combo == null) || (combo.Items.Count == 0) || (combo.SelectedValue == null) || (combo.SelectedValue.GetType() != typeof(TItemValue)))
                return selectedValue;

            selectedValue = (TItemValue)combo.SelectedValue;
            return selectedValue;
        }

        /// <summary>  
        /// Вернуть выбранное в списке combo value 
        /// </summary>  
        public static TItemValue GetSelectedValueFromCombo<TItemValue>(System.Windows.Forms.ComboBox combo)
        {
            // combo is dereferenced without a null check. The result is taken by position: the
            // value at SelectedIndex in Enum.GetValues(TItemValue), and only when the selected
            // EnumInfo reports TItemValue as its Type. For example, with index 2 selected it
            // returns the third value that Enum.GetValues lists.
            var selectedValue = default(TItemValue);
            EnumInfo outEnum = combo.SelectedItem as EnumInfo;
            if (null == outEnum)
                return selectedValue;              
            
            Type selectedType = ((EnumInfo)combo.SelectedItem).Type;
            Type type = typeof(TItemValue);
            Array array = Enum.GetValues(type);
            if (combo.Items.Count != 0 && (combo.SelectedItem != null) && (selectedType == type))
                selectedValue = (TItemValue)array.GetValue(combo.SelectedIndex);

            return selectedValue;
        }

        /// <summary>  
        /// Вернуть выбранное в списке cellCombo value 
        /// </summary>  
        public static TItemValue GetSelectedValueFromCellCombo<TItemValue>(Cell cell)
        {
            var selectedValue = default(TItemValue);
            // Because the argument is cast to GridComboBox, overload resolution picks the
            // SelectedValue-based GridComboBox overload rather than the position-based ComboBox
            // overload.
            if ((cell != null) && (cell.CellEditor is GridComboBox))
            {
                selectedValue = GetSelectedValueFromCombo<TItemValue>((GridComboBox)cell.CellEditor);
            }
            return selectedValue;
        }

        /// <summary>  
        /// Вернуть состояние cellCheck 
        /// </summary>  
        public static bool IsCellChecked(Cell cellCheck)
        {
            // The state is read from the GridCheckBox editor's Checked flag, not from cell.Value.
            // A cell without such an editor counts as unchecked.
            if ((cellCheck != null) && (cellCheck.CellEditor is GridCheckBox))
            {
                GridCheckBox gridCheckBox = (GridCheckBox)cellCheck.CellEditor;
                return gridCheckBox.Checked;
            }
            return false;
        }

        /// <summary>  
        /// Задать cell в качестве CheckBox,  с установкой флажка в состояние isChecked
        /// </summary>  
        public static void SetupCheckBoxCell(Cell cell, bool isChecked)
        {
            SetupCheckBoxCell(cell, isChecked, null);
        }

        /// <summary>  
        /// Задать cell в качестве CheckBox,  с установкой флажка в состояние isChecked
        /// и назначить событие чеканья
        /// </summary>  
        public static void SetupCheckBoxCell(Cell cell, bool isChecked, EventHandler checkedChanged)
        {
            // An existing GridCheckBox editor is reused, so handlers already attached to it
            // survive; only a missing or foreign editor is replaced. cell must not be null.
            GridCheckBox gridCheckBox = cell.CellEditor as GridCheckBox;

            if (gridCheckBox == null)
            {
                gridCheckBox = new GridCheckBox();
                cell.CellEditor = gridCheckBox;
            }
            gridCheckBox.ThreeState = false;
            // Checked and CheckState are both set, in two-state mode, to the same value.
            gridCheckBox.Checked = isChecked;
            gridCheckBox.AutoCheck = true;
            gridCheckBox.CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
            gridCheckBox.FlatStyle = FlatStyle.Flat;

            // cell.Value mirrors the state as a bool, so code that reads the cell value sees the
            // same state as the editor.
            cell.Value = isChecked;
            cell.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;            
            if (checkedChanged != null)
            {
                // Removing the handler before adding it means repeated calls for the same cell and
                // handler leave one subscription, not one per call.
                gridCheckBox.CheckedChanged -= checkedChanged;
                gridCheckBox.CheckedChanged += checkedChanged;
            }
            // The viewer is a separate GridCheckBox instance from the editor, so painting and
            // editing use distinct controls.
            cell.CellViewer = new GridCheckBox();

            // If the cell was already being edited by its cell editor, we are forcing an update of the inplace control
            if (cell.IsBeingEdited)
            {
                cell.LeaveEdit(true);
            }
        }

        /// <summary>  
        /// Освобождение от edit-view-event для cellCombo
        /// </summary>  
        public static void ReleaseCellEditViewComboBox(Cell cell, EventHandler handler)
        {
            // Only cells whose editor is a GridComboBox are released; any other cell is left
            // untouched.
            if ((cell == null) || !(cell.CellEditor is GridComboBox))
                return;

            GridComboBox gridComboBox = (GridComboBox)cell.CellEditor;

            if (handler != null)
                gridComboBox.SelectionChangeCommitted -= handler;

            // The cell is detached from the control before Dispose, so it never holds a disposed
            // editor or viewer. Removing handlers that were never added has no effect on a .NET
            // event.
            cell.CellViewer = null;
            cell.CellEditor = null;

            gridComboBox.DropDownClosed -= comboBox_DropDownClosed;
            gridComboBox.DropDown -= comboBox_DroppedDown;
            // The editor is disposed here, so callers must not keep using it after the release.
            gridComboBox.Dispose();
        }

        /// <summary>
        /// Runs when a wired combo opens. It remembers the combo and, if the combo has a selection,
        /// its index. With nothing selected the index stays at -1 from the previous close, so
        /// nothing will be restored.
        /// </summary>
        private static void comboBox_DroppedDown(object sender, EventArgs e)
        {
            _currentComboBox = sender as GridComboBox;
            if (_currentComboBox == null)
                return;

            if (_currentComboBox.SelectedIndex >= 0)
                _currentComboBoxSelectedIndex = _currentComboBox.SelectedIndex;
        }

        private static void comboBox_DropDownClosed(object sender, EventArgs e)
        {
            GridComboBox senderComboBox = sender as GridComboBox;
            if (senderComboBox == null)
                return;

            // The remembered selection is restored only when the list closed with nothing
            // selected, the sender is the combo that opened, and the stored index is still within
            // Items. For example, item 3 selected, list opened, then closed with SelectedItem
            // null: item 3 is selected again.
            if ((senderComboBox.SelectedItem == null) && (senderComboBox.Items.Count > 0))
            {
                if (object.ReferenceEquals(sender, _currentComboBox))
                    if (_currentComboBoxSelectedIndex >= 0)
                        if (_currentComboBoxSelectedIndex < senderComboBox.Items.Count)
                        {
                            senderComboBox.SelectedItem = senderComboBox.Items[_currentComboBoxSelectedIndex];                                
                        }
            }

            // Reset unconditionally, so the next drop-down of any combo starts with no remembered
            // selection.
            _currentComboBox = null;
            _currentComboBoxSelectedIndex = -1;
        }

        /// <summary>  
        /// Освобождение от edit-view-event для cellCheck 
        /// </summary>  
        public static void ReleaseCellEditViewCheckBox(Cell cell, EventHandler handler)
        {
            if (cell == null)
                return;

            // Only GridCheckBox editors are released; a null cell or another editor returns
            // without change.
            GridCheckBox gridCheckBox = cell.CellEditor as GridCheckBox;
            if (gridCheckBox == null)
                return;

            if (handler != null)
                gridCheckBox.CheckedChanged -= handler;

            cell.CellViewer = null;
            cell.CellEditor = null;
            gridCheckBox.Dispose();
        }

        /// <summary>  
        /// Инициализация ComboBox выпадающего списка значениями
        /// </summary>  
        public static void SetupComboBox(ComboBox comboBox, int selectedIndex, object[] items)
        {
            if (comboBox == null)
                return;

            // A null or empty items array leaves the combo's current list and selection untouched
            // rather than clearing them.
            if (items == null)
                return;

            if (items.Length < 1)
                return;

            // BeginUpdate and EndUpdate keep the combo from repainting for each added item. After
            // Clear there is no selection, so an index outside 0 to count-1 leaves the list
            // unselected.
            comboBox.BeginUpdate();
            comboBox.Items.Clear();
            // AddRange keeps the array's order, so selectedIndex refers to positions in items.
            comboBox.Items.AddRange(items);

            if (selectedIndex >= 0 && selectedIndex < comboBox.Items.Count)
            {
                comboBox.SelectedIndex = selectedIndex;
            }
            comboBox.EndUpdate();
        }      

        /// <summary>  
        /// Инициализация ComboBox выпадающего списка значениями
        /// </summary>
        public static void SetupComboBox(ComboBox comboBox, Type type)
        {
            if (comboBox == null)
                return;

            // A non-enum type is ignored and the combo keeps its items.
            if (!type.IsEnum)
                return;

            comboBox.BeginUpdate();
            comboBox.Items.Clear();

            var enumArray = Enum.GetValues(type);
            foreach (var enumValue in enumArray)
                if ((type != typeof(UnitsByStandard)) || ((UnitsByStandard)enumValue != UnitsByStandard.Undefined))
                    comboBox.Items.Add(new EnumInfo(enumValue, type));

            // BUT setup initialized value manually !
            if (comboBox.Items.Count > 0)
                comboBox.SelectedIndex = 0;

            comboBox.EndUpdate();
        }

        /// <summary>  
        /// Инициализация ComboBox выпадающего списка коллекцией List 
        /// подходящих под шаблон <Измеритель давлений - ValveConnection:ValveConection>
        /// </summary>  
        public static void SetupComboBox<TItemType>(System.Windows.Forms.ComboBox comboBox, List<TItemType> items,
            TItemType selectedItem, EventHandler selectionChangeCommitted) where TItemType : IComparable
        {
            if (comboBox == null)
                return;

            comboBox.BeginUpdate();
            comboBox.Items.Clear();
            // DropDownList makes the combo select-only, so its Text always matches an item.
            // IntegralHeight sizes the list to whole items.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.FlatStyle = FlatStyle.System;
            comboBox.IntegralHeight = true;

            int selectedIndex = -1;
            int itemIndex;
            // items must not be null. Each item is wrapped in an EnumInfo tagged with TItemType,
            // and selectedItem is found with CompareTo. The loop does not stop at a match, so if
            // several items compare equal the last one is selected; with no match nothing is
            // selected.
            foreach (var item in items)
            {
                // Add returns the new item's index, which is kept when the item compares equal to
                // selectedItem.
                itemIndex = comboBox.Items.Add(new EnumInfo(item, typeof(TItemType)));
                if (item.CompareTo(selectedItem) == 0)
                {
                    selectedIndex = itemIndex;
                }
            }
            if (selectedIndex != -1)
            {
                comboBox.SelectedIndex = selectedIndex;
            }
            // As in SetupCheckBoxCell, the handler is removed before it is added, so repeated
            // setup calls do not stack it.
            if (selectionChangeCommitted != null)
            {
                comboBox.SelectionChangeCommitted -= selectionChangeCommitted;
                comboBox.SelectionChangeCommitted += selectionChangeCommitted;
            }
            comboBox.EndUpdate();
        }

        /// <summary>  
        /// Инициализация cellCombo выпадающего списка коллекцией List 
        /// подходящих под шаблон <Измеритель давлений - ValveConnection:ValveConection>
        /// </summary>  
        public static void SetupGridCellCombo(Cell cell, List<ValveConnection> items, ValveConnection selectedItem,
            EventHandler selectionChangeCommitted)
        {
            if (cell == null)
                return;

            // A fresh GridComboBox replaces any existing editor on every call and serves as both
            // editor and viewer, so the cell paints the same control it edits.
            GridComboBox newCellEditor = new GridComboBox();
            newCellEditor.FlatStyle = FlatStyle.Flat;
            cell.CellEditor = newCellEditor;
            cell.CellViewer = newCellEditor;

            SetupComboBox<ValveConnection>(newCellEditor, items, selectedItem, selectionChangeCommitted);

            // cell.Value takes the combo's display text, so the cell shows the selection when it
            // is not being edited. With no selection it gets the combo's empty text.
            cell.Value = newCellEditor.Text;
        }

        /// <summary>  
        /// Инициализация cellCombo выпадающего списка коллекцией List
        /// </summary>  
        public static void SetupGridCellCombo<TItemType>(Cell cell, List<TItemType> items, TItemType selectedItem,
            EventHandler selectionChangeCommitted) where TItemType : IComparable
        {
            if (cell == null)
                return;

            // Generic twin of the ValveConnection overload. A List<ValveConnection> argument binds
            // to the non-generic overload, which C# prefers when both fit equally.
            GridComboBox newCellEditor = new GridComboBox();
            newCellEditor.FlatStyle = FlatStyle.Flat;
            cell.CellEditor = newCellEditor;
            cell.CellViewer = newCellEditor;

            SetupComboBox<TItemType>(newCellEditor, items, selectedItem, selectionChangeCommitted);

            cell.Value = newCellEditor.Text;
        }

        /// <summary>  
        /// Инициализация ComboBox выпадающего списка,в котором выбранной задать позицию selectedIndex
        /// </summary>  
        public static void SetupComboBox(ComboBox comboBox, int selectedIndex)
        {
            if (comboBox != null)
            {
                // The index is applied only when it is non-negative and the list has items; there
                // is no upper-bound check here.
                if (selectedIndex > -1 && comboBox.Items.Count > 0)
                {
                    comboBox.SelectedIndex = selectedIndex;
                }
            }
        }

        /// <summary>  
        /// Инициализация ComboBox выпадающего списка, в котором выбранным значением 
        /// задать таксой Item, значимое слово которого совпадает с exactString
        /// </summary>  
        public static void SetupComboBox(ComboBox comboBox, string exactString)
        {
            if (comboBox != null)
            {
                if (comboBox.Items.Count > 0)
                {
                    // FindStringExact matches against the items' display text and returns -1 when
                    // nothing matches; in that case the current selection stays.
                    int selectedIndex = comboBox.FindStringExact(exactString);
                    if (selectedIndex > -1 && selectedIndex < comboBox.Items.Count)
                    {
                        comboBox.SelectedIndex = selectedIndex;
                    }

                }
            }
        }

        /// <summary>  
        /// Задать выбранным в списке Item, значение которого совпадает с value
        /// </summary>  
        public static int SetupComboBox<TItemValueType>(ComboBox comboBox, TItemValueType value)
        {
           // Works through SelectedValue, so it depends on a combo with a ValueMember. The
           // returned SelectedIndex is what the combo reports after the assignment. combo must not
           // be null.
           comboBox.SelectedValue = value;
           int selectedindex = comboBox.SelectedIndex;
           return selectedindex;
        }


        /// <summary>  
        /// Задать выбранным в списке Item, значение которого совпадает с value
        /// </summary>  
        public static int SetupGridCellCombo<TItemValue>(Cell cell, TItemValue value)
        {
            // The SetupComboBox call with the unconstrained TItemValue binds at compile time to
            // the generic SelectedValue overload, even when TItemValue is int or string at run
            // time, so the index and text overloads are not used from here. cell.Value is updated
            // only when an index is found.
            int selectedIndex = -1;
            if ((cell == null) || !(cell.CellEditor is GridComboBox))
                return selectedIndex;

            GridComboBox comboBox = (GridComboBox)cell.CellEditor;
            selectedIndex = SetupComboBox(comboBox, value);

            if (selectedIndex != -1)
            {
                cell.Value = comboBox.SelectedValue;
            }
            return selectedIndex;
        }

        /// <summary>  
        /// Инициализация Cell-combo,  в котором выбранной задать позицию selectedIndex
        /// </summary>  
        public static void SetupGridCellCombo(Cell cell, int selectedIndex)
        {
            if ((cell == null) || !(cell.CellEditor is GridComboBox))
                return;              

            GridComboBox cellEditor = (GridComboBox) cell.CellEditor;
            SetupComboBox(cellEditor, selectedIndex);

            // cell.Value receives SelectedValue, which depends on the combo having a ValueMember.
            // The string overload below falls back to Text instead.
            cell.Value = cellEditor.SelectedValue;       
        }

        /// <summary>  
        /// Инициализация Cell-combo,  в котором выбранной задать Item, 
        /// значимое слово которого совпадает с exactString
        /// </summary>
        public static void SetupGridCellCombo(Cell cell, string exactString)
        {
            if ((cell == null) || !(cell.CellEditor is GridComboBox))
                return;

            GridComboBox cellEditor = (GridComboBox)cell.CellEditor;
            SetupComboBox(cellEditor, exactString);

            // Falls back to the display text when SelectedValue is null, so a combo filled with
            // plain items still puts readable text into the cell.
            cell.Value = (cellEditor.SelectedValue ?? cellEditor.Text);          
        }

        /// <summary>  
        /// Инициализация cellCombo, заполненного значениями items, 
        /// в котором текущим задать Item из позиции selectedIndex
        /// </summary>
        public static void SetupGridCellCombo(Cell cell, int selectedIndex, object[] items)
        {
            if (cell == null)
                return;

            // Makes sure the editor is a GridComboBox: a missing editor or one of another type is
            // replaced, and one that is already a GridComboBox is kept with its handlers.
            if (cell.CellEditor == null)
            {
                GridComboBox cellEditor = new GridComboBox();
                cellEditor.FlatStyle = FlatStyle.Flat;
                cell.CellEditor = cellEditor;
                cell.CellViewer = cellEditor;
            } 
            else if (!(cell.CellEditor is GridComboBox))
            {
                GridComboBox cellEditor = new GridComboBox();
                cellEditor.FlatStyle = FlatStyle.Flat;
                cell.CellEditor = cellEditor;
                cell.CellViewer = cellEditor;
            }

            GridComboBox comboBox = cell.CellEditor as GridComboBox;

            if (comboBox != null)
            {
               SetupComboBox(comboBox, selectedIndex, items);

                cell.Value = comboBox.Text;
            }
            // Wires the drop-down handlers that restore a selection lost while the list was open;
            // see comboBox_DropDownClosed.
            comboBox.DropDown += comboBox_DroppedDown;
            comboBox.DropDownClosed += comboBox_DropDownClosed;
        }

        /// <summary>  
        /// Инициализация cellCombo, заполненного значениями enum-type, 
        /// в котором текущим задать Item из позиции selectedIndex
        /// </summary>  
        public static void SetupGridCellCombo(Cell cell, Type type)        
        {
            if (cell == null)
                return;

            if (cell.CellEditor == null)
            {
                GridComboBox cellEditor = new GridComboBox();
                cellEditor.FlatStyle = FlatStyle.Flat;
                cell.CellEditor = cellEditor;
                cell.CellViewer = cellEditor;
            }
            else if (!(cell.CellEditor is GridComboBox))
            {
                GridComboBox cellEditor = new GridComboBox();
                cellEditor.FlatStyle = FlatStyle.Flat;
                cell.CellEditor = cellEditor;
                cell.CellViewer = cellEditor;
            }            

            GridComboBox comboBox = cell.CellEditor as GridComboBox;

            if (comboBox != null)
            {
                // Fills the combo with the enum values, which selects the first item, then copies
                // that item's text into cell.Value.
                SetupComboBox(comboBox, type);
                cell.Value = comboBox.Text;
            }

            comboBox.DropDown += comboBox_DroppedDown;
            comboBox.DropDownClosed += comboBox_DropDownClosed;
        }

        /// <summary>  
        /// Инициализация cell-combo, заполненного значениями enum-type,  
        /// в котором текущим задать Item, 
        /// значимое слово которого совпадает с exactString и назначить обработчик события
        /// </summary>
        public static void SetupGridCellCombo(Cell cell, Type type, string unit, EventHandler selectionChangeCommitted)
        {
            // Builds the combo and selects the unit first, then subscribes the handler. A null
            // handler or a non-combo editor skips the subscription. The handler is added without
            // being removed first.
            SetupGridCellCombo(cell, type, unit);
            if ((selectionChangeCommitted != null) && (cell.CellEditor != null) && (cell.CellEditor is GridComboBox))
            { 
                GridComboBox comboBox = (GridComboBox) cell.CellEditor;
                comboBox.SelectionChangeCommitted += selectionChangeCommitted;
            }
        }

        /// <summary>  
        /// Инициализация cell-combo, заполненного значениями enum-type,  
        /// в котором текущим задать Item, 
        /// значимое слово которого совпадает с exactString
        /// </summary>
        public static void SetupGridCellCombo(Cell cell, Type type, string unit)
        {
            // Fills the combo from the enum, which selects the first item, then moves the
            // selection to the EnumInfo matching unit. With no match the first item stays
            // selected.
            SetupGridCellCombo(cell, type);            
            SelectComboboxItemByUnitName(cell, unit);
        }

        /// <summary>  
        /// Инициализация cell-combo, заполненного значениями enum-type,  
        /// в котором текущим задать Item, 
        /// значимое слово которого совпадает с exactString с возможностью редактирования Cell-combo
        /// </summary>          
        public static void SetupGridCellComboWithCustomEdit(Cell cell, string initValue, Type type, EventHandler textChanged)
        {
            // After the enum fill, switching to DropDown lets the user type free text. TextChanged
            // is subscribed before Text is set, so the handler also runs for the initial value
            // when it differs from the current text.
            SetupGridCellCombo(cell, type);

            // Modify the underlying combobox     
            if ((cell.CellEditor != null) && (cell.CellEditor is GridComboBox))
            {
                GridComboBox comboBox = (GridComboBox)cell.CellEditor;
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox.TextChanged += textChanged;
                comboBox.Text = initValue;
            }
        }

        /// <summary>  
        /// Инициализация Cell из связанных данных
        /// </summary> 
        public static void SetupGridCellComboDataBound(Cell cell, Object dataSource, string displayMember, string valueMember, EventHandler selectionChangedHandler)
        {            
            // Always builds a new editor from a data source. Clearing SelectedItem after binding
            // starts the combo with nothing selected, so the user must pick a row. cell must not
            // be null.
            GridComboBox gridCombo = new GridComboBox();
            gridCombo.SuspendLayout();

            gridCombo.FlatStyle = FlatStyle.Flat;
            gridCombo.DataSource = dataSource;
            gridCombo.DisplayMember = displayMember;            
            gridCombo.ValueMember = valueMember;
            gridCombo.SelectedItem = null;

            if (selectionChangedHandler != null)
            {
                gridCombo.SelectionChangeCommitted += selectionChangedHandler;
            }
            gridCombo.ResumeLayout();

            cell.CellEditor = gridCombo;
            cell.CellViewer = gridCombo;

            gridCombo.DropDown += comboBox_DroppedDown;
            gridCombo.DropDownClosed += comboBox_DropDownClosed;
        }

        /// <summary>  
        /// Инициализация cellCombo, заполненного значениями коллекции variants, 
        /// в котором текущим задать позицию selectedIndex
        /// </summary>  
        public static void SetupStandardsGridCellCombo(Cell cell, GenericCollection<StandardInfo> standards, string type)
        {
            if (cell == null)
                return;            

            GridComboBox comboBox;
            // An existing GridComboBox editor is refilled in place; otherwise a new one is
            // created.
            if (cell.CellEditor is GridComboBox)
            {
                comboBox = (GridComboBox)cell.CellEditor;              
            }
            else
            {
                comboBox = new GridComboBox();             
            }

            comboBox.BeginUpdate();
            comboBox.Items.Clear();
            for (int i = 0; i < standards.Count; i++)
            {   
                var standardInfo = standards[i];

                // Entries whose Id equals Standard.Undefined are left out of the list.
                if (standardInfo.Id == (int)Standard.Undefined)
                    continue;
                
                comboBox.Items.Add(standardInfo);
            }

            comboBox.FlatStyle = FlatStyle.Flat;
            cell.CellEditor = comboBox;
            cell.CellViewer = comboBox;

            // A non-empty type string is resolved with Type.GetType, and the item whose
            // StandardInfo.Type equals the result is selected. With no type, the first item is
            // selected, or the cell is emptied when the list is empty.
            if (!string.IsNullOrEmpty(type))
            {
                SelectStandardsComboboxItemByType(cell, Type.GetType(type));
            }
            else
            {
                if (comboBox.Items.Count > 0)
                    comboBox.SelectedIndex = 0;
                else
                    cell.Value = String.Empty;
            }
            comboBox.EndUpdate();

            // cell.Value is finally set from the combo's Text whichever branch ran, overriding the
            // values set above.
            cell.Value = comboBox.Text;
            comboBox.DropDown += comboBox_DroppedDown;
            comboBox.DropDownClosed += comboBox_DropDownClosed;
        }

        /// <summary>  
        /// Зададим текущим значением в выпадающем списке элемент, 
        /// содержащий объект StandardInfo указанного типа type
        /// </summary>  
        public static void SelectStandardsComboboxItemByType(Cell cell, Type type)
        {
            if (cell == null)
                return;

            System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)cell.CellEditor;

            if (comboBox != null)
            {
                if (comboBox.Items.Count > 0)
                {
                    int index = 0;
                    foreach (object item in comboBox.Items)
                    {
                        StandardInfo enumInfo = item as StandardInfo;
                        // Matches on the Type held by each StandardInfo. The first match wins and
                        // also writes its text into cell.Value.
                        if (enumInfo != null && enumInfo.Type == type)
                        {
                            comboBox.SelectedIndex = index;
                            cell.Value = enumInfo.ToString();
                            break;
                        }
                        index++;
                    }
                }
            }
        }

        /// <summary>  
        /// Инициализация cellCombo, заполненного значениями коллекции variants, 
        /// в котором текущим задать позицию selectedIndex
        /// </summary>  
        public static void SetupGridCellCombo(Cell cell, GenericCollection<VolumeFlowStandard> elements, int ID)
        {
            if (cell == null)
                return;

            // Always creates a new editor. Each element becomes an ElementInfo that pairs its Id
            // with its ToString text, which SelectComboboxItemById later matches.
            GridComboBox comboBox = new GridComboBox();

            comboBox.Items.Clear();
            for (int i = 0; i < elements.Count; i++)
            {
                comboBox.Items.Add(new ElementInfo(elements[i].Id, elements[i].ToString()));
            }

            comboBox.FlatStyle = FlatStyle.Flat;
            cell.CellEditor = comboBox;
            cell.CellViewer = comboBox;

            // An ID above zero selects by Id and leaves nothing selected when no element matches.
            // Zero or below selects the first element, which needs elements to be non-empty.
            if (ID > 0)
            {
                SelectComboboxItemById(cell, ID);
            }
            else
            {
                comboBox.SelectedIndex = 0;
            }

            cell.Value = comboBox.Text;
            comboBox.DropDown += comboBox_DroppedDown;
            comboBox.DropDownClosed += comboBox_DropDownClosed;
        }

        /// <summary>  
        /// Инициализация cellCombo, заполненного значениями коллекции variants, 
        /// в котором текущим задать позицию selectedIndex и определить обработчик события выбора
        /// </summary>  
        public static void SetupGridCellCombo(Cell cell, GenericCollection<VolumeFlowStandard> elements, int ID, 
            EventHandler selectionChangeCommitted)
        {
            SetupGridCellCombo(cell, elements, ID);
            // The setup runs first; the handler is attached only when one is given and the editor
            // ended up a GridComboBox.
            if (selectionChangeCommitted == null)
                return;

            if (!(cell.CellEditor is GridComboBox))
                return;

            GridComboBox comboBox = cell.CellEditor as GridComboBox;
            comboBox.SelectionChangeCommitted += selectionChangeCommitted;
        }

        /// <summary>  
        /// Зададим текущим значением в выпадающем списке cellCombo элемент, 
        /// содержащий объект ElementInfo, со значимым словом в объекте - Id
        /// </summary>  
        public static void SelectComboboxItemById(Cell cell, int Id)
        {
            if (cell == null)
                return;

            System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)cell.CellEditor;

            if (comboBox != null)
            {
                if (comboBox.Items.Count > 0)
                {
                    int index = 0;
                    foreach (object item in comboBox.Items)
                    {
                        ElementInfo elementInfo = item as ElementInfo;
                        // The first ElementInfo with an equal Id wins, and its text is written to
                        // cell.Value.
                        if (elementInfo != null && elementInfo.Id == Id)
                        {
                            comboBox.SelectedIndex = index;
                            cell.Value = elementInfo.ToString();
                            break;
                        }
                        index++;
                    }
                }
            }
        }

        #region -- grid size routines ---
        /// <summary>  
        /// Вычислим суммарную высоту grid с целью 
        /// согласования окончательных размеров на основе вычисления суммы строк таблицы
        /// </summary>  
        /// <param name="grid"></param>  
        /// <returns></returns>  
        public static int SetActualGridHeight(GridControl grid)
        {
            // Sums the heights of the visible rows in the four header and footer collections; data
            // rows are not added. For example, two header rows of 22, one fixed header of 20 and a
            // border size of 2 give 66; with MaximumSize.Height 50 the result is 50.
            int height = 0;
            Row row;

            for (int i = 0; i < grid.HeaderRows.Count; i++)
            {
                row = grid.HeaderRows[i];
                if (row.Visible)
                {
                    height += row.Height;
                }
            }
            for (int i = 0; i < grid.FixedHeaderRows.Count; i++)
            {
                row = grid.FixedHeaderRows[i];
                if (row.Visible)
                {
                    height += row.Height;
                }
            }
            for (int i = 0; i < grid.FooterRows.Count; i++)
            {
                row = grid.FooterRows[i];
                if (row.Visible)
                {
                    height += row.Height;
                }
            }
            for (int i = 0; i < grid.FixedFooterRows.Count; i++)
            {
                row = grid.FixedFooterRows[i];
                if (row.Visible)
                {
                    height += row.Height;
                }
            }

            // One border width is added when the grid has any border. The total is then clamped to
            // MaximumSize.Height when that is set above zero.
            if (grid.BorderStyle != System.Windows.Forms.BorderStyle.None)
            {
                height += SystemInformation.Border3DSize.Width;
            }

            if (grid.MaximumSize.Height > 0)
            {
                if (height > grid.MaximumSize.Height)
                {
                    height = grid.MaximumSize.Height;
                }
            }

            // Sets the height on the grid and also returns it, so callers can lay out the controls
            // around the grid. A grid docked to fill takes its height from the layout: setting it
            // there made Mono lay the parent out and resize the grid again without end.
            if (grid.Dock != System.Windows.Forms.DockStyle.Fill)
            {
                grid.Height = height;
            }
            return height;
        }
       
        /// <summary>  
        /// Resize of grid width according to existing grid container width
        /// </summary>   
        public static void ResizeGridColumns(GridControl grid, int columnIndexToResize, bool withScrollBar)
        {
            // The width left for the column is the client width minus every other visible column
            // and the 6-pixel slack, and it is applied only when it exceeds fittingWidth. For
            // example, client 500 and other columns 300 give 500 - 306 = 194. The scroll-bar width
            // comes from SystemInformation.
            int reservedWidth = 0;
            int scrollBarWidth = SystemInformation.VerticalScrollBarWidth;
            // An index at or beyond Columns.Count returns without change.
            if (columnIndexToResize >= grid.Columns.Count)
                return;

            for (int i = 0; i < grid.Columns.Count; i++)
            {
                if (i != columnIndexToResize && grid.Columns[i].Visible)
                {
                    reservedWidth += grid.Columns[i].Width;
                }
            }            
            if (grid.ClientSize.Width - (reservedWidth + gridPixelsToFitWidth) > fittingWidth)
            {
                grid.Columns[columnIndexToResize].Width = grid.ClientSize.Width - (reservedWidth + gridPixelsToFitWidth);
            }
            // Continuing the example: a visible row selector of 20 takes the width to 174, and
            // with withScrollBar a 17-pixel scroll bar takes it to 157 while the result stays
            // above fittingWidth. A Fixed3D border of 2 per side then gives 153. If removing both
            // borders would drop below fittingWidth, the width is pinned to 10 instead.
            if (grid.RowSelectorPane.Visible)
            {
                grid.Columns[columnIndexToResize].Width -= grid.RowSelectorPane.Width;
            }
            if (withScrollBar)
            {
                if ((grid.ClientSize.Width - scrollBarWidth > fittingWidth) && ((grid.Columns[columnIndexToResize].Width - scrollBarWidth) > fittingWidth))
                {
                    grid.Columns[columnIndexToResize].Width -= scrollBarWidth;
                }
            }

            if (grid.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
            {
                int gridBorderWidth = SystemInformation.Border3DSize.Width;
                if (fittingWidth <= grid.Columns[columnIndexToResize].Width - (gridBorderWidth + gridBorderWidth))
                {
                    grid.Columns[columnIndexToResize].Width -= gridBorderWidth + gridBorderWidth;
                }
                else
                {
                    grid.Columns[columnIndexToResize].Width = fittingWidth;
                }                
            }
        }

        /// <summary>  
        /// Resize of grid width according to existing grid container width
        /// </summary>  
        public static void ResizeGridColumns(GridControl grid, int visibleIndexColumnToResize)
        {   
            // Finds the column by VisibleIndex, its display position, not by its place in Columns.
            // A null grid, one with no window handle yet, or one being or already disposed returns
            // early, and any exception is swallowed.
            Column column = null;
            int columnIndexToResize = 0;

            try
            {
                if (grid == null)
                    return;

                if (!grid.IsHandleCreated)
                    return;

                if (grid.Disposing)
                    return;

                if (grid.IsDisposed)
                    return;

                if (grid.Columns == null)
                    return;

                // Layout is suspended while widths change and resumed with false, so no immediate
                // relayout is forced.
                grid.SuspendLayout();

                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    if (grid.Columns[i].VisibleIndex == visibleIndexColumnToResize)
                    {
                        columnIndexToResize = i;
                        column = grid.Columns[i];
                        break;
                    }
                }
                if (column != null)
                {
                    // Free width is the DisplayRectangle width minus the other visible columns and
                    // a visible row-selector pane, with a hidden fixed-column splitter's width
                    // added back. The column gets that minus 6 when this still meets its MinWidth,
                    // otherwise MinWidth if that is set. For example, 600 - 350 - 20 = 230 gives a
                    // width of 224.
                    int reservedWidth = grid.DisplayRectangle.Width;
                    for (int i = 0; i < grid.Columns.Count; i++)
                    {
                        if (i != columnIndexToResize && grid.Columns[i].Visible)
                            reservedWidth -= grid.Columns[i].Width;
                    }
                    if (grid.RowSelectorPane.Visible)
                        reservedWidth -= grid.RowSelectorPane.DisplayRectangle.Width;
                    if (!grid.FixedColumnSplitter.Visible)
                        reservedWidth += grid.FixedColumnSplitter.Width;

                    if (column.MinWidth <= reservedWidth - gridPixelsToFitWidth)
                        column.Width = reservedWidth - gridPixelsToFitWidth;
                    else
                        if (column.MinWidth > 0)
                        column.Width = column.MinWidth;
                }
                grid.ResumeLayout(false);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>  
        /// Resize of grid width according to existing grid container width
        /// </summary>         
        public static void ResizeGridColumns(GridControl grid, int visibleIndexColumnToResize1, int visibleIndexColumnToResize2)
        {
            // Two-column variant: both columns are found by VisibleIndex in one pass. Exceptions
            // are reported through Core.Utils.SendInternalExceptionReport instead of being
            // swallowed, and the finally block always resumes layout.
            if (grid == null)
                return;

            try
            {
                ColumnList columns = grid.Columns;
                if (columns == null)
                    return;

                Column column1 = null;
                int columnIndexToResize1 = 0;

                Column column2 = null;
                int columnIndexToResize2 = 0;

                grid.SuspendLayout();

                for (int i = 0; i < columns.Count; i++)
                {
                    if (grid.Columns[i].VisibleIndex == visibleIndexColumnToResize1)
                    {
                        columnIndexToResize1 = i;
                        column1 = grid.Columns[i];
                    }
                    if (grid.Columns[i].VisibleIndex == visibleIndexColumnToResize2)
                    {
                        columnIndexToResize2 = i;
                        column2 = grid.Columns[i];
                    }
                }               

                // If either visible index matches no column, nothing is resized; the finally block
                // still resumes layout.
                if (column1 == null)
                    return;

                if (column2 == null)
                    return;
                
                int reservedWidth = grid.DisplayRectangle.Width;

                for (int i = 0; i < columns.Count; i++)
                {
                    if (i != columnIndexToResize1 && i != columnIndexToResize2 && grid.Columns[i].Visible)
                        reservedWidth -= grid.Columns[i].Width;
                }
                if (grid.RowSelectorPane.Visible)
                    reservedWidth -= grid.RowSelectorPane.DisplayRectangle.Width;
                if (!grid.FixedColumnSplitter.Visible)
                    reservedWidth += grid.FixedColumnSplitter.Width;

                // The free width is halved: column2 gets the floor half and column1 the rest, so
                // an odd pixel goes to column1. The 6-pixel slack comes off column1 when it still
                // meets MinWidth, otherwise off column2. For example, free 301 gives column1 151 -
                // 6 = 145 and column2 150. If column1's MinWidth is 200, column1 = 200 and column2
                // = 144.
                int newValue = reservedWidth / 2;

                reservedWidth -= newValue;
                int borderPixel = gridPixelsToFitWidth;

                if (column1.MinWidth <= reservedWidth - borderPixel)
                {
                    column1.Width = reservedWidth - borderPixel;
                    borderPixel = 0;
                }
                else
                {
                    column1.Width = column1.MinWidth;
                }

                if (column2.MinWidth <= newValue - borderPixel)
                    column2.Width = newValue - borderPixel;
                else
                {
                    column2.Width = column2.MinWidth;
                }
            }
            catch (Exception ex)
            {
                Core.Utils.SendInternalExceptionReport(Core.Utils.GetExceptionReport(ex));
            }
            finally
            {
                grid.ResumeLayout(false);
            }
        }
        #endregion

        #region -- designtion ---

        /// <summary>
        /// Fills up to three cells for one designation: the symbol and text come from Designations
        /// for the given standard and language, and the number is the enum's integer as
        /// invariant-culture text. Null cells are skipped, so callers pass only the cells they
        /// show.
        /// </summary>
        public static void GetSymbolDesignationText(Standard standardID, int languageID, DesignationNumbers itemID,
            Cell numberValue, Cell designationValue, Cell symbolValue)
        {
            if (symbolValue != null)
            {
                symbolValue.Value = Designations.GetDesignationSymbol(standardID, languageID, itemID);
            }
            if (designationValue != null)
            {
                designationValue.Value = Designations.GetDesignationText(standardID, languageID, itemID);
            }
            if (numberValue != null)
            {
                numberValue.Value = ((int)itemID).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public static void GetSymbolDesignationText(DesignationNumbers itemID,
            Cell numberValue, Cell designationValue)
        {
            // Two-cell form: passes null for the symbol cell, so only the number and text are
            // filled.
            GetSymbolDesignationText(itemID, numberValue, designationValue, null);
        }

        public static void GetSymbolDesignationText(DesignationNumbers itemID,
            Cell numberValue, Cell designationValue, Cell symbolValue)
        {
            // Uses Sizing.CurrentSizing as the sizing whose standard chooses the designations.
            GetSymbolDesignationText(itemID, numberValue, designationValue, symbolValue, Sizing.CurrentSizing);
        }

        public static void GetSymbolDesignationText(DesignationNumbers itemID,
                Cell numberValue, Cell designationValue, Cell symbolValue, Sizing currentSizing)
        {
            // The language comes from the current culture's LCID and the standard from the sizing.
            // With no sizing nothing is written, so the cells keep their previous values.
            if ((currentSizing != null) && (CultureInfo.CurrentCulture != null))
                GetSymbolDesignationText(
                    currentSizing.Standard,
                    CultureInfo.CurrentCulture.LCID,
                    itemID, numberValue, designationValue, symbolValue);
        }
        #endregion

        /// <summary>  
        /// Вернуть ресурсы формы form
        /// </summary>  
        public static void GetFormResources(ContainerControl form)
        {
            // Collects a form's translatable texts into two maps with shared keys: dictionary maps
            // a key to its text, and code maps it to a C# statement that reloads the text through
            // Core.Utils.GetResourceString. Keys are form.Name, or form.Name plus a dot and a
            // control name, tag or key. Dictionary.Add throws ArgumentException on a duplicate
            // key, so two items with the same tag or name stop the export.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            Dictionary<string, string> code = new Dictionary<string, string>();

            if (form.Text != "")
            {
                dictionary.Add(form.Name, form.Text);
                code.Add(form.Name,
                    "this.Text = Core.Utils.GetResourceString(\"" + form.Name + "\");");
            }

            foreach (Control control in form.Controls)
            {
                GetControlResources(form, control, dictionary, code);
            }

            // Both outputs go to the current profile's projects folder. One is a ResX written by
            // Core.Utils.WriteResX and named after the form with ".Strings". The other is an ASCII
            // ".Code" file with one statement per line, overwriting any earlier file. For example,
            // form MainForm with button OkButton writes OkButton.Text =
            // Core.Utils.GetResourceString("MainForm.OkButton");
            Core.Utils.WriteResX(dictionary, System.IO.Path.Combine(Profile.CurrentProfile.Options.Paths.ProjectsPath, form.Name + ".Strings"));
            using (StreamWriter sw = new StreamWriter(System.IO.Path.Combine(Profile.CurrentProfile.Options.Paths.ProjectsPath, form.Name + ".Code"), false, Encoding.ASCII))
            {
                foreach (var item in code)
                {
                    sw.WriteLine("{0}", item.Value);
                }
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// Recursive walk: grids, SmartUI task panes and DataGridViews export their own kinds of
        /// text, and any other control exports its Text. Afterwards the children of every control
        /// are visited, grids included.
        /// </summary>
        private static void GetControlResources(ContainerControl form, Control control, Dictionary<string, string> dictionary, Dictionary<string, string> code)
        {
            if (control is GridControl)
            {
                GridControl gridControl = control as GridControl;
                // Header ValueRow cells, and fixed-header ColumnManagerRow cells below, are
                // exported only when they have both a non-empty value and a Tag. The Tag forms the
                // key and the variable name in the generated statement.
                foreach (Row headerRow in gridControl.HeaderRows)
                {
                    if (headerRow is ValueRow)
                    {
                        ValueRow headerValueRow = headerRow as ValueRow;
                        foreach (ValueCell cell in headerValueRow.Cells)
                        {
                            if (cell.Value != null && cell.Value.ToString() != "" && cell.Tag != null)
                            {
                                dictionary.Add(form.Name + "." + cell.Tag, cell.Value.ToString());
                                code.Add(form.Name + "." + cell.Tag,
                                    cell.Tag + ".Value = Core.Utils.GetResourceString(\"" + form.Name + "." + cell.Tag + "\");");
                            }
                        }
                    }
                }
                foreach (Row fixedHeaderRow in gridControl.FixedHeaderRows)
                {
                    if (fixedHeaderRow is ColumnManagerRow)
                    {
                        ColumnManagerRow fixedHeaderColumnManagerRow = fixedHeaderRow as ColumnManagerRow;
                        foreach (Cell cell in fixedHeaderColumnManagerRow.Cells)
                        {
                            if (cell.Value != null && cell.Value.ToString() != "" && cell.Tag != null)
                            {
                                dictionary.Add(form.Name + "." + cell.Tag, cell.Value.ToString());
                                code.Add(form.Name + "." + cell.Tag,
                                    cell.Tag + ".Value = Core.Utils.GetResourceString(\"" + form.Name + "." + cell.Tag + "\");");
                            }
                        }
                    }
                }
                // A second pass over the fixed header rows picks up GroupByRow placeholder texts,
                // keyed by the row's Tag.
                foreach (Row fixedHeaderRow2 in gridControl.FixedHeaderRows)
                {
                    if (fixedHeaderRow2 is GroupByRow)
                    {
                        GroupByRow groupByRow = fixedHeaderRow2 as GroupByRow;
                        if (groupByRow.NoGroupText != "" && groupByRow.Tag != null)
                        {
                            dictionary.Add(form.Name + "." + groupByRow.Tag, groupByRow.NoGroupText);
                            code.Add(form.Name + "." + groupByRow.Tag,
                                groupByRow.Tag + ".NoGroupText = Core.Utils.GetResourceString(\"" + form.Name + "." + groupByRow.Tag + "\");");
                        }
                    }
                }
            }
            else if (control is SmartExplorerTaskPane)
            {
                SmartExplorerTaskPane taskpane = control as SmartExplorerTaskPane;
                // Groups are keyed by Tag. Every entry of taskpane.Items is cast to Group in the
                // foreach.
                foreach (Xceed.SmartUI.Controls.ExplorerTaskPane.Group group in taskpane.Items)
                {
                    if (group.Tag != null && group.Text != "")
                    {
                        dictionary.Add(form.Name + "." + group.Tag, group.Text);
                        code.Add(form.Name + "." + group.Tag,
                            group.Tag + ".Text = Core.Utils.GetResourceString(\"" + form.Name + "." + group.Tag + "\");");
                    }
                    // Tasks are keyed by Key with ".Text" and ".Tag" suffixes, so one task can add
                    // two entries. A task with an empty Key adds none.
                    foreach (Task task in group.Items)
                    {
                        if (task.Text != "" && task.Key != "")
                        {
                            dictionary.Add(form.Name + "." + task.Key + ".Text", task.Text);
                            code.Add(form.Name + "." + task.Key + ".Text",
                                task.Key + ".Text = Core.Utils.GetResourceString(\"" + form.Name + "." + task.Key + ".Text\");");
                        }
                        if (task.Tag != null && task.Key != "")
                        {
                            dictionary.Add(form.Name + "." + task.Key + ".Tag", task.Tag.ToString());
                            code.Add(form.Name + "." + task.Key + ".Tag",
                                task.Key + ".Tag = Core.Utils.GetResourceString(\"" + form.Name + "." + task.Key + ".Tag\");");
                        }
                    }
                }
            }
            else if (control is DataGridView)
            {
                DataGridView dgv = control as DataGridView;
                foreach (System.Windows.Forms.DataGridViewColumn column in dgv.Columns)
                {
                    // Visible columns with a non-null header text are exported, keyed by column
                    // Name. An empty header still counts, because only null is excluded.
                    if (column.Visible && column.HeaderText != null)
                    {
                        dictionary.Add(form.Name + "." + column.Name, column.HeaderText);
                        code.Add(form.Name + "." + column.Name,
                            column.Name + ".HeaderText = Core.Utils.GetResourceString(\"" + form.Name + "." + column.Name + "\");");
                    }
                }
            }
            else if (control.Text != "")
            {
                dictionary.Add(form.Name + "." + control.Name, control.Text);
                code.Add(form.Name + "." + control.Name,
                    control.Name + ".Text = Core.Utils.GetResourceString(\"" + form.Name + "." + control.Name + "\");");
            }


            foreach (Control child in control.Controls)
            {
                GetControlResources(form, child, dictionary, code);
            }
        }

        #region == sections work ==
        /// <summary>  
        /// Заполнить row для каждой listViewGroup
        /// </summary>  
        /// <param name="reportSizingSection"></param>  
        /// <param name="gridMain"></param>  
        /// <param name="gridAdditional"></param>  
        public static void FlushSectionsToGrid(ReportSizingSection reportSizingSection, GridControl gridMain, GridControl gridAdditional, EventHandler checkedChanged)
        {
            // Rebuilds both grids' header rows from the sections. Each section becomes a row with
            // its name in cell 0, a Selected check box in cell 1 and its band name in cell 2. The
            // Tag of cell 2 keeps the SizingSection for GetSectionsFromOneGrid, so rows need at
            // least three columns.
            if ((reportSizingSection == null) || (reportSizingSection.SizingSections == null))
                return;

            gridMain.HeaderRows.Clear();
            gridAdditional.HeaderRows.Clear();

            // Sections with these band names are never listed. The same list appears again in
            // GetSectionsFromOneGrid.
            List<string> excludeSectionNames = new List<string>(new string[] { "SpareParts", "NameplateASME", "NameplateDIN", "NameplateWorld" });
            ValueRow row;

            foreach (SizingSection sectionInfo in reportSizingSection.SizingSections)
            {
                SizingSection ss = sectionInfo; // ref to non-ref 

                if (excludeSectionNames.Exists(s => s.Equals(ss.BandName, _oic)))
                {
                    // An excluded section is added to InvisibleSections and gets no row.
                    reportSizingSection.InvisibleSections.Add(ss.BandName);
                    continue;
                }

                row = new ValueRow();
                row.MinHeight = 22;
                // Main sections go to gridMain; all others go to gridAdditional.
                if (sectionInfo.IsMainSection)
                {
                    gridMain.HeaderRows.Add(row);
                }
                else
                {
                    gridAdditional.HeaderRows.Add(row);
                }

                row.Cells[0].Value = sectionInfo.SectionName;
                row.Cells[0].CanBeCurrent = false;                
                // The check box starts at the section's Selected flag. checkedChanged, if given,
                // is attached once to its editor.
                Utils.SetupCheckBoxCell(row.Cells[1], sectionInfo.Selected, checkedChanged);
                row.Cells[2].Value = sectionInfo.BandName;
                row.Cells[2].Tag = sectionInfo;
            }
        }

        /// <summary>  
        /// Взять состояние флагов для секций принтера
        /// </summary>  
        /// <param name="reportSizingSection"></param>  
        /// <param name="gridMain"></param>  
        /// <param name="gridAdditional"></param>  
        public static void GetSectionsFromGrid(ReportSizingSection reportSizingSection, GridControl gridMain, GridControl gridAdditional)
        {
            // InvisibleSections is rebuilt from scratch: it is cleared here, then refilled from
            // the main grid and then the additional one, so its order follows the grids' rows.
            reportSizingSection.InvisibleSections.Clear();
            //Взять настройки из первой таблицы
            GetSectionsFromOneGrid(reportSizingSection, gridMain);
            // Взять настройки из второй таблицы
            GetSectionsFromOneGrid(reportSizingSection, gridAdditional);
        }

        private static void GetSectionsFromOneGrid(ReportSizingSection reportSizingSection, Xceed.Grid.GridControl grid)
        {
            List<string> excludeSectionNames = new List<string>(new string[] { "SpareParts", "NameplateASME", "NameplateDIN", "NameplateWorld" });

            // Each header row must be a ValueRow whose cell 2 Tag holds the SizingSection, as
            // FlushSectionsToGrid leaves it. An unchecked row, or one with an excluded band name,
            // is added to InvisibleSections and deselected. Every other row is marked selected,
            // writing the choice back to the shared SizingSection object.
            foreach (ValueRow row in grid.HeaderRows)
            {
                SizingSection section = (SizingSection)row.Cells[2].Tag;

                if (!IsCellChecked(row.Cells[1]) || excludeSectionNames.Exists(s => s.Equals(section.BandName, _oic)))
                {
                    reportSizingSection.InvisibleSections.Add(section.BandName);
                    section.Selected = false;
                    continue;
                }
                section.Selected = true;
            }
        }

        #endregion

        #region == sizings work ==

        /// <summary>
        /// Case-insensitive ordinal comparer for SizingInfo Ids, so Ids that differ only in letter
        /// case count as the same sizing.
        /// </summary>
        private static readonly StringComparer _cmp = StringComparer.OrdinalIgnoreCase;
        
        public static void FlushSizingsToGrid(Project project, GridControl grid)
        {
            grid.HeaderRows.Clear();
            //
            // Check-in sizings from configuration to the list in the order 
            // they had established when user finished the last time
            //
            var arrSizings = new List<Sizing>(project.Sizings);
            // Rows appear in the configured sort order, but cell 2's Tag records each sizing's
            // position in the project's own order, found by Id. For example, project order A, B, C
            // sorted to C, A, B gives Tags 2, 0, 1.
            arrSizings.Sort(Sizing.GetComparision(Profile.CurrentProfile.Configuration.SortMode));

            var convertedList = new List<Sizing>(project.Sizings).ConvertAll(s => s.SizingInfo.Id);
            var arrIds = convertedList.ToArray();

            foreach (var sizing in arrSizings)
            {
                var s = sizing; // ref-to-non-ref
                // FindIndex returns the first match, so sizings whose Ids are equal apart from
                // case all get the index of the first one.
                int index = Array.FindIndex(arrIds, g => _cmp.Equals(s.SizingInfo.Id, g));

                ValueRow row = new ValueRow();
                bool isChecked = false;
                row.Height = 22;
                grid.HeaderRows.Add(row);

                row.Cells[0].Value = sizing.ToString();
                row.Cells[0].CanBeCurrent = false;
                row.CanBeCurrent = true;
                row.CanBeSelected = true;
                row.Cells[2].Tag = index;

                // With no current sizing every row is checked. Otherwise only the current sizing's
                // row is checked, and it becomes the grid's current row.
                if (Sizing.CurrentSizing == null)
                {
                    isChecked = true;
                }
                else if (Sizing.CurrentSizing == sizing)
                {
                    isChecked = true;                    
                    grid.CurrentRow = row;
                }
                Utils.SetupCheckBoxCell(row.Cells[1], isChecked);
            }
        }  
        #endregion

        #region CheckReportsrows for check rows

        /// <summary>
        /// Проверка Grid на наличие хотя бы одного отчета по присутствию галочки
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="checkBox"></param>
        public static void SetReportOptionsGroupCheckBoxState(Xceed.Grid.GridControl grid,
            System.Windows.Forms.CheckBox checkBox, EventHandler checkedChanged)
        {
            
            // The handler is detached while Checked is set in code, so it does not fire for this
            // update, then reattached. The box ends up checked when at least one row's cell 1
            // GridCheckBox editor is checked.
            checkBox.CheckedChanged -= checkedChanged;

            checkBox.Checked = false;
            foreach (ValueRow row in grid.HeaderRows)
            {
                GridCheckBox control = row.Cells[1].CellEditor as GridCheckBox;
                if (control != null && control.Checked)
                {
                    checkBox.Checked = true;
                    break;
                }
            }

            checkBox.CheckedChanged += checkedChanged;
        }
        #endregion

        #region -- read-only columns --
        public static void SetColumnReadonlyDependOnAppMode(Column column)
        {
            bool isReadOnly;

            // Columns are read-only in Standard mode and editable in any other mode. The flag is
            // written to the column's cell in every header ValueRow and every data row.
            if (Profile.CurrentProfile.Options.Mode == Mode.Standard)
            {
                isReadOnly = true;
            }
            else
            {
                isReadOnly = false;
            }

            // The cell index is column.Index, so each row's cells must line up with the grid's
            // columns. Rows of other types are skipped.
            GridControl grid = column.GridControl;

            foreach (Row headerRow in grid.HeaderRows)
            {
                if (headerRow is ValueRow)
                {
                    (headerRow as ValueRow).Cells[column.Index].ReadOnly = isReadOnly;
                }
            }

            foreach (Row dataRow in grid.DataRows)
            {
                if (dataRow is Xceed.Grid.DataRow)
                {
                    (dataRow as Xceed.Grid.DataRow).Cells[column.Index].ReadOnly = isReadOnly;
                }
            }
        }

        public static void SetColumnReadonlyDependOnAppMode(Column column, Mode modeToEnableEdit)
        {
            bool isReadOnly = false;

            // modeToEnableEdit names the lowest mode that may edit. Professional locks the column
            // only in Standard mode, Superuser locks it in every mode except Superuser, and
            // Standard never locks it. For example, current mode Professional with Superuser
            // required gives read-only.
            switch (modeToEnableEdit)
            {
                case Mode.Professional:
                    if (Profile.CurrentProfile.Options.Mode == Mode.Standard)
                    {
                        isReadOnly = true;
                    }                    
                    break;
                case Mode.Superuser:
                    if (Profile.CurrentProfile.Options.Mode != Mode.Superuser)
                    {
                        isReadOnly = true;
                    }
                    break;
                case Mode.Standard:
                    break;
            }

            GridControl grid = column.GridControl;

            foreach (Row headerRow in grid.HeaderRows)
            {
                if (headerRow is ValueRow)
                {
                    (headerRow as ValueRow).Cells[column.Index].ReadOnly = isReadOnly;
                }
            }

            foreach (Row dataRow in grid.DataRows)
            {
                if (dataRow is Xceed.Grid.DataRow)
                {
                    (dataRow as Xceed.Grid.DataRow).Cells[column.Index].ReadOnly = isReadOnly;
                }
            }
        }
        #endregion

        #region -- LCID and culture's --
        public static UnitsByStandard GetUnitsByStandard(StandardInfo standardInfo)
        {
            // StandardInfo.Id is read as a Standard value and mapped through the Standard
            // overload.
            return GetUnitsByStandard((Standard)standardInfo.Id);
        }

        public static UnitsByStandard GetUnitsByStandard(Standard standard)
        {
            // Maps by name: the Standard member's name must also be a UnitsByStandard member, or
            // Enum.Parse throws ArgumentException.
            return (UnitsByStandard)Enum.Parse(typeof(UnitsByStandard), standard.ToString());
        }

        public static Language[] GetLanguages()
        {
            // Returns every Language value, ordered by LanguageComparer rather than by numeric
            // value.
            Language[] languages = (Language[])Enum.GetValues(typeof(Language));
            Array.Sort(languages, new LanguageComparer());
            return languages;
        }        
        #endregion

        #region ==== Grid's image Catch & Set ====

        public static void SetTransparentImage(Cell cell, string resImageName)
        {
            // The resource bitmap is copied into a new Bitmap and made transparent on that copy,
            // which then becomes the cell's background image.
            Bitmap newbitmap = new Bitmap(Core.Utils.GetBitmapFromManifestResource(resImageName));
            newbitmap.MakeTransparent();
            cell.BackgroundImage = newbitmap;
        }

        #endregion

        #region work with files

        public static DialogResult SafeFileDialog_ShowDialog(FileDialog dialog, string initialDir, string fileName)
        {
            if (dialog == null)
                return DialogResult.Cancel;

            DialogResult result;

            // The folder is passed through Core.Utils.GetSafeFolderPath and created when missing.
            // If creating or assigning it throws, the desktop folder is used instead. A failure
            // there is wrapped in a new exception with the original as the inner exception.
            string safeInitialDir = Core.Utils.GetSafeFolderPath(initialDir);

            try
            {
                if (!Directory.Exists(safeInitialDir))
                {
                    Directory.CreateDirectory(safeInitialDir);
                }

                dialog.InitialDirectory = safeInitialDir;
            }
            catch
            {
                try
                {
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                catch (Exception ex)
                {
                    throw new Exception("Rethrow of ", ex);
                }
            }

            try
            {                
                // The file name is passed through GetSafeFilePath. Errors from that or from
                // showing the dialog are wrapped the same way, so callers see an Exception with
                // the cause as InnerException. A null dialog returns Cancel without showing
                // anything.
                dialog.FileName = Core.Utils.GetSafeFilePath(fileName);
                result = dialog.ShowDialog(); 
            }
            catch (Exception ex)
            {
                throw new Exception("Rethrow of ", ex);
            }
            return result;
        }

        public static DialogResult SafeFileDialog_ShowDialog(FileDialog dialog, string path)
        {
            // Sanitizes the whole path with Core.Utils.GetSafePath, then splits it into folder and
            // file name for the main overload.
            string safePath = Core.Utils.GetSafePath(path);
            return SafeFileDialog_ShowDialog(dialog, Path.GetDirectoryName(safePath), Path.GetFileName(safePath));            
        }

        #endregion

        public static UnitsByStandard GetDefaultUnitsByStandard(Type sizingType)
        {
            // Starts from the units of the first standard and replaces them with those of the
            // first standard whose Type equals sizingType. With no match, the first standard's
            // units are returned, so Sizing.Standards must not be empty.
            GenericCollection<StandardInfo> standards = Sizing.Standards;

            // Mark the default unit first:
            UnitsByStandard unitsByStd = GetUnitsByStandard(standards[0]);

            foreach (StandardInfo item in standards)
            {
                if (item.Type == sizingType)
                {
                    unitsByStd = Utils.GetUnitsByStandard(item);
                    break;
                }
            }

            return unitsByStd;
        }

        public static void SetPathEditor(ValueCell cell, string defaultPath, string title, string defaultExt, string filter, bool showText, bool folderBrowser)
        {
            // With showText off the editor is attached but the cell value is left as it was. With
            // it on, the cell shows the folder dialog's SelectedPath or the file dialog's
            // FileName, depending on folderBrowser.
            PathEditor pe = new PathEditor(cell, defaultPath, title, defaultExt, filter, folderBrowser);
            pe.ShowText = showText;
            if (!showText) return;

            if (folderBrowser) cell.Value = pe.folderDialog.SelectedPath;
            else cell.Value = pe.fileDialog.FileName;
        }

        #region -- members of Core.Utils --
        // Files in Pelvirel.Valvestar.UI.* bind an unqualified Utils to this class, so the Core.Utils
        // members that they call are handed on from here.
        public const int DatabaseVersionRequired = Core.Utils.DatabaseVersionRequired;
        /// <summary>
        /// DatabaseVersionRequired is a compile-time constant and SteamMediumType is read once when
        /// this class is initialised, whereas the properties below read Core.Utils on every access.
        /// </summary>
        public static readonly MediumType SteamMediumType = Core.Utils.SteamMediumType;

        /// <summary>
        /// Each wrapper hands its arguments straight to Core.Utils and adds no checks, so null
        /// handling and exceptions are those of Core.Utils.
        /// </summary>
        public static string GetResourceString(string key) { return Core.Utils.GetResourceString(key); }
        public static string GetTypeId(Type type) { return Core.Utils.GetTypeId(type); }
        public static string GetSafeFolderPath(string folder) { return Core.Utils.GetSafeFolderPath(folder); }
        public static string GetSafeFilePath(string fileName) { return Core.Utils.GetSafeFilePath(fileName); }
        public static double GetValue(string text, NumberFormatInfo nfi) { return Core.Utils.GetValue(text, nfi); }
        public static System.Xml.Serialization.XmlSerializer GetXmlSerializer(Type type) { return Core.Utils.GetXmlSerializer(type); }
        public static string GetExceptionReport(Exception ex) { return Core.Utils.GetExceptionReport(ex); }
        public static void SendInternalExceptionReport(string report) { Core.Utils.SendInternalExceptionReport(report); }
        public static void StartProcess(string fileOrUrl) { Core.Utils.StartProcess(fileOrUrl); }
        public static void InitializeResources() { Core.Utils.InitializeResources(); }
        public static bool IsThemedEnabled() { return Core.Utils.IsThemedEnabled(); }
        public static int GetDatabaseVersion() { return Core.Utils.GetDatabaseVersion(); }
        public static string GetAppTitle() { return Core.Utils.GetAppTitle(); }
        public static string GetAppVersion() { return Core.Utils.GetAppVersion(); }
        public static string GetAppTrademark() { return Core.Utils.GetAppTrademark(); }
        public static string SuperUserPassword { get { return Core.Utils.SuperUserPassword; } }
        public static string SmtpServerAddress { get { return Core.Utils.SmtpServerAddress; } }
        public static int SmtpServerPort { get { return Core.Utils.SmtpServerPort; } }
        public static string FeedbackRobotEmail { get { return Core.Utils.FeedbackRobotEmail; } }
        public static string InfoletterRobotEmail { get { return Core.Utils.InfoletterRobotEmail; } }
        public static string UserManualUrl { get { return Core.Utils.UserManualUrl; } }
        public static string EngineerHandbookUrl { get { return Core.Utils.EngineerHandbookUrl; } }
        #endregion
    }
}
