using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace C1.C1Schedule
{
	/// <summary>
	/// The base collection of a storage's objects. Items are found by their <see cref="BasePersistableObject.Id"/>
	/// or <see cref="BasePersistableObject.Index"/> key; additions, removals and changes are announced to the owner.
	/// </summary>
	/// <typeparam name="T">The type of the collection item.</typeparam>
	public class BaseCollection<T> : Collection<T> where T : BasePersistableObject
	{
		private object _owner;

		internal BaseCollection(object owner)
		{
			_owner = owner;
		}

		#region internal
		internal object OwnerInternal
		{
			get { return _owner; }
		}

		internal event EventHandler<BaseCollectionEventArgs<T>> ItemAdded;
		internal event EventHandler<BaseCollectionEventArgs<T>> ItemRemoved;
		internal event EventHandler<BaseCollectionEventArgs<T>> ItemChanged;

		internal void OnItemChanged(object sender, BaseCollectionEventArgs<T> e)
		{
			if (ItemChanged != null)
				ItemChanged(sender, e);
		}
		#endregion

		#region public
		/// <summary>
		/// Adds the elements of the specified array to the end of the collection.
		/// </summary>
		/// <param name="items">Items to add.</param>
		public virtual void AddRange(T[] items)
		{
			foreach (T item in items)
				Add(item);
		}

		/// <summary>
		/// Determines whether the collection holds an object with the specified Id.
		/// </summary>
		public bool Contains(Guid id)
		{
			return this[id] != null;
		}

		/// <summary>
		/// Gets the object with the specified Id, or null when there is none.
		/// </summary>
		public T this[Guid id]
		{
			get
			{
				foreach (T item in Items)
					if (item.Id.Equals(id))
						return item;
				return null;
			}
		}

		/// <summary>
		/// Determines whether the collection holds an object with the specified Index key.
		/// </summary>
		public bool Contains(int index)
		{
			return FindByIndex(index) != null;
		}

		/// <summary>
		/// Gets the object with the specified Index key, or null when there is none.
		/// </summary>
		public T FindByIndex(int index)
		{
			foreach (T item in Items)
				if (item.Index == index)
					return item;
			return null;
		}
		#endregion

		#region overrides
		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			Attach(item);
		}

		protected override void RemoveItem(int index)
		{
			T item = Items[index];
			base.RemoveItem(index);
			Detach(item);
		}

		protected override void ClearItems()
		{
			List<T> items = new List<T>(Items);
			base.ClearItems();
			foreach (T item in items)
				Detach(item);
		}

		protected override void SetItem(int index, T item)
		{
			T old = Items[index];
			base.SetItem(index, item);
			Detach(old);
			Attach(item);
		}
		#endregion

		#region private
		private void Attach(T item)
		{
			BaseObject obj = item as BaseObject;
			if (obj != null)
				obj.Changed += Item_Changed;
			if (ItemAdded != null)
				ItemAdded(this, new BaseCollectionEventArgs<T>(item));
		}

		private void Detach(T item)
		{
			BaseObject obj = item as BaseObject;
			if (obj != null)
				obj.Changed -= Item_Changed;
			if (ItemRemoved != null)
				ItemRemoved(this, new BaseCollectionEventArgs<T>(item));
		}

		private void Item_Changed(object sender, EventArgs e)
		{
			OnItemChanged(this, new BaseCollectionEventArgs<T>((T)sender));
		}
		#endregion
	}
}
