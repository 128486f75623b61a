using System;

namespace C1.C1Schedule
{
    /// <summary>
	/// Provides data for an event that occurs after an item is added to or removed from a collection.
	/// </summary>
    /// <typeparam name="T">The type of the collection item.</typeparam>
	internal class BaseCollectionEventArgs<T> : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BaseCollectionEventArgs{T}"/> class.
		/// </summary>
		/// <param name="item">The collection item.</param>
		internal BaseCollectionEventArgs(T item)
			: base()
		{
			this._item = item;
		}

        /// <summary>
        /// Set once by the constructor and exposed read-only, so every handler of the event sees
        /// the same item.
        /// </summary>
        private T _item;

        /// <summary>
		/// Gets the collection item.
		/// </summary>
        internal T Item
        {
            get
            {
                return this._item;
            }
        }
	}
}
