/*
 * Licensing provider for the component model that passes all license work to Util helpers, always
 * with the executing assembly. It also offers ChangeString, which XOR-masks a string with a code
 * derived from a control's bounds and Base64-encodes the result.
 */
using System;
using System.Windows.Forms;

namespace C1.Win
{
	internal class ProviderInfo : System.ComponentModel.LicenseProvider
	{
		public override System.ComponentModel.License GetLicense(
			System.ComponentModel.LicenseContext context,
			Type type, 
			object instance, 
			bool allowExceptions)
		{
			// context and allowExceptions are not passed on; LicenseManager.CurrentContext and a
			// null string are used instead.
			return Util.InternalGetLicense(System.Reflection.Assembly.GetExecutingAssembly(),
				System.ComponentModel.LicenseManager.CurrentContext, type, instance, null);
		}

		internal static LicenseInfo ParseLicenseKey(string licenseKey)
		{
			System.Reflection.Assembly thisAssm = System.Reflection.Assembly.GetExecutingAssembly();
			C1ProductInfoAttribute pia = (C1ProductInfoAttribute)Attribute.GetCustomAttribute(thisAssm, typeof(C1ProductInfoAttribute));
			bool bDesignTime = Util.DesignTime(thisAssm, System.ComponentModel.LicenseManager.CurrentContext, pia);

			LicenseInfo li = Util.InternalParseLicKey(licenseKey, thisAssm, null, bDesignTime);
			// At run time, a missing entry assembly marks the license as a web application; at
			// design time the flag is always false.
			li.IsWebApplication = bDesignTime ?  false : System.Reflection.Assembly.GetEntryAssembly() == null; // if it's web-based distributed application, no execution assembly

			return li;
		}

		internal static LicenseInfo Validate(Type type, object instance)
		{
			return Util.InternalValidate(type, instance, null);
		}

		internal static LicenseInfo Validate(Type type, object instance, string internalLicenseString)
		{
			return Util.InternalValidate(type, instance, internalLicenseString);
		}

		internal static void ShowAboutBox(object instance)
		{
			Util.InternalShowAboutBox(instance);
		}

		internal static string ChangeString(string s, Control c)
		{
			if(s == null || c == null)
				return "";

			// Packs height, Y, width and X into one long, each shifted eight bits; values above
			// 255 overlap their neighbours.
			long num = c.Size.Height;

			num = (num << 8) + c.Location.Y;
			num = (num << 8) + c.Size.Width;
			num = (num << 8) + c.Location.X;

			byte[] code = new System.Byte[8];
				
			// use the hash to add randomness
			for(int i=0; i<8; i++)
			{
				// Takes the low eight hex digits of num, least significant first, so num 0x1234
				// gives code 4,3,2,1,0,0,0,0.
				code[i] = (byte)(num & 0xf);
				num /= 0x10;
			}

			byte[] arr = new System.Byte[s.Length*2];

			int j = 0;

			for(int i=0; i<s.Length; i++)
			{
				// Each UTF-16 character becomes its low byte, then its high byte, each XORed with
				// code[j % 8]. The mask repeats every four characters, and the output has twice as
				// many bytes as the string has characters.
				arr[j] = (byte)((int)s[i] & 0xff ^ code[j%8]);
				j++;
				arr[j] = (byte)((int)s[i] >> 8 ^ code[j%8]);
				j++;
			}

			return Convert.ToBase64String(arr);
		}
	}
}
