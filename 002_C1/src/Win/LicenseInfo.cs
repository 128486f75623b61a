/*
 * Plain holder for the facts about a parsed or validated license; Flags starts as lfShort.
 */
using System;

namespace C1.Win
{
	internal sealed class LicenseInfo
	{
		public bool Full;
		public LicenseSubtype Subtype;
		public LicenseFlags Flags = LicenseFlags.lfShort;
		public bool Expired;
		public string Name;
		public string Company;
		public int Year;
		public int Quarter;
		public bool HostedInIE;
		public bool IsWebApplication;
		public string IspInfo;
	}
}
