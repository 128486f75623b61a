/*
 * Writes the storage's categories, labels, resources, statuses, contacts and appointments to a
 * stream as one C1Schedule XML element, and reads them back into the exchanger's collections.
 * Export calls WriteHeader, which opens the root and writes every non-empty list except
 * appointments, then writes the appointments, and WriteFooter closes the root. Import parses the
 * root node and rebuilds each object through its own FromXml, so an element name changed on one
 * side must also change on the other.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Text;

namespace C1.C1Schedule
{
	internal class XmlExchanger : C1ScheduleExchanger
	{
		public XmlExchanger(C1ScheduleStorage storage)
			: base(storage)
		{
		}

		/// <summary>
		/// The output is a C1Schedule root with a version attribute, the sections written by
		/// WriteHeader, then Appointments. A collection with no items gets no element at all.
		/// </summary>
		protected override void ExportInternal(Stream stream)
		{
			XmlTextWriter xtw = new XmlTextWriter(stream, Encoding.UTF8);
			WriteHeader(xtw);

			// With no appointments the Appointments element is left out, and import then finds no
			// Appointment nodes and adds nothing.
			if (_appointments.Count > 0)
			{
				xtw.WriteStartElement("Appointments");
				foreach (Appointment app in _appointments)
					app.ToXml(xtw);
				xtw.WriteEndElement();
			}

			WriteFooter(xtw);
		}

		protected override void ImportInternal(Stream stream)
		{
			using (XmlTextReader xr = new XmlTextReader(stream))
			{
				// DTDs are skipped and no resolver is set, so the reader fetches no external
				// resources while parsing.
				xr.DtdProcessing = DtdProcessing.Ignore;
				xr.XmlResolver = null;
				XmlDocument xd = new XmlDocument();
				// ReadNode returns the first node the reader reaches, so the C1Schedule element
				// has to be that first node.
				XmlNode xn = xd.ReadNode(xr);

				// An empty stream gives null, and any other first node has a different name; both
				// end the import with an IOException.
				if (xn == null || xn.Name != "C1Schedule")
					throw new IOException("Cannot find C1Schedule node.");


				// Each path is relative to the root and is searched separately, so section order
				// in the file does not matter and a missing section yields an empty list.
				XmlNodeList xl = xn.SelectNodes("Categories/Category");
				Category cat;
				foreach (XmlNode xnCat in xl)
				{
					cat = new Category();
					cat.FromXml(xnCat);
					_categories.Add(cat);
				}

				xl = xn.SelectNodes("Labels/Label");
				Label lab;
				foreach (XmlNode xnLab in xl)
				{
					lab = new Label();
					lab.FromXml(xnLab);
					_labels.Add(lab);
				}

				xl = xn.SelectNodes("Resources/Resource");
				Resource res;
				foreach (XmlNode xnRes in xl)
				{
					res = new Resource();
					res.FromXml(xnRes);
					_resources.Add(res);
				}

				xl = xn.SelectNodes("Statuses/Status");
				Status stat;
				foreach (XmlNode xnStat in xl)
				{
					stat = new Status();
					stat.FromXml(xnStat);
					_statuses.Add(stat);
				}

				xl = xn.SelectNodes("Contacts/Contact");
				Contact cont;
				foreach (XmlNode xnCont in xl)
				{
					cont = new Contact();
					cont.FromXml(xnCont);
					_contacts.Add(cont);
				}

				xl = xn.SelectNodes("Appointments/Appointment");
				Appointment app;
				foreach (XmlNode xnApp in xl)
				{
					app = new Appointment();
					// The parent collection is attached before FromXml runs, so the appointment
					// already belongs to the storage's appointments while its fields are read.
					app.ParentCollection = _storage.AppointmentStorage.Appointments;
					app.FromXml(xnApp);
					_appointments.Add(app);
				}
			}
		}

		/// <summary>
		/// Opens the root element and leaves it open for the appointments; WriteFooter must be
		/// called afterwards to close it.
		/// </summary>
		private void WriteHeader(XmlWriter writer)
		{
			writer.WriteStartElement("C1Schedule");
			AssemblyName an = Assembly.GetExecutingAssembly().GetName();
			writer.WriteAttributeString("version", an.Version.ToString());

			if (_categories.Count > 0)
			{
				writer.WriteStartElement("Categories");
				foreach (Category cat in _categories)
					cat.ToXml(writer);
				writer.WriteEndElement();
			}

			if (_labels.Count > 0)
			{
				writer.WriteStartElement("Labels");
				foreach (Label lab in _labels)
					lab.ToXml(writer);
				writer.WriteEndElement();
			}

			if (_resources.Count > 0)
			{
				writer.WriteStartElement("Resources");
				foreach (Resource res in _resources)
					res.ToXml(writer);
				writer.WriteEndElement();
			}

			if (_statuses.Count > 0)
			{
				writer.WriteStartElement("Statuses");
				foreach (Status status in _statuses)
					status.ToXml(writer);
				writer.WriteEndElement();
			}

			if (_contacts.Count > 0)
			{
				writer.WriteStartElement("Contacts");
				foreach (Contact cont in _contacts)
					cont.ToXml(writer);
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Closes the root opened by WriteHeader and flushes the buffered output to the stream.
		/// </summary>
		private void WriteFooter(XmlWriter writer)
		{
			writer.WriteEndElement();
			writer.Flush();
		}
	}
}
