/*
 * Lets a designer bind each of the schedule's six storages to data. setInspectedWebSchedule builds
 * one tab per storage, and each tab holds a MappingsEditor fed by one shared
 * DataSourceReaderHelper. On OK, ok_Click copies every editor's data source, member and field
 * names back onto its storage, then asks C1DesignerWorker to refresh the designer.
 * setInspectedWebSchedule must run before OK is pressed, because ok_Click walks the _editors array
 * that it creates.
 */
namespace C1.Web.C1Schedule.Design.DataSourceEditor
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using C1.Web.C1Input.C1Common.Design;

	/// <summary>
	/// Dialog of the "Set DataStorage properties" smart tag: one mappings page per storage of the
	/// inspected schedule. OK writes the chosen data sources, members and field names back.
	/// </summary>
	[CLSCompliant(false)]
	internal class DataSourceEditorForm : Form
	{
		/// <summary>
		/// Schedule passed to setInspectedWebSchedule; ok_Click hands it to the designer update.
		/// </summary>
		private C1WebSchedule _schedule;
		private TabControl _tabs = new TabControl();
		/// <summary>
		/// One editor per storage, in the same order as the storages and tab names; null until
		/// setInspectedWebSchedule runs.
		/// </summary>
		private MappingsEditor[] _editors;

		internal DataSourceEditorForm()
		{
			Text = "C1WebSchedule DataStorage";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 420);

			_tabs.SetBounds(6, 6, 348, 370);
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			ok.SetBounds(198, 386, 75, 23);
			cancel.SetBounds(279, 386, 75, 23);
			ok.Click += new EventHandler(ok_Click);
			Controls.AddRange(new Control[] { _tabs, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		internal void setInspectedWebSchedule(C1WebSchedule schedule)
		{
			_schedule = schedule;
			C1.Web.C1Schedule.C1WebDataStorage.C1WebScheduleStorage storage = schedule.DataStorage;
			// This array and the names array below are parallel: names[i] labels the tab and
			// editor of storages[i].
			object[] storages = { storage.AppointmentStorage, storage.CategoryStorage, storage.ContactStorage,
				storage.LabelStorage, storage.ResourceStorage, storage.StatusStorage };
			string[] names = { "Appointments", "Categories", "Contacts", "Labels", "Resources", "Statuses" };
			DataSourceReaderHelper reader = new DataSourceReaderHelper(schedule);
			_editors = new MappingsEditor[storages.Length];
			// Clearing first lets a second call rebuild the six tabs instead of adding six more.
			_tabs.TabPages.Clear();
			for (int i = 0; i < storages.Length; i++)
			{
				TabPage page = new TabPage(names[i]);
				_editors[i] = new MappingsEditor();
				_editors[i].Dock = DockStyle.Fill;
				page.Controls.Add(_editors[i]);
				_tabs.TabPages.Add(page);
				_editors[i].SetStorage(storages[i], names[i], reader);
			}
		}

		/// <summary>
		/// Storages left without a data source keep no field mappings.
		/// </summary>
		private void ok_Click(object sender, EventArgs e)
		{
			foreach (MappingsEditor editor in _editors)
			{
				// The storages have different types, so DataSourceID and DataMember are set by
				// reflection; every storage type must expose both properties for GetProperty to
				// find them.
				Type type = editor._storage.GetType();
				type.GetProperty("DataSourceID").SetValue(editor._storage, editor._isBoundMode ? editor._SelectedDataSourceId : "", null);
				type.GetProperty("DataMember").SetValue(editor._storage, editor._isBoundMode ? editor._SelectedDataMemberId : "", null);
				// Mappings are paired by index, so the i-th selected value lands on the i-th
				// initial mapping; both lists must keep the same order.
				for (int i = 0; i < editor._InitialMappingsList.Count; i++)
					editor._InitialMappingsList[i].MappingName = editor._isBoundMode ? editor._SelectedMappingsValues[i] : "";
			}
			// Called once, after all storages have been written.
			C1DesignerWorker.UpdateDesigner(_schedule, "DataStorage");
		}
	}
}
