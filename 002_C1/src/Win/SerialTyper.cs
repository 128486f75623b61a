/*
 * Validates serial numbers in short (15 characters) or long (24 characters) form, with or without
 * dashes, and records the outcome as LicenseFlags plus the normalized serial. It can also rebuild
 * a partly zero-filled serial from a license key string. The check pairs come from Util.MakeCheck,
 * the sub-code properties slice the stored serial at fixed positions, and GetQualifyingInfo writes
 * flags and codes out as text.
 */
using System;

namespace C1.Win
{
	internal class SerialTyper
	{
		LicenseFlags _licFlags = LicenseFlags.lfInvalid;
		string	_realSerialNumber;

		string	_name;
		string	_company;

		SerialTyper()
		{}
	
		public SerialTyper(string sn)
		{
			ComputeSerialResults(sn);
		}

		public SerialTyper(ref string licKey)
		{
			SetQualifyingInfo(licKey);
		}

		bool IsA36(char c)
		{
			return Char.IsLetterOrDigit(c);
		}

		bool IsDigitalChars(string s)
		{
			bool bRet = true;

			for(int i=0; i<s.Length; i++)
			{
				if(!Char.IsDigit(s[i]))
				{
					bRet = false;
					break;
				}
			}

			return bRet;
		}

		/// <summary>
		/// Accepts any Unicode letter or digit, not only A–Z and 0–9; an empty string passes, as it
		/// does in IsDigitalChars.
		/// </summary>
		bool IsA36String(string s)
		{
			bool bRet = true;

			for(int i=0; i<s.Length; i++)
			{
				if(!Char.IsLetterOrDigit(s, i))
				{
					bRet = false;
					break;
				}
			}

			return bRet;
		}

		/// <summary>
		/// int.Parse allows a sign and surrounding white space; any failure gives false and num 0.
		/// </summary>
		bool intTryParse(string s, out int num)
		{
			bool bRet = false;

			try
			{
				num = int.Parse(s);

				bRet = true;
			}
			catch(Exception)
			{
				num = 0;
			}

			return bRet;
		}

		void ComputeSerialResults(string strSerialKey)
		{
			// Starts as invalid, and each early return keeps it that way; only a matching check
			// clears lfInvalid.
			_licFlags = LicenseFlags.lfInvalid;

			if(strSerialKey == null || strSerialKey.Length == 0)
				return;

			string s = strSerialKey.ToUpper();

			// The dashed forms are 7-2-6 (17 characters) and 7-2-6-2-7 (28 characters); once the
			// dashes are removed, they become 15 and 24.
			if(s.Length == 17 || s.Length == 28)
			{
				if(s[7] != '-' || s[10] != '-') 
					return;

				if(s.Length == 28)
				{
					if(s[17] != '-' || s[20] != '-')
						return;
				}

				s = s.Replace("-", "");
			}
			else if(s.Length != 15 && s.Length != 24)
				return;

			// Layout: two letters or digits, three digits, four letters or digits whose last two
			// (positions 7–8) hold the check, then six digits.
			if(!IsA36String(s.Substring(0, 2)) || !IsDigitalChars(s.Substring(2, 3)) 
					|| !IsA36String(s.Substring(5, 4)) || !IsDigitalChars(s.Substring(9, 6)))
				return;

			// The check covers the first seven characters and the six-digit sequence, not the
			// check pair itself.
			string strCheck = MakeCheck(s.Substring(0, 7), s.Substring(9, 6));

			if(s.Length == 15)
			{
				_licFlags |= LicenseFlags.lfShort;

				if(strCheck == s.Substring(7, 2))
				{
					_licFlags &= ~LicenseFlags.lfInvalid;
					_realSerialNumber = s;
				}
			}
			else if(s.Length == 24)
			{
				_licFlags |= LicenseFlags.lfLong;

				if(IsA36String(s.Substring(15)))
				{
					// In long form, a mismatched first check sets lfIsp, and the pair is replaced
					// with the computed check before the second check runs.
					if(strCheck != s.Substring(7, 2))
					{
						_licFlags |= LicenseFlags.lfIsp;
						s = s.Substring(0, 7) + strCheck + s.Substring(9);
					}

					// Bit 0 of the character at 18 picks where the second check sits: odd means
					// 19–20, even means 21–22. The check covers everything before and after it.
					int len = (s[18] & 1) != 0 ? 19 : 21;
					strCheck = MakeCheck(s.Substring(0, len), s.Substring(len+2));

					if(strCheck == s.Substring(len, 2))
					{
						_licFlags &= ~LicenseFlags.lfInvalid;
						_realSerialNumber = s;
					}
				}
			}
		}

		string MakeCheck(string fp, string lp)
		{
			return Util.MakeCheck(fp, lp);
		}

		/// <summary>
		/// Returns null when there is no valid serial or it is too short, so VendorCode is null for
		/// short serials.
		/// </summary>
		string _subcode(int start, int length)
		{
			if(_realSerialNumber != null && _realSerialNumber.Length >= start + length)
				return _realSerialNumber.Substring(start, length);
			else
				return null;
		}

		public bool IsValidSerialNumber
		{
			get{ return (_licFlags & LicenseFlags.lfInvalid) == 0; }
		}

		public LicenseFlags GetLicenseFlags
		{
			get{ return _licFlags; }
		}

		public string GetShortSerialNumber
		{
			get
			{
				if(_realSerialNumber == null)
					return null;

				// Even a long serial yields only its first 15 characters here.
				return _realSerialNumber.Substring(0, 15);
			}
		}

		public string GetExpandedShortSerialNumber
		{
			get
			{
				string s = GetShortSerialNumber;
				return s == null ? null : s.Substring(0, 7) + "-" + s.Substring(7, 2) + "-" + s.Substring(9, 6);
			}
		}

		public string GetLongSerialNumber
		{
			get
			{
				if(_realSerialNumber == null || _realSerialNumber.Length != 24)
					return null;

				return _realSerialNumber;
			}
		}

		public string GetExpandedLongSerialNumber
		{
			get
			{
				string s = GetLongSerialNumber;
				return s == null ? null : s.Substring(0, 7) + "-" + s.Substring(7, 2) + "-" + s.Substring(9, 6)
												+ "-" + s.Substring(15, 2) + "-" + s.Substring(17);
			}
		}

		public string GetQualifyingInfo()
		{
			string licKey = "";

			// Zero flags give "". Flags beyond lfShort add their hex form, lfLong adds VendorCode,
			// and lfIsp adds SequenceCode. The "FQ" plus OtherCode prefix is added only if
			// something was appended.
			if(_licFlags != 0)
			{
				if((_licFlags & ~LicenseFlags.lfShort) != 0)
					licKey += _licFlags.ToString("X");

				if((_licFlags & LicenseFlags.lfLong) != 0)
					licKey += VendorCode;

				if((_licFlags & LicenseFlags.lfIsp) != 0)
					licKey += SequenceCode;

				if(licKey.Length > 0)
					licKey = "FQ" + OtherCode + licKey;
			}

			return licKey;
		}

		/// <summary>
		/// Expected layout: five serial characters, then name and company, each preceded by a
		/// character whose code value is its length. After that comes an optional "FQ", two
		/// characters, eight decimal digits of flags, and optional three- and six-character codes.
		/// Without "FQ", the flags stay lfInvalid and no serial is kept.
		/// </summary>
		public void SetQualifyingInfo(string licKey)
		{
			_licFlags = LicenseFlags.lfInvalid;
			_realSerialNumber = null;

			string sn = licKey.Substring(0, 5);

			int pos = sn.Length;
			_name = licKey.Substring(pos+1, licKey[pos]);

			pos += licKey[pos] + 1;
			_company = licKey.Substring(pos+1, licKey[pos]);

			pos += licKey[pos] + 1;

			if(licKey.Length >= pos+12 && licKey.Substring(pos, 2) == "FQ")
			{
				pos += 2;

				int num = 0;
				string s = licKey.Substring(pos, 2);

				pos += 2;

				if(intTryParse(licKey.Substring(pos, 8), out num))
				{
					_licFlags = (LicenseFlags)num;
					pos += 8;

					string s1 = "000";
					string s2 = "000000";

					if((_licFlags & LicenseFlags.lfLong) != 0)
					{
						if(licKey.Length >= pos+3)
						{
							s1 = licKey.Substring(pos, 3);
							pos += 3;
						}
					}

					if((_licFlags & LicenseFlags.lfIsp) != 0)
					{
						if(licKey.Length >= pos+6)
						{
							s2 = licKey.Substring(pos, 6);
							pos += 6;
						}
					}

					// Rebuilds 24 characters as 5+2 prefix, "00" check, six-character sequence at
					// 9–14, three-character vendor code at 15–17 and six zeros; parts that are
					// missing stay zeros.
					_realSerialNumber = sn + s + "00" + s2 + s1 + "000000";
				}
			}
		}

		public bool IsNormal
		{
			// True when no flag other than lfShort or lfInvalid is set.
			get { return (_licFlags & ~LicenseFlags.lfShort & ~LicenseFlags.lfInvalid) == 0; }
		}

		public string ProductCode
		{
			get { return _subcode(0, 2); }
		}

		public string VersionCode
		{
			get { return _subcode(2, 3); }
		}

		public string OtherCode
		{
			get { return _subcode(5, 2); }
		}

		public string SequenceCode
		{
			get { return _subcode(9, 6); }
		}

		public string VendorCode
		{
			get { return _subcode(15, 3); }
		}

		public string UserName
		{
			get { return _name; }
		}

		public string CompanyName
		{
			get { return _company; }
		}

		public string IspInfo
		{
			// Null sub-codes concatenate as empty text, so a short serial gives only product,
			// other and sequence codes.
			get{ return ProductCode + OtherCode + SequenceCode + VendorCode; }
		}
	}
}
