/*
 * Assembly-level attribute, at most one per assembly, holding a product code, a product GUID and a
 * flag, all exposed read-only.
 */
using System;

namespace C1.Win
{
	#region C1ProductInfoAttribute

	/// <summary>
	/// Indicates information about a C1 product.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, Inherited=false, AllowMultiple=false)]
	internal class C1ProductInfoAttribute : Attribute
	{
		string			_productCode;
		string			_productGUID;
        /// <summary>
        /// Stays false unless the three-argument constructor is used; that constructor runs the
        /// two-argument one first, then sets this flag.
        /// </summary>
        bool			_alwaysDesignTime;

		public C1ProductInfoAttribute(string productCode, string productGUID)
		{
			_productCode		= productCode;
			_productGUID		= productGUID;
		}

		public C1ProductInfoAttribute(string productCode, string productGUID, bool alwaysDesignTime): this(productCode, productGUID)
		{
			_alwaysDesignTime = alwaysDesignTime;
		}


		internal string ProductCode
		{
			get { return _productCode; }
		}

		internal string ProductGUID
		{
			get { return _productGUID; }
		}

		internal bool AlwaysDesignTime
		{
			get { return _alwaysDesignTime; }
		}

	}

	#endregion
}
