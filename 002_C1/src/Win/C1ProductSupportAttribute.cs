/*
 * Assembly-level attribute, at most one per assembly, holding three URL strings for support,
 * newsgroup and updates, each exposed read-only.
 */
using System;

namespace C1.Win
{
	#region C1ProductSupportAttribute

	/// <summary>
	/// Indicates information about what support options are available to licensed engineers.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, Inherited=false, AllowMultiple=false)]
	internal class C1ProductSupportAttribute : Attribute
	{
		string				_supportURL;
		string				_newsgroupURL;
		string				_updatesURL;

		public C1ProductSupportAttribute(string supportURL, string newsgroupURL, string updatesURL) 
		{
			// Each null argument is stored as an empty string, so none of the three properties
			// ever returns null.
			if (supportURL != null) 
			{
				_supportURL = supportURL;
			} 
			else 
			{
				_supportURL = "";
			}
			if (newsgroupURL != null) 
			{
				_newsgroupURL = newsgroupURL;
			} 
			else 
			{
				_newsgroupURL = "";
			}
			if (updatesURL != null) 
			{
				_updatesURL = updatesURL;
			} 
			else 
			{
				_updatesURL = "";
			}
		}


		internal string SupportURL
		{
			get { return _supportURL; }
		}

		internal string NewsgroupURL
		{
			get { return _newsgroupURL; }
		}

		internal string UpdatesURL
		{
			get { return _updatesURL; }
		}

	}

	#endregion
}
