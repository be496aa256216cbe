using System;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.CheckList
{
	/// <summary>
	/// Represents a check item.  Contains and incremental id [0-n], a bool to represent summary data if the node is checked, and a designation.
	/// </summary>
	public class CheckItem
	{
		private bool _checked;
		private string _id;
		private string _designation;

		/// <summary>
		/// Logical indicator of whether or not this node is checked
		/// </summary>
		public bool Checked
		{
			get { return _checked; }
			set { _checked = value; }
		}

		/// <summary>
		/// Represents the id of the node, and incremetal designator
		/// </summary>
		public string Id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// The string designation of a node
		/// </summary>
		public string Designation
		{
			get { return _designation; }
			set { _designation = value; }
		}

		/// <summary>
		/// Constructor to create a new <see cref="CheckItem"/>.
		/// </summary>
		/// <param name="id">The unique id of the <see cref="CheckItem"/></param>
		/// <param name="checked">The logical designation of whether or not the item is checked</param>
		/// <param name="designation">The designation of that <see cref="CheckItem"/></param>
		public CheckItem(string id, bool @checked, string designation)
		{
			_id = id;
			_checked = @checked;
			_designation = designation;
		}

		/// <summary>
		/// Constructor to create a new, unchecked <see cref="CheckItem"/>.
		/// </summary>
		/// <param name="id">The unique ID of the <see cref="CheckItem"/></param>
		/// <param name="designation">The designation of that <see cref="CheckItem"/></param>
		public CheckItem(string id, string designation)
		{
			_id = id;
			_checked = false;
			_designation = designation;
		}

		/// <summary>
		/// Converts this <see cref="CheckItem"/> into query-able string notation:
		/// "-{0}-{1}-{2}-".
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// The id and flag are written in invariant culture, and the dashes delimit fields, so
			// with id "3" the result is "-3-True-Name-". A null Id throws here.
			return String.Format("-{0}-{1}-{2}-", Id.ToString(System.Globalization.CultureInfo.InvariantCulture),
				Checked.ToString(System.Globalization.CultureInfo.InvariantCulture), Designation);
		}
	}
}
