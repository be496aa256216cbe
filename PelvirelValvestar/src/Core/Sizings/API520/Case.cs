/*
 * API 520 equation cases, one bit each, so several can be held at once. The Section members group
 * cases; their bits are distinct, so sum equals OR, e.g. SectionD21 = 1+2+4+8 = 15.
 */
using System;
using System.Xml.Serialization;

using Pelvirel.Valvestar.Calculations;


namespace Pelvirel.Valvestar.Core.Sizings.API520
{
	[Flags]
	public enum Case
	{
		/// <summary>
		/// No case bit: no equation is chosen.
		/// </summary>
		CASE_NOT_USED = 0,
		CaseD1 = (1<<0),
		CaseD2 = (1<<1),
		CaseD3 = (1<<2),
		CaseD4 = (1<<3),
		CaseD8 = (1<<4),
		CaseD9 = (1<<5),
		CaseD14 = (1<<6),
		CaseD15 = (1<<7),
		
		[XmlIgnore]
		SectionD21 = CaseD1 + CaseD2 + CaseD3 + CaseD4,
		[XmlIgnore]
		SectionD22 = CaseD8 + CaseD9,
		[XmlIgnore]
		SectionD23 = CaseD14 + CaseD15
	}
}
