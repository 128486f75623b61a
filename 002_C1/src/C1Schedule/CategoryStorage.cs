using System.ComponentModel;

namespace C1.C1Schedule
{
    /// <summary>
    /// Category storage.
    /// </summary>
    public class CategoryStorage : BaseStorage<Category, CategoryMappingCollection>
    {
        #region constructors
        /// <summary>
        /// Creates a new instance of the <see cref="CategoryStorage"/> class.
        /// </summary>
		/// <param name="scheduleStorage">The <see cref="C1ScheduleStorage"/> being the owner of the object.</param>
        internal CategoryStorage(C1ScheduleStorage scheduleStorage)
            : base(scheduleStorage)
        {
			// CategoryCollection loads the default categories when it is built, so a new storage
			// starts filled. Categories casts Objects back, so it must stay a CategoryCollection.
			Objects = new CategoryCollection(this);
		}
        #endregion constructors

        #region public
        /// <summary>
        /// Gets the collection of categories.
        /// </summary>
		[ParenthesizePropertyName(true)]
		[Description("The collection of categories.")]
		public CategoryCollection Categories
        {
            get { return (CategoryCollection)Objects; }
        }
        #endregion public
    }
}
