/*
 * Writes messages to a fixed Windows event log, prefixing each one with the executing assembly's
 * name, version and code base. Every public method funnels into the four-argument Log, which
 * returns false instead of throwing when opening or writing the log fails.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace C1.Win
{
	// class used for event logging in C1 products
	internal class C1EventLog
	{
		private const string _logName = "VelteNor";

		private static string getAssmInfo()
		{
			Assembly a = Assembly.GetExecutingAssembly();
			string strAssm = a.FullName;

			int pos = strAssm.IndexOf(',', strAssm.IndexOf(',')+1);
			return strAssm.Substring(0, pos) + "\r\nCodebase: " + a.CodeBase + "\r\n";
		}

		// Log methods
		public static bool LogInfo(string source, string msg)
		{
			return Log(source, msg, EventLogEntryType.Information, false);
		}

		public static bool LogError(string source, string msg)
		{
			return Log(source, msg, EventLogEntryType.Error, false);
		}

		public static bool LogWarning(string source, string msg)
		{
			return Log(source, msg, EventLogEntryType.Warning, false);
		}

		public static bool Log(string source, string msg, EventLogEntryType elt)
		{
			return Log(source, msg, elt, false);
		}

		public static bool Log(string source, string msg, EventLogEntryType elt, bool verbose)
		{
			bool bRet = true;

			try
			{
				// When the log or the source is not registered, nothing is written and true is
				// still returned; the verbose flag is not read.
				if(EventLog.Exists(_logName) && EventLog.SourceExists(source))
				{
					EventLog el = new EventLog(_logName, ".", source);
					string info = getAssmInfo();

					try
					{
						el.WriteEntry(info + msg, elt);
					}
					catch
					{
						bRet = false;
					}

					// Disposal has its own try so that a failure there does not change the result
					// already decided by the write.
					try
					{
						el.Dispose();
					}
					catch {}
				}
			}
			catch
			{
				bRet = false; // can't open log for writing; maybe we don't have the rights
			}

			return bRet;
		}
	}
}
