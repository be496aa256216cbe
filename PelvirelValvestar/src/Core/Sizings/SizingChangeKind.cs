using System;

namespace Pelvirel.Valvestar.Core.Sizings
{
	/// <summary>
	/// Bits 7, 14 and 15 are not assigned. NoNeedUpdateState is bit 16 (65536).
	/// </summary>
	[Flags]
	public enum SizingChangeKind : int
	{
		Content = (1<<0),

		ServiceCond = (1<<1),
		
		Medium = (1<<2),
		
		ValveLift = (1<<3), // by comparisoning to this, the adding or removing a valve can be distinguished
		
		ValveCoef = (1<<4),
		ValveSB = (1<<5),
		
		ValveConn = (1<<6),

		ReqMassflow = (1<<8),

		PressureDrop = (1<<9),

		BuiltupBackpress = (1<<10),

		KbFactor = (1<<11),

		ForceRecalc = (1<<12),

		EnvPressure = (1 << 13),

		NoNeedUpdateState = (1 << 16)
	}
}
