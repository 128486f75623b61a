namespace C1.Win {
	using System;

	/// <summary>
	/// License types.
	/// </summary>
	[Flags]
	internal enum  LicenseFlags
	{
		/// <summary>
		/// License status is unknown.
		/// </summary>
		lfNotSet			= 0,
		/// <summary>
		/// These bits can combine. lfInvalid uses a high bit that stays apart from the low type
		/// bits.
		/// </summary>
		lfShort				= 0x01,
		lfLong				= 0x02,
		lfIsp				= 0x04,
		/// <summary>
		/// An error occured while validating the license.
		/// </summary>
		lfInvalid				= 0x40000000
	}

	/// <summary>
	/// Subtype translation.
	/// </summary>
	internal enum LicenseSubtype
	{
		Beta,
		Evaluation,
		Product,
		Studio,
		StudioEnterprise,
		HostProduct,
		Internal,
        GCLicense
	}
}
