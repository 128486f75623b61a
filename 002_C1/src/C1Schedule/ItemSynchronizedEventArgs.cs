/*
 * Describes one synchronization step between a C1BindingSource and its collection. It holds the
 * storage, the collection item, the matching data-source item and the action taken. All four
 * values are fixed in the constructor and can only be read afterwards.
 */
namespace C1.C1Schedule
{
    using System;

    public class ItemSynchronizedEventArgs : EventArgs
    {
        private readonly object _dataSourceItem;
        private readonly SynchronizationActionEnum _action;
        private readonly C1BindingSource _storage;
        private readonly BasePersistableObject _collectionItem;

        /// <summary>
        /// The arguments are stored as given without checks, so a null passes straight through to
        /// its getter.
        /// </summary>
        public ItemSynchronizedEventArgs(C1BindingSource storage, BasePersistableObject collectionItem, object dataSourceItem, SynchronizationActionEnum action)
        {
            _storage = storage;
            _collectionItem = collectionItem;
            _dataSourceItem = dataSourceItem;
            _action = action;
        }

        public C1BindingSource Storage
        {
            get
            {
                return _storage;
            }
        }

        public object DataSourceItem
        {
            get
            {
                return _dataSourceItem;
            }
        }

        public BasePersistableObject CollectionItem
        {
            get
            {
                return _collectionItem;
            }
        }

        public SynchronizationActionEnum Action
        {
            get
            {
                return _action;
            }
        }
    }
}
