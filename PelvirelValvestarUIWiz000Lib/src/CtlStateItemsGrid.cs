/*
 * Lists the state items of a StatefulObject in a two-column details ListView, one row each for its
 * localized criticality and its message. Only items whose criticality shares a flag with the
 * filter are listed. Setting StateFilter or StateObject, or calling UpdateDataSet, clears the list
 * and rebuilds it from the object's current State. UpdateDataSet sets both values before a single
 * rebuild. On resize the message column takes the width left over beside the criticality column.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Lists the state items (warnings and errors) of a stateful object whose criticality matches
    /// StateFilter, one row each with its criticality and message.
    /// </summary>
    public class CtlStateItemsGrid : UserControl
    {
        private ListView listStateItems;
        private ColumnHeader columnCriticality;
        private ColumnHeader columnMessage;
        private StatefulObject _stateObject;
        /// <summary>
        /// Matches the DefaultValue attribute on StateFilter, so that the designer does not
        /// serialize this starting value.
        /// </summary>
        private StateCriticality _stateFilter = StateCriticality.Warning | StateCriticality.Error;

        public CtlStateItemsGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Criticalities shown; an item is listed when its criticality shares a flag with this.
        /// </summary>
        [DefaultValue(StateCriticality.Warning | StateCriticality.Error)]
        public StateCriticality StateFilter
        {
            get { return _stateFilter; }
            set
            {
                _stateFilter = value;
                FillList();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StatefulObject StateObject
        {
            get { return _stateObject; }
            set
            {
                _stateObject = value;
                FillList();
            }
        }

        /// <summary>
        /// Shows the state items of stateObject that match filter.
        /// </summary>
        public void UpdateDataSet(StatefulObject stateObject, StateCriticality filter)
        {
            // Both fields are set before FillList so the list is rebuilt once, not once per
            // property.
            _stateObject = stateObject;
            _stateFilter = filter;
            FillList();
        }

        private void FillList()
        {
            // BeginUpdate/EndUpdate stops the ListView repainting for every removed and added row.
            listStateItems.BeginUpdate();
            listStateItems.Items.Clear();
            // With no object the list is just left empty.
            if (_stateObject != null)
            {
                foreach (StateItem item in _stateObject.State)
                {
                    // Bitwise flag test, e.g. filter Warning|Error with an item of Warning gives
                    // Warning, which is nonzero, so the item is listed; an item with neither flag
                    // gives 0 and is skipped.
                    if ((item.Criticality & _stateFilter) != 0)
                    {
                        // The resource key is built from the enum's text, e.g.
                        // "StateCriticality.Warning" for a Warning item.
                        ListViewItem row = new ListViewItem(Core.Utils.GetResourceString("StateCriticality." + item.Criticality));
                        row.SubItems.Add(item.Message);
                        listStateItems.Items.Add(row);
                    }
                }
            }
            listStateItems.EndUpdate();
        }

        private void listStateItems_Resize(object sender, System.EventArgs e)
        {
            // Example: a client width of 486 with the 80-wide criticality column gives 406; the
            // message column never drops below 50, even when the list is narrower.
            columnMessage.Width = System.Math.Max(50, listStateItems.ClientSize.Width - columnCriticality.Width);
        }

        private void InitializeComponent()
        {
            this.listStateItems = new System.Windows.Forms.ListView();
            this.columnCriticality = new System.Windows.Forms.ColumnHeader();
            this.columnMessage = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listStateItems
            // 
            this.listStateItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnCriticality,
                this.columnMessage});
            this.listStateItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listStateItems.FullRowSelect = true;
            this.listStateItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listStateItems.Name = "listStateItems";
            this.listStateItems.View = System.Windows.Forms.View.Details;
            this.listStateItems.Resize += new System.EventHandler(this.listStateItems_Resize);
            // 
            // columnCriticality
            // 
            this.columnCriticality.Width = 80;
            // 
            // CtlStateItemsGrid
            // 
            this.Controls.Add(this.listStateItems);
            this.Name = "CtlStateItemsGrid";
            this.Size = new System.Drawing.Size(486, 230);
            this.ResumeLayout(false);
        }
    }
}
