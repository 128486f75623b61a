namespace C1.C1Schedule
{
    /// <summary>
    /// NotifyCollectionChangedEventArgs action.
    /// </summary>
    public enum NotifyCollectionChangedAction
    {
        /// <summary>
        /// Item Added.
        /// </summary>
        Add,

        /// <summary>
        /// Item Deleted.
        /// </summary>
        Delete,

        /// <summary>
        /// Item Updated.
        /// </summary>
        Update,

        /// <summary>
        /// Item Removed.
        /// </summary>
        Remove = Delete,

        /// <summary>
        /// Item Replaced.
        /// </summary>
        Replace = Update,

        /// <summary>
        /// Item Moved.
        /// </summary>
        Move,

        /// <summary>
        /// Collection is reseted.
        /// </summary>
        Reset,
    }
}
