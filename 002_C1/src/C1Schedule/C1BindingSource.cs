using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.UI;

namespace C1.C1Schedule
{
    /// <summary>
    /// Exposes a data source or an ASP.NET data source control as a bindable list.
    /// </summary>
    [ToolboxItem(false)]
    [ComplexBindingProperties("DataSource", "DataMember")]
    public class C1BindingSource : Component, IBindingListView, ITypedList, ISupportInitializeNotification
    {
        [Flags]
        private enum PropertyKindEnum
        {
            /// <summary>
            /// The four base flags cover each combination of key or not and writable or read-only,
            /// and IncludeProperty matches a property against exactly one of them.
            /// </summary>
            PrimaryKeyWritable = 1,
            PrimaryKeyReadOnly = 2,
            DataReadOnly = 4,
            DataWritable = 8,

            /// <summary>
            /// Combined masks used to pick values: AnyWritable for insert and update values,
            /// PrimaryKey for keys, AnyData for delete old values, Any for snapshots.
            /// </summary>
            PrimaryKey = PrimaryKeyReadOnly | PrimaryKeyWritable,
            AnyData = DataReadOnly | DataWritable,
            AnyReadonly = DataReadOnly | PrimaryKeyReadOnly,
            AnyWritable = DataWritable | PrimaryKeyWritable,
            Any = PrimaryKey | AnyData
        }


        #region Fields

        private IList _listInternal;
        private IBindingList _bindingListInternal;
        private IBindingListView _bindingListViewInternal;

        private object _dataSource;        
        private string _filter;
        private string _sort;
        private ConstructorInfo _itemCtor;

        private bool _initializing;
        private bool _sourceLoadDeferred;
        private IList _resolvedDeferredList;

        private bool _suppressOnListChanged;

        /// <summary>
        /// The item created by AddNew or Insert that has not been committed yet; null when none is
        /// pending.
        /// </summary>
        private object _addingNew;

        /// <summary>
        /// Result of the last select on the data source view. While DataSourceID is set it stands
        /// in for DataSource.
        /// </summary>
        private IEnumerable _aspSelectResult;
        
        private Control _aspOwnerControl;
        private bool _ASPIsPagePreLoaded;
        private DataSourceView _ASPDataView;

        private bool _allowNewExplicit = true;
        /// <summary>
        /// True while the inner list is not an IBindingList, so AllowNew depends on the derived
        /// item type.
        /// </summary>
        private bool _degradedSource = true;

        #endregion Fields


        /// <summary>
        /// Creates new instance.
        /// </summary>
        public C1BindingSource()
            : this(null, "")
        {
        }

        /// <summary>
        /// Creates new instance.
        /// </summary>
        /// <param name="dataSource">Data source.</param>
        /// <param name="dataMember">Data member.</param>
        public C1BindingSource(object dataSource, string dataMember)
        {
            _dataSource = dataSource;
            _dataMember = dataMember;

            // If owner control isn't specified we are assuming that object 
            // is used in not-yet-attached mode.
            _ASPIsPagePreLoaded = true;
            // The page gate is opened only for the length of the constructor, so a source passed
            // in here is resolved at once. Once the flag drops back to false, later DataSource,
            // DataMember or DataSourceID changes of a component with an owner control wait until
            // Page_PreLoad or design-mode Init re-runs the request.
            try
            {
                // No one can have subscribed yet, so the PropertyDescriptorChanged/Reset pair from
                // AssignListInternal is suppressed.
                _suppressOnListChanged = true;
                try
                {
                    ReDetermineSourceRequest();
                }
                finally
                {
                    _suppressOnListChanged = false;
                }
            }
            finally
            {
                _ASPIsPagePreLoaded = false;
            }
        }

        #region Public Properties

        /// <summary>
        /// Determines if items of the collection can be modified.
        /// </summary>
        [Browsable(false)]
        public virtual bool AllowEdit
        {
            get
            {
                // A view that refuses updates overrides whatever the inner list reports.
                if (ASPDataView != null && !ASPDataView.CanUpdate) { return false; }

                if (BindingListInternal != null)
                {
                    return BindingListInternal.AllowEdit;
                }
                else
                {
                    return !ListInternal.IsReadOnly;
                }
            }
        }

        /// <summary>
        /// Determines if new items can be added to the collection.
        /// </summary>
        [Browsable(false)]
        [Description("Indicates whether the AddNew method can be used to add items to the list.")]
        public virtual bool AllowNew
        {
            get
            {
                // If AllowNew was overriden then return that value
                if (!_allowNewExplicit || !AllowAddItem) { return false; }
                // If we have any subscribers on AddingNew then
                // we can always report we allow new...
                if (AddingNew != null) { return true; }
                // If we implicity exposing a list which can't produce strong
                // typed objects then we are not allowed new item
                // regardles of the actual list implementation
                if (_degradedSource)
                {
                    if (ItemCtor == null || ItemCtor.DeclaringType == typeof(object))
                    {
                        return false;
                    }
                }
                // If we have an internal list just could we have internal's information
                if (BindingListInternal != null && BindingListInternal.AllowNew)
                {
                    return true;
                }
                // Alright we are allowed new if we have a default ctor exists.
                return ItemCtor != null;
            }
        }

        /// <summary>
        /// Determines if items can be removed from the collection.
        /// </summary>
        [Browsable(false)]
        public virtual bool AllowRemove
        {
            get
            {
                if (ASPDataView != null && !ASPDataView.CanDelete) { return false; }

                if (BindingListInternal != null)
                {
                    return BindingListInternal.AllowRemove;
                }
                else
                {
                    // A plain list allows removal only when it is neither read-only nor
                    // fixed-size.
                    return !ListInternal.IsReadOnly && !ListInternal.IsFixedSize;
                }
            }
        }

        /// <summary>
        /// Gets the number of items in the collection.
        /// </summary>
        [Browsable(false)]
        public virtual int Count
        {
            get { return ListInternal.Count; }
        }

        private string _dataMember = "";
        /// <summary>
        /// Gets or sets the specific list in the data source to which the connector currently binds to.
        /// </summary>
        [DefaultValue("")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The specific list in the data source to which the connector currently binds to.")]
        [Editor(typeof(C1DataMemberEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string DataMember
        {
            get { return _dataMember; }
            set
            {
                if (value != null)
                {
                    value = value.Trim();
                }

                // The value is trimmed before comparing, so " Items " and "Items" count as the
                // same member.
                if (_dataMember != value)
                {
                    // Assign new value
                    _dataMember = value;
                    // Re-evaluate source
                    ReDetermineSourceRequest();
                    
                    // Raise change event
                    OnDataMemberChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the data source that the connector binds to.
        /// </summary>
        [AttributeProvider(typeof(IListSource))]
        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The data source that the connector binds to.")]
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // The comparison is by reference. Assigning the same object again does not reload.
                if (_dataSource != value)
                {
                    // Assign new value
                    _dataSource = value;

                    // After initialization a DataMember that the new source does not expose is
                    // cleared instead of making resolution fail. During init it is kept and
                    // checked when the source is resolved.
                    if (IsInitialized)
                    {
                        object instance = GetResolvedSource(_dataSource, null);
                        if (GetItemProperties(instance, null, -1).Find(_dataMember, true) == null)
                        {
                            _dataMember = "";
                        }
                    }

                    // Re-evaluate source
                    ReDetermineSourceRequest();

                    // Raise change event
                    OnDataSourceChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the expression used to filter which rows are viewed.
        /// </summary>
        [Browsable(false)]
        [Description("The expression used to filter which rows are viewed.")]
        private string Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                if (_filter != value)
                {
                    _filter = value;
                    // Apply new value
                    ApplyFilter();
                }
            }
        }
        string IBindingListView.Filter
        {
            get
            {
                return Filter;
            }
            set
            {
                Filter = value;
            }
        }

        /// <summary>
        /// Determines if items can be added or removed from the collection.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsFixedSize
        {
            get { return ListInternal.IsFixedSize; }
        }

        /// <summary>
        /// Determines if the collection is read-only.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsReadOnly
        {
            get { return ListInternal.IsReadOnly; }
        }

        /// <summary>
        /// Determines if underlining list is sorted.
        /// </summary>
        [Browsable(false)]
        bool IBindingList.IsSorted
        {
            get
            {
                return BindingListInternal != null && BindingListInternal.IsSorted;
            }
        }

        /// <summary>
        /// Determines if the access to the collection is sychonized.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsSynchronized
        {
            get { return ListInternal.IsSynchronized; }
        }

        /// <summary>
        /// Gets or sets item at the specified index.
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>Item object.</returns>
        [Browsable(false)]
        public virtual object this[int index]
        {
            get
            {
                return ListInternal[index];
            }
            set
            {
                ListInternal[index] = value;
                // Plain lists do not notify, so the ItemChanged event is raised here for them.
                if (!SourceRaiseNotifications)
                {
                    OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
                }
            }
        }

        /// <summary>
        /// Gets the underlining list object.
        /// </summary>
        [Browsable(false)]
        public IList List
        {
            get { return ListInternal; }
        }

        private bool _raiseListChangedEvents = true;
        /// <summary>
        /// Determines if notifications should be exposed to outside subscribers.
        /// </summary>
        [DefaultValue(true)]
        internal bool RaiseListChangedEvents
        {
            get { return _raiseListChangedEvents; }
            set { _raiseListChangedEvents = value; }
        }

        /// <summary>
        /// Gets or sets the column names used for sorting, and the sort order for viewing the rows in the data source.
        /// </summary>
        [Browsable(false)]
        [Description("Column names used for sorting, and the sort order for viewing the rows in the data source.")]
        private string Sort
        {
            get
            {
                return _sort;
            }
            set
            {
                if (_sort != value)
                {
                    _sort = value;
                    ApplySort();
                }
            }
        }

        /// <summary>
        /// Gets the collection of sort descriptions currently applied to the data source.
        /// </summary>
        [Browsable(false)]
        ListSortDescriptionCollection IBindingListView.SortDescriptions
        {
            get
            {
                if (BindingListViewInternal != null)
                {
                    return BindingListViewInternal.SortDescriptions;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the direction of the sort.
        /// </summary>
        [Browsable(false)]
        ListSortDirection IBindingList.SortDirection
        {
            get
            {
                if (BindingListInternal != null)
                {
                    return BindingListInternal.SortDirection;
                }
                else
                {
                    return ListSortDirection.Ascending;
                }
            }
        }

        /// <summary>
        /// Gets the descriptor that is being used for sorting.
        /// </summary>
        [Browsable(false)]
        PropertyDescriptor IBindingList.SortProperty
        {
            get
            {
                if (BindingListInternal != null)
                {
                    return BindingListInternal.SortProperty;
                }
                return null;
            }
        }

        /// <summary>
        /// Determines if the underlying list supports advanced sorting.
        /// </summary>
        [Browsable(false)]
        private bool SupportsAdvancedSorting
        {
            get { return BindingListViewInternal != null && BindingListViewInternal.SupportsAdvancedSorting; }
        }
        bool IBindingListView.SupportsAdvancedSorting
        {
            get { return SupportsAdvancedSorting; }
        }

        /// <summary>
        /// Determines whether the collection supports notification.
        /// </summary>
        [Browsable(false)]
        public virtual bool SupportsChangeNotification
        {
            get { return true; }
        }

        /// <summary>
        /// Determines if underlying list supports filtering.
        /// </summary>
        [Browsable(false)]
        private bool SupportsFiltering
        {
            get { return BindingListViewInternal != null && BindingListViewInternal.SupportsFiltering; }
        }
        bool IBindingListView.SupportsFiltering
        {
            get { return SupportsFiltering; }
        }

        /// <summary>
        /// Determines if underlying list supports searching.
        /// </summary>
        [Browsable(false)]
        public virtual bool SupportsSearching
        {
            get { return BindingListInternal != null && BindingListInternal.SupportsSearching; }
        }

        /// <summary>
        /// Determines if underlining list supports sorting
        /// </summary>
        [Browsable(false)]
        private bool SupportsSorting
        {
            get { return BindingListInternal != null && BindingListInternal.SupportsSorting; }
        }
        bool IBindingList.SupportsSorting
        {
            get { return SupportsSorting; }
        }

        /// <summary>
        /// Gets an object that can be used to synchronize access to the collection.
        /// </summary>
        [Browsable(false)]
        public virtual object SyncRoot
        {
            get { return ListInternal.SyncRoot; }
        }

        private string[] _dataKeyNamesInternal = new string[0];
        protected internal virtual string[] DataKeyNamesInternal
        {
            get { return _dataKeyNamesInternal; }
            set 
            {
                // Null is stored as an empty array, so IsPK can loop over the keys without a null
                // check.
                if (value == null) { _dataKeyNamesInternal = new string[0]; }
                else
                {
                    _dataKeyNamesInternal = value;
                }
            }
        }

        #endregion Public Properties
        #region Server Events

        public event AddingNewEventHandler AddingNew;

        public event EventHandler DataMemberChanged;

        public event EventHandler DataSourceChanged;

        public event ListChangedEventHandler ListChanged;

        #endregion Server Events

        #region Public Methods

        /// <summary>
        /// Adds an item to the collection.
        /// </summary>
        /// <param name="value">Item that shall be added to the collection.</param>
        /// <returns>Position of the item in the collection.</returns>
        /// <exception cref="InvalidOperationException">If items can't be added to the collection.</exception>
        public virtual int Add(object value)
        {
            // The new item's index is the count before insertion, for example 3 for a list that
            // held 3 items.
            int returnValue = ListInternal.Count;
            Insert(returnValue, value);
            return returnValue;
        }

        /// <summary>
        /// Creates new item and adds it to the collection.
        /// </summary>
        /// <returns>Newly created item.</returns>
        /// <exception cref="InvalidOperationException">If AllowNew property is false.</exception>
        public virtual object AddNew()
        {
            if (!AllowAddItem)
            {
                throw new InvalidOperationException("AddNew");
            }

            AddingNewEventArgs e = new AddingNewEventArgs();

            // An AddingNew subscriber that supplies NewObject takes over creation. That object
            // goes through Add and Insert, which commit it immediately.
            OnAddingNew(e);

            if (e.NewObject != null)
            {
                Add(e.NewObject);
                return e.NewObject;
            }
            // Subscribers haven't provide new value for the new item
            
            // Check if we could create an item ourselves...
            if (!AllowNew)
            {
                throw new InvalidOperationException("AddNew");
            }

            // Next call FinishAddNew() will check if we need to finish adding new item.

            // But first we have to finish add edit operation.
            // We should be calling this method in order to end-up previously added item.
            FinishAddNew();

            if (BindingListInternal != null)
            {
                _addingNew = BindingListInternal.AddNew();
            }
            else if (ItemCtor != null)
            {
                // The fallback for plain lists builds the item with the item type's parameterless
                // constructor. The item stays pending in _addingNew until the next FinishAddNew.
                _addingNew = ItemCtor.Invoke(null);
                
                int index = ListInternal.Add(_addingNew);
                if (!SourceRaiseNotifications)
                {
                    OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
                }
            }
            else
            {
                throw new InvalidOperationException("AddNew");
            }

            return _addingNew;
        }

        /// <summary>
        /// Commits changes to newly created object if it still pending.
        /// </summary>
        public void FinishAddNew()
        {
            // _addingNew is cleared before EndEdit, so an item whose EndEdit throws is not
            // committed a second time by the next call.
            if (_addingNew == null) { return; }

            object addedItem = _addingNew;
            _addingNew = null;

            IEditableObject editObj = addedItem as IEditableObject;
            try
            {
                if (editObj != null)
                {
                    editObj.EndEdit();
                }
            }
            // SQLDataSource's DataView throws, since its DataView feels that:
            // - there can only be one editing row in the table
            // - IDataRecord has value columns.
            catch
            {
                DataRowView dataRowView = editObj as DataRowView;
                if (dataRowView != null)
                {
                    DataTable table = dataRowView.DataView.Table;
                    DataRow[] rows = new DataRow[table.Rows.Count];
                    table.Rows.CopyTo(rows, 0);
                }
                
                throw;
            }

            // Only after a successful EndEdit is the new item also sent to the data source view as
            // an insert.
            if (ASPHasSourceID)
            {
                ASPProcessItemAdded(addedItem);
            }
        }

        /// <summary>
        /// Begins edit operation on the specified in the collection item.
        /// </summary>
        /// <param name="item">The item to begin edit operation on.</param>
        public void BeginEdit(object item)
        {
            if (item == null) { return; }

            IEditableObject editObject = item as IEditableObject;
            if (editObject != null)
            {
                editObject.BeginEdit();
            }

            StoreOldValues(item);
        }

        /// <summary>
        /// Ends edit operation on the specified in the collection item.
        /// </summary>
        /// <param name="item">Item being updated.</param>
        public void EndEdit(object item)
        {
            if (item == null) { return; }

            IEditableObject editObj = item as IEditableObject;
            if (editObj != null)
            {
                editObj.EndEdit();
            }

            if (ASPHasSourceID)
            {
                ASPProcessItemUpdated(item);
            }
        }

        /// <summary>
        /// Sorts items in the collection.
        /// </summary>
        /// <param name="sorts">Sort description.</param>
        /// <exception cref="InvalidOperationException">If SupportsAdvancedSorting is false.</exception>
        void IBindingListView.ApplySort(ListSortDescriptionCollection sorts)
        {
            if (!SupportsAdvancedSorting)
            {
                throw new InvalidOperationException("ApplySort");
            }

            if (BindingListViewInternal != null)
            {
                // The applied descriptions are stored back as a string so that Sort and
                // ShouldSerializeSort reflect them. Example: "Start, End DESC".
                _sort = GetSortStringFromDescriptions(sorts);
                BindingListViewInternal.ApplySort(sorts);
            }
        }

        /// <summary>
        /// Sorts collection by the specified property.
        /// </summary>
        /// <param name="property">Property descripitor.</param>
        /// <param name="direction">Sort order.</param>
        /// <exception cref="InvalidOperationException">If SupportsSorting is false.</exception>
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            if (!SupportsSorting)
            {
                throw new InvalidOperationException("ApplySort");
            }

            if (BindingListInternal != null)
            {
                _sort = GetSortStringFromDescription(property, direction);
                BindingListInternal.ApplySort(property, direction);
            }
        }

        /// <summary>
        /// Removes all item from the collection.
        /// </summary>
        public virtual void Clear()
        {
            ListInternal.Clear();
            // Reset is raised for plain lists only; an IBindingList raises its own Reset.
            if (!SourceRaiseNotifications)
            {
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        /// <summary>
        /// Determines if collection contains the specified item.
        /// </summary>
        /// <param name="value">Item in question.</param>
        public virtual bool Contains(object value)
        {
            return ListInternal.Contains(value);
        }

        /// <summary>
        /// Copies items from the collection into specified array.
        /// </summary>
        /// <param name="arr">Destination array.</param>
        /// <param name="index">Index in the destination array to start copying at.</param>
        /// <exception cref="ArgumentException">If array is multidimensional.</exception>
        /// <exception cref="ArgumentOutOfRangeException">If array is too small.</exception>
        public virtual void CopyTo(Array arr, int index)
        {
            ListInternal.CopyTo(arr, index);
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        /// <param name="disposing">True if dispose needed, false otherwise.</param>
        protected override void Dispose(bool disposing)
		{
            // Only the inner list's ListChanged handler is removed. The view and page hooks are
            // left as they are.
            if (disposing)
            {
                DetachFromList();
            }
        }

        /// <summary>
        /// Searches for the item with specified property value.
        /// </summary>
        /// <param name="prop">Property to look in.</param>
        /// <param name="key">Property value.</param>
        /// <returns>Position of the item is the collection.</returns>
        /// <exception cref="InvalidOperationException">If SupportsSearching is false.</exception>
        public virtual int Find(PropertyDescriptor prop, object key)
        {
            // Searching needs an IBindingList that supports it. Plain lists always throw here.
            if (!SupportsSearching)
            {
                throw new InvalidOperationException("Find");
            }

            if (BindingListInternal != null)
            {
                return BindingListInternal.Find(prop, key);
            }

            return -1;
        }

        /// <summary>
        /// Searches for the item with specified property value.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        /// <param name="key">Property value.</param>
        /// <returns>Position of the item is the collection.</returns>
        /// <exception cref="InvalidOperationException">If the property isn't found or SupportsSearching is false.</exception>
        public int Find(string propertyName, object key)
        {
            // The name is matched ignoring case. An unknown name throws InvalidOperationException
            // rather than returning -1.
            PropertyDescriptor prop = GetListOrTypeItemProperties(ListInternal).Find(propertyName, true);
            if (prop == null)
            {
                throw new InvalidOperationException("Find");
            }
            
            return Find(prop, key);
        }

        /// <summary>
        /// Returns enumerator.
        /// </summary>
        /// <returns>Enumerator object.</returns>
        public virtual IEnumerator GetEnumerator()
        {
            return ListInternal.GetEnumerator();
        }

        /// <summary>
        /// Determines data member properties of the underlying dat source object.
        /// </summary>
        /// <param name="listAccessors">Data member accessor.</param>
        /// <returns>Property descriptors.</returns>
        public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return GetItemProperties(ListInternal, listAccessors, 0);
        }

        /// <summary>
        /// Determines human readable name of the current list (should support ITypedList).
        /// </summary>
        /// <param name="listAccessors">Data member accessor.</param>
        /// <returns>Human readable name.</returns>
        public virtual string GetListName(PropertyDescriptor[] listAccessors)
        {
            // With a DataSourceID the select result is used without DataMember, because the member
            // was already used to pick the view.
            object dataSource = GetResolvedSource(ActualDataSource, DataMemberOfActualDataSource);

            if (dataSource == null)
            {
                return "";
            }

            ITypedList tl = dataSource as ITypedList;
            if (tl != null)
            {
                return tl.GetListName(listAccessors);
            }

            if (listAccessors != null && listAccessors.Length > 0)
            {
                dataSource = listAccessors[0].PropertyType;
            }
            // Without ITypedList the name is that of the item type, or of the first accessor's
            // property type when one is given, for example "Object" for an untyped source.
            Type instanceType = DetermineItemTypeForDataSource(dataSource, null);

            return instanceType.Name;
        }

        /// <summary>
        /// Searches the collection for the specified item and returns its index.
        /// </summary>
        /// <param name="value">Item to look for.</param>
        /// <returns>Item index.</returns>
        public virtual int IndexOf(object value)
        {
            return ListInternal.IndexOf(value);
        }

        /// <summary>
        /// Inserts the specified item into the specified position of the collection.
        /// </summary>
        /// <param name="index">Position to insert the item into.</param>
        /// <param name="value">Item to be inserted into the collection.</param>
        /// <exception cref="InvalidOperationException">If items can't be added to the collection.</exception>
        /// <exception cref="ArgumentOutOfRangeException">If index is out of range.</exception>
        public virtual void Insert(int index, object value)
        {
            if (!AllowAddItem)
            {
                throw new InvalidOperationException("Add");
            }

            // End editing an object, because, previously added item
            // won't be in the list any more.
            FinishAddNew();

            // We might need to adjust item internal list
            if (AutoAdjustItemType && ListInternal.Count == 0)
            {
                Type itemType = value != null ? value.GetType() : typeof(object);
                AssignListInternal(CreateBindingList(itemType));
            }

            // Inserting at Count is turned into Add, because some lists only support appending.
            if (index == ListInternal.Count)
            {
                ListInternal.Add(value);
            }
            else
            {
                ListInternal.Insert(index, value);
            }
            if (!SourceRaiseNotifications)
            {
                // Raise event that item has been added.
                OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
            }
            // Assume that new item has been added
            _addingNew = value;
            FinishAddNew();
        }

        /// <summary>
        /// Raises AddingNew event.
        /// </summary>
        /// <param name="e">Event's arguments.</param>
        protected virtual void OnAddingNew(AddingNewEventArgs e)
        {
            AddingNewEventHandler e1 = AddingNew;
            if (e1 != null)
            {
                e1(this, e);
            }
        }

        /// <summary>
        /// Raises DataMemberChanged event.
        /// </summary>
        /// <param name="e">Event's arguments.</param>
        protected virtual void OnDataMemberChanged(EventArgs e)
        {
            EventHandler e1 = DataMemberChanged;
            if (e1 != null)
            {
                e1(this, e);
            }
        }

        /// <summary>
        /// Raises DataSourceChanged event.
        /// </summary>
        /// <param name="e">Event's arguments.</param>
        protected virtual void OnDataSourceChanged(EventArgs e)
        {
            EventHandler e1 = DataSourceChanged;
            if (e1 != null)
            {
                e1(this, e);
            }
        }

        /// <summary>
        /// Raises ListChanged event.
        /// </summary>
        /// <param name="e">Event's arguments.</param>
        protected virtual void OnListChanged(ListChangedEventArgs e)
        {
            // RaiseListChangedEvents silences every outgoing ListChanged, including those
            // forwarded from the inner list. Nothing is queued for later.
            if (_raiseListChangedEvents)
            {
                ListChangedEventHandler e1 = ListChanged;
                if (e1 != null)
                {
                    e1(this, e);
                }
            }
        }

        private void AddNewFinished(object item)
        {
            if (item != null)
            {
                ASPProcessItemAdded(item);
            }
        }

        /// <summary>
        /// Removes first actual instance of specified item from the collection.
        /// </summary>
        /// <param name="value">Item to be removed.</param>
        /// <exception cref="InvalidOperationException">If AllowRemove is false.</exception>
        public virtual void Remove(object value)
        {
            if (!AllowRemove)
            {
                throw new InvalidOperationException("Remove");
            }

            // With a DataSourceID the delete goes only to the data source view, and the local list
            // is left untouched. The item disappears when the view's change event causes a
            // re-select.
            if (ASPHasSourceID)
            {
                ASPProcessItemDeleted(value);
                return;
            }

            // The index is taken before removal because it can no longer be found afterwards. It
            // is looked up only when this instance must raise the event itself.
            int itemIndex = -1;
            if (!SourceRaiseNotifications)
            {
                itemIndex = this.IndexOf(value);
            }

            ListInternal.Remove(value);
            if (itemIndex >= 0)
            {
                OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, itemIndex));
            }            
        }

        /// <summary>
        /// Removes item from the collections specified by its position in the collection.
        /// </summary>
        /// <param name="index">Position of an item to be removed in the collection.</param>
        /// <exception cref="InvalidOperationException">If AllowRemove is false.</exception>
        /// <exception cref="ArgumentOutOfRangeException">If index is out of range.</exception>
        public virtual void RemoveAt(int index)
        {
            if (!AllowRemove)
            {
                throw new InvalidOperationException("RemoveAt");
            }

            // The item is read before anything is removed, because ASPProcessItemDeleted needs its
            // values. The local list is not changed here.
            if (ASPHasSourceID)
            {
                ASPProcessItemDeleted(this[index]);
                return;
            }

            ListInternal.RemoveAt(index);
            if (!SourceRaiseNotifications)
            {            
                OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
            }
        }

        /// <summary>
        /// Removes additional current filter (if set to non-empty string ).
        /// </summary>
        void IBindingListView.RemoveFilter()
        {
            Filter = null;
        }
        /// <summary>
        /// Removes additional sort (if set).
        /// </summary>
        void IBindingList.RemoveSort()
        {
            Sort = null;
        }

        private void ResetAllowNew()
        {
            _allowNewExplicit = true;
        }

        /// <summary>
        /// Notifies subscribers, that this object has been cardinally changed.
        /// </summary>
        /// <param name="metadataChanged">If true, assume, metadata might have been changed as well.</param>
        public void ResetBindings(bool metadataChanged)
        {
            // With metadataChanged set, subscribers get PropertyDescriptorChanged before the
            // Reset, the same order that AssignListInternal uses.
            if (metadataChanged)
            {
                // Notify subscribers that property descriptors changed
                OnListChanged(new ListChangedEventArgs(ListChangedType.PropertyDescriptorChanged,
                    (PropertyDescriptor)null));
            }

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Notifies subscribers that item has been changed.
        /// </summary>
        /// <param name="itemIndex">Item index.</param>
        public void ResetItem(int itemIndex)
        {
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, itemIndex));
        }

        #endregion Public Methods

        #region Private Properties

        private IList ListInternal
        {
            get { return _listInternal; }
        }

        private IBindingList BindingListInternal
        {
            get { return _bindingListInternal; }
        }

        private IBindingListView BindingListViewInternal
        {
            get { return _bindingListViewInternal; }
        }

        private ConstructorInfo ItemCtor
        {
            get { return _itemCtor; }
        }

        /// <summary>
        /// An IBindingList raises its own ListChanged, which AttachToList forwards. The explicit
        /// OnListChanged calls are guarded by this property so that events are not raised twice;
        /// they fire only for plain IList sources.
        /// </summary>
        private bool SourceRaiseNotifications
        {
            get { return BindingListInternal != null; }
        }

        private bool AutoAdjustItemType
        {
            get
            {
                // If DataSource hasn't been set then assume 
                // that our binding list will be adjusting itself
                return ActualDataSource == null;
            }
        }

        private bool AllowAddItem
        {
            get 
            {
                // An attached data source view that refuses inserts blocks adding, whatever the
                // inner list allows.
                if (ASPDataView != null && !ASPDataView.CanInsert) { return false; }
                return !IsReadOnly && !IsFixedSize; 
            }
        }
             
        #endregion Private Properties

        #region Private Methods

        private object ActualDataSource
        {
            get
            {
                if (ASPHasSourceID)
                {
                    return _aspSelectResult;
                }
                else
                {
                    return DataSource;
                }
            }
        }

        private string DataMemberOfActualDataSource
        {
            get
            {
                if (ASPHasSourceID)
                {
                    return "";
                }
                else
                {
                    return DataMember;
                }
            }
        }

        private void ReDetermineSourceRequest()
        {
            // The request is only remembered here. EndInit replays it through _sourceLoadDeferred,
            // and Page_PreLoad and OwnerControl_Init call ReDetermineSourceRequest themselves.
            if (!IsInitialized)
            {
                // Defer re-determining DS until source is initialized.
                _sourceLoadDeferred = true;
                return;
            }

            // Detach ourself from DataView, because DataSourceID implies that we connect to
            // the DataSource other than it was directly assigned.
            ASPDetachFromView();
            // The old view is unhooked before it is dropped, so its DataSourceViewChanged can no
            // longer trigger a reload of this instance.
            _ASPDataView = null;

            if (ASPHasSourceID)
            {
                // In design-mode this object doesn't have sensible items 
                // because call-back will not be executed
                if (ASPIsDesignMode)
                {
                    ASPReDetermineSourceCallback(null);
                    return;
                }

                // Data source ID was specified
                DataSourceView view = ASPGetDataView(DataSourceID, DataMember);
                if (view == null)
                {
                    throw new HttpException("Invalid DataSourceID/DataMember");
                }

                _ASPDataView = view;
                // ReDetermineSource runs inside the select callback, whenever the view invokes it.
                // _aspSelectResult is filled only there, so ActualDataSource is null until the
                // callback has run.
                view.Select(ASPCreateSelectArguments(view),
                    new DataSourceViewSelectCallback(ASPReDetermineSourceCallback));

                // Watch changes that should be made to the view.
                ASPAttachToView();
            }
            else
            {
                ReDetermineSource();
            }
        }

        /// <summary>
        /// Determines source of data for this instance.
        /// </summary>
        private void ReDetermineSource()
        {
            // If DataSource has alrady been assigned but it is not initialized yet
            // then we have to delay our own init process.
            ISupportInitializeNotification dsNotif = ActualDataSource as ISupportInitializeNotification;
            // A source still inside its own BeginInit/EndInit is not read. Resolution restarts
            // from Source_Initialized once that source raises Initialized.
            if (dsNotif != null && !dsNotif.IsInitialized)
            {
                // Subscribe to wait for it be initialized.
                dsNotif.Initialized += new EventHandler(Source_Initialized);
                return;
            }

            bool degradedSource = true;
            
            object dataSource = GetResolvedSource(ActualDataSource, DataMemberOfActualDataSource);
            Type itemType = null;
            IList ds;

            // If there is no dataSource object.
            if (dataSource == null)
            {
                // Determine which item type we could use to make
                itemType = DetermineItemTypeForDataSource(ActualDataSource, DataMemberOfActualDataSource);

                // Create new binding list
                ds = CreateBindingList(itemType);
            }
            // If data source is list then use it to populate binding list.
            else if (dataSource is IEnumerable)
            {
                // If it is BindingList we can have internal full access to it.
                degradedSource = !(dataSource is IBindingList);

                // Only a non-IBindingList source needs an item type worked out here. An
                // IBindingList is used as is, and its own AllowNew and ListChanged apply.
                if (degradedSource)
                {
                    // If source list isn't bindable we have to determine item type
                    // ourselves.
                    itemType = DetermineItemTypeForDataSource(dataSource, null);
                }

                // If data source object is list then use it's actual list.
                if (dataSource is IList)
                {
                    // An IList source is used directly, not copied, so Add, Remove and indexer
                    // writes go straight into the caller's list.
                    ds = (IList)dataSource;
                }
                else
                {
                    // Create new binding list
                    ds = CreateBindingList(itemType);

                    // Copy all items from data source into our binding list.
                    foreach (object item in (IEnumerable)dataSource)
                    {
                        ds.Add(item);
                    }
                }
            }
            else
            {
                // We don't actually know item type here
                itemType = dataSource.GetType();

                ds = CreateBindingList(itemType);
                ds.Add(dataSource);
            }

            _degradedSource = degradedSource;

            // Assign new source list
            AssignListInternal(ds);
        }

        /// <summary>
        /// Assigns the specified list to be our internal one.
        /// </summary>
        /// <param name="list">List to be assigned.</param>
        private void AssignListInternal(IList list)
        {
            if (list == null) { return; }

            // Check if list itself is initializeable but not initialized(yet)
            ISupportInitializeNotification itemNotif = list as ISupportInitializeNotification;
            // A list that is not initialized yet is parked. If several lists are parked, only the
            // last one is assigned later, because _resolvedDeferredList holds only one.
            if (itemNotif != null && !itemNotif.IsInitialized)
            {
                // Wait it to be initialized.
                _resolvedDeferredList = list;
                itemNotif.Initialized += new EventHandler(ResolvedSourceInitialized_Initialized);
                return;
            }

            // The handler must be detached from the previous list while BindingListInternal still
            // points to it. Otherwise the old list would keep forwarding ListChanged.
            DetachFromList();

            _listInternal = list;
            _bindingListInternal = _listInternal as IBindingList;
            _bindingListViewInternal = _listInternal as IBindingListView;

            // ItemCtor is the public parameterless constructor of the list's item type. It is null
            // when the type has none, which disables the fallback path of AddNew and AllowNew.
            Type instanceType = DetermineItemTypeForDataSource(list, null);
            _itemCtor = GetDefaultPublicCtor(instanceType);

            // Setup new source
            ApplyFilter();
            ApplySort();

            AttachToList();

            if (!_suppressOnListChanged)
            {
                // PropertyDescriptorChanged goes first so that bound controls rebuild their
                // columns before the Reset makes them re-read the rows.
                OnListChanged(new ListChangedEventArgs(ListChangedType.PropertyDescriptorChanged,
                    (PropertyDescriptor)null));
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        /// <summary>
        /// The handler is removed first, so a source that initializes again does not trigger a
        /// second reload through this subscription.
        /// </summary>
        private void Source_Initialized(object sender, EventArgs e)
        {
            ISupportInitializeNotification initNotif = sender as ISupportInitializeNotification;
            if (initNotif != null)
            {
                initNotif.Initialized -= new EventHandler(Source_Initialized);
            }
            
            ReDetermineSourceRequest();
        }

        /// <summary>
        /// The parked list is cleared before it is assigned, so a re-entrant Initialized cannot
        /// assign it twice.
        /// </summary>
        private void ResolvedSourceInitialized_Initialized(object sender, EventArgs e)
        {
            ISupportInitializeNotification initNotif = sender as ISupportInitializeNotification;
            if (initNotif != null)
            {
                initNotif.Initialized -= new EventHandler(ResolvedSourceInitialized_Initialized);
            }

            if (_resolvedDeferredList != null)
            {
                IList deferredList = _resolvedDeferredList;
                _resolvedDeferredList = null;
                AssignListInternal(deferredList);
            }
        }

        private void AttachToList()
        {
            if (BindingListInternal != null)
            {
                BindingListInternal.ListChanged += new ListChangedEventHandler(BindingListInternal_ListChanged);
            }
        }
        private void DetachFromList()
        {
            if (BindingListInternal != null)
            {
                BindingListInternal.ListChanged -= new ListChangedEventHandler(BindingListInternal_ListChanged);
            }
        }

        private void BindingListInternal_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnListChanged(e);
        }

        /// <summary>
        /// Derives actual data source object from specified value, trying to extract
        /// instance from Type and extracting actual list instance from inderlying 
        /// data souce instance.
        /// </summary>
        /// <param name="dataSource">Data source object.</param>
        /// <returns>Resolved data source object.</returns>
        internal static object GetResolvedSource(object dataSource, string dataMember)
        {
            object actualDataSource = dataSource;
            // First check if we have an actual Type.
            if (actualDataSource is Type)
            {
                // It is a type, just to make sense of it ;)
                actualDataSource = CreateListFromType((Type)actualDataSource);
            }

            // Now pull out actual source from our data source.
            return GetActualSourceFromInstance(actualDataSource, dataMember);
        }

        /// <summary>
        /// An IListSource type, or a type that is both ITypedList and IList, is instantiated
        /// through its parameterless constructor. Any other type gets an empty BindingList of its
        /// derived item type.
        /// </summary>
        private static IList CreateListFromType(Type type)
        {
            if (typeof(IListSource).IsAssignableFrom(type))
            {
                // Instantiate and use actual list.

                IListSource actSource = (IListSource)Activator.CreateInstance(type);
                return actSource.GetList();
            }
            else if (typeof(ITypedList).IsAssignableFrom(type) &&
                        typeof(IList).IsAssignableFrom(type))
            {
                // Instantiate and assume it to be actual DS
                return (IList)Activator.CreateInstance(type);
            }
            else
            {
                // Determine item type ourselves and create new instance
                Type itemType = DetermineItemTypeForDataSource(type, null);
                return CreateBindingList(itemType);
            }
        }

        /// <summary>
        /// Derives actual data member data source.
        /// </summary>
        /// <param name="instance">Init data source.</param>
        /// <param name="dataMember">Data member to get value of.</param>
        /// <returns>Derived data source.</returns>
        private static object GetActualSourceFromInstance(object instance, string dataMember)
        {
            // A Type passed in directly is not instantiated here; GetResolvedSource turns it into
            // a list first.
            if (instance == null || instance is Type)
            {
                return null;
            }

            // If instance is a list source then from that
            // get the actual list.
            object datasourceInstance = instance is IListSource ? 
                ((IListSource)instance).GetList() : instance;

            if (string.IsNullOrEmpty(dataMember))
            {
                return datasourceInstance;
            }

            PropertyDescriptor propDesc = GetListOrTypeItemProperties(datasourceInstance).Find(dataMember, true);
            if (propDesc == null)
            {
                throw new ArgumentException("DataMember");
            }

            // For a list the DataMember is read from the list's first item, so an empty list
            // resolves to null. An unknown member name throws, while a null property value gives
            // null.
            if (datasourceInstance is IEnumerable)
            {
                datasourceInstance = GetFirstItem((IEnumerable)datasourceInstance);
            }

            if (datasourceInstance != null)
            {
                object propertyValue = propDesc.GetValue(datasourceInstance);
                if (propertyValue is IListSource)
                {
                    return ((IListSource)propertyValue).GetList();
                }
                else
                {
                    return propertyValue;
                }
            }

            return null;
        }

        internal static PropertyDescriptorCollection GetListOrTypeItemProperties(object list)
        {
            IListSource src = list as IListSource;

            object obj = src != null ? src.GetList() : list;
            if (obj == null) { return new PropertyDescriptorCollection(null, true); }

            ITypedList tl = obj as ITypedList;
            if (tl != null)
            {
                return tl.GetItemProperties(null);
            }
            else if (obj is Type || obj is IEnumerable)
            {
                Type type = DetermineItemTypeForDataSource(obj, null);
                return TypeDescriptor.GetProperties(type);
            }
            else
            {
                return TypeDescriptor.GetProperties(obj);
            }
        }

        private static object GetFirstItem(IEnumerable enumerable)
        {
            if (enumerable == null) { return null; }
            IEnumerator it = enumerable.GetEnumerator();
            return it.MoveNext() ? it.Current : null;
        }

        private static IBindingList CreateBindingList(Type itemType)
        {
            Type listType = typeof(BindingList<>).MakeGenericType(itemType);
            return (IBindingList)Activator.CreateInstance(listType);
        }

        /// <summary>
        /// Checks run in a fixed order. An array type gives its element type (int[] gives int).
        /// Otherwise the runtime type of the first item is used, then the type of a public "Item"
        /// indexer not typed object, so an empty List&lt;T&gt; still gives T. Anything else falls
        /// back to object.
        /// </summary>
        internal static Type DetermineItemTypeForDataSource(object source, string dataMember)
        {
            if (source == null) { return typeof(object); }

            // Extract actual DS from IListSource
            IListSource ils = source as IListSource;
            if (ils != null)
            {
                source = ils.GetList();
            }

            object instance = source;

            // Extract data member
            if (!string.IsNullOrEmpty(dataMember))
            {
                PropertyDescriptor propDesc = GetListOrTypeItemProperties(source).Find(dataMember, true);
                if (propDesc == null) 
                {
                    return typeof(object);
                }
                // The member is read from the source object itself, not from an item. A null value
                // falls back to the property's declared type.
                instance = propDesc.GetValue(source);
                
                // Type can be null. Because property might be of type array/IList,
                // where derived Type can't be used as a source. Instead we need derive
                // List<T> out of propery type and then get actual source ourselves.
                if (instance == null)
                {
                    instance = propDesc.PropertyType;
                }
            }

            Type dataType;
            if (instance is Type)
            {
                dataType = (Type)instance;
                instance = null;
            }
            else
            {
                dataType = instance.GetType();
            }

            // Check if source type is an array type.
            if (typeof(Array).IsAssignableFrom(dataType))
            {
                return dataType.GetElementType();            
            }

            object item;
            if (instance is IEnumerable)
            {
                item = GetFirstItem((IEnumerable)instance);
                if (item != null) { return item.GetType(); }
            }

            // Try to get items from generic List<T>
            if (typeof(IList).IsAssignableFrom(dataType))
            {
                PropertyInfo[] properties = dataType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                if (properties != null)
                {
                    foreach(PropertyInfo propInfo in properties)
                    {
                        if (propInfo.Name == "Item" && propInfo.PropertyType != typeof(object)
                            && propInfo.GetIndexParameters().Length > 0)
                        {
                            return propInfo.PropertyType;
                        }
                    }
                }                
            }

            return typeof(object);
        }

        private static ConstructorInfo GetDefaultPublicCtor(Type type)
        {
            if (type == null) { return null; }
            return type.GetConstructor(Type.EmptyTypes);
        }

        private static PropertyDescriptorCollection GetItemProperties(
            object obj, PropertyDescriptor[] listAccessors, int startIdx)
        {
            if (obj == null)
            {
                return new PropertyDescriptorCollection(null);
            }

            // An ITypedList gets the remaining accessors sliced from startIdx. For example, 3
            // accessors and startIdx 1 pass the last 2 on, and startIdx 3 passes null.
            if (obj is ITypedList)
            {
                // SPECIAL CASE - 
                // If the supplied DataSource is an ITypedList,
                // don't do the default behavior (looking at the first element
                // in the list) because the data may not exist
                // (e.g. strongly-typed DataSets with multiple tables)

                PropertyDescriptor[] accessors = null;
                if (listAccessors == null || listAccessors.Length == 0 || startIdx == 0)
                {
                    accessors = listAccessors;
                }
                else if (startIdx >= listAccessors.Length)
                {
                    accessors = null;
                }
                else
                {
                    accessors = new PropertyDescriptor[listAccessors.Length - startIdx];
                    Array.Copy(listAccessors, startIdx, accessors, 0, accessors.Length);
                }
                return ((ITypedList)obj).GetItemProperties(accessors);
            }

            PropertyDescriptorCollection props = GetListOrTypeItemProperties(obj);

            // With no accessors left, the properties of this level are the answer. Each accessor
            // moves one level deeper, through the first item's value when the object is a
            // non-empty list.
            if (listAccessors == null || listAccessors.Length == 0 || startIdx >= listAccessors.Length)
            {
                return props;
            }

            PropertyDescriptor listAccessor = props.Find(
                listAccessors[startIdx].Name, true);
            if (listAccessor == null)
            {
                // A name that no property matches yields an empty collection, not an exception.
                return new PropertyDescriptorCollection(null);
            }

            #region Second bullet

            //  The next step is a little tricky:
            //  Check if if's the last descriptor, so we can extract info out of
            //  current list
            if (obj is IEnumerable)
            {
                // Try to get value from the first available item in the list.
                object itemSource = GetFirstItem((IEnumerable)obj);
                if (itemSource != null)
                {
                    object itemValue = listAccessor.GetValue(itemSource);
                    // Last accessor descriptor in the sequence? - extract descriptors
                    // out of the item of the list.
                    return GetItemProperties(itemValue, listAccessors, startIdx + 1);
                }
            }
            #endregion Second bullet

            return GetItemProperties(listAccessor.GetValue(obj), listAccessors, startIdx + 1);            
        }

        private void ApplyFilter()
        {
            // Filters are applied only when initialized and when the list supports filtering.
            // Otherwise the string is kept and replayed by AssignListInternal.
            if (IsInitialized && BindingListViewInternal != null && BindingListViewInternal.SupportsFiltering)
            {
                BindingListViewInternal.Filter = Filter;
            }
        }
        private void ApplySort()
        {
            if (IsInitialized == false) { return; }

            ListSortDescriptionCollection descriptions = GetSortDescriptionsFromString(Sort);

            // Advanced sorting takes every description. Simple sorting uses only the first, and
            // any further keys are ignored.
            if (BindingListViewInternal != null && BindingListViewInternal.SupportsAdvancedSorting)
            {
                // An empty or blank Sort removes the list's current sort instead of leaving it in
                // place.
                if (descriptions.Count != 0)
                {
                    BindingListViewInternal.ApplySort(descriptions);
                }
                else
                {
                    BindingListViewInternal.RemoveSort();
                }

            }
            else if (BindingListInternal != null && BindingListInternal.SupportsSorting)
            {
                if (descriptions.Count != 0)
                {
                    ListSortDescription lsd = descriptions[0];
                    BindingListInternal.ApplySort(lsd.PropertyDescriptor, lsd.SortDirection);
                }
                else
                {
                    BindingListInternal.RemoveSort();
                }
            }
        }

        /// <summary>
        /// Parses a comma or semicolon separated list of names, each optionally bracketed and
        /// followed by ASC or DESC. Example: "[Start Time] DESC, Subject" gives Start Time
        /// descending and Subject ascending. A name the list does not expose throws.
        /// </summary>
        private ListSortDescriptionCollection GetSortDescriptionsFromString(string sort)
        {
            Collection<ListSortDescription> sortDescriptions = new Collection<ListSortDescription>();

            if (!string.IsNullOrEmpty(sort) && sort.Trim() != "")
            {
                PropertyDescriptorCollection props = GetListOrTypeItemProperties(ListInternal);
                int pos = 0;
                pos = SkipWhitespace(sort, pos);
                while (pos < sort.Length)
                {
                    // This method also advances 'pos' to the next significant character in the input string
                    bool descending;
                    string expr = ExtractSortIdentifier(sort, ref pos, out descending);

                    // Any character after an identifier other than ',' or ';' is not consumed. The
                    // next pass then reads an empty name, which throws, so the loop cannot spin
                    // forever.
                    if (pos < sort.Length)
                    {
                        // Make sure we advance the pointer, we're about to read the next sort string.
                        // Regular sort strings have a comma separator and a direction modifier.
                        // Databound sort strings don't, so we read the string greedily.

                        if (sort[pos] == ',' || sort[pos] == ';')
                        {
                            pos++;
                            // Advance to the next significant character in the input string.
                            pos = SkipWhitespace(sort, pos);
                        }
                    }
                    // Don't ignore the 'ignoreCase' flag. 
                    PropertyDescriptor propDesc = props.Find(expr, true);
                    if (propDesc == null)
                    {
                        throw new ArgumentNullException("Sort");
                    }
                    ListSortDescription sortDesc = new ListSortDescription(
                        propDesc, descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
                    sortDescriptions.Add(sortDesc);
                }
            }
            if (sortDescriptions.Count > 0)
            {
                ListSortDescription[] lsds = new ListSortDescription[sortDescriptions.Count];
                sortDescriptions.CopyTo(lsds, 0);
                return new ListSortDescriptionCollection(lsds);
            }
            else
            {
                return new ListSortDescriptionCollection();
            }
        }
        private string GetSortStringFromDescriptions(ListSortDescriptionCollection sortDescriptions)
        {
            if (sortDescriptions == null || sortDescriptions.Count == 0)
            {
                // No descriptions gives null rather than "", which matches the cleared state set
                // by RemoveSort.
                return null;
            }
            string result = "";
            foreach(ListSortDescription description in sortDescriptions)
            {
                if (result.Length != 0)
                {
                    result += ", ";
                }
                result += GetSortStringFromDescription(description.PropertyDescriptor, description.SortDirection);
            }
            return result;
        }
        private string GetSortStringFromDescription(PropertyDescriptor property, 
            ListSortDirection direction)
        {
            string sd = property.Name;
            if (direction == ListSortDirection.Descending)
            {
                sd += " DESC";
            }
            return sd;
        }

        // Advance to the next non-white-space character in the input string.
        // Returns pos if pos is out-of-range, otherwise returns the new position.
        private static int SkipWhitespace(string text, int pos)
        {
            if (pos < 0 || pos >= text.Length)
            {
                return pos;
            }

            // Find the next non-whitespace character:
            int i;
            for (i = pos; i < text.Length; i++)
            {
                if (!IsWhiteSpace(text[i])) break;
            }
            return i;
        }

        // Returns true if the specified character is whitespace. Semicolon and comma
        // are not whitespace as far as we are concerned - they delimit sort expressions.
        private static bool IsWhiteSpace(char c)
        {
            return Char.IsWhiteSpace(c);
        }

        // pos indicates the current position. After the method returns,
        // pos points to the character just after the read identifier
        private static string ExtractSortIdentifier(string text, ref int pos, out bool descending)
        {
            descending = false;

            string identifier = "";
            int start = pos;
            bool isBracketed;

            isBracketed = text[pos] == '[';
            if (isBracketed == true)
            {
                pos++;
            }

            // This flag handles the following case: the caller may pass
            // a string like "lastname , firstname". We should ignore blanks before
            // and after the separator ','.
            bool previousWasWhiteSpace = true;
            int wordStart = -1;
            // Expression is completely read when we find the start of the postfix-modifier,
            // i.e. ' ' or ']', or when we find the start of the suffix-modifier (a comma).
            // Whitespace check is somewhat redundant, but is there to offer the flexiblity of
            // a sort string like "LastName desc, FirstName"

            bool ready = false;
            while (!ready && pos < text.Length)
            {
                char c = text[pos];

                if (isBracketed == true)
                {
                    // Handle escape sequences - we only escape ']'
                    if (c == '\\' && pos < text.Length - 1 && text[pos + 1] == ']')
                    {
                        goto Advance;
                    }

                    // Expression is read if we find ']'
                    // AccessViolation above shouldn't hit since we first check to see bracketed = true.
                    if (c == ']' && (pos > start && text[pos - 1] != '\\'))
                    {
                        ready = true;
                        goto Advance;
                    }
                }

                bool isWhiteSpace = IsWhiteSpace(c);
                bool isLetterOrDigit = IsLetterOrDigit(c);

                // Outside brackets any character other than a letter, digit, '_' or whitespace
                // ends the name.
                if (isBracketed == false && !isLetterOrDigit && !isWhiteSpace)
                {
                    break;
                }

                if (isLetterOrDigit == true)
                {
                    if (previousWasWhiteSpace == true) { wordStart = pos; }
                }

                previousWasWhiteSpace = isWhiteSpace;

                identifier += c;

            Advance:
                pos++;
            }

            // Read direction modifier (ASC or DESC) if appropriate.

            // Assume no sort modifer exists.
            string modifier = "";

            // Direction modifier can only exist if identifier is not bracketed or
            // if it is legitimately closed with ']'.
            if (isBracketed == true)
            {
                // If we stopped at closing ']'.
                if (ready == true)
                {
                    // Advance to the next significant character in the input string.
                    pos = SkipWhitespace(text, pos);

                    // Greedily read identifier characters.
                    while (pos < text.Length && IsLetterOrDigit(text[pos]) == true)
                    {
                        modifier += text[pos];
                        pos++;
                    }
                }
            }
            else
            {
                // If identifier is not bracketed but blank exists, it still may
                // contain modifier. We should remove it from bindable member expression.
                // assumes ASC or DESC is at the end of the string.
                if (start != wordStart)
                {
                    modifier = text.Substring(wordStart, pos - wordStart);
                    modifier = modifier.Trim();
                }
            }

            // If we hit a comma or semicolon without reading any whitespace characters
            // e.g. ApplecartVisible;Expiration, then the modifier string is blank.

            descending = String.Compare(modifier, "DESC", true) == 0;
            bool ascending = !descending && String.Compare(modifier, "ASC", true) == 0;

            // Trim back blanks if there are no modifiers.
            // Should not trim backspace with bracketed value
            identifier = identifier.Trim();
            if (descending == true || ascending == true)
            {
                // backtrack:
                if (isBracketed == false)
                {
                    identifier = identifier.Substring(0, identifier.Length - modifier.Length).Trim();
                }
            }
            return identifier;
        }

        private static bool IsLetterOrDigit(char c)
        {
            return Char.IsLetterOrDigit(c) || c == '_';
        }

        #endregion Private Methods

        #region ISupportInitialize Members

        void ISupportInitialize.BeginInit()
        {
            _initializing = true;
        }

        /// <summary>
        /// EndInit without a matching BeginInit does nothing and raises no Initialized.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            if (_initializing)
            {
                _initializing = false;

                if (_sourceLoadDeferred)
                {
                    _sourceLoadDeferred = false;
                    ReDetermineSourceRequest();
                }

                // Initialized is raised after the deferred source has been resolved, so listeners
                // see the final list.
                if (Initialized != null)
                {
                    Initialized(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region ISupportInitializeNotification Members
        event EventHandler ISupportInitializeNotification.Initialized
        {
            add { Initialized += value; }
            remove { Initialized -= value; }
        }

        private bool IsInitialized
        {
            get
            {
                // The component counts as initialized only when both gates are open: the owner
                // page has passed PreLoad (or the constructor or design mode opened that gate
                // early, or there is no owner control and so no page to wait for), and no
                // BeginInit/EndInit block is pending. While either gate is closed, source changes
                // only set _sourceLoadDeferred.
                return (_ASPIsPagePreLoaded || OwnerControl == null) && !_initializing;
            }
        }
        bool ISupportInitializeNotification.IsInitialized
        {
            get
            {
                return IsInitialized;
            }
        }
        
        event EventHandler Initialized;

        #endregion

        #region IBindingList Members
        void IBindingList.AddIndex(PropertyDescriptor property)
        {
            if (BindingListInternal != null)
            {
                BindingListInternal.AddIndex(property);
            }
            else
            {
                throw new NotSupportedException("AddIndex");                
            }
        }

        void IBindingList.RemoveIndex(PropertyDescriptor property)
        {
            if (BindingListInternal != null)
            {
                BindingListInternal.RemoveIndex(property);
            }
            else
            {
                throw new NotSupportedException("RemoveIndex");
            }
        }

        #endregion

        #region Should[De]Serialize/Reset

        [Obfuscation(Exclude = true)]
        private bool ShouldSerializeAllowNew()
        {
            return !_allowNewExplicit;
        }

        [Obfuscation(Exclude = true)]
        private bool ShouldSerializeFilter()
        {
            return !string.IsNullOrEmpty(Filter);
        }

        [Obfuscation(Exclude = true)]
        private bool ShouldSerializeSort()
        {
            return !string.IsNullOrEmpty(Sort);
        }

        #endregion Should[De]Serialize/Reset

        #region ASP.NET specific

        private string _dataSourceID = "";
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DataSourceID
        {
            get
            {
                // A null assignment reads back as "", which ASPHasSourceID treats as no ID.
                if (_dataSourceID == null) { return ""; }
                return _dataSourceID;
            }
            set
            {
                // Setting a non-empty ID drops the direct DataSource without raising
                // DataSourceChanged, and the view's select result takes its place. Even an
                // unchanged value triggers a reload.
                _dataSourceID = value;

                if (!string.IsNullOrEmpty(_dataSourceID))
                {
                    _dataSource = null;
                }

                ReDetermineSourceRequest();
            }
        }

        internal Control OwnerControl
        {
            get
            {
                return _aspOwnerControl;
            }
            set
            {
                if (_aspOwnerControl != value)
                {
                    // The owner can be changed only before the page gate opens. After that its
                    // Init and PreLoad hooks would have no effect.
                    if (ASPIsPagePreLoaded)
                    {
                        throw new InvalidOperationException(
                            "Can't change OwnerControl at this stage of life cycle.");
                    }

                    ASPDetachFromOwnerControl();
                    _aspOwnerControl = value;
                    ASPAttachToOwnerControl();
                }
            }
        }
        
        private bool ASPHasSourceID
        {
            get { return !string.IsNullOrEmpty(DataSourceID); }
        }
        
        /// <summary>
        /// Control.DesignMode is protected, so it is read through reflection. Any lookup that
        /// fails, or a property that is not bool, counts as not design mode.
        /// </summary>
        private bool ASPIsDesignMode
        {
            get
            {
                if (OwnerControl == null) { return false; }
                PropertyInfo propInfo = OwnerControl.GetType().GetProperty("DesignMode", BindingFlags.NonPublic |
                    BindingFlags.Public | BindingFlags.Instance);
                if (propInfo == null || !typeof(bool).Equals(propInfo.PropertyType)) { return false; }
                return (bool)propInfo.GetValue(OwnerControl, null);
            }
        }

        private IDataSource ASPGetDataSource(string dataSourceID)
        {
            if (string.IsNullOrEmpty(dataSourceID)) { return null; }
            return ASPFindControl(dataSourceID) as IDataSource;
        }

        private bool ASPIsPagePreLoaded
        {
            get
            {
                return _ASPIsPagePreLoaded;
            }
        }

        private DataSourceView ASPDataView
        {
            get
            {
                return _ASPDataView;
            }
        }
        private DataSourceView ASPGetDataView(string dataSourceID, string dataMember)
        {
            IDataSource dataSource = ASPGetDataSource(dataSourceID);
            if (dataSource == null) { return null; }

            return dataSource.GetView(dataMember);
        }

        private Control ASPFindControl(string dataSourceID)
        {
            if (string.IsNullOrEmpty(dataSourceID) || OwnerControl == null)
            {
                return null;
            }

            Page page = OwnerControl.Page;
            Control parentCtrl = OwnerControl;
            // The ID is looked up in each enclosing naming container in turn, walking up to the
            // page. The nearest match wins.
            do
            {
                // Find parent naming container
                parentCtrl = parentCtrl.NamingContainer;

                // Bail out if there is no parent
                if (parentCtrl == null) { return null; }

                // Search for the control
                Control resultCtrl = parentCtrl.FindControl(dataSourceID);
                if (resultCtrl != null) { return resultCtrl; }

                // Stop when we have reached the top level - the page itself.
            }
            while (parentCtrl != page);

            return null;
        }

        private DataSourceSelectArguments ASPCreateSelectArguments(DataSourceView view)
        {
            DataSourceSelectArguments dsa = new DataSourceSelectArguments();
            return dsa;
        }

        private void ASPReDetermineSourceCallback(IEnumerable data)
        {
            _aspSelectResult = data;
            ReDetermineSource();
        }

        private void ASPAttachToOwnerControl()
        {
            if (OwnerControl != null)
            {
                OwnerControl.Init += new EventHandler(OwnerControl_Init);
            }
        }

        private void ASPDetachFromOwnerControl()
        {
            if (OwnerControl != null)
            {
                OwnerControl.Init -= new EventHandler(OwnerControl_Init);
                if (OwnerControl.Page != null)
                {
                    OwnerControl.Page.PreLoad -= new EventHandler(Page_PreLoad);
                }
            }
        }

        /// <summary>
        /// Init fires once per hook. In design mode PreLoad is not waited for, and the gate opens
        /// here.
        /// </summary>
        private void OwnerControl_Init(object sender, EventArgs e)
        {
            ASPDetachFromOwnerControl();

            // Check if we are at a design mode. Bail out early if so.
            if (ASPIsDesignMode)
            {
                _ASPIsPagePreLoaded = true;
                ReDetermineSourceRequest();
                return;
            }

            if (OwnerControl.Page != null)
            {
                OwnerControl.Page.PreLoad += new EventHandler(Page_PreLoad);
            }
        }

        /// <summary>
        /// The PreLoad hook is removed first so it fires only once. Opening the gate then lets the
        /// deferred source be resolved.
        /// </summary>
        private void Page_PreLoad(object sender, EventArgs e)
        {
            ASPDetachFromOwnerControl();

            // Finish with pre-init.
            _ASPIsPagePreLoaded = true;

            ReDetermineSourceRequest();
        }

        /// <summary>
        /// Inserts send only writable columns. Read-only keys and read-only data are left out, so
        /// keys generated by the store are not sent.
        /// </summary>
        private void ASPProcessItemAdded(object item)
        {
            if (item == null || ASPDataView == null || !ASPDataView.CanInsert) { return; }
            DataSourceViewOperationCallback callback = new DataSourceViewOperationCallback(ASPInsertCallback);

            // Get item values, skipping PK (most likely they are auto-generated)
            Dictionary<string, object> values = GetItemValues(item, PropertyKindEnum.AnyWritable);
            values = AdjustItemValuesForSource(values);
            
            ASPDataView.Insert(values, callback);
        }

        /// <summary>
        /// Returning true tells the view that the exception was handled. Rethrowing first means any
        /// failure surfaces to the caller instead.
        /// </summary>
        private bool ASPInsertCallback(int affectedRecords, Exception ex)
        {
            if (ex != null) { throw ex; }
            return true;
        }

        /// <summary>
        /// Nothing happens for a null item, when no view is attached, or when the view refuses
        /// deletes.
        /// </summary>
        private void ASPProcessItemDeleted(object item)
        {
            if (item == null || ASPDataView == null || !ASPDataView.CanDelete) { return; }

            // For backward compatibility I should always get old values when binding
            // semantics requires it.
            Dictionary<string, object> oldValues = AdjustItemValuesForSource(
                    GetItemValues(item, PropertyKindEnum.AnyData));

            Dictionary<string, object> pKeys = AdjustItemValuesForSource(
                GetItemValues(item, PropertyKindEnum.PrimaryKey));

            DataSourceViewOperationCallback callback = new DataSourceViewOperationCallback(ASPDeleteCallback);
            ASPDataView.Delete(pKeys, oldValues, callback);
        }

        private bool ASPDeleteCallback(int affectedRecords, Exception ex)
        {
            if (ex != null) { throw ex; }
            return true;
        }

        /// <summary>
        /// The update sends three sets: writable values, keys, and old values. Old values come from
        /// the BeginEdit snapshot when one exists, otherwise from the current values.
        /// </summary>
        private void ASPProcessItemUpdated(object item)
        {
            if (item == null || ASPDataView == null || !ASPDataView.CanUpdate) { return; }

            Dictionary<string, object> values = AdjustItemValuesForSource(
                GetItemValues(item, PropertyKindEnum.AnyWritable));

            Dictionary<string, object> pKeys = AdjustItemValuesForSource(
                GetItemValues(item, PropertyKindEnum.PrimaryKey), false);

            Dictionary<string, object> oldValues = AdjustItemValuesForSource(
                GetOldItemValues(item, PropertyKindEnum.Any));
            DataSourceViewOperationCallback callback = new DataSourceViewOperationCallback(ASPUpdateCallback);

            ASPDataView.Update(pKeys, values, oldValues, callback);
        }
        private bool ASPUpdateCallback(int affectedRecords, Exception ex)
        {
            if (ex != null) { throw ex; }
            return true;
        }

        /// <summary>
        /// Property descriptors come from the current list, not from the item's own type, so the
        /// keys match the bound column names. DBNull is turned into null here and back into DBNull
        /// later by AdjustItemValuesForSource.
        /// </summary>
        private Dictionary<string, object> GetItemValues(object item, PropertyKindEnum propKinds)
        {
            if (item == null) { return null; }
            PropertyDescriptorCollection propDescs = GetItemProperties(null);
            Dictionary<string, object> values = new Dictionary<string, object>(propDescs.Count);
            object val;
            foreach (PropertyDescriptor prop in propDescs)
            {
                if (IncludeProperty(prop, propKinds))
                {
                    val = prop.GetValue(item);
                    // Replace DBNull with nulls.
                    val = DBNull.Value == val ? null : val;
                    values[prop.Name] = val;
                }
            }
            return values;
        }

        /// <summary>
        /// Keeps only entries whose name still matches a property of the current list, compared
        /// ignoring case, and whose kind is in propKinds.
        /// </summary>
        private Dictionary<string, object> FilterItemValues(Dictionary<string, object> itemValues,
            PropertyKindEnum propKinds)
        {
            if (itemValues == null) { return null; }
            PropertyDescriptorCollection propDescs = GetItemProperties(null);
            Dictionary<string, object> values = new Dictionary<string, object>(propDescs.Count);
            PropertyDescriptor propDesc;
            foreach (KeyValuePair<string, object> kvp in itemValues)
            {
                propDesc = propDescs.Find(kvp.Key, true);
                if (propDesc != null && IncludeProperty(propDesc, propKinds))
                {
                    values[kvp.Key] = kvp.Value;
                }
            }
            return values;
        }

        private Dictionary<string, object> FilterNotNullItemValues(Dictionary<string, object> itemValues)
        {
            if (itemValues == null) { return null; }

            // Remove nulls or DBNull.Values
            Dictionary<string, object> values = new Dictionary<string, object>(itemValues.Count);
            foreach (KeyValuePair<string, object> kvp in itemValues)
            {
                if (kvp.Value != null && kvp.Value != DBNull.Value)
                {
                    values.Add(kvp.Key, kvp.Value);
                }
            }

            return values;
        }

        /// <summary>
        /// Returns a new dictionary; the input is not changed. A null value becomes DBNull.Value. A
        /// Guid becomes its "D" form, 32 hex digits in 8-4-4-4-12 groups, unless convertGUID is
        /// false. A null dictionary returns null.
        /// </summary>
        private Dictionary<string, object> AdjustItemValuesForSource(Dictionary<string, object> itemValues,
            bool convertGUID)
        {
            if (itemValues == null) { return null; }

            // Replace nulls with DBNull.Values
            Dictionary<string, object> values = new Dictionary<string, object>(itemValues.Count);
            object val;
            foreach (KeyValuePair<string, object> kvp in itemValues)
            {
                val = kvp.Value;
                if (val == null)
                {
                    val = DBNull.Value;
                }
                else if (val is Guid)
                {
                    // Convert since SQL doesn't understand GUIDs
                    if (convertGUID)
                    {
                        val = ((Guid)val).ToString("D");
                    }
                }
                
                values.Add(kvp.Key, val);
            }

            return values;
        }
        private Dictionary<string, object> AdjustItemValuesForSource(Dictionary<string, object> itemValues)
        {
            return AdjustItemValuesForSource(itemValues, true);
        }

        private Dictionary<string, object> GetOldItemValues(object item, PropertyKindEnum propKinds)
        {
            if (item == null) { return null; }
            Dictionary<string, object> oldValues = GetOldValues(item);
            if (oldValues != null) { return FilterItemValues(oldValues, propKinds); }
            return GetItemValues(item, propKinds);
        }

        /// <summary>
        /// A property is a key when its name is in DataKeyNamesInternal, compared ignoring case.
        /// Each property then falls into exactly one of the four flags through its IsReadOnly
        /// value.
        /// </summary>
        private bool IncludeProperty(PropertyDescriptor propDesc, PropertyKindEnum propKinds)
        {
            if (IsPK(propDesc.Name))
            {
                return propDesc.IsReadOnly
                    ? (propKinds & PropertyKindEnum.PrimaryKeyReadOnly) != 0
                    : (propKinds & PropertyKindEnum.PrimaryKeyWritable) != 0;
            }

            return propDesc.IsReadOnly
                ? (propKinds & PropertyKindEnum.DataReadOnly) != 0
                : (propKinds & PropertyKindEnum.DataWritable) != 0;
        }

        private bool IsPK(string name)
        {
            if (string.IsNullOrEmpty(name)) { return false; }
            foreach (string pkName in DataKeyNamesInternal)
            {
                if (string.Compare(pkName, name, true) == 0) { return true; }
            }
            return false;
        }

        private void ASPAttachToView()
        {
            if (ASPDataView != null)
            {
                ASPDataView.DataSourceViewChanged += new EventHandler(ASPDataView_DataSourceViewChanged);
            }
        }
        private void ASPDetachFromView()
        {
            if (ASPDataView != null)
            {
                ASPDataView.DataSourceViewChanged -= new EventHandler(ASPDataView_DataSourceViewChanged);
            }
        }

        private void ASPDataView_DataSourceViewChanged(object sender, EventArgs e)
        {
            ReDetermineSourceRequest();
        }
        #endregion ASP.NET specific

        #region Private old values processing

        /// <summary>
        /// Snapshots taken by BeginEdit, keyed by item reference and used as old values by updates.
        /// </summary>
        private readonly Dictionary<object, Dictionary<string, object>> _oldValuesCache = 
            new Dictionary<object, Dictionary<string, object>>();

        /// <summary>
        /// The snapshot is taken per item reference with every property kind. Calling BeginEdit
        /// again on the same item overwrites the earlier snapshot.
        /// </summary>
        private void StoreOldValues(object item)
        {
            if (item != null)
            {
                _oldValuesCache[item] = GetItemValues(item, PropertyKindEnum.Any);
            }
        }
        private void RemoveOldValues(object item)
        {
            if (item != null) 
            {
                _oldValuesCache.Remove(item); 
            }
        }
        private void ClearOldValues()
        {
            _oldValuesCache.Clear();
        }

        private Dictionary<string, object> GetOldValues(object item)
        {
            Dictionary<string, object> oldValues;
            if (item != null && _oldValuesCache.TryGetValue(item, out oldValues))
            {
                return oldValues;
            }
            return null;
        }

        #endregion Private old values processing
    }
}
