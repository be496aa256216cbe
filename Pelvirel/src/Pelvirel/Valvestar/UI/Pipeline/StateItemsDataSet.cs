using System;
using System.Data;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.UI.Pipeline
{
	/// <summary>
	/// The state messages of a stateful object, as a table of one Message column, for the
	/// warning box of the pipeline editor.
	/// </summary>
	public class StateItemsDataSet : DataSet
	{
		private StateItemsTableDataTable _stateItemsTable;

		public StateItemsDataSet()
		{
			_stateItemsTable = new StateItemsTableDataTable();
			Tables.Add(_stateItemsTable);
		}

		public StateItemsTableDataTable StateItemsTable
		{
			get { return _stateItemsTable; }
		}

		/// <summary>
		/// One row per item of obj.State whose criticality is at least the given one.
		/// </summary>
		public static StateItemsDataSet GenerateDataSet(StatefulObject obj, StateCriticality criticality)
		{
			StateItemsDataSet dataSet = new StateItemsDataSet();
			foreach (StateItem item in obj.State)
			{
				if (item.Criticality >= criticality)
				{
					StateItemsTableRow row = (StateItemsTableRow)dataSet.StateItemsTable.NewRow();
					row.Message = item.Message;
					dataSet.StateItemsTable.Rows.Add(row);
				}
			}
			return dataSet;
		}

		public class StateItemsTableDataTable : DataTable
		{
			public StateItemsTableDataTable() : base("StateItemsTable")
			{
				Columns.Add("Message", typeof(string));
			}

			protected override Type GetRowType()
			{
				return typeof(StateItemsTableRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new StateItemsTableRow(builder);
			}
		}

		public class StateItemsTableRow : DataRow
		{
			internal StateItemsTableRow(DataRowBuilder builder) : base(builder) { }

			public string Message
			{
				get { return (string)this["Message"]; }
				set { this["Message"] = value; }
			}
		}
	}
}
