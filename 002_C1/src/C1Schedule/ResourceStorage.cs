using System.ComponentModel;

namespace C1.C1Schedule
{
    /// <summary>
    /// The resource storage.
    /// </summary>
    public class ResourceStorage : BaseStorage<Resource, BaseObjectMappingCollection<Resource>>
    {
        #region constructors
        /// <summary>
        /// Creates a new instance.
        /// </summary>
		/// <param name="scheduleStorage">The <see cref="C1ScheduleStorage"/> being the owner of the object.</param>
        internal ResourceStorage(C1ScheduleStorage scheduleStorage)
            : base(scheduleStorage)
        {
			// Objects must hold a ResourceCollection because Resources casts it back, and any
			// other collection type here makes that getter throw.
			Objects = new ResourceCollection(this);
		}
        #endregion constructors

        #region public
        /// <summary>
        /// Gets the collection of resources.
        /// </summary>
		[Description("The collection of resources.")]
		[ParenthesizePropertyName(true)]
		public ResourceCollection Resources
        {
            get { return (ResourceCollection)Objects; }
        }
        #endregion public
    }
}
