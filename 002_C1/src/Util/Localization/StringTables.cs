using System;
using System.Collections;
using System.Globalization;

namespace C1.Util.Localization
{
	/// <summary>
    /// Classes in this namespace were created entirely by C1LocalizationTableGenerator.
    /// Do not modify them manually, or your changes will be lost when/if the classes
    /// are regenerated.
    /// </summary>
	internal class StringTables 
	{
		internal static void InitTables( Hashtable htDesc, Hashtable htCat, Hashtable htGetStr, Hashtable htForms)
		{ InitTables( htDesc, htCat, htGetStr, htForms, CultureInfo.CurrentCulture.Name); }
		internal static void InitTables(Hashtable htDesc, Hashtable htCat, Hashtable htGetStr, Hashtable htForms, string locale)
		{
			if (locale.StartsWith("en")) {
			}
		}
	}
}
