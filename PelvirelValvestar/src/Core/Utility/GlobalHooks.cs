/*
 * Holds a deserialization flag and a configuration in static fields shared across the whole
 * process. Any code in the assembly can set and read them, and nothing here resets them.
 */
using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.Core.Utility
{
	internal sealed class GlobalHooks
	{
		private static bool _isDeserializing;

		internal static bool IsDeserializing
		{
			get { return _isDeserializing; }
			set { _isDeserializing = value; }
		}

		private static Configuration _deserializedSizingConfiguration;
		public static Configuration DeserializedSizingConfiguration
		{
			get { return _deserializedSizingConfiguration; }
			set { _deserializedSizingConfiguration = value; }
		}
	}
}
