using System;
using System.Collections;

namespace C1.C1Schedule
{
    /// <summary>
    /// Contains details about a NotifyCollectionChanged event.
    /// </summary>
    public class NotifyCollectionChangedEventArgs : EventArgs
    {
        NotifyCollectionChangedAction _action;
        IList _newItems;
        int _newStartingIndex;
        IList _oldItems;
        int _oldStartingIndex;

        /// <summary>
        /// Initializes a new instance of the NotifyCollectionChangedEventArgs class that describes a Reset change.
        /// </summary>
        /// <param name="action">The action that caused the event (Reset).</param>
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action)
        {
            Initialize(action, null, null, -1, -1);
        }

        /// <summary>
        /// Initializes a new instance of the NotifyCollectionChangedEventArgs class that describes a one-item change.
        /// </summary>
        /// <param name="action">The action that caused the event.</param>
        /// <param name="changedItems">The items affected by the change.</param>
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList changedItems)
            :this(action, changedItems, -1)
        {
        }

        /// <summary>
        /// Initializes a new instance of the NotifyCollectionChangedEventArgs class that describes a one-item change.
        /// </summary>
        /// <param name="action">The action that caused the event.</param>
        /// <param name="changedItem">The changed item.</param>
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, object changedItem)
            :this(action, ConvertToReadOnlyList(changedItem))
        {
        }

        /// <summary>
        /// Initializes a new instance of the NotifyCollectionChangedEventArgs class that describes a one-item Replace event.
        /// </summary>
        /// <param name="action">The action that caused the event (must be Replace).</param>
        /// <param name="newItems">The new item.</param>
        /// <param name="oldItems">The old item.</param>
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList newItems, IList oldItems)
            :this(action, newItems, oldItems, -1)
        {
        }

        /// <summary>
        /// Initializes a new instance of the NotifyCollectionChangedEventArgs class that describes a one-item change or a Reset change.
        /// </summary>
        /// <param name="action">The action that caused the event.</param>
        /// <param name="changedItems">The items affected by the change.</param>
        /// <param name="startingIndex">The index where the change occurred.</param>
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList changedItems, int startingIndex)
        {
            IList newItems = changedItems;
            IList oldItems = changedItems;
            int newIndex = startingIndex;
            int oldIndex = startingIndex;

            if (action == NotifyCollectionChangedAction.Add)
            {
                oldItems = null;
                oldIndex = -1;
            }
            else if (action == NotifyCollectionChangedAction.Remove)
            {
                newItems = null;
                newIndex = -1;
            }

            Initialize(action, newItems, oldItems, newIndex, oldIndex);
        }

        /// <summary>
        /// Initializes a new instance of the NotifyCollectionChangedEventArgs class that describes a one-item change.
        /// </summary>
        /// <param name="action"> The action that caused the event. This can be set to Add or Remove.</param>
        /// <param name="changedItem">The item affected by the change.</param>
        /// <param name="index"> The index where the change occurred.</param>
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, object changedItem, int index)
            :this(action, ConvertToReadOnlyList(changedItem), index)
        {
        }

        /// <summary>
        /// Initializes a new instance of the NotifyCollectionChangedEventArgs class that describes a one-item Replace event.
        /// </summary>
        /// <param name="action">The action that caused the event. This can be set to Add or Remove.</param>
        /// <param name="newItem">The new item.</param>
        /// <param name="oldItem">The old item.</param>
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, object newItem, object oldItem)
            :this(action, ConvertToReadOnlyList(newItem), ConvertToReadOnlyList(oldItem))
        {
        }

        /// <summary>
        /// Initializes a new instance of the NotifyCollectionChangedEventArgs class that describes a multi-item change.
        /// </summary>
        /// <param name="action">The action that caused the event.</param>
        /// <param name="newItems">The new item.</param>
        /// <param name="oldItems">The old item.</param>
        /// <param name="startingIndex">The starting index.</param>
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList newItems, IList oldItems, int startingIndex)
        {
            Initialize(action, newItems, oldItems, startingIndex, startingIndex);
        }
       
        /// <summary>
        /// Initializes a new instance of the NotifyCollectionChangedEventArgs class that describes a one-item change.
        /// </summary>
        /// <param name="action"> The action that caused the event.</param>
        /// <param name="changedItems">The items affected by the change.</param>
        /// <param name="index">The index where the change occurred.</param>
        /// <param name="oldIndex">The old index for the changed item.</param>
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList changedItems, int index, int oldIndex)
        {
            Initialize(action, changedItems, changedItems, index, oldIndex);
        }

        /// <summary>
        /// Initializes a new instance of the NotifyCollectionChangedEventArgs class that describes a one-item change.
        /// </summary>
        /// <param name="action">The action that caused the event.</param>
        /// <param name="changedItem">The item affected by the change.</param>
        /// <param name="index">The index where the change occurred.</param>
        /// <param name="oldIndex">The old index for the changed item.</param>
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, object changedItem, int index, int oldIndex)
            :this(action, ConvertToReadOnlyList(changedItem), index, oldIndex)
        {
        }

        /// <summary>
        /// Initializes a new instance of the NotifyCollectionChangedEventArgs class that describes a one-item event.
        /// </summary>
        /// <param name="action">The action that caused the event.</param>
        /// <param name="newItem">The new item.</param>
        /// <param name="oldItem">The old item.</param>
        /// <param name="index">The index of the event.</param>
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, object newItem, object oldItem, int index)
            :this(action, ConvertToReadOnlyList(newItem), ConvertToReadOnlyList(oldItem), index)
        {
        }

        void Initialize(NotifyCollectionChangedAction action, object newItems, object oldItems, int newIndex, int oldIndex)
        {
            _action = action;
            _newItems = ConvertToReadOnlyList(newItems);
            _oldItems = ConvertToReadOnlyList(oldItems);
            _newStartingIndex = newIndex;
            _oldStartingIndex = oldIndex;

            switch(action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (_newItems == null || _oldItems != null || _oldStartingIndex >= 0)
                        throw new ArgumentException("Add");
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (_oldItems == null || _newItems != null || _newStartingIndex >= 0)
                        throw new ArgumentException("Remove");
                    break;
                case NotifyCollectionChangedAction.Move:
                    if (_oldItems == null || _newItems == null || _newStartingIndex < 0 || _oldStartingIndex < 0)
                        throw new ArgumentException("Move");
                    break;
                case NotifyCollectionChangedAction.Replace:
                    if (_oldItems == null || _newItems == null)
                        throw new ArgumentException("Replace");
                    break;
                case NotifyCollectionChangedAction.Reset:
                    if (_newItems != null || _oldItems != null || newIndex >= 0 || oldIndex >= 0) throw new ArgumentException("Reset");
                    break;
                default:
                    throw new NotSupportedException(action.ToString());
            }
        }

        /// <summary>
        /// Gets the action that caused the event.
        /// </summary>
        public NotifyCollectionChangedAction Action
        {
            get
            {
                return _action;
            }
        }

        /// <summary>
        /// Gets the list of new items involved in the change.
        /// </summary>
        public IList NewItems 
        {
            get
            {
                return _newItems;
            }
        }

        /// <summary>
        /// Gets the index at which the change occurred.
        /// </summary>
        public int NewStartingIndex 
        {
            get
            {
                return _newStartingIndex;
            }
        }

        /// <summary>
        /// Gets the list of items affected by a Replace, Remove, or Move action.
        /// </summary>
        public IList OldItems 
        {
            get
            {
                return _oldItems;
            }
        }

        /// <summary>
        /// Gets the index at which a Move, Remove, or Replace action occurred.
        /// </summary>
        public int OldStartingIndex 
        {
            get
            {
                return _oldStartingIndex;
            }
        }

        static IList ConvertToReadOnlyList(object obj)
        {
            if (obj == null)
                return null;

            IList temp = obj as IList;
            if (temp != null)
            {
                if (!temp.IsReadOnly)
                    temp = ArrayList.ReadOnly(temp);
            }
            else
            {
                temp = ArrayList.ReadOnly(new object[] { obj });
            }

            return temp;
        }
    }
}
