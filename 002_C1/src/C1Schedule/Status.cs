using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace C1.C1Schedule
{
	/// <summary>
	/// Represents the availability (busy, free, tentative, out of office) an appointment shows.
	/// </summary>
	[Serializable]
	public class Status : BaseObject
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Status"/> class.
		/// </summary>
		public Status()
		{
		}

		internal Status(Guid id, StatusTypeEnum type, Color color, string text)
			: base(color, text, text)
		{
			SetId(id);
			SetIndex((int)type);
		}

		/// <summary>
		/// Initializes a new instance from serialized data.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		protected Status(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Represents a collection of <see cref="Status"/> objects.
	/// </summary>
	public class StatusCollection : BaseCollection<Status>
	{
		private static readonly Guid[] _standardIds = new Guid[] {
			new Guid("{2C2E5D8E-3A1F-4B7C-9E61-0A5D7C3B9F10}"),	// Busy
			new Guid("{6F1B9A42-8D3E-4C5A-B2F7-1E9C4D6A8B21}"),	// Free
			new Guid("{A83D6C1E-5B7F-4E29-8C14-3F2B9E7D5A32}"),	// OutOfOffice
			new Guid("{D4E7B2A9-1C6F-4A8D-9B35-7E1C2F8A6D43}") };	// Tentative

		/// <summary>
		/// Initializes a new instance of the <see cref="StatusCollection"/> class.
		/// </summary>
		public StatusCollection()
			: this(null)
		{
		}

		internal StatusCollection(object owner)
			: base(owner)
		{
			LoadDefaults();
		}

		/// <summary>
		/// Gets the standard status of the specified type: the one with its standard Id, otherwise
		/// the one whose Index is the type's value; null for <see cref="StatusTypeEnum.Custom"/>.
		/// </summary>
		public Status this[StatusTypeEnum statusType]
		{
			get
			{
				if (statusType == StatusTypeEnum.Custom)
					return null;
				return this[_standardIds[(int)statusType]] ?? FindByIndex((int)statusType);
			}
		}

		/// <summary>
		/// Initializes the collection with the standard statuses.
		/// </summary>
		public void LoadDefaults()
		{
			Clear();
			Add(new Status(_standardIds[(int)StatusTypeEnum.Free], StatusTypeEnum.Free, PlatformIndependenceHelper.GetColor(0xFFFFFFFFu), "Free"));
			Add(new Status(_standardIds[(int)StatusTypeEnum.Tentative], StatusTypeEnum.Tentative, PlatformIndependenceHelper.GetColor(0xFF8080FFu), "Tentative"));
			Add(new Status(_standardIds[(int)StatusTypeEnum.Busy], StatusTypeEnum.Busy, PlatformIndependenceHelper.GetColor(0xFF0000FFu), "Busy"));
			Add(new Status(_standardIds[(int)StatusTypeEnum.OutOfOffice], StatusTypeEnum.OutOfOffice, PlatformIndependenceHelper.GetColor(0xFF800080u), "Out of Office"));
		}
	}
}
