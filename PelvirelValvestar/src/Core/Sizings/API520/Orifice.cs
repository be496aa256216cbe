/*
 * API 520 orifice letters numbered 0 to 19 in declaration order, so inserting a member shifts
 * every later value.
 */
using System.Xml.Serialization;

using Pelvirel.Valvestar.Core;


namespace Pelvirel.Valvestar.Core.Sizings.API520
{
	/// <summary>
	/// Based on API 520 tables.
	/// </summary>
	[XmlType("OrificeEnum")]
	public enum Orifice
	{
		D,
		E,
		F,
		G,
		H,
		J,
		K,
		KPlus,
		L,
		M,
		N,
		NPlus,
		P,
		PPlus,
		Q,
		R,
		RPlus,
		T,
		TPlus,
		U
	}
}
