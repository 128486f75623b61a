using System.Web.UI;

namespace C1.Web.C1Schedule.Common
{
	/// <summary>
	/// View state of a group of parts kept in fixed slots: slot i holds the state of part i, and
	/// a part never created (null) keeps a null slot.
	/// </summary>
	internal static class StateSlots
	{
		internal static void Track(IStateManager[] parts)
		{
			foreach (IStateManager part in parts)
				if (part != null) part.TrackViewState();
		}

		internal static object Save(IStateManager[] parts)
		{
			object[] state = new object[parts.Length];
			for (int i = 0; i < parts.Length; i++)
				if (parts[i] != null) state[i] = parts[i].SaveViewState();
			return state;
		}

		/// <summary>
		/// A shorter state array loads its leading slots only.
		/// </summary>
		internal static void Load(IStateManager[] parts, object state)
		{
			object[] states = state as object[];
			if (states == null)
				return;
			for (int i = 0; i < parts.Length && i < states.Length; i++)
				if (states[i] != null) parts[i].LoadViewState(states[i]);
		}
	}
}
