/*
 * Smart-tag panel for the web schedule at design time. Each property here reads and writes the
 * same-named property of the component through its TypeDescriptor property descriptor.
 * GetSortedActionItems lists those properties and two methods by name, so the panel looks them up
 * by reflection. The panel can also open the data source editor form and show the about box
 * through the stored control designer.
 */
using C1.Win;
using C1.Web.C1Schedule.Design.DataSourceEditor;
using System.ComponentModel.Design;
using System.Text;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.Design;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Util.Licensing;
using C1.Web.C1Schedule;
using System.Globalization;

namespace C1.Web.C1Schedule.Design
{
	internal class DesignerSmartTags : DesignerActionList
	{
		/// <summary>
		/// This is the designer passed to the about box, set once in the constructor.
		/// </summary>
		private ControlDesigner _ControlDesigner;

		public DesignerSmartTags(IComponent Component, System.Web.UI.Design.ControlDesigner aControlDesigner)
			: base(Component)
		{
			this._ControlDesigner = aControlDesigner;
		}

		private void ShowDesignForm()
		{
		}

		/// <summary>
		/// Any exception thrown while the editor is created or shown is caught here and reported in
		/// a message box with its message and stack trace.
		/// </summary>
		private void ShowDataSourceEditorForm()
		{
			DataSourceEditorForm dv = null;
			try
			{
				dv = new DataSourceEditorForm();
				dv.setInspectedWebSchedule(((C1WebSchedule)Component));
				dv.ShowDialog();
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message + " . " + ex.StackTrace);
			}
		}

		public void About()
		{
			ProviderInfo.ShowAboutBox(_ControlDesigner);
		}

		/// <summary>
		/// Writing through the property descriptor, not the component property directly, lets the
		/// design environment see the change. The name string must match a property on the
		/// component: for an unknown name the indexer returns null and the call throws.
		/// </summary>
		public System.Globalization.CultureInfo Culture
		{
			get { return (System.Globalization.CultureInfo)TypeDescriptor.GetProperties(Component)["Culture"].GetValue(Component); ; }
			set { TypeDescriptor.GetProperties(Component)["Culture"].SetValue(Component, value); }
		}

		/// <summary>
		/// The attribute chooses the editor the panel shows for this flags value.
		/// </summary>
		[Editor(typeof(C1.Util.FlagsEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public C1WebScheduleEditOptions EditOptions
		{
			get { return (C1WebScheduleEditOptions)TypeDescriptor.GetProperties(Component)["EditOptions"].GetValue(Component); ; }
			set { TypeDescriptor.GetProperties(Component)["EditOptions"].SetValue(Component, value); }
		}

		public bool ShowReminderForm
		{
			get { return (bool)TypeDescriptor.GetProperties(Component)["ShowReminderForm"].GetValue(Component); ; }
			set { TypeDescriptor.GetProperties(Component)["ShowReminderForm"].SetValue(Component, value); }
		}

		public bool ShowWorkTimeOnly
		{
			get { return (bool)TypeDescriptor.GetProperties(Component)["ShowWorkTimeOnly"].GetValue(Component); ; }
			set { TypeDescriptor.GetProperties(Component)["ShowWorkTimeOnly"].SetValue(Component, value); }
		}

		public bool ShowStatusBar
		{
			get { return (bool)TypeDescriptor.GetProperties(Component)["ShowStatusBar"].GetValue(Component); ; }
			set { TypeDescriptor.GetProperties(Component)["ShowStatusBar"].SetValue(Component, value); }
		}

		public bool ShowAppointmentToolTip
		{
			get { return (bool)TypeDescriptor.GetProperties(Component)["ShowAppointmentToolTip"].GetValue(Component); ; }
			set { TypeDescriptor.GetProperties(Component)["ShowAppointmentToolTip"].SetValue(Component, value); }
		}

		public Color ColorScheme
		{
			get { return (Color)TypeDescriptor.GetProperties(Component)["ColorScheme"].GetValue(Component); ; }
			set { TypeDescriptor.GetProperties(Component)["ColorScheme"].SetValue(Component, value); }
		}

		public bool ShowNavigationBar
		{
			get { return (bool)TypeDescriptor.GetProperties(Component)["ShowNavigationBar"].GetValue(Component); ; }
			set { TypeDescriptor.GetProperties(Component)["ShowNavigationBar"].SetValue(Component, value); }
		}

		public string TitleText
		{
			get { return (string)TypeDescriptor.GetProperties(Component)["TitleText"].GetValue(Component); ; }
			set { TypeDescriptor.GetProperties(Component)["TitleText"].SetValue(Component, value); }
		}

		public ScheduleViewEnum ViewType
		{
			get { return (ScheduleViewEnum)TypeDescriptor.GetProperties(Component)["ViewType"].GetValue(Component); ; }
			set { TypeDescriptor.GetProperties(Component)["ViewType"].SetValue(Component, value); }
		}

		/// <summary>
		/// The items are rebuilt on each call. Every member name passed as a string must match a
		/// property or method of this class exactly, so a renamed member must also be renamed in
		/// these strings.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection Items = new DesignerActionItemCollection();

			DesignerActionMethodItem dmiShowDataSourceEditorForm = new DesignerActionMethodItem(this, "ShowDataSourceEditorForm", "Set DataStorage properties", "Actions", "");
			Items.Add(dmiShowDataSourceEditorForm);

			// The same variable is reused for every property item below; each item is added to the
			// collection before the variable is reassigned.
			DesignerActionPropertyItem dpiColorScheme = new DesignerActionPropertyItem("ColorScheme", "Change Color Scheme", "Properties", "Change Color Scheme");
			Items.Add(dpiColorScheme);

			DesignerActionHeaderItem dhiProperties = new DesignerActionHeaderItem("Properties");
			Items.Add(dhiProperties);

			dpiColorScheme = new DesignerActionPropertyItem("ViewType", "ViewType", "Properties", "Change ViewType");
			Items.Add(dpiColorScheme);

			dpiColorScheme = new DesignerActionPropertyItem("TitleText", "TitleText", "Properties", "Title text in the navigation bar.");
			Items.Add(dpiColorScheme);

			dpiColorScheme = new DesignerActionPropertyItem("EditOptions", "Edit Options", "Properties", "Actions that allowed to the end-user.");
			Items.Add(dpiColorScheme);

			dpiColorScheme = new DesignerActionPropertyItem("ShowReminderForm", "Show Reminder Form", "Properties", "Show Reminder Form.");
			Items.Add(dpiColorScheme);

			dpiColorScheme = new DesignerActionPropertyItem("ShowWorkTimeOnly", "Display Work Time Only", "Properties", "Show WorkTime Only");
			Items.Add(dpiColorScheme);

			dpiColorScheme = new DesignerActionPropertyItem("ShowStatusBar", "Show Status Bar", "Properties", "Show status bar at the bottom of schedule view.");
			Items.Add(dpiColorScheme);

			dpiColorScheme = new DesignerActionPropertyItem("ShowNavigationBar", "Show Navigation Bar", "Properties", "Show navigation bar at the top of schedule view.");
			Items.Add(dpiColorScheme);

			dpiColorScheme = new DesignerActionPropertyItem("ShowAppointmentToolTip", "Show Appointment ToolTip", "Properties", "Show Appointment ToolTip.");
			Items.Add(dpiColorScheme);

			dpiColorScheme = new DesignerActionPropertyItem("Culture", "Culture", "Properties", "Change Culture");
			Items.Add(dpiColorScheme);


			// The final true also lists About as a designer verb; its display text comes from the
			// localizer.
			Items.Add(new DesignerActionMethodItem(this, "About", C1.Util.Localization.C1Localizer.GetString("About..."), "About", true));        
			return Items;
		}

 
	}
}
