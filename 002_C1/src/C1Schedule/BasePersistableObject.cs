using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml;

namespace C1.C1Schedule
{
	/// <summary>
	/// The base for every object a storage keeps: it carries the Id and Index keys that the
	/// mappings bind to the data source, and the edit state that defers change notifications.
	/// </summary>
	[Serializable]
	public abstract class BasePersistableObject : INotifyPropertyChanged
	{
		#region fields
		private Guid _id;
		private int _index;
		[NonSerialized] private bool _isEdit;
		[NonSerialized] private bool _editChanged;
		#endregion

		#region constructors
		/// <summary>
		/// Initializes a new object with a new Id and no Index (-1).
		/// </summary>
		protected BasePersistableObject()
		{
			_id = Guid.NewGuid();
			_index = -1;
		}

		/// <summary>
		/// Restores the Id and Index written by <see cref="GetObjectData"/>.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		protected BasePersistableObject(SerializationInfo info, StreamingContext context)
		{
			_id = (Guid)info.GetValue("id", typeof(Guid));
			_index = info.GetInt32("index");
		}
		#endregion

		#region object model
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Gets or sets the unique identifier of the object.
		/// </summary>
		[Browsable(false)]
		public Guid Id
		{
			get { return _id; }
			set
			{
				if (_id != value)
				{
					_id = value;
					OnPropertyChanged("Id");
				}
			}
		}

		/// <summary>
		/// Gets or sets the integer key of the object, used when the data source keys items by number; -1 when unset.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(-1)]
		public int Index
		{
			get { return _index; }
			set
			{
				if (_index != value)
				{
					_index = value;
					OnPropertyChanged("Index");
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the object is being edited.
		/// </summary>
		[Browsable(false)]
		public bool IsEdit
		{
			get { return _isEdit; }
		}

		/// <summary>
		/// Begins an edit: change notifications are gathered until <see cref="EndEdit()"/>.
		/// </summary>
		public virtual void BeginEdit()
		{
			_isEdit = true;
		}

		/// <summary>
		/// Ends the edit and reports the gathered changes once.
		/// </summary>
		public void EndEdit()
		{
			EndEdit(true);
		}

		/// <summary>
		/// Loads the object from the XML node; returns true when any value differed.
		/// </summary>
		public virtual bool FromXml(XmlNode node)
		{
			return false;
		}

		/// <summary>
		/// Writes the object as an XML element.
		/// </summary>
		public virtual void ToXml(XmlWriter writer)
		{
		}
		#endregion

		#region internal
		internal void SetId(Guid id)
		{
			_id = id;
		}

		internal void SetIndex(int index)
		{
			_index = index;
		}

		/// <summary>
		/// Reports that the object was changed by values set without notification (as by the mappings).
		/// </summary>
		internal void OnChanged()
		{
			OnPropertyChanged("");
		}

		/// <summary>
		/// Closes the edit; when something changed during it and notification is allowed, the
		/// change is reported once through <see cref="OnChanged"/>.
		/// </summary>
		protected virtual void EndEdit(bool canRaiseChangeNotification)
		{
			if (!_isEdit)
				return;
			_isEdit = false;
			if (_editChanged)
			{
				_editChanged = false;
				if (canRaiseChangeNotification)
					OnChanged();
			}
		}

		/// <summary>
		/// Raises <see cref="PropertyChanged"/>; inside an edit the change is also remembered for <see cref="EndEdit()"/>.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (_isEdit)
				_editChanged = true;
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Writes the Id and Index for serialization.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		protected void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("id", _id, typeof(Guid));
			info.AddValue("index", _index);
		}
		#endregion
	}
}
