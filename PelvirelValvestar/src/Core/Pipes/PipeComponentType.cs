using System;


namespace Pelvirel.Valvestar.Core.Pipes
{
	/// <summary>
	/// Bit flags with no zero member, so kinds combine with | and default has no name.
	/// </summary>
	[Flags]
	public enum PipeComponentType
	{
		Fitting = (1<<0), //pipe component
		Bend = (1<<1), //pipe component
		StraightLine = (1<<2) //pipe component
	}
	
}
