using System;
using System.Collections.Generic;

namespace Pelvirel.Valvestar.Core.CheckList
{
	/// <summary>
	/// Represents a list of items {@see CheckItem}, controlling the behavior of the check list, overriding default behavior of the collection.
	/// </summary>
	public class CheckList : List<CheckItem>
	{
		/// <summary>
		/// Change all values to a certain value
		/// </summary>
		/// <param name="value">the new value.</param>
		public void CheckAllValue(bool value)
		{
			// Items in the list are expected to be non-null; a null entry throws here, although
			// FindById skips nulls.
			foreach (CheckItem item in this)
			{
				item.Checked = value;
			}
		}

		/// <summary>
		/// Check all items
		/// </summary>
		public void CheckAll()
		{
			CheckAllValue(true);
		}

		/// <summary>
		/// Check none of the items.
		/// </summary>
		public void CheckNone()
		{
			CheckAllValue(false);
		}

		/// <summary>
		/// Set the check value of an item identified by the checkitem's id {@see CheckItem.Id}
		/// </summary>
		/// <param name="id"></param>
		/// <param name="value"></param>
		public void CheckById(string id, bool value)
		{
			// An unknown id is ignored silently.
			CheckItem item = FindById(id);
			if (item != null)
			{
				item.Checked = value;
			}
		}

		/// <summary>
		/// Finds a specific check item within the collection, searching for a specific element by its id {@see CheckItem.Id}
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public CheckItem FindById(string id)
		{
			// Returns the first match or null; duplicate ids are not prevented, so later items
			// with the same id are never reached.
			return Find(delegate(CheckItem item)
			{
				return item != null && string.Equals(id, item.Id);
			});
		}
	}
}
