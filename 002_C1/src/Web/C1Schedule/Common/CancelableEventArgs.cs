namespace C1.Web.C1Schedule.Common
{
	using System;

	/// <summary>
	/// Base of the server event arguments that a handler can cancel.
	/// </summary>
	public class CancelableEventArgs : EventArgs
	{
		private bool cancelEvent;

		/// <summary>
		/// Ctor.
		/// </summary>
		public CancelableEventArgs()
		{
		}

		/// <summary>
		/// Set to true to cancel the action; false by default.
		/// </summary>
		public bool CancelEvent
		{
			get { return cancelEvent; }
			set { cancelEvent = value; }
		}
	}
}
