using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace C1.C1Schedule
{
	/// <summary>
	/// Represents a resource of a schedule. Usually having a specific kind of Resource (e.g. "persons", "meeting rooms" etc.)
	/// is convenient for scheduling purposes.
	/// </summary>
	[Serializable]
	public class Resource: BaseObject
	{
		/// <summary>
		/// Initializes a new <see cref="Resource"/> instance.
		/// </summary>
		public Resource()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new <see cref="Resource"/> instance.
		/// </summary>
		/// <param name="info">The serialization info to use to deserialize the object.</param>
		/// <param name="context">The streaming context.</param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		protected Resource(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	} // Resource
} // namespace C1.C1Schedule
