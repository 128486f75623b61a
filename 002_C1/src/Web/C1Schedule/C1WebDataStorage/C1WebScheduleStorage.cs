using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Web.UI;
using C1.C1Schedule;
using C1.Web.C1Schedule.Common;
using C1.Web.C1Schedule.Render;
using C1.Web.C1Input.C1Common.Convertors;

namespace C1.Web.C1Schedule.C1WebDataStorage
{
	/// <summary>
	/// The data of a C1WebSchedule: one storage per kind of object over a shared schedule storage,
	/// the local data file, and the exchange of appointments and lists with the client.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class C1WebScheduleStorage : IStateManager
	{
		private C1WebSchedule parentControl;
		internal C1ScheduleStorage winStorage;
		/// <summary>
		/// Set by every change that came from the client; cleared when the data file is written.
		/// </summary>
		internal bool _needSaveDataTofileValue = false;
		private bool isTrackingViewState;

		private WebAppointmentStorage _AppointmentStorage;
		private WebCategoryStorage _CategoryStorage;
		private WebContactStorage _ContactStorage;
		private WebLabelStorage _LabelStorage;
		private WebResourceStorage _ResourceStorage;
		private WebStatusStorage _StatusStorage;

		internal C1WebScheduleStorage(C1WebSchedule parentControl)
		{
			this.parentControl = parentControl;
			this.winStorage = new C1ScheduleStorage();
		}

		#region ** storages
		/// <summary>
		/// Starts tracking on a storage created after tracking began, so its changes are saved.
		/// </summary>
		private T Tracked<T>(T storage)
		{
			if (isTrackingViewState)
				((IStateManager)storage).TrackViewState();
			return storage;
		}

		[Category("Data"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)), Description("Appointment storage.")]
		public WebAppointmentStorage AppointmentStorage
		{
			get { return _AppointmentStorage ?? (_AppointmentStorage = Tracked(new WebAppointmentStorage(parentControl, winStorage))); }
		}

		[Category("Data"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)), Description("Category storage.")]
		public WebCategoryStorage CategoryStorage
		{
			get { return _CategoryStorage ?? (_CategoryStorage = Tracked(new WebCategoryStorage(parentControl, winStorage))); }
		}

		[Category("Data"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)), Description("Contact storage.")]
		public WebContactStorage ContactStorage
		{
			get { return _ContactStorage ?? (_ContactStorage = Tracked(new WebContactStorage(parentControl, winStorage))); }
		}

		[Category("Data"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)), Description("Label storage.")]
		public WebLabelStorage LabelStorage
		{
			get { return _LabelStorage ?? (_LabelStorage = Tracked(new WebLabelStorage(parentControl, winStorage))); }
		}

		[Category("Data"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)), Description("Resource storage.")]
		public WebResourceStorage ResourceStorage
		{
			get { return _ResourceStorage ?? (_ResourceStorage = Tracked(new WebResourceStorage(parentControl, winStorage))); }
		}

		[Category("Data"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)), Description("Status storage.")]
		public WebStatusStorage StatusStorage
		{
			get { return _StatusStorage ?? (_StatusStorage = Tracked(new WebStatusStorage(parentControl, winStorage))); }
		}
		#endregion

		#region ** local data file
		/// <summary>
		/// Merges the schedule saved at path into the storage. False when there is no such file.
		/// </summary>
		public bool Load(string path)
		{
			if (!File.Exists(path))
				return false;
			winStorage.Import(path, FileFormatEnum.XML);
			return true;
		}

		/// <summary>
		/// Writes the whole schedule to path as XML.
		/// </summary>
		public void Save(string path)
		{
			winStorage.Export(path, FileFormatEnum.XML);
			_needSaveDataTofileValue = false;
		}

		/// <summary>
		/// True when the client changed data that has not been written to the data file yet.
		/// </summary>
		public bool IsNeedSaveDataToFile()
		{
			return _needSaveDataTofileValue;
		}
		#endregion

		#region ** client edits
		/// <summary>
		/// Finds a stored appointment by its Id, or by its Index when the Index field is mapped
		/// (as UpdateStorages of the exchanger matches them). Null when there is none.
		/// </summary>
		private Appointment FindAppointment(object id, object index)
		{
			AppointmentCollection apps = winStorage.AppointmentStorage.Appointments;
			Guid guid;
			if (id != null && Guid.TryParse(id.ToString(), out guid) && guid != Guid.Empty && apps.Contains(guid))
				return apps[guid];
			int i;
			if (index != null && int.TryParse(index.ToString(), out i) && i != -1
				&& winStorage.AppointmentStorage.Mappings.IndexMapping.IsMapped && apps.Contains(i))
				return apps.FindByIndex(i);
			return null;
		}

		private static string GetString(Hashtable h, string key, string defaultValue)
		{
			object o = h[key];
			return o == null ? defaultValue : C1ScheduleDataToWebHelper.c__unescape(o.ToString());
		}

		/// <summary>
		/// Copies the fields the client edits from one appointment to another.
		/// </summary>
		private static void CopyFields(Appointment from, Appointment to)
		{
			to.Subject = from.Subject;
			to.Body = from.Body;
			to.Location = from.Location;
			to.AllDayEvent = false;
			to.Start = from.Start;
			to.Duration = from.Duration;
			to.AllDayEvent = from.AllDayEvent;
			to.Private = from.Private;
			to.ReminderSet = from.ReminderSet;
			to.Label = from.Label;
			to.BusyStatus = from.BusyStatus;
		}

		/// <summary>
		/// Creates the appointment sent by the client, or updates the stored one with the same Id
		/// (an Id of "Generate" asks for a new one). BeforeAppointmentCreate or
		/// BeforeAppointmentUpdate gets the appointment as it will be and can cancel the change.
		/// </summary>
		internal string HandleCreateOrUpdateAppointment(Hashtable h)
		{
			Appointment stored = FindAppointment(h["Id"], h["Index"]);
			Appointment app = new Appointment();
			if (stored != null)
			{
				CopyFields(stored, app);
				app.Id = stored.Id;
				app.Index = stored.Index;
			}
			else
			{
				// A new appointment keeps an Id the client made up for it; "Generate" (or no Id)
				// leaves it the new one.
				Guid guid;
				if (h["Id"] != null && Guid.TryParse(h["Id"].ToString(), out guid) && guid != Guid.Empty)
					app.Id = guid;
			}

			app.Subject = GetString(h, "Subject", app.Subject);
			app.Body = GetString(h, "Body", app.Body);
			app.Location = GetString(h, "Location", app.Location);
			if (h["Start"] != null)
			{
				TimeSpan duration = app.Duration;
				app.Start = C1ScheduleDataToWebHelper.GetDateTimeFromWeb(h["Start"].ToString());
				app.Duration = duration;
			}
			if (h["End"] != null)
				app.End = C1ScheduleDataToWebHelper.GetDateTimeFromWeb(h["End"].ToString());
			if (h["AllDayEvent"] != null)
				app.AllDayEvent = C1ScheduleDataToWebHelper.StrToBool(h["AllDayEvent"].ToString());
			if (h["Private"] != null)
				app.Private = C1ScheduleDataToWebHelper.StrToBool(h["Private"].ToString());
			if (h["ReminderSet"] != null)
				app.ReminderSet = C1ScheduleDataToWebHelper.StrToBool(h["ReminderSet"].ToString());
			string labelId = GetString(h, "LabelId", "");
			if (labelId != "" && winStorage.LabelStorage.Labels.Contains(new Guid(labelId)))
				app.Label = winStorage.LabelStorage.Labels[new Guid(labelId)];
			string statusId = GetString(h, "StatusId", "");
			if (statusId != "" && winStorage.StatusStorage.Statuses.Contains(new Guid(statusId)))
				app.BusyStatus = winStorage.StatusStorage.Statuses[new Guid(statusId)];

			CancelableAppointmentEventArgs args = new CancelableAppointmentEventArgs(app);
			if (stored == null)
				parentControl.OnBeforeAppointmentCreate(args);
			else
				parentControl.OnBeforeAppointmentUpdate(args);
			if (args.CancelEvent)
				return "{\"type_name\":\"CanceledAppointment\",\"Appointment\":" + convertAppointmentToJSONString(stored ?? app) + "}";

			if (stored == null)
				winStorage.AppointmentStorage.Appointments.Add(app);
			else
			{
				stored.BeginEdit();
				CopyFields(app, stored);
				stored.EndEdit();
				app = stored;
			}
			_needSaveDataTofileValue = true;
			return "{\"type_name\":\"UpdatedAppointment\",\"Appointment\":" + convertAppointmentToJSONString(app) + "}";
		}

		/// <summary>
		/// Deletes the stored appointment with the given Id (or Index, when only the Index field
		/// is mapped) unless BeforeAppointmentDelete cancels it.
		/// </summary>
		internal string HandleDeleteAppointment(string id)
		{
			Appointment app = FindAppointment(id, id);
			if (app == null)
				return "{\"type_name\":\"error\",\"message\":\"Appointment " + C1ScheduleDataToWebHelper.c__escape(id) + " not found.\"}";
			CancelableAppointmentEventArgs args = new CancelableAppointmentEventArgs(app);
			parentControl.OnBeforeAppointmentDelete(args);
			if (args.CancelEvent)
				return "{\"type_name\":\"CanceledAppointment\",\"Appointment\":" + convertAppointmentToJSONString(app) + "}";
			app.Delete();
			_needSaveDataTofileValue = true;
			return "{\"type_name\":\"DeletedAppointment\",\"Id\":\"" + app.Id + "\",\"Index\":" + app.Index + "}";
		}
		#endregion

		#region ** JSON for the client
		private static string Quote(string s)
		{
			return "\"" + C1ScheduleDataToWebHelper.c__escape(s ?? "") + "\"";
		}

		internal string convertAppointmentToJSONString(Appointment app)
		{
			StringBuilder sb = new StringBuilder("{");
			sb.Append("\"Id\":\"").Append(app.Id).Append("\"");
			sb.Append(",\"Index\":").Append(app.Index);
			sb.Append(",\"Subject\":").Append(Quote(app.Subject));
			sb.Append(",\"Location\":").Append(Quote(app.Location));
			sb.Append(",\"Body\":").Append(Quote(app.Body));
			sb.Append(",\"Start\":\"").Append(C1ScheduleDataToWebHelper.GetDateTimeForWeb(app.Start)).Append("\"");
			sb.Append(",\"End\":\"").Append(C1ScheduleDataToWebHelper.GetDateTimeForWeb(app.End)).Append("\"");
			sb.Append(",\"Duration\":\"").Append(C1ScheduleDataToWebHelper.GetDurationForWeb(app.Duration)).Append("\"");
			sb.Append(",\"AllDayEvent\":").Append(app.AllDayEvent ? "true" : "false");
			sb.Append(",\"Private\":").Append(app.Private ? "true" : "false");
			sb.Append(",\"ReminderSet\":").Append(app.ReminderSet ? "true" : "false");
			sb.Append(",\"LabelId\":\"").Append(app.Label == null ? "" : app.Label.Id.ToString()).Append("\"");
			sb.Append(",\"StatusId\":\"").Append(app.BusyStatus == null ? "" : app.BusyStatus.Id.ToString()).Append("\"");
			sb.Append(",\"RecurrenceState\":\"").Append(app.RecurrenceState).Append("\"");
			return sb.Append("}").ToString();
		}

		/// <summary>
		/// The appointments (or occurrences) of the shown dates as a JSON array.
		/// </summary>
		public string convertAppointmentsForWeb(AppointmentList appointments)
		{
			StringBuilder sb = new StringBuilder("[");
			for (int i = 0; i < appointments.Count; i++)
			{
				if (i > 0) sb.Append(",");
				sb.Append(convertAppointmentToJSONString(appointments[i]));
			}
			return sb.Append("]").ToString();
		}

		/// <summary>
		/// Categories, contacts, labels, resources and statuses share one JSON shape, which the
		/// client sends back for the lists it edits.
		/// </summary>
		private static string convertObjectsToJSONString<T>(IEnumerable<T> objects) where T : BaseObject
		{
			StringBuilder sb = new StringBuilder("[");
			foreach (T o in objects)
			{
				if (sb.Length > 1) sb.Append(",");
				sb.Append("{\"Id\":\"").Append(o.Id).Append("\",\"Index\":").Append(o.Index);
				sb.Append(",\"Text\":").Append(Quote(o.Text));
				sb.Append(",\"MenuCaption\":").Append(Quote(o.MenuCaption));
				sb.Append(",\"Color\":\"").Append(C1WebColorConverter.ToStringHexColor(o.Color)).Append("\"}");
			}
			return sb.Append("]").ToString();
		}

		public string convertCategoriesToJSONString(CategoryCollection categories)
		{
			return convertObjectsToJSONString(categories);
		}

		public string convertContactsToJSONString(ContactCollection contacts)
		{
			return convertObjectsToJSONString(contacts);
		}

		public string convertLabelsToJSONString(LabelCollection labels)
		{
			return convertObjectsToJSONString(labels);
		}

		public string convertResourcesToJSONString(ResourceCollection resources)
		{
			return convertObjectsToJSONString(resources);
		}

		public string convertStatusesToJSONString(StatusCollection statuses)
		{
			return convertObjectsToJSONString(statuses);
		}
		#endregion

		#region ** IStateManager
		/// <summary>
		/// Slots 0 to 5 hold the appointment, category, contact, label, resource and status
		/// storages; a storage never created keeps a null slot.
		/// </summary>
		private IStateManager[] CreatedStorages()
		{
			return new IStateManager[] { _AppointmentStorage, _CategoryStorage, _ContactStorage, _LabelStorage, _ResourceStorage, _StatusStorage };
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return isTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			isTrackingViewState = true;
			StateSlots.Track(CreatedStorages());
		}

		object IStateManager.SaveViewState()
		{
			return StateSlots.Save(CreatedStorages());
		}

		void IStateManager.LoadViewState(object state)
		{
			StateSlots.Load(new IStateManager[] { AppointmentStorage, CategoryStorage, ContactStorage, LabelStorage, ResourceStorage, StatusStorage }, state);
		}
		#endregion

		public override string ToString()
		{
			return "";
		}
	}
}
