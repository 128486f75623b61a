using System.ComponentModel;

namespace C1.C1Schedule
{
    /// <summary>
    /// The status storage.
    /// </summary>
    public class StatusStorage : BaseStorage<Status, BaseObjectMappingCollection<Status>>
    {
        #region constructors
        /// <summary>
        /// Creates a new instance.
        /// </summary>
		/// <param name="scheduleStorage">The <see cref="C1ScheduleStorage"/> being the owner of the object.</param>
        internal StatusStorage(C1ScheduleStorage scheduleStorage)
            : base(scheduleStorage)
        {
			// Objects must hold a StatusCollection because Statuses casts it back, and any other
			// collection type here makes that getter throw.
			Objects = new StatusCollection(this);
		}
        #endregion constructors

        #region public
        /// <summary>
        /// Gets the collection of statuses.
        /// </summary>
		[Description("The collection of statuses.")]
		[ParenthesizePropertyName(true)]
		public StatusCollection Statuses
        {
            get { return (StatusCollection)Objects; }
        }
        #endregion public
    }
}
