using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace C1.Util.Localization
{
	/// <summary>
	/// Gives the localized text of a string or a property description, taken from the
	/// <see cref="StringTables"/> of the current culture; text without a translation is returned as given.
	/// </summary>
	internal static class C1Localizer
	{
		private static readonly object _lock = new object();
		private static string _locale;
		private static Hashtable _descriptions;
		private static Hashtable _strings;

		/// <summary>
		/// Returns the localized form of the string.
		/// </summary>
		internal static string GetString(string value)
		{
			return Lookup(Strings, value, value);
		}

		/// <summary>
		/// Returns the localized description stored under the key, or the given description.
		/// </summary>
		internal static string GetDescription(string key, string description)
		{
			return Lookup(Descriptions, key, description);
		}

		private static Hashtable Strings
		{
			get { lock (_lock) { Load(); return _strings; } }
		}

		private static Hashtable Descriptions
		{
			get { lock (_lock) { Load(); return _descriptions; } }
		}

		private static string Lookup(Hashtable table, string key, string fallback)
		{
			string text = key == null ? null : table[key] as string;
			return text ?? fallback;
		}

		// the tables are filled again whenever the current culture has changed
		private static void Load()
		{
			string locale = CultureInfo.CurrentCulture.Name;
			if (locale == _locale)
				return;
			_descriptions = new Hashtable();
			_strings = new Hashtable();
			StringTables.InitTables(_descriptions, new Hashtable(), _strings, new Hashtable(), locale);
			_locale = locale;
		}
	}

	/// <summary>
	/// A description attribute whose text is localized through <see cref="C1Localizer"/> by its key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class C1DescriptionAttribute : DescriptionAttribute
	{
		private string _key;

		/// <summary>
		/// Initializes a new instance with the localization key and the default description.
		/// </summary>
		public C1DescriptionAttribute(string key, string description)
			: base(description)
		{
			_key = key;
		}

		/// <summary>
		/// Gets the localized description.
		/// </summary>
		public override string Description
		{
			get { return C1Localizer.GetDescription(_key, DescriptionValue); }
		}
	}
}

namespace C1.C1Schedule.Localization
{
	// The schedule's localized texts come from C1.Util.Localization; mapping files import this namespace.
}
