/*
 * Locates and reads resources embedded in the executing assembly. A name is either expanded with a
 * fixed namespace prefix or matched by substring, and the resource is then opened as a stream or
 * read fully as text.
 */
using System;
using System.Reflection;
using System.IO;

namespace C1.Web.C1Schedule.Common.Internal
{
	// resources assembly workout implementation
	internal class ResourcesWorker
	{
		private const string RESOURCES_PATH_PREFIX = "C1.Web.C1Schedule.Resources.";

		internal static string GetClientResourceFullName(string value)
		{
			// A name that already contains the prefix anywhere is returned unchanged; otherwise
			// the prefix is added, so "reminder.gif" becomes
			// "C1.Web.C1Schedule.Resources.reminder.gif".
			if (value.IndexOf(RESOURCES_PATH_PREFIX) != -1)
				return value;

			return string.Format("{0}{1}", RESOURCES_PATH_PREFIX, value);
		}

		/// <summary>
		/// Returns the first manifest name that contains the short name, so a short name matching
		/// several resources picks whichever the assembly lists first; no match gives an empty
		/// string.
		/// </summary>
		internal static string findResourceName(string aResourceShortName)
		{
			Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			string[] resNames = asm.GetManifestResourceNames();

			foreach (string resName in resNames)
			{
				if (resName.IndexOf(aResourceShortName) != -1)
					return resName;
			}

			return string.Empty;
		}

		/// <summary>
		/// Any failure yields an empty string; a missing resource gives a null stream, which makes
		/// the StreamReader constructor throw and lands in the catch.
		/// </summary>
		internal static string getResourceTextData(string sResourceName)
		{
			Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			try
			{
				string result = "";
				Stream stream = asm.GetManifestResourceStream(sResourceName);
                using (StreamReader reader = new StreamReader(stream))
				{
					result = reader.ReadToEnd();
				}

				return result;
			}
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Returns null for a missing name; the caller owns the returned stream and must dispose
		/// it.
		/// </summary>
		internal static Stream getResourceStream(string sResourceName)
		{
			Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			try
			{
				Stream stream = asm.GetManifestResourceStream(sResourceName);

				return stream;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
