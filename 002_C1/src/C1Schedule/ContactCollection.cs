namespace C1.C1Schedule
{
	using System.Security.Permissions;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	using Util.Licensing;
	using C1.Util;

	/// <summary>
	/// Represents a collection of Contact objects.
	/// </summary>
	public class ContactCollection : BaseCollection<Contact>
	{
		/// <summary>
		/// Initializes a new instance of the ContactCollection class.
		/// </summary>
		public ContactCollection()
			: this(null)
		{
		}

		/// <summary>
		/// The public constructor passes null, so a standalone collection has no owner.
		/// </summary>
		internal ContactCollection(object owner)
			: base(owner)
		{
		}
	}
}
