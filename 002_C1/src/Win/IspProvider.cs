using System;
using System.Collections.Specialized;
using System.Reflection;

namespace C1.Win
{
	internal class IspProvider
	{
		public class IspTable : ListDictionary {}

		string _companyName;
		string _copyrightNotice;

		IspTable _keyedEncryptedValues;
		IspTable _keyedDecryptedValues;

		/// <summary>
		/// Any reflection or cast failure yields false, which leaves the provider with no company,
		/// notice or tables.
		/// </summary>
		bool _verifySectionMapping(object isp)
		{
			bool bRet = false;

			try
			{
				System.Reflection.PropertyInfo pi = isp.GetType().GetProperty("SectionInformation");

				if(pi != null)
				{
					System.Configuration.SectionInformation sinfo = (System.Configuration.SectionInformation)pi.GetValue(isp, null);

					if(sinfo != null)
					{
						bRet = sinfo.AllowDefinition == System.Configuration.ConfigurationAllowDefinition.MachineOnly
							&& sinfo.AllowExeDefinition == System.Configuration.ConfigurationAllowExeDefinition.MachineOnly;
					}
				}
			}
			catch(Exception) {}

			return bRet;
		}

		/// <summary>
		/// Returns null when the property does not exist; a non-string value makes the cast throw.
		/// </summary>
		string _getIspProperty(object isp, string pname)
		{
			string val = null;

			System.Reflection.PropertyInfo pi = isp.GetType().GetProperty(pname);

			if(pi != null)
				val = (string)pi.GetValue(isp, null);

			return val;
		}

		void _getKeyedValues(object isp)
		{
			string values = _getIspProperty(isp, "Values");

			if(values != null && values.Length > 0)
			{
				string key = _companyName + _copyrightNotice;

				_keyedEncryptedValues = new IspTable();
				_keyedDecryptedValues = new IspTable();

				// Values has the form "key:value;key:value". Only the first colon separates, and
				// later colons are rejoined, so "a:x:y" gives key "a" and value "x:y". A segment
				// with no colon gives a null value, and a repeated key makes ListDictionary.Add
				// throw.
				string[] keyValues = values.Split(';');

				foreach(string str in keyValues)
				{
					string[] kv = str.Split(':');

					string k = kv[0];
					string v = null;

					for(int i=1; i<kv.Length; i++)
					{
						if(i > 1)
							v += ":";

						v += kv[i];
					}

					_keyedEncryptedValues.Add(k, v);

					C1Crypto ccryp = new C1Crypto(null, k + key);
					ccryp.CryptedText = v;

					_keyedDecryptedValues.Add(k, ccryp.Text);
				}
			}
		}

		/// <summary>
		/// Builds the key the same way _getKeyedValues does for decryption, so values stored here
		/// use the same key scheme.
		/// </summary>
		void _addKeyedEncryptedValue(IspTable ht, string key, string value)
		{
			string k = key + _companyName + _copyrightNotice;
			C1Crypto crypText = new C1Crypto(value, k);
			ht.Add(key, crypText.CryptedText);
		}

		/// <summary>
		/// Any parse failure, including null, gives false and num 0.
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

		/// <summary>
		/// Accepts only the 28-character dashed form. It returns the first seven characters plus
		/// the characters at 18–19 and 21 as a comparison stem, with the digits at 11–16 in num;
		/// other input gives null and num 0.
		/// </summary>
		string _testSNFormat(string sn, out int num)
		{
			string s = null;
			num = 0;

			if(sn.Length == 28 && sn[7] == '-' && sn[10] == '-' 
				&& sn[17] == '-' && sn[20] == '-' && intTryParse(sn.Substring(11, 6), out num))
			{
					s = sn.Substring(0, 7) + sn.Substring(18, 2) + sn.Substring(21, 1);
			}

			return s;
		}

		// constructors
		private IspProvider() {}
		public IspProvider(object isp)
		{
			if(isp != null && _verifySectionMapping(isp))
			{
				_companyName = _getIspProperty(isp, "CompanyName");
				_copyrightNotice = _getIspProperty(isp, "CopyrightNotice");
				_getKeyedValues(isp);
			}
		}

		// properties
		public string CompanyName
		{
			get{ return _companyName; }
			set{ _companyName = value;}
		}

		public string CopyrightNotice
		{
			get { return _copyrightNotice; }
			set {_copyrightNotice = value;}
		}

		public IspTable KeyedEncryptedValues
		{
			get { return _keyedEncryptedValues; }
		}

		public IspTable KeyedDecryptedValues
		{
			get { return _keyedDecryptedValues; }
		}

		// methods
		public bool TestSerialNumber(string snc)
		{
			bool bRet = false;

			if(_keyedDecryptedValues != null && _keyedDecryptedValues.Count > 0)
			{
				int num;
				// snc must not be null.
				string s1 = _testSNFormat(snc.ToUpper(), out num);

				if(s1 != null)
				{
					foreach(string v in _keyedDecryptedValues.Values)
					{
						// Each decrypted value must be "low!high", two dashed serials. A match
						// needs all three stems equal and num within low..high inclusive; the
						// first match ends the search.
						string[] sns = v.ToUpper().Split('!');

						if(sns.Length == 2)
						{
							int num1 = 0;
							int num2 = 0;
							string s2 = _testSNFormat(sns[0], out num1);
							string s3 = _testSNFormat(sns[1], out num2);

							if(s2 == s1 && s3 == s1 && num >= num1 && num <= num2)
							{
								bRet = true;
								break;
							}
						}
					}
				}
			}

			return bRet;
		}
	}
}
