using System;
using System.Xml;

namespace C1.C1Schedule
{
	/// <summary>
	/// C1Schedules provides customized user actions to be performed,
	/// according to a predefined time-schedule provided by the user.
	/// </summary>
	[Serializable]
	public class Action
	{
		// Ctors ------------------------------------------------------------------------
		public Action( Appointment owner )
		{
			_owner = owner;
		}

		/// <summary>
		/// The owner stays null until ParentAppointment is set.
		/// </summary>
		public Action()
		{
		}

		// internal  --------------------------------------------------------------------------
		internal bool FromXml( XmlNode node )
		{
			// Reading an action back from XML always fails, so callers must treat a false result
			// as normal, and none of the node's content is applied to this instance.
			return false;
		}
		internal void ToXml( XmlWriter writer )
		{
			// Only an empty element is written; the enabled flag and owner are not stored.
			writer.WriteStartElement( "Action" );
			writer.WriteEndElement();
		}

		// public API interface ------------------------------------------------------------------

		/// <summary>
		/// The owner of the current Action object.  
		/// </summary>
		public Appointment ParentAppointment
		{
			get
			{
				return _owner;
			}

			set
			{
				// Not serialized, so the owner is null after deserialization and must be set
				// again.
				_owner = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return _enabled;
			}

			set
			{
				_enabled = value;
			}
		}

		// members  --------------------------------------------------------------------------

		// links
		[NonSerialized]
		private Appointment _owner;
		// enabled flag
		private bool _enabled = true;
	}
}
