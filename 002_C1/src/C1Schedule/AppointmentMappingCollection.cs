using System;
using System.IO;
using System.Xml;
using System.Text;

namespace C1.C1Schedule
{
	using System.ComponentModel;
	using C1.C1Schedule.Localization;
	using System.ComponentModel.Design;
	using System.Security.Permissions;

	/// <summary>
	/// Implements a strongly-typed collection of appointment mapping objects.
	/// </summary>
	[ToolboxItem(false)]
	public class AppointmentMappingCollection : MappingCollectionBase<Appointment>
	{
		#region Instance Fields
		/// <summary>
		/// Becomes the parent collection of appointments made by NewItem; it is null until set.
		/// </summary>
		private AppointmentCollection _collection;

		private MappingInfo _body;
		private MappingInfo _end;
		private MappingInfo _location;
		private MappingInfo _start;
		private MappingInfo _subject;
		private MappingInfo _properties;

		#endregion

		public AppointmentMappingCollection()
		{
			// Start and End defaults are captured when the collection is constructed, so End is 15
			// minutes after that moment and does not move later.
			_body = Add(typeof(Appointment), "Body", true, "");
			_end = Add(typeof(Appointment), "End", true, DateTime.Now.AddMinutes(15));
			_location = Add(typeof(Appointment), "Location", true, "");
			_start = Add(typeof(Appointment), "Start", true, DateTime.Now);
			_subject = Add(typeof(Appointment), "Subject", true, "");
			// Mapped as a string of XML holding the remaining properties, and not required, unlike
			// the others.
			_properties = Add(typeof(Appointment), typeof(string), "AppointmentProperties", false, "");
		}

		#region **	overrides

		internal override bool ReadObject(Appointment internalObject, object boundObject, bool raiseChanged)
		{
			bool changed = false;

			// Each setter reports a change; the ternary keeps changed true once any one of them
			// returns true.
			changed = internalObject.SetBody((string)_body.GetPropertyValue(boundObject)) ? true : changed;
			changed = internalObject.SetLocation((string)_location.GetPropertyValue(boundObject)) ? true : changed;
			changed = internalObject.SetSubject((string)_subject.GetPropertyValue(boundObject)) ? true : changed;
			// The cast throws if the bound field holds null or a value that is not a DateTime.
			changed = internalObject.SetStart((DateTime)_start.GetPropertyValue(boundObject)) ? true : changed;
			changed = internalObject.SetEnd((DateTime)_end.GetPropertyValue(boundObject)) ? true : changed;

			if (_properties.IsMapped)
			{
				Object objXml = _properties.GetPropertyValue(boundObject);
				if ((objXml != null) && (objXml is string))
				{
					string strXml = (string)objXml;
					// A blank or whitespace-only XML string leaves the extra properties unchanged.
					if (strXml != null && strXml.Trim() != "")
					{
						XmlDocument xmlDocLoadState = new XmlDocument();
						XmlTextReader xmlReader = new XmlTextReader(new StringReader(strXml));
						xmlReader.DtdProcessing = DtdProcessing.Ignore;
						xmlReader.XmlResolver = null;
						XmlNode xmlNodeProperties = xmlDocLoadState.ReadNode(xmlReader);
						changed = internalObject.PropsFromXml(xmlNodeProperties) ? true : changed;
					}
				}
			}

			// Change notification is raised only when the caller requested it and at least one
			// value really differed.
			return base.ReadObject(internalObject, boundObject, changed ? raiseChanged : false);
		}

		internal override void WriteObject(Appointment internalObject, object boundObject)
		{
			base.WriteObject(internalObject, boundObject);
			_body.SetPropertyValue(boundObject, internalObject.Body);
			_end.SetPropertyValue(boundObject, internalObject.End);
			_location.SetPropertyValue(boundObject, internalObject.Location);
			_start.SetPropertyValue(boundObject, internalObject.Start);
			_subject.SetPropertyValue(boundObject, internalObject.Subject);
			if (_properties.IsMapped)
			{
				StringBuilder stbPropertiesXml = new StringBuilder();
				// The XML writer is never flushed here, so the builder holds only what the writer
				// has already passed on.
				internalObject.PropsToXml(new XmlTextWriter(new StringWriter(stbPropertiesXml)));
				_properties.SetPropertyValue(boundObject, stbPropertiesXml.ToString());
			}
		}

		internal override Appointment NewItem()
		{
			Appointment result = new Appointment();
			result.ParentCollection = this._collection;
			return result;
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// Gets an element that can be used to bind the Appointment.Body in this data source.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Mapping")]
		[Description("Allows the Body property of the appointment to be bound to appropriate field in the data source.")]
		public MappingInfo Body
		{
			get { return _body; }
		}

		/// <summary>
		/// Gets an element that can be used to bind the Appointment.End in this data source.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Allows the End property of the appointment to be bound to appropriate field in the data source.")]
		[Category("Mapping")]
		public MappingInfo End
		{
			get { return _end; }
		}

		/// <summary>
		/// Gets an element that can be used to bind the Appointment.Location in this data source.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Allows the Location property of the appointment to be bound to appropriate field in the data source.")]
		[Category("Mapping")]
		public MappingInfo Location
		{
			get { return _location; }
		}

		/// <summary>
		/// Gets an element that can be used to bind the Appointment.Start in this data source.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Allows the Start property of the appointment to be bound to appropriate field in the data source.")]
		[Category("Mapping")]
		public MappingInfo Start
		{
			get { return _start; }
		}

		/// <summary>
		/// Gets an element that can be used to bind the Appointment.Subject in this data source.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Mapping")]
		[Description("Allows the Subject property of the appointment to be bound to appropriate field in the data source.")]
		public MappingInfo Subject
		{
			get { return _subject; }
		}

		/// <summary>
		/// Gets an element that can be used to bind the Appointment dates in this data source.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Allows the other properties of the appointment to be bound to appropriate field in the data source.")]
		[Category("Mapping")]
		public MappingInfo AppointmentProperties
		{
			get { return _properties; }
		}

		internal AppointmentCollection Collection
		{
			get { return _collection; }
			set { _collection = value; }
		}

		#endregion

	}
}
