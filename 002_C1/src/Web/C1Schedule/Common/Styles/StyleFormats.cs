using System.Web.UI;

namespace C1.Web.C1Schedule.Common.Styles
{
	/// <summary>
	/// Copies, merges and resets the format strings that the day-name and time-ruler styles keep
	/// in their view state beside the common style elements.
	/// </summary>
	internal static class StyleFormats
	{
		/// <summary>
		/// Takes each key set in from. A merge keeps the keys already set in to.
		/// </summary>
		internal static void Copy(StateBag to, StateBag from, bool merge, string[] keys)
		{
			foreach (string key in keys)
			{
				if (from[key] != null && (!merge || to[key] == null))
					to[key] = from[key];
			}
		}

		internal static void Reset(StateBag viewState, string[] keys)
		{
			foreach (string key in keys)
				viewState.Remove(key);
		}
	}
}
