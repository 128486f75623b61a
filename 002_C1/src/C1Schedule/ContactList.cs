namespace C1.C1Schedule
{
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	using Util.Licensing;
	using C1.Util;

	/// <summary>
	/// Represents a collection of the Contact objects.
	/// </summary>
	public class ContactList : BaseList<Contact>
	{
		#region ** ctors
		/// <summary>
		/// The owner is the collection whose contacts this list holds.
		/// </summary>
		internal ContactList(ContactCollection owner) : base(owner)
		{
		}
		internal ContactList(ContactList list) : base(list)
		{
		}
		#endregion

		#region ** object model

		/// <summary>
		/// Owner object for collection.
		/// </summary>
		internal new ContactCollection Owner
		{
			// Valid only when the list was built from a ContactCollection owner.
			get { return (ContactCollection)base._owner; }
		}
		#endregion
	}
}
