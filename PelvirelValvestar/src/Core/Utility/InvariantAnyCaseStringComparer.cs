using System;
using System.Collections.Generic;

namespace Pelvirel.Valvestar.Core.Utility
{
	/// <summary>
	/// строковый компаратор без учета регистра в инвариантной культуре
	/// </summary>
	public class InvariantAnyCaseStringComparer : IComparer<string>
	{
		/// <summary>
		/// Compares the two option names for sorting. Names are compared using an invariant,
		/// case-insensitive comparison.
		/// </summary>
		/// <param name="x">String 1.</param>
		/// <param name="y">String 2.</param>
		/// <returns>An int indicating which name sorts first or whether they are equivalent.</returns>
		public int Compare(string x, string y)
		{
			// Null sorts before any string, and two nulls compare as equal.
			return String.Compare(x, y, StringComparison.InvariantCultureIgnoreCase);
		}
	}
}
