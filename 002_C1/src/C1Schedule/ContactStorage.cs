using System.ComponentModel;

namespace C1.C1Schedule
{
	/// <summary>
	/// The contact storage.
	/// </summary>
	public class ContactStorage : BaseStorage<Contact, BaseObjectMappingCollection<Contact>>
	{
		#region constructors
		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="scheduleStorage">The <see cref="C1ScheduleStorage"/> being the owner of the object.</param>
		internal ContactStorage(C1ScheduleStorage scheduleStorage)
			: base(scheduleStorage)
		{
			Objects = new ContactCollection(this);
		}
		#endregion constructors

		#region public
		/// <summary>
		/// Gets the collection of contacts.
		/// </summary>
		[Description("The collection of contacts.")]
		[ParenthesizePropertyName(true)]
		public ContactCollection Contacts
		{
			get { return (ContactCollection)Objects; }
		}
		#endregion public
	}
}
