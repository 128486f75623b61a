namespace C1.C1Schedule
{
	#region Using directives

	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	#endregion

	/// <summary>
	/// The base class for types that are used as the appointment storage and the appointment categories storage.
	/// </summary>
	[TypeConverter(typeof(ComponentConverter))]
	public class MappingCollectionBase<T> : KeyedCollection<string, MappingInfo>, IComponent, IDisposable
		where T : BasePersistableObject, new()
	{
		// data binding
		private MappingInfo _idMapping;
		private MappingInfo _indexMapping;

		/// <summary>
		/// Initializes new instance of the <see cref="MappingCollectionBase{T}"/> class.
		/// </summary>
		public MappingCollectionBase()
		{
			// id
			_idMapping = this.Add(typeof(BasePersistableObject), "Id", false, Guid.Empty);
			// index
			_indexMapping = this.Add(typeof(BasePersistableObject), "Index", false, -1);
		}

		/// <summary>
		/// Gets the mapping info of "Id" property used to map objects' Id to the data source.
		/// </summary>
		[Category("Mapping")]
		[Description("Allows the Id property of BasePersistableObject to be bound to appropriate field in the data source.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MappingInfo IdMapping
		{
			get { return _idMapping; }
			set{ _idMapping = value; }
		}

        /// <summary>
        /// Gets the mapping info of "Index" property used to map objects' Index to the data source.
        /// </summary>
		[Category("Mapping")]
		[Description("Allows the Index property of BasePersistableObject to be bound to appropriate field in the data source.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MappingInfo IndexMapping
		{
			get { return _indexMapping; }
			set { _indexMapping = value; }
		}

		internal MappingInfo Add(Type type, string propName, bool required, object defaulValue)
		{
			// Keys are property names, so adding a second mapping with the same PropertyName makes
			// the keyed collection throw. The constructor always claims "Id" and "Index" first.
			MappingInfo mi = new MappingInfo(type, propName, required, defaulValue);
			this.Add(mi);
			return mi;
		}
		internal MappingInfo Add(Type type, Type dataType, string propName, bool required, object defaulValue)
		{
			MappingInfo mi = new MappingInfo(type, dataType, propName, required, defaulValue);
			this.Add(mi);
			return mi;
		}
		/// <summary>
		/// Returns the property name of the mapping info as its key.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		protected override string GetKeyForItem(MappingInfo item)
		{
			return item.PropertyName;
		}

		internal virtual bool ReadObject(T internalObject, object boundObject, bool raiseChanged)
		{
			// get id
			bool isChanged = false;
			// Id takes precedence; Index is read only when Id is not mapped. A null value from the
			// source keeps the object's current identity.
			if (_idMapping.IsMapped)
			{
				object id = _idMapping.GetPropertyValue(boundObject);
				if (id == null)
					id = internalObject.Id;
				else
				{
					if (!id.Equals(internalObject.Id))
					{
						// The bound value must be a boxed Guid for this cast to succeed.
						internalObject.SetId((Guid)id);
						isChanged = true;
					}
				}
			}
			else if(_indexMapping.IsMapped)
			{
				object index = _indexMapping.GetPropertyValue(boundObject);
				if (index == null)
					index = internalObject.Index;
				else
				{
					if (!index.Equals(internalObject.Index))
					{
						// The bound value must be a boxed int for this cast to succeed.
						internalObject.SetIndex((int)index);
						isChanged = true;
					}
				}
			}
			// OnChanged is raised only when an identity field changed and the caller asked for it.
			if (isChanged && raiseChanged)
				internalObject.OnChanged();
			return isChanged;
		}

		internal virtual void WriteObject(T internalObject, object boundObject)
		{
			// save Id
			_idMapping.SetPropertyValue(boundObject, internalObject.Id);
			// save Index
			_indexMapping.SetPropertyValue(boundObject, internalObject.Index);
		}
		internal virtual T NewItem()
		{
			return new T();
		}

		/// <summary>
		/// Gets the number of categories contained in the collection.
		/// </summary>
		[Browsable(false)]
		public new int Count
		{
			get { return base.Count; }
		}
		/// <summary>
		/// Gets the comparer that the dictionary uses when comparing values.
		/// </summary>
		[Browsable(false)]
		public new IEqualityComparer<string> Comparer
		{
			get { return base.Comparer; }
		}

		protected override void InsertItem(int index, MappingInfo item)
		{
			// New mappings inherit the collection's current Site. The Site setter pushes a new
			// site to the existing mappings.
			item.Site = Site;
			base.InsertItem(index, item);
		}

		#region ** IComponent interface
		/// <summary>
		/// Raised when the component is disposed.
		/// </summary>
		public event EventHandler Disposed;

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ISite Site  
		{
			get { return _iSite; }
			set 
			{
				_iSite = value;
				foreach (MappingInfo dm in Items)
					dm.Site = value;
			}
		}
		ISite _iSite;

		/// <summary>
		/// Disposes of the resources (other than memory) used by the collection.
		/// </summary>
		public virtual void Dispose()
		{
			// Dispose does nothing but raise Disposed.
			if (Disposed != null)
				Disposed(this, EventArgs.Empty);
		}

		#endregion
	}
}
