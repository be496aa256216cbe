/*
 * Event arguments carrying one SizingChangeKind, set at construction and read-only afterwards,
 * telling handlers which kind of change happened.
 */
using System;

namespace Pelvirel.Valvestar.Core.Sizings
{
	/// <summary>
	/// Описывает обобщенные изменения в объекте подбора.
	/// </summary>
    public class SzObjEventArgs : EventArgs
	{
		private SizingChangeKind _change;

		public SzObjEventArgs(SizingChangeKind changeKind)
		{
			_change = changeKind;
		}

		public SizingChangeKind ChangeKind
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _change;
			}
		}
	}
}
