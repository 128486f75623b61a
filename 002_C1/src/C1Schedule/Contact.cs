namespace C1.C1Schedule
{
	using System;
	using System.Runtime.Serialization;
	using System.Security.Permissions;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	using Util.Licensing;
	using C1.Util;

	/// <summary>
	/// Contact information.
	/// </summary>
	[Serializable]
	[DefaultProperty("Text")]
	public class Contact : BaseObject
	{
		/// <summary>
		/// Initializes a new instance of the Contact class.
		/// </summary>
		public Contact()
		{
		}

		/// <summary>
		/// Initializes a new instance of the Contact class from the serialization info.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		protected Contact(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
