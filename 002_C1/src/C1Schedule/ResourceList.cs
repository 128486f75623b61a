namespace C1.C1Schedule
{
	/// <summary>
	/// Represents a strongly-typed list of <see cref="Resource"/> objects.
	/// </summary>
	public class ResourceList: BaseList<Resource>
	{
		// constructors
		internal ResourceList(ResourceCollection owner)
			: base(owner)
		{
		}

        internal ResourceList(ResourceList list)
            : base(list)
        {
        }

        /// <summary>
        /// Casts the owner held by the base list back to a ResourceCollection. This throws if the
        /// list was built around an owner of another type.
        /// </summary>
        internal ResourceCollection Owner
        {
            get
            {
                return (ResourceCollection)this._owner;
            }
        }
    } // ResourceList
} // C1.C1Schedule
