/*
 * Assembly-level attribute, allowed several times per assembly, that stores a code string and a
 * GUID string exactly as given and exposes both read-only.
 */
using System;

namespace C1.Win
{
	#region C1ProductExtraCodeAttribute

	/// <summary>
	/// Indicates a product extra code.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, Inherited=false, AllowMultiple=true)]
	internal class C1ProductExtraCodeAttribute: Attribute
	{
		string		_code;
		string		_guid;

		public C1ProductExtraCodeAttribute(string code, string guid)
		{
			_code = code;
			_guid = guid;
		}

		internal string Code
		{
			get { return _code; }
		}

		internal string GUID
		{
			get { return _guid; }
		}
	}

	#endregion
}
