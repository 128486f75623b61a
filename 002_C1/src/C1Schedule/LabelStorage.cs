using System.ComponentModel;

namespace C1.C1Schedule
{
	/// <summary>
	/// The label storage.
	/// </summary>
	public class LabelStorage : BaseStorage<Label, BaseObjectMappingCollection<Label>>
	{
		#region constructors
		/// <summary>
		/// Creates a new instance; the storage starts with the standard labels.
		/// </summary>
		/// <param name="scheduleStorage">The <see cref="C1ScheduleStorage"/> being the owner of the object.</param>
		internal LabelStorage(C1ScheduleStorage scheduleStorage)
			: base(scheduleStorage)
		{
			Objects = new LabelCollection(this);
		}
		#endregion constructors

		#region public
		/// <summary>
		/// Gets the collection of labels.
		/// </summary>
		[Description("The collection of labels.")]
		[ParenthesizePropertyName(true)]
		public LabelCollection Labels
		{
			get { return (LabelCollection)Objects; }
		}
		#endregion public
	}
}
