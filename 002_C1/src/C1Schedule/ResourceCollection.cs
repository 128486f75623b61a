using System;

namespace C1.C1Schedule
{
	/// <summary>
	/// Contains a collection of <see cref="Resource"/> objects.
	/// </summary>
	public class ResourceCollection: BaseCollection<Resource>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceCollection"/> class.
		/// </summary>
		public ResourceCollection()
			: this(null)
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceCollection"/> class with specified owner.
        /// </summary>
        /// <param name="owner">Owner of the collection.</param>
        internal ResourceCollection(Object owner)
            : base(owner)
        {
        }
    } // ResourceCollection
}
