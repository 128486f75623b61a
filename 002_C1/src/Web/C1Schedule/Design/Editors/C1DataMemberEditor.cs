/*
 * Design-time drop-down editor that lists the data members available from the data source named by
 * the edited object's DataSourceID property. EditValue first reduces the edited instance to a
 * C1WebSchedule, unwrapping designers, action lists and design-support children. It then fills the
 * list through DataSourceReaderHelper and shows the list with the editor service. The
 * SelectedValueChanged handler stores the pick in _value, closes the drop-down, and reports the
 * component change. EditValue returns that pick, or the incoming value if nothing was chosen.
 */
namespace C1.Web.C1Schedule.Design.Editors
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
    using System.Reflection;

    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    using System.Web.UI;
    using System.Web.UI.Design;

	using C1.Web.C1Schedule.Common;
	using C1.Web.C1Schedule.Design.DataSourceEditor;

	public class C1DataMemberEditor : UITypeEditor
	{
		private ITypeDescriptorContext context;
		private object target;
		private IWindowsFormsEditorService edSvc;
		private ListBox list;
		private object _value;

		public C1DataMemberEditor()
			: base()
		{
			// Create the ListBox
			list = new ListBox();

			// Setup the styles
			list.BorderStyle = System.Windows.Forms.BorderStyle.None;

			// Setup the events
			list.SelectedValueChanged += new EventHandler(ValueChanged);
		}

		#region UITypeEditor

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Cleared on every call so a pick from an earlier edit is not returned again.
			_value = null;
			if (context != null && context.Instance != null && provider != null)
			{
				if (context.Instance is System.Web.UI.Design.ControlDesigner)
				{
					target = ((System.Web.UI.Design.ControlDesigner)context.Instance).Component;
				}
				else if (context.Instance is DesignerActionList)
				{
					target = ((DesignerActionList)context.Instance).Component;
				}
				else
				{
					target = context.Instance;
				}
				// Components that are not themselves the schedule but support this design
				// interface are replaced by their parent schedule; the cast below then requires
				// target to be a C1WebSchedule.
				if (!(target is C1WebSchedule) && target is IWebScheduleDesignSupport)
					target = ((IWebScheduleDesignSupport)target).GetParentSchedule();

				this.context = context;
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null && context.Instance != null)
				{
					list.Items.Clear();

					C1WebSchedule schedule = ((C1WebSchedule)target);
					DataSourceReaderHelper dsReader = new DataSourceReaderHelper(schedule);

					// Get the address of the current property 
					PropertyInfo pi = context.Instance.GetType().GetProperty("DataSourceID");
					// The property is read from context.Instance, not from target; if the instance
					// has no DataSourceID property, the list stays empty but is still shown.
					if (pi != null)
					{
						// Get the value of the property
						string dataSourceId = (string)pi.GetValue(context.Instance, null);
						list.Items.AddRange(dsReader.GetAvailableMembers(dataSourceId));
					}

					edSvc.DropDownControl(list);
				}
			}
			// _value stays null when the drop-down closes without a selection, so the original
			// value is kept.
			if (_value != null)
				return _value;
			return value;
		}

		private void ValueChanged(object sender, EventArgs e)
		{
			if (edSvc != null)
			{
				_value = list.SelectedItem;

				// Close the drop-down
				edSvc.CloseDropDown();
				context.OnComponentChanged();
			}
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Indicate that we want a drop-down editor
			return UITypeEditorEditStyle.DropDown;
		}

		#endregion UITypeEditor

	}
}
