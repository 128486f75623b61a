using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace C1.C1Schedule
{
	/// <summary>
	/// The base storage: it keeps a collection of schedule objects and, once a data source is set,
	/// keeps that collection and the data source in step through the mappings. Items of the data
	/// source become objects, and objects added, changed or removed in the collection are written
	/// back to the data source.
	/// </summary>
	/// <typeparam name="T">The type of the stored objects.</typeparam>
	/// <typeparam name="TMappingCollection">The type of the mappings between objects and data source items.</typeparam>
	public class BaseStorage<T, TMappingCollection> : C1BindingSource
		where T : BasePersistableObject, new()
		where TMappingCollection : MappingCollectionBase<T>, new()
	{
		#region fields
		private C1ScheduleStorage _scheduleStorage;
		private BaseCollection<T> _objects;
		private TMappingCollection _mappings = new TMappingCollection();
		// the data source item each object is bound to
		private Dictionary<T, object> _boundItems = new Dictionary<T, object>();
		// true while values move between the collection and the data source
		private bool _syncing;
		#endregion

		#region constructors
		internal BaseStorage(C1ScheduleStorage scheduleStorage)
		{
			_scheduleStorage = scheduleStorage;
		}
		#endregion

		#region object model
		/// <summary>
		/// Occurs when an object and its data source item have been brought into step.
		/// </summary>
		public event DataSourceItemSynchronizedEventHandler ItemSynchronized;

		/// <summary>
		/// Gets the <see cref="C1ScheduleStorage"/> this storage belongs to.
		/// </summary>
		[Browsable(false)]
		public C1ScheduleStorage ScheduleStorage
		{
			get { return _scheduleStorage; }
		}

		/// <summary>
		/// Gets the collection of stored objects.
		/// </summary>
		[Browsable(false)]
		public BaseCollection<T> Objects
		{
			get { return _objects; }
			protected set
			{
				if (_objects != null)
				{
					_objects.ItemAdded -= Objects_ItemAdded;
					_objects.ItemRemoved -= Objects_ItemRemoved;
					_objects.ItemChanged -= Objects_ItemChanged;
				}
				_objects = value;
				_objects.ItemAdded += Objects_ItemAdded;
				_objects.ItemRemoved += Objects_ItemRemoved;
				_objects.ItemChanged += Objects_ItemChanged;
			}
		}

		/// <summary>
		/// Gets the mappings of object properties to data source fields.
		/// </summary>
		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TMappingCollection Mappings
		{
			get { return _mappings; }
		}

		/// <summary>
		/// Gets a value indicating whether the storage is bound to a data source.
		/// </summary>
		[Browsable(false)]
		public bool BoundMode
		{
			get { return DataSource != null || !string.IsNullOrEmpty(DataSourceID); }
		}
		#endregion

		#region data source to collection
		/// <summary>
		/// Brings the collection in step with the changed data source.
		/// </summary>
		protected override void OnListChanged(ListChangedEventArgs e)
		{
			base.OnListChanged(e);
			if (_syncing || _objects == null || !BoundMode)
				return;
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemAdded:
				case ListChangedType.ItemChanged:
					if (e.NewIndex >= 0 && e.NewIndex < Count)
						Sync(delegate { ReadItem(this[e.NewIndex]); });
					break;
				case ListChangedType.ItemDeleted:
				case ListChangedType.ItemMoved:
				case ListChangedType.Reset:
					Sync(ReadList);
					break;
			}
		}

		/// <summary>
		/// Reads every data source item, then removes the objects whose item is gone.
		/// </summary>
		private void ReadList()
		{
			Dictionary<T, object> bound = new Dictionary<T, object>();
			for (int i = 0; i < Count; i++)
			{
				object item = this[i];
				bound[ReadItem(item)] = item;
			}
			foreach (T obj in new List<T>(_objects))
			{
				if (!bound.ContainsKey(obj))
				{
					_objects.Remove(obj);
					OnItemSynchronized(obj, null, SynchronizationActionEnum.Deleted);
				}
			}
			_boundItems = bound;
		}

		/// <summary>
		/// Reads one data source item into the object bound to it, or into a new object added to the collection.
		/// </summary>
		private T ReadItem(object item)
		{
			T obj = FindObject(item);
			if (obj == null)
			{
				obj = _mappings.NewItem();
				_mappings.ReadObject(obj, item, false);
				_boundItems[obj] = item;
				_objects.Add(obj);
				OnItemSynchronized(obj, item, SynchronizationActionEnum.Added);
			}
			else
			{
				_mappings.ReadObject(obj, item, false);
				_boundItems[obj] = item;
				obj.OnChanged();
				OnItemSynchronized(obj, item, SynchronizationActionEnum.Changed);
			}
			return obj;
		}

		private T FindObject(object item)
		{
			object key = RowOf(item);
			foreach (KeyValuePair<T, object> pair in _boundItems)
				if (Equals(RowOf(pair.Value), key))
					return pair.Key;
			return null;
		}

		// a data view hands out row views; the row underneath identifies the item
		private static object RowOf(object item)
		{
			DataRowView view = item as DataRowView;
			return view != null ? view.Row : item;
		}
		#endregion

		#region collection to data source
		private void Objects_ItemAdded(object sender, BaseCollectionEventArgs<T> e)
		{
			if (_syncing || !BoundMode)
				return;
			Sync(delegate
			{
				object item = AddNew();
				_mappings.WriteObject(e.Item, item);
				FinishAddNew();
				_boundItems[e.Item] = item;
				OnItemSynchronized(e.Item, item, SynchronizationActionEnum.Added);
			});
		}

		private void Objects_ItemChanged(object sender, BaseCollectionEventArgs<T> e)
		{
			object item;
			if (_syncing || e.Item == null || !_boundItems.TryGetValue(e.Item, out item))
				return;
			Sync(delegate
			{
				BeginEdit(item);
				_mappings.WriteObject(e.Item, item);
				EndEdit(item);
				OnItemSynchronized(e.Item, item, SynchronizationActionEnum.Changed);
			});
		}

		private void Objects_ItemRemoved(object sender, BaseCollectionEventArgs<T> e)
		{
			object item;
			if (_syncing || !_boundItems.TryGetValue(e.Item, out item))
				return;
			Sync(delegate
			{
				_boundItems.Remove(e.Item);
				Remove(item);
				OnItemSynchronized(e.Item, item, SynchronizationActionEnum.Deleted);
			});
		}
		#endregion

		#region private
		private delegate void SyncAction();

		private void Sync(SyncAction action)
		{
			_syncing = true;
			try
			{
				action();
			}
			finally
			{
				_syncing = false;
			}
		}

		private void OnItemSynchronized(T obj, object item, SynchronizationActionEnum action)
		{
			if (ItemSynchronized != null)
				ItemSynchronized(this, new ItemSynchronizedEventArgs(this, obj, item, action));
		}
		#endregion
	}
}
