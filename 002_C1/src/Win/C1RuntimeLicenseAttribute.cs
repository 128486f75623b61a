/*
 * Declares an empty assembly marker attribute and a static check that looks for a trigger string
 * inside an assembly's AssemblyConfiguration attribute. All overloads share one static cache: once
 * a trigger is found, every later call returns true, and once DeepSearch has scanned every loaded
 * assembly without a match, every later call returns false. The other overloads supply the default
 * trigger, try two assemblies, or fall back to the calling assembly reported by an instance.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;


namespace C1.Win
{
	#region C1RuntimeUtilityAttribute

	/// <summary>
	/// Attribute for 0KB runtime libraries.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, Inherited=false, AllowMultiple=false)]
	internal class C1RuntimeUtilityAttribute : System.Attribute
	{
		public C1RuntimeUtilityAttribute()
		{
		}
	}

	#endregion

	#region C1CheckForDesignLicenseAtRuntime

	class C1CheckForDesignLicenseAtRuntime 
	{
		/// <summary>
		/// 0 means not yet decided, 1 found, -1 not found; once it is nonzero, Exists returns the
		/// cached answer without looking at its arguments.
		/// </summary>
		static int checkValue = 0;

		public C1CheckForDesignLicenseAtRuntime()
		{
		}

		public static bool Exists(Assembly asm, string trigger)
		{
			bool found = false;
			if (checkValue != 0) 
				return (checkValue > 0);
			if (asm != null) 
			{
				try 
				{
					AssemblyConfigurationAttribute confAttr = null;
					confAttr = (AssemblyConfigurationAttribute) Attribute.GetCustomAttribute(asm, typeof(AssemblyConfigurationAttribute));
					if ((confAttr != null) && (confAttr.Configuration != null) && (confAttr.Configuration.Length > 0))
					{
						CompareInfo comparer = CultureInfo.InvariantCulture.CompareInfo;
						// Ordinal, case-sensitive substring search; an exception while reading the
						// attribute counts as not found.
						found = (comparer.IndexOf(confAttr.Configuration, trigger, CompareOptions.Ordinal) >= 0);
						if (found) 
							checkValue = 1;
					}
				} 
					catch {}
			}
			return found;
		}

		public static bool Exists(Assembly asm) 
		{
			return Exists(asm, "C1CheckForDesignLicenseAtRuntime");
		}

		public static bool Exists(Assembly asm0, Assembly asm1)
		{
			return Exists(asm0) || Exists(asm1);
		}

		public static bool Exists(Assembly asm, object instance)
		{
			if (Exists(asm)) return true;
			// When the instance implements IC1LibrarySupport, its reported calling assembly is
			// checked; otherwise the same assembly is checked a second time.
			if (instance is IC1LibrarySupport)
				asm = ((IC1LibrarySupport) instance).GetCallingAssembly();
			return Exists(asm);
		}

        public static bool DeepSearch()
        {
            Assembly[] asms = Thread.GetDomain().GetAssemblies();
            foreach (Assembly asm in asms)
            {
                if (Exists(asm, "C1DeepCheckForDesignLicenseAtRuntime"))
                    return true; // call in DESIGN-TIME
            }
            // Only this line stores a negative result, and nothing resets it.
            checkValue = -1; // cache not-found result
            return false; // normal run-time call
        }
	}

	#endregion
}
