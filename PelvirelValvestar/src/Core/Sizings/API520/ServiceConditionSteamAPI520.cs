using System;

namespace Pelvirel.Valvestar.Core.Sizings.API520
{
	/// <summary>
	/// Base steam service condition for API520.
	/// </summary>
	[Serializable]
	public abstract class ServiceConditionSteamAPI520 : ServiceConditionAPI520
	{
		/// <summary>
		/// Common base for the saturated and superheated steam conditions.
		/// </summary>
		protected ServiceConditionSteamAPI520()
		{
		}
	}
}
