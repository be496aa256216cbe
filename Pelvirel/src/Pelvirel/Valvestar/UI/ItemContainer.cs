/*
 * Keeps named values in a string-keyed dictionary and reads them back cast to a requested type. It
 * returns the type's default when the key is absent or, in the static readers, when the object
 * isn't an ItemContainer.
 */
using System.Collections.Generic;

namespace Pelvirel.Valvestar.UI
{
	public class ItemContainer
	{
		private readonly Dictionary<string, object> _container = new Dictionary<string, object>();

		public ItemContainer(string itemDesignation, object itemValue)
		{
			PutItem(itemDesignation, itemValue);
		}

		public TItem GetItem<TItem>(string itemDesignation)
		{
			if (_container.ContainsKey(itemDesignation))
				return (TItem)_container[itemDesignation];

			return default(TItem);
		}

		public static TItem GetItem<TItem>(object container, string itemDesignation)
		{
			if (container != null && container is ItemContainer)
				return ((ItemContainer)container).GetItem<TItem>(itemDesignation);

			return default(TItem);
		}

		public ItemContainer PutItem(string itemDesigation, object value)
		{
			// Overwrites any earlier value for the same key and returns this, so puts can chain.
			_container[itemDesigation] = value;

			return this;
		}

		public string GetLocalizationKey()
		{
			return GetLocalizationKey(this);
		}

		public static string GetLocalizationKey(object container)
		{
			return GetItem<string>(container, LocalizationKeyDesignation) ?? string.Empty;
		}

		public static readonly string LocalizationKeyDesignation = "localization-key";
		public static readonly string ProfileDesignation = "profile";
	}
}
