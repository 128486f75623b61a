/*
 * Moves appointments and their related categories, labels, resources, statuses and contacts
 * between a C1ScheduleStorage and a stream or file, while subclasses supply the format through
 * ExportInternal and ImportInternal. Export fills the protected lists from the storage, taking
 * either everything or only what the given appointments use, runs ExportInternal, then empties the
 * lists. Import starts from empty lists and runs ImportInternal. UpdateStorages then merges
 * whatever the lists hold into the storage, updating matched objects and adding the rest.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace C1.C1Schedule
{
	internal abstract class C1ScheduleExchanger
	{
		protected C1ScheduleStorage _storage;
		protected List<Category> _categories;
		protected List<Label> _labels;
		protected List<Resource> _resources;
		protected List<Status> _statuses;
		protected List<Contact> _contacts;
		/// <summary>
		/// Holds the storage's own collection on a full export, the caller's list on a partial one
		/// and a new list during import; it is null outside those calls.
		/// </summary>
		protected IList<Appointment> _appointments;

		public C1ScheduleExchanger(C1ScheduleStorage storage)
		{
			_storage = storage;
			_categories = new List<Category>();
			_labels = new List<Label>();
			_resources = new List<Resource>();
			_statuses = new List<Status>();
			_contacts = new List<Contact>();
		}

		public void Export(string path)
		{
			using (FileStream fileStream = new FileStream(path, System.IO.FileMode.Create))
			{
				Export(fileStream);
			}
		}
		public void Export(Stream stream)
		{
			_appointments = _storage.AppointmentStorage.Appointments;
			// true copies every stored object, including those no appointment references.
			Preprocess(true);
			ExportInternal(stream);
			_categories.Clear();
			_labels.Clear();
			_resources.Clear();
			_statuses.Clear();
			_contacts.Clear();
			_appointments = null;
		}
		public void Export(string path, IList<Appointment> appointments)
		{
			using (FileStream fileStream = new FileStream(path, System.IO.FileMode.Create))
			{
				Export(fileStream, appointments);
			}
		}
		public void Export(Stream stream, IList<Appointment> appointments)
		{
			_appointments = appointments;
			// false collects only the objects these appointments use.
			Preprocess(false);
			ExportInternal(stream);
			_categories.Clear();
			_labels.Clear();
			_resources.Clear();
			_statuses.Clear();
			_contacts.Clear();
			_appointments = null;
		}
		public void Import(string path)
		{
			using (FileStream fileStream = new FileStream(path, System.IO.FileMode.Open))
			{
				Import(fileStream);
			}
		}
		public void Import(Stream stream)
		{
			// UpdateStorages reads these lists after ImportInternal returns, then resets them.
			_appointments = new List<Appointment>();
			_categories.Clear();
			_labels.Clear();
			_resources.Clear();
			_statuses.Clear();
			_contacts.Clear();
			ImportInternal(stream);
			UpdateStorages();
		}

		protected abstract void ExportInternal(Stream stream);
		protected abstract void ImportInternal(Stream stream);
		
		protected virtual void Preprocess(bool full)
		{
			_categories.Clear();
			_labels.Clear();
			_resources.Clear();
			_statuses.Clear();
			_contacts.Clear();
			if (full)
			{
				_categories.AddRange(_storage.CategoryStorage.Categories);
				_labels.AddRange(_storage.LabelStorage.Labels);
				_resources.AddRange(_storage.ResourceStorage.Resources);
				_statuses.AddRange(_storage.StatusStorage.Statuses);
				_contacts.AddRange(_storage.ContactStorage.Contacts);
			}
			else
			{
				// Contains keeps each object once, so two appointments sharing a label add one
				// entry. A null Label is skipped, but BusyStatus has no null check.
				foreach (Appointment a in _appointments)
				{
					foreach (Category category in a.Categories)
						if (!_categories.Contains(category))
							_categories.Add(category);
					if (a.Label != null && !_labels.Contains(a.Label))
						_labels.Add(a.Label);
					foreach (Resource resource in a.Resources)
						if (!_resources.Contains(resource))
							_resources.Add(resource);
					if (!_statuses.Contains(a.BusyStatus))
						_statuses.Add(a.BusyStatus);
					foreach (Contact contact in a.Links)
						if (!_contacts.Contains(contact))
							_contacts.Add(contact);
				}

			}
		}

		private void UpdateStorages()
		{
			// Supporting objects are merged before the appointment loop, with categories last.
			MergeStorage(_storage.LabelStorage, _labels);
			MergeStorage(_storage.ResourceStorage, _resources);
			MergeStorage(_storage.StatusStorage, _statuses);
			MergeStorage(_storage.ContactStorage, _contacts);
			MergeStorage(_storage.CategoryStorage, _categories);


			foreach (Appointment a in this._appointments)
			{
				Appointment apt = null;
				// Match by Id first. Then match by Index, but only when the storage maps an index
				// field and the index isn't -1.
				if (!a.Id.Equals(Guid.Empty) && _storage.AppointmentStorage.Appointments.Contains(a.Id))
				{
					apt = _storage.AppointmentStorage.Appointments[a.Id];
				}
				else if (_storage.AppointmentStorage.Mappings.IndexMapping.IsMapped && a.Index != -1 &&
					_storage.AppointmentStorage.Appointments.Contains(a.Index))
				{
					apt = _storage.AppointmentStorage.Appointments.FindByIndex(a.Index);
				}
				if (apt != null)
				{
					// The incoming appointment takes the stored one's collection before
					// CopyFrom(a, false) copies its values onto the stored appointment, which
					// stays in place.
					a.ParentCollection = apt.ParentCollection;
					apt.CopyFrom(a, false);
				}
				else
				{
					// An unmatched appointment with an empty Id gets a new Guid only when an Id
					// field is mapped; otherwise it is added with Guid.Empty.
					if (a.Id.Equals(Guid.Empty) && _storage.AppointmentStorage.Mappings.IdMapping.IsMapped)
						a.Id = Guid.NewGuid();
					_storage.AppointmentStorage.Appointments.Add(a);
				}
			}
			_storage.OnAppointmentsLoaded();
			_categories.Clear();
			_labels.Clear();
			_resources.Clear();
			_statuses.Clear();
			_contacts.Clear();
			_appointments = null;
		}

		/// <summary>
		/// Matches an incoming object by Id, then by mapped Index, and only when both fail by Text
		/// compared in upper case, so an imported "work" updates a stored "Work". A match keeps its
		/// identity and receives only Brush, Color, MenuCaption and Text between BeginEdit and
		/// EndEdit. With no match the incoming object itself is added.
		/// </summary>
		private void MergeStorage<T, TMappingCollection>(BaseStorage<T, TMappingCollection> storage, List<T> list)
			where T : BaseObject, new()
			where TMappingCollection : MappingCollectionBase<T>, new()
		{
			foreach (T obj in list)
			{
				T ob = default(T);
				if (!obj.Id.Equals(Guid.Empty) && storage.Objects.Contains(obj.Id))
				{
					ob = storage.Objects[obj.Id];
				}
				else if (storage.Mappings.IndexMapping.IsMapped && obj.Index != -1 &&
					storage.Objects.Contains(obj.Index))
				{
					ob = storage.Objects.FindByIndex(obj.Index);
				}
				else
				{
					foreach (T current in storage.Objects)
					{
						if (current.Text.ToUpper().Equals(obj.Text.ToUpper()))
						{
							ob = current;
							break;
						}
					}
				}
				if (ob != null)
				{
					ob.BeginEdit();
					ob.Brush = obj.Brush;
					ob.Color = obj.Color;
					ob.MenuCaption = obj.MenuCaption;
					ob.Text = obj.Text;
					ob.EndEdit();
				}
				else
				{
					if (obj.Id.Equals(Guid.Empty) && storage.Mappings.IdMapping.IsMapped)
						obj.Id = Guid.NewGuid();
					storage.Objects.Add(obj);
				}
			}
		}

	}
}
