using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Runtime.Serialization;

namespace C1.C1Schedule
{
	/// <summary>
	/// Represents a collection of <see cref="Reminder"/> objects.
	/// </summary>
	[Serializable]
	public class ReminderCollection : C1ObservableCollection<Reminder>
	{
		/// <summary>
		/// Marked NonSerialized because a callback delegate and a wait handle cannot be serialized;
		/// since the constructor does not run on deserialization, both are recreated afterwards.
		/// </summary>
		[NonSerialized]
		private WaitOrTimerCallback _callBack;
		[NonSerialized]
		private AutoResetEvent _ev;

		/// <summary>
		/// The event is created unsignaled and nothing in this class ever sets it, so every
		/// registered wait ends by timeout, and WaitProc then raises ReminderFire.
		/// </summary>
		internal ReminderCollection()
		{
			_callBack = new WaitOrTimerCallback(WaitProc);
			_ev = new AutoResetEvent(false);
		}

		[OnDeserialized]
		private void OnDeserializedRestore(StreamingContext context)
		{
			_callBack = new WaitOrTimerCallback(WaitProc);
			_ev = new AutoResetEvent(false);
		}


		#region Public events
		/// <summary>
		/// Occurs when a <see cref="Reminder" /> is added to the <see cref="ReminderCollection"/> by
		/// insertion or by setting its value by its index.
		/// </summary>
		internal event EventHandler<ReminderEventArgs> ReminderAdd;

		/// <summary>
		/// Raises the <see cref="ReminderAdd"/> event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="ReminderEventArgs"/> that contains information about the event.</param>
		internal void OnReminderAdd(object sender, ReminderEventArgs e)
		{
			if (ReminderAdd != null)
				ReminderAdd(sender, e);
		}

		/// <summary>
		/// Occurs when a <see cref="Reminder"/> is changed in the <see cref="ReminderCollection"/> by setting its value by its index.
		/// </summary>
		internal event EventHandler<ReminderEventArgs> ReminderChange;

		/// <summary>
		/// Raises the <see cref="ReminderChange"/> event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="ReminderEventArgs"/> that contains information about the event.</param>
		internal void OnReminderChange(object sender, ReminderEventArgs e)
		{
			// Any pending wait is cancelled before a new one is registered, so a changed reminder
			// never fires twice.
			if (e.Reminder.Handle != null)
				e.Reminder.Handle.Unregister(null);
			// Only reminders of single appointments are timed here; recurring ones get no wait
			// handle.
			if (!e.Reminder.ParentAppointment.IsRecurring)
			{
				TimeSpan timeout;
				// A reminder date already in the past still fires, seven seconds from now, rather
				// than being dropped.
				if (e.Reminder.NextReminderDate < DateTime.Now)
					timeout = TimeSpan.FromSeconds(7);
				else
					timeout = e.Reminder.NextReminderDate - DateTime.Now;
				// RegisterWaitForSingleObject rejects timeouts above int.MaxValue milliseconds
				// (about 24.8 days), so later reminders are left without a handle.
				if (timeout.TotalMilliseconds < int.MaxValue)
					e.Reminder.Handle = ThreadPool.RegisterWaitForSingleObject(_ev, _callBack, e.Reminder, timeout, true);
			}
			if (ReminderChange != null)
				ReminderChange(sender, e);
		}

		/// <summary>
		/// Occurs when a <see cref="Reminder"/> is raises.
		/// </summary>
		internal event EventHandler<ReminderEventArgs> ReminderFire;

		/// <summary>
		/// Raises the <see cref="ReminderFire"/> event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="ReminderEventArgs"/> that contains information about the event.</param>
		internal void OnReminderFire(object sender, ReminderEventArgs e)
		{
			if (ReminderFire != null)
				ReminderFire(sender, e);
		}

		/// <summary>
		/// Occurs when a <see cref="Reminder"/> is snoozed.
		/// </summary>
		internal event EventHandler<ReminderEventArgs> ReminderSnooze;

		/// <summary>
		/// Raises the <see cref="ReminderSnooze"/> event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="ReminderEventArgs"/> that contains information about the event.</param>
		internal void OnReminderSnooze(object sender, ReminderEventArgs e)
		{
			// Snoozing cancels the old wait and registers a new one for the new NextReminderDate;
			// unlike a change, this is done even for recurring appointments.
			if (e.Reminder.Handle != null)
				e.Reminder.Handle.Unregister(null);
			TimeSpan timeout;
			if (e.Reminder.NextReminderDate < DateTime.Now)
				timeout = TimeSpan.FromSeconds(7);
			else
				timeout = e.Reminder.NextReminderDate - DateTime.Now;
			if (timeout.TotalMilliseconds < int.MaxValue)
				e.Reminder.Handle = ThreadPool.RegisterWaitForSingleObject(_ev, _callBack, e.Reminder, timeout, true);
			if (ReminderSnooze != null)
				ReminderSnooze(sender, e);
		}

		/// <summary>
		/// Occurs when a <see cref="Reminder"/> is removed from the <see cref="ReminderCollection"/>
		/// by the <see cref="ReminderCollection.RemoveItem"/> and <see cref="ReminderCollection.ClearItems"/> methods.
		/// </summary>
		internal event EventHandler<ReminderEventArgs> ReminderRemove;

		/// <summary>
		/// Raises the <see cref="ReminderRemove"/> event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="ReminderEventArgs"/> that contains information about the event.</param>
		internal void OnReminderRemove(object sender, ReminderEventArgs e)
		{
			if (ReminderRemove != null)
				ReminderRemove(sender, e);
		}
		#endregion Public events

		/// <summary>
		/// Inserts a reminder item into the collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which item should be inserted.</param>
		/// <param name="item">The <see cref="Reminder"/> to insert.</param>
		/// <exception cref="ArgumentOutOfRangeException"><i>index</i> is less than zero<br />-or-<br /><i>index</i>
		/// is greater than <see cref="Collection{T}.Count">Count</see>.</exception>
		protected override void InsertItem(int index, Reminder item)
		{
			// Duplicates and reminders of recurring appointments are silently ignored: no
			// exception, no ReminderAdd and no insertion.
			if (!item.ParentAppointment.IsRecurring && !Items.Contains(item))
			{
				TimeSpan timeout;
				if (item.NextReminderDate < DateTime.Now)
					timeout = TimeSpan.FromSeconds(7);
				else
					timeout = item.NextReminderDate - DateTime.Now;
				// A reminder more than about 24.8 days away is still added but gets no Handle, so
				// it never fires from this collection.
				if (timeout.TotalMilliseconds < int.MaxValue)
					item.Handle = ThreadPool.RegisterWaitForSingleObject(_ev, _callBack, item, timeout, true);

				// ReminderAdd is raised before the item enters the list, so handlers do not yet
				// see it in the collection.
				lock (Items)
				{
					OnReminderAdd(this, new ReminderEventArgs(item));
					base.InsertItem(index, item);
				}
			}
		}

		/// <summary>
		/// Removes the item at the specified index from the collection.
		/// </summary>
		/// <param name="index">The zero-based index of the element to remove.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <i>index</i> is less than zero<br />-or-<br /><i>index</i> is equal to or greater than <see cref="Collection{T}.Count">Count</see>.
		/// </exception>
		protected override void RemoveItem(int index)
		{
			Reminder reminder;
			// Only the lookup is locked; unregistering, the ReminderRemove event and the removal
			// itself run outside the lock.
			lock (Items)
				reminder = Items[index];
			if (reminder.Handle != null)
				reminder.Handle.Unregister(null);
			OnReminderRemove(this, new ReminderEventArgs(reminder));
			base.RemoveItem(index);
		}

		/// <summary>
		/// Removes all the elements from a collection.
		/// </summary>
		protected override void ClearItems()
		{
			lock (Items)
			{
				// Each handle is unregistered and ReminderRemove raised for every item before the
				// list is emptied; an empty collection raises nothing.
				for (int i = 0; i < Items.Count; i++)
				{
					Reminder reminder = Items[i];
					if (reminder.Handle != null)
						reminder.Handle.Unregister(null);
					OnReminderRemove(this, new ReminderEventArgs(reminder));
				}
				base.ClearItems();
			}
		}

		/// <summary>
		/// Replaces the item at the specified index with the specified item.
		/// </summary>
		/// <param name="index">The zero-based index of the element to replace.</param>
		/// <param name="item">The new value for the elemnt at the specified index. 
		/// The value can be a null reference (Nothing in Visual Basic) for reference types.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <i>index</i> is less than zero<br />-or-<br /><i>index</i> is equal to or greater than <see cref="Collection{T}.Count">Count</see>.
		/// </exception>
		protected override void SetItem(int index, Reminder item)
		{
			// OnReminderChange runs first, so timing is rescheduled and ReminderChange is raised
			// even when a recurring item is then not stored.
			OnReminderChange(this, new ReminderEventArgs(item));
			if (!item.ParentAppointment.IsRecurring)
			{
				Reminder old = Items[index];
				if (old != item && old.Handle != null)
					old.Handle.Unregister(null);
				base.SetItem(index, item);
			}
		}

		internal void UpdateAll()
		{
			foreach(Reminder r in Items)
			{
				r.Update();
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread, so ReminderFire handlers are not called on the thread that
		/// created the collection.
		/// </summary>
		internal void WaitProc(object state, bool timedOut)
		{
			Reminder reminder = (Reminder) state;
			OnReminderFire(this, new ReminderEventArgs(reminder));
		}
	}

	/// <summary>
	/// Provides information for events raised for the <see cref="ReminderCollection"/> object
	/// such as <see cref="ReminderCollection.ReminderAdd"/>, <see cref="ReminderCollection.ReminderChange"/>,
	/// <see cref="ReminderCollection.ReminderFire"/>, <see cref="ReminderCollection.ReminderRemove"/> and
	/// <see cref="ReminderCollection.ReminderSnooze"/>.
	/// </summary>
	public class ReminderEventArgs : EventArgs
	{
		#region Public members
		/// <summary>
		/// The <see cref="Reminder"/> object.
		/// </summary>
		public readonly Reminder Reminder;

		/// <summary>
		/// Initializes a new instance of the <see cref="ReminderEventArgs"/> class.
		/// </summary>
		/// <param name="reminder">The <see cref="Reminder"/> object.</param>
		public ReminderEventArgs(Reminder reminder)
		{
			Reminder = reminder;
		}
		#endregion Public members
	}

	/// <summary>
	/// Provides information for the <see cref="ScheduleStorage.BeforeReminder"/> event.
	/// </summary>
	public class CancelReminderEventArgs : EventArgs
	{
		#region Public members
		/// <summary>
		/// The <see cref="Reminder"/> object.
		/// </summary>
		public readonly Reminder Reminder;

		/// <summary>
		/// Gets or sets the value indicated whether the event should be cancaled.
		/// </summary>
		public bool Cancel;

		/// <summary>
		/// Initializes a new instance of the <see cref="CancelReminderEventArgs"/> class.
		/// </summary>
		/// <param name="reminder">The <see cref="Reminder"/> object.</param>
		public CancelReminderEventArgs(Reminder reminder)
		{
			Reminder = reminder;
		}
		#endregion Public members
	}
}
