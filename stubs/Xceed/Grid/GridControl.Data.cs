// Stand-in for Xceed.Grid (Xceed's grid for Windows Forms), not the original library.
// This file: data binding. The grid binds to DataSource/DataMember (BindingSource, DataTable,
// DataView, DataSet, IList) through the BindingContext's CurrencyManager, makes one DataRow per
// item from DataRowTemplate, raises AddingDataRow, follows the list's changes and writes
// edited cell values back to the item.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Xceed.Grid
{
    public partial class GridControl
    {
        object dataSource;
        string dataMember;
        bool bindPending;
        CurrencyManager currencyManager;
        IBindingList hookedList;
        BindingContext privateBindingContext;
        PropertyDescriptorCollection itemProperties;
        bool syncingPosition;
        bool writingToSource;
        bool rebuilding;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RequestBind();
            }
        }

        public string DataMember
        {
            get { return dataMember; }
            set
            {
                dataMember = value ?? "";
                RequestBind();
            }
        }

        void RequestBind()
        {
            if (initCount > 0)
                bindPending = true;
            else
                Bind();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            if (dataSource != null && BindingContext != null && initCount == 0)
                Bind();
        }

        void Bind()
        {
            bindPending = false;
            UnhookSource();
            itemProperties = null;
            if (dataSource == null)
            {
                RebuildDataRows();
                return;
            }
            BindingContext context = BindingContext;
            if (context == null)
                context = privateBindingContext ?? (privateBindingContext = new BindingContext());
            try
            {
                currencyManager = context[dataSource, dataMember] as CurrencyManager;
            }
            catch (ArgumentException)
            {
                currencyManager = null;
            }
            if (currencyManager != null)
            {
                currencyManager.PositionChanged += CurrencyManager_PositionChanged;
                hookedList = currencyManager.List as IBindingList;
                if (hookedList != null)
                    hookedList.ListChanged += List_ListChanged;
                RemoveStaleGeneratedColumns(currencyManager.GetItemProperties());
            }
            RebuildDataRows();
        }

        /// <summary>Columns the grid made for an earlier source go when the new source has no such field.</summary>
        void RemoveStaleGeneratedColumns(PropertyDescriptorCollection properties)
        {
            BeginColumnBatch();
            try
            {
                foreach (Column column in columns.AllColumns())
                    if (column.generatedByBinding && (properties == null || properties.Find(column.fieldName, true) == null))
                        columns.Remove(column);
            }
            finally { EndColumnBatch(); }
        }

        void UnhookSource()
        {
            if (currencyManager != null)
                currencyManager.PositionChanged -= CurrencyManager_PositionChanged;
            if (hookedList != null)
                hookedList.ListChanged -= List_ListChanged;
            currencyManager = null;
            hookedList = null;
        }

        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < dataRows.items.Count
                && currencyManager != null && e.NewIndex < currencyManager.List.Count)
            {
                DataRow row = dataRows.items[e.NewIndex];
                if (row.SourceObject == currencyManager.List[e.NewIndex])
                {
                    if (!writingToSource)
                        FillRow(row);
                    return;
                }
            }
            if (writingToSource && e.ListChangedType == ListChangedType.ItemChanged)
                return;
            RebuildDataRows();
        }

        void CurrencyManager_PositionChanged(object sender, EventArgs e)
        {
            if (syncingPosition || currencyManager == null)
                return;
            int position = currencyManager.Position;
            if (position >= 0 && position < dataRows.items.Count && currentRow != dataRows.items[position])
                CurrentRow = dataRows.items[position];
        }

        void SyncCurrencyPosition(DataRow row)
        {
            if (currencyManager == null || row.Index < 0 || row.Index >= currencyManager.Count)
                return;
            syncingPosition = true;
            try { currencyManager.Position = row.Index; }
            catch (Exception) { }
            finally { syncingPosition = false; }
        }

        internal PropertyDescriptor FindProperty(string field)
        {
            if (string.IsNullOrEmpty(field))
                return null;
            if (itemProperties == null && currencyManager != null)
                itemProperties = currencyManager.GetItemProperties();
            return itemProperties != null ? itemProperties.Find(field, true) : null;
        }

        /// <summary>Makes the data rows again from the bound list: one row per item, in list order.</summary>
        void RebuildDataRows()
        {
            if (EditingCell != null && EditingCell.ParentRow is DataRow)
                EndEdit(false, false);
            int currentIndex = currentRow is DataRow ? ((DataRow)currentRow).Index : -1;
            bool hadCurrentDataRow = currentRow is DataRow;

            foreach (DataRow old in dataRows.items)
            {
                old.grid = null;
                old.ownerRows = null;
            }
            dataRows.items.Clear();
            selectedRows.items.RemoveAll(delegate (Row r) { return r is DataRow; });

            IList list = currencyManager != null ? currencyManager.List : null;
            if (list != null)
            {
                itemProperties = currencyManager.GetItemProperties();
                if (itemProperties != null && !columns.AllColumns().Exists(delegate (Column c) { return c is DataBoundColumn; }))
                {
                    BeginColumnBatch();
                    try
                    {
                        foreach (PropertyDescriptor property in itemProperties)
                        {
                            if (columns[property.Name] != null)
                                continue;
                            DataBoundColumn column = new DataBoundColumn();
                            column.Initialize(property.Name, property.PropertyType);
                            column.generatedByBinding = true;
                            columns.Add(column);
                        }
                    }
                    finally { EndColumnBatch(); }
                }
                for (int i = 0; i < list.Count; i++)
                {
                    DataRow row = NewDataRowFromTemplate();
                    row.SourceObject = list[i];
                    FillRow(row);
                    dataRows.items.Add(row);
                    RaiseAddingDataRow(row);
                }
            }

            orderValid = false;
            layoutValid = false;
            // The current row is set again without a layout, which the next paint makes: a layout here
            // shows the scroll bars for a list the caller may change again before it returns, and Mono
            // paints them at once over the grid, which is repainted only then (the flange guide's first
            // Check rebinds to all 104 flanges six times before its filter leaves two).
            rebuilding = true;
            if (hadCurrentDataRow)
            {
                currentRow = null;
                currentCell = null;
                if (currentIndex >= 0 && currentIndex < dataRows.items.Count)
                    SetCurrentRow(dataRows.items[currentIndex]);
                else if (CurrentRowChanged != null)
                    CurrentRowChanged(this, EventArgs.Empty);
            }
            else if (currentRow == null && currencyManager != null && currencyManager.Position >= 0
                && currencyManager.Position < dataRows.items.Count)
            {
                // A grid with no current row stands on the source's current item.
                SetCurrentRow(dataRows.items[currencyManager.Position]);
            }
            rebuilding = false;
            Invalidate();
            if (DataRowsChanged != null)
                DataRowsChanged(this, EventArgs.Empty);
        }

        DataRow NewDataRowFromTemplate()
        {
            DataRow row = (dataRowTemplate ?? new DataRow()).CreateFromTemplate();
            row.grid = this;
            row.ownerRows = dataRows;
            row.SyncCells();
            return row;
        }

        void RaiseAddingDataRow(DataRow row)
        {
            if (AddingDataRow != null)
                AddingDataRow(this, new AddingDataRowEventArgs(row));
        }

        /// <summary>
        /// Shows the bound items' current values, as the real grid does; the current row is read
        /// first, since the handlers of an editor whose value changes read the current row.
        /// </summary>
        public override void Refresh()
        {
            if (currentRow is DataRow)
                FillRow((DataRow)currentRow);
            foreach (DataRow row in dataRows.items)
                FillRow(row);
            base.Refresh();
        }

        /// <summary>Copies the item's field values into the row's cells.</summary>
        void FillRow(DataRow row)
        {
            if (row.SourceObject == null)
                return;
            row.filling = true;
            try
            {
                foreach (Cell cell in row.Cells.items)
                {
                    PropertyDescriptor property = FindProperty(cell.FieldName);
                    if (property == null)
                        continue;
                    object value;
                    try { value = property.GetValue(row.SourceObject); }
                    catch (Exception) { continue; }
                    cell.SetValue(value, false);
                }
            }
            finally
            {
                row.filling = false;
            }
            Invalidate();
        }

        /// <summary>Writes a cell's new value into its item; false (and a validation error) when it does not convert.</summary>
        internal bool WriteCellToSource(DataRow row, Cell cell, object value)
        {
            PropertyDescriptor property = FindProperty(cell.FieldName);
            if (property == null || property.IsReadOnly)
                return true;
            object converted;
            if (!TryConvert(value, property.PropertyType, row.SourceObject is System.Data.DataRowView, out converted))
            {
                cell.SetValidationError(string.Format(CultureInfo.CurrentCulture, "'{0}' is not a valid {1}.", value, property.PropertyType.Name));
                return false;
            }
            writingToSource = true;
            try
            {
                property.SetValue(row.SourceObject, converted);
                IEditableObject editable = row.SourceObject as IEditableObject;
                if (editable != null)
                    editable.EndEdit();
            }
            catch (Exception ex)
            {
                cell.SetValidationError(ex.Message);
                return false;
            }
            finally
            {
                writingToSource = false;
            }
            if (cell.validationError.Length > 0 && cell.validationError.StartsWith("'"))
                cell.SetValidationError("");
            return true;
        }

        static bool TryConvert(object value, Type type, bool dbNullForEmpty, out object result)
        {
            result = value;
            Type underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string && ((string)value).Length == 0 && underlying != typeof(string)))
            {
                result = dbNullForEmpty ? (object)DBNull.Value : (type.IsValueType && underlying == type ? Activator.CreateInstance(type) : null);
                return true;
            }
            if (underlying.IsInstanceOfType(value) || underlying == typeof(object))
                return true;
            try
            {
                if (underlying.IsEnum)
                    result = value is string ? Enum.Parse(underlying, (string)value) : Enum.ToObject(underlying, value);
                else if (value is string)
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(underlying);
                    result = converter.ConvertFromString(null, CultureInfo.CurrentCulture, (string)value);
                }
                else
                    result = Convert.ChangeType(value, underlying, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>DataRows.AddNew: a new item in the bound list when it allows it, else an unbound row.</summary>
        internal DataRow AddNewDataRow()
        {
            IBindingList bindingList = currencyManager != null ? currencyManager.List as IBindingList : null;
            if (bindingList != null && bindingList.AllowNew)
            {
                object item = bindingList.AddNew();
                IEditableObject editable = item as IEditableObject;
                if (editable != null)
                    editable.EndEdit();
                foreach (DataRow existing in dataRows.items)
                    if (existing.SourceObject == item)
                        return existing;
                RebuildDataRows();
                return dataRows.items.Count > 0 ? dataRows.items[dataRows.items.Count - 1] : null;
            }
            DataRow row = NewDataRowFromTemplate();
            dataRows.items.Add(row);
            RaiseAddingDataRow(row);
            orderValid = false;
            ElementChanged(true);
            if (DataRowsChanged != null)
                DataRowsChanged(this, EventArgs.Empty);
            return row;
        }

        /// <summary>Takes a row out: a bound data row also leaves its list.</summary>
        internal void RemoveRow(Row row)
        {
            if (EditingCell != null && EditingCell.ParentRow == row)
                EndEdit(false, false);
            if (currentRow == row)
            {
                currentRow = null;
                currentCell = null;
            }
            selectedRows.items.Remove(row);
            DataRow dataRow = row as DataRow;
            if (dataRow != null && dataRow.ownerRows == dataRows)
            {
                IList list = currencyManager != null ? currencyManager.List : null;
                if (list != null && dataRow.SourceObject != null && !list.IsFixedSize && !list.IsReadOnly && list.Contains(dataRow.SourceObject))
                {
                    list.Remove(dataRow.SourceObject);
                    if (hookedList == null)
                        RebuildDataRows();
                    return;
                }
                dataRows.items.Remove(dataRow);
                dataRow.ownerRows = null;
                orderValid = false;
                ElementChanged(true);
                if (DataRowsChanged != null)
                    DataRowsChanged(this, EventArgs.Empty);
                return;
            }
            if (row.ownerList != null)
                row.ownerList.Remove(row);
        }
    }
}
