/*
 * Calculation callback type plus enums choosing a back-pressure method and, as combinable bits,
 * which standards' noise and reaction-force calculations apply; AD2000A2 takes bit 0 though listed
 * last.
 */
using System;
using System.Data;

namespace Pelvirel.Valvestar.Calculations
{
	public delegate void Calculate(Pelvirel.Valvestar.Core.Sizings.Sizing sizing, DataSet valveDataSet);

	/// <summary>
	/// Method of back pressure calculation.
	/// </summary>
	public enum Method
	{
		One = 0, 
		Two = 1, 
		Three = 2,
	}

	[Flags]
	public enum NoiseCalculation
	{
		None = 0,
		API520 = (1<<1),
		ISO4126 = (1<<2),
		AD2000A2 = (1<<0)
	}

	[Flags]
	public enum ReactionForceCalculation
	{
		None = 0,
		API520 = (1<<1),
		ISO4126 = (1<<2),
		AD2000A2 = (1<<0)
	}
}
