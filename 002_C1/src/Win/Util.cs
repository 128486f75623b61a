using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using C1.Util.Localization;

namespace C1.Win
{
	/// <summary>
	/// The licensing services behind <see cref="ProviderInfo"/>: finding the licence key of a
	/// component, reading what the key grants, and the serial-number check pair.
	/// A component without a key gets the evaluation licence, which is never a full one.
	/// </summary>
	internal static class Util
	{
		private const string Base36 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

		/// <summary>
		/// Returns the licence of the component type: the key saved for it in the licence context
		/// (the licenses resource compiled into the application), else the given internal key,
		/// else the evaluation key.
		/// </summary>
		internal static License InternalGetLicense(Assembly asm, LicenseContext context, Type type, object instance, string internalLicenseString)
		{
			string key = null;
			if (context != null)
			{
				try
				{
					key = context.GetSavedLicenseKey(type, asm);
				}
				catch
				{
					// a context that cannot read saved keys has none for this type
				}
			}
			if (string.IsNullOrEmpty(key))
				key = internalLicenseString;
			if (string.IsNullOrEmpty(key))
				key = LicInfoStrings.EvalLicenseKey;
			return new C1License(key);
		}

		/// <summary>
		/// Tells whether licensing runs at design time: the product always licenses as design
		/// time, the context is a designer's, or the application asks for the design-time check.
		/// </summary>
		internal static bool DesignTime(Assembly asm, LicenseContext context, C1ProductInfoAttribute pia)
		{
			if (pia != null && pia.AlwaysDesignTime)
				return true;
			if (context != null && context.UsageMode == LicenseUsageMode.Designtime)
				return true;
			return C1CheckForDesignLicenseAtRuntime.Exists(asm) || C1CheckForDesignLicenseAtRuntime.DeepSearch();
		}

		/// <summary>
		/// Reads a licence key. The evaluation key, an empty key or a key that does not parse gives an
		/// evaluation licence; a key is full only when it is issued for the product code that the
		/// assembly declares in its <see cref="C1ProductInfoAttribute"/>.
		/// </summary>
		internal static LicenseInfo InternalParseLicKey(string key, Assembly asm, string internalLicenseString, bool designTime)
		{
			LicenseInfo li = new LicenseInfo();
			li.Subtype = LicenseSubtype.Evaluation;
			if (string.IsNullOrEmpty(key) || key == LicInfoStrings.EvalLicenseKey)
				return li;
			if (key == LicInfoStrings.InternalLicenseKey)
			{
				li.Subtype = LicenseSubtype.Internal;
				li.Name = LicInfoStrings.InternalCustomerName;
				li.Company = LicInfoStrings.InternalCompanyName;
				return li;
			}
			C1ProductInfoAttribute pia = asm == null ? null :
				(C1ProductInfoAttribute)Attribute.GetCustomAttribute(asm, typeof(C1ProductInfoAttribute));
			try
			{
				SerialTyper st = new SerialTyper(ref key);
				li.Name = st.UserName;
				li.Company = st.CompanyName;
				li.Flags = st.GetLicenseFlags;
				if ((li.Flags & LicenseFlags.lfIsp) != 0)
					li.IspInfo = st.IspInfo;
			}
			catch (SystemException)
			{
				// too short for the parts it announces
				li.Flags = LicenseFlags.lfInvalid;
				return li;
			}
			li.Full = pia != null && (li.Flags & LicenseFlags.lfInvalid) == 0
				&& key.StartsWith(pia.ProductCode, StringComparison.Ordinal);
			if (li.Full)
				li.Subtype = LicenseSubtype.Product;
			return li;
		}

		/// <summary>
		/// Finds and reads the licence of the component type.
		/// </summary>
		internal static LicenseInfo InternalValidate(Type type, object instance, string internalLicenseString)
		{
			Assembly asm = type.Assembly;
			LicenseContext context = LicenseManager.CurrentContext;
			C1ProductInfoAttribute pia = (C1ProductInfoAttribute)Attribute.GetCustomAttribute(asm, typeof(C1ProductInfoAttribute));
			License license = InternalGetLicense(asm, context, type, instance, internalLicenseString);
			return InternalParseLicKey(license.LicenseKey, asm, internalLicenseString, DesignTime(asm, context, pia));
		}

		/// <summary>
		/// Shows the product name, version and licence state.
		/// </summary>
		internal static void InternalShowAboutBox(object instance)
		{
			Assembly asm = typeof(Util).Assembly;
			LicenseInfo li = InternalValidate(instance == null ? typeof(Util) : instance.GetType(), instance, null);
			AssemblyName name = asm.GetName();
			Label text = new Label();
			text.Dock = DockStyle.Fill;
			text.Text = name.Name + " " + name.Version + Environment.NewLine + (li.Full
				? li.Name + ", " + li.Company
				: C1Localizer.GetString("Evaluation Version"));
			using (BetaAboutForm form = new BetaAboutForm())
			{
				form.Text = C1Localizer.GetString("About...");
				form.StartPosition = FormStartPosition.CenterScreen;
				form.Controls.Add(text);
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Computes the two-character check pair of a serial number from the parts before and after it.
		/// </summary>
		internal static string MakeCheck(string fp, string lp)
		{
			string s = fp + lp;
			int sum = 0;
			for (int i = 0; i < s.Length; i++)
				sum = (sum * 31 + s[i] * (i + 1)) % (36 * 36);
			return Base36[sum / 36].ToString() + Base36[sum % 36];
		}
	}
}

namespace C1.Util.Licensing
{
	// The licensing helpers live in C1.Win; schedule and designer files import this namespace.
}
