namespace C1.Web.C1Schedule.Common
{
	using C1.C1Schedule;

	/// <summary>
	/// Provides information for the <see cref="C1Schedule.ScheduleViewBase.BeforeViewChange"/> event.
	/// </summary>
	public class CancelableBeforeViewChangeEventArgs : CancelableEventArgs
	{
		/// <summary>
		/// Fixed at construction so handlers of a cancellable view change can read but not alter
		/// the requested view.
		/// </summary>
		private ScheduleViewEnum newViewType;

		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="newViewType">New type of view.</param>
		public CancelableBeforeViewChangeEventArgs(ScheduleViewEnum newViewType)
		{
			this.newViewType = newViewType;
		}

		/// <summary>
		/// New type of view.
		/// </summary>
		public ScheduleViewEnum NewViewType
		{
			get { return newViewType; }
		}
	}
}
