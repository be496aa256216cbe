/*
 * Two-way binds grid cells to a named property of an object through reflection. Bind records the
 * cell against its source and property name, and subscribes to the source's event named after the
 * property plus "Changed". It then fills the cell with the property's text. That event triggers
 * Changed, which refreshes the cells bound to the source. When editing ends, the editor text is
 * written back through the property setter, but only if it differs from the current value. All
 * bindings live in one static dictionary shared across the application.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using Xceed.Grid;

namespace Pelvirel.Valvestar.UI.Components
{
    public static class StringBindingController
    {
        /// <summary>
        /// Lazily created map from each bound cell to its data source and property name.
        /// </summary>
        private static Dictionary<Cell, KeyValuePair<Object, String>> _cells;
        private static Dictionary<Cell, KeyValuePair<Object, String>> Cells
        {
            get
            {
                if (_cells == null)
                {
                    _cells = new Dictionary<Cell, KeyValuePair<object, string>>();
                }

                return _cells;
            }
        }
            
        /// <summary>
        /// A null cell or source, or an empty member name, makes the call do nothing.
        /// </summary>
        public static void Bind(Cell valueCell, Object dataSource, String dataMember)
        {
            if (valueCell != null && 
                dataSource != null &&
                !String.IsNullOrEmpty(dataMember))
            {
                // Rebinding a cell that is already bound unhooks its edit handler first, so that
                // handler is attached only once.
                if (Cells.ContainsKey(valueCell))
                {
                    valueCell.LeavingEdit -= new LeavingEditEventHandler(valueCell_LeavingEdit);
                }

                // Runs before the cell is recorded; it throws ArgumentException when the source
                // has no matching event, which leaves the cell unbound.
                RegisterChangedEvent(dataSource, dataMember);
                Cells[valueCell] = new KeyValuePair<Object, String>(dataSource, dataMember);
                valueCell.LeavingEdit += new LeavingEditEventHandler(valueCell_LeavingEdit);
                valueCell.Value = GetValue(dataSource, dataMember);
            }
        }

        public static void UnBind(Cell cell)
        {
            if (cell != null &&
                Cells.ContainsKey(cell) )
            {
                cell.LeavingEdit -= new LeavingEditEventHandler(valueCell_LeavingEdit);
                Cells.Remove(cell);
            }
        }

        private static void valueCell_LeavingEdit(object sender, LeavingEditEventArgs e)
        {
            Cell ValueCell = (sender as Cell);
            if (ValueCell != null &&
                Cells.ContainsKey(ValueCell))
            {                
                KeyValuePair<Object, String> pair = Cells[ValueCell];
                String value = GetValue(pair.Key, pair.Value);                
                // The comparison is text against text: if the property holds 5 it reads as "5", so
                // typing "5" does not call the setter.
                if (value != ValueCell.CellEditorControl.Text)
                {
                    // The setter receives a string, so the bound property must accept string
                    // values.
                    SetValue(pair.Key, pair.Value, ValueCell.CellEditorControl.Text);                    
                }
            }
        }

        private static String GetValue(Object dataSource, String dataMember)
        {
            PropertyInfo pi = dataSource.GetType().GetProperty(dataMember);
            Object value = pi.GetValue(dataSource, null);
            if (value != null)
            {
                return value.ToString();
            }
            // A null property value is shown as an empty string.
            return String.Empty;
        }

        private static void SetValue(Object dataSource, String dataMember, String value)
        {
            PropertyInfo pi = dataSource.GetType().GetProperty(dataMember);
            pi.SetValue(dataSource, value, null);
        }

        private static void RegisterChangedEvent(Object dataSource, String dataMember)
        {
            // For example, the member "Name" needs an event named "NameChanged" that accepts an
            // EventHandler delegate.
            EventInfo ei = dataSource.GetType().GetEvent(dataMember + "Changed");
            if (ei == null)
            {
                throw new ArgumentException("Can not find appropriate changed event.", dataMember);
            }

            EventHandler eh = new EventHandler(Changed);
            ei.AddEventHandler(dataSource, eh);
        }

        private static void Changed(object sender, EventArgs args)
        {
            foreach (KeyValuePair<Cell, KeyValuePair<Object, String>> data in Cells)
            {
                KeyValuePair<Object, String> config = data.Value;
                // Reference comparison: every cell bound to this source object is refreshed,
                // including cells bound to its other properties, and each re-reads its own
                // property.
                if (config.Key == sender)
                {
                   data.Key.Value = GetValue(data.Value.Key, data.Value.Value); 
                }
            }
        }
    }
}
