using System;
using System.Collections.ObjectModel;

namespace C1.C1Schedule
{
	/// <summary>
	/// A collection that announces every addition, removal, replacement and reset through
	/// <see cref="INotifyCollectionChanged.CollectionChanged"/>.
	/// </summary>
	/// <typeparam name="T">The type of the collection item.</typeparam>
	[Serializable]
	public class C1ObservableCollection<T> : Collection<T>, INotifyCollectionChanged
	{
		/// <summary>
		/// Occurs when the collection changes.
		/// </summary>
		[field: NonSerialized]
		public event NotifyCollectionChangedEventHandler CollectionChanged;

		protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
		{
			if (CollectionChanged != null)
				CollectionChanged(this, e);
		}

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
		}

		protected override void RemoveItem(int index)
		{
			T item = Items[index];
			base.RemoveItem(index);
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
		}

		protected override void SetItem(int index, T item)
		{
			T old = Items[index];
			base.SetItem(index, item);
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, old, index));
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}
	}
}
