/*
 * Material choices for API 520 sizing, each with a fixed numeric code.
 */
namespace Pelvirel.Valvestar.Core.Sizings.API520
{
	public enum API520Material
	{
		WCB = 20,
		WC6 = 21,
		LCB = 22,
		CF8M = 31
	}
}
