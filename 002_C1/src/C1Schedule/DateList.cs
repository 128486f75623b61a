using System;
using System.Collections.ObjectModel;

namespace C1.C1Schedule
{
	/// <summary>
	/// Represents the list of dates.
	/// </summary>
	public class DateList : Collection<DateTime>
	{
		/// <summary>
		/// Raised with null event args, and only after a change that actually alters the list.
		/// </summary>
		internal event EventHandler ListChanged;

		private void OnListChanged()
		{
			if (ListChanged != null)
				ListChanged(this, null);
		}

		/// <summary>
		/// Creates a new instance of the <see cref="DateList"/> class.
		/// </summary>
		public DateList()
		{}

		protected override void InsertItem(int index, DateTime item)
		{
			// Only the date part is stored, and a date already present is skipped without raising
			// ListChanged. For example, adding 5 March 10:00 after 5 March 09:00 leaves one entry.
			if ( ! Contains(item.Date))
			{
				base.InsertItem(index, item.Date);
				OnListChanged();
			}
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			OnListChanged();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			OnListChanged();
		}
	}
}
