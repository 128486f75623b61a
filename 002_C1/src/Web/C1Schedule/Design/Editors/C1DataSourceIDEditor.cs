/*
 * Design-time drop-down editor for a DataSourceID value. It lists a none entry, the IDs of the
 * data source controls on the schedule's page, and an entry for creating a new data source. A pick
 * in the list is stored by the SelectedValueChanged handler. EditValue then turns that pick into
 * the returned ID. The create entry asks the schedule's C1WebScheduleDesigner to make a data
 * source and uses whatever it returns. The none entry, or a failed lookup of the designer, becomes
 * an empty string.
 */
namespace C1.Web.C1Schedule.Design.Editors
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing.Design;

    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    using System.Web.UI;
    using System.Web.UI.Design;

    using C1.Web.C1Input.C1Common.Design;
	using C1.Web.C1Schedule.Common;
	using C1.Web.C1Schedule.Design.DataSourceEditor;

	public class C1DataSourceIDEditor : UITypeEditor
    {
        /// <summary>
        /// These texts are both the entries shown in the list and the values EditValue compares the
        /// pick against, so changing one changes both.
        /// </summary>
        internal const string DATASOURCE_NONE_ENG_STRING = "(None)";
        internal const string CREATE_NEW_DATASOURCE_ENG_STRING = "<New data source...>";

		private ITypeDescriptorContext context;
		private object target;
		private IWindowsFormsEditorService edSvc;
		private ListBox list;
		private object _value;

		public C1DataSourceIDEditor()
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
				if (!(target is C1WebSchedule) && target is IWebScheduleDesignSupport)
					target = ((IWebScheduleDesignSupport)target).GetParentSchedule();

				this.context = context;
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					list.Items.Clear();
					C1WebSchedule schedule = ((C1WebSchedule)target);

                    // The search starts at the page's own control collection, so target must be a
                    // schedule that is sited on a page.
                    System.Web.UI.ControlCollection collection = schedule.Page.Controls;
                    FillDropDownList( list, collection );

					edSvc.DropDownControl(list);
				}
			}
			if (_value != null)
            {
                if ( _value.ToString() == CREATE_NEW_DATASOURCE_ENG_STRING )
                {
                    // If no C1WebScheduleDesigner is found for the schedule, the create pick
                    // becomes an empty ID instead of a new data source.
                    System.Web.UI.Design.ControlDesigner designer = C1DesignerWorker.FindControlDesigner(target);
                    if (designer != null && designer is C1WebScheduleDesigner)
                    {
                        _value = ((C1WebScheduleDesigner)designer).CreateNewDataSource();
                    }
                    else
                    {
                        _value = "";
                    }
                }
                // A pick or a creation result equal to the none text is stored as an empty ID.
                if (_value.ToString() == DATASOURCE_NONE_ENG_STRING)
                {
                    _value = "";
                }
				return _value;
            }
			return value;
		}

        /// <summary>
        /// Adds the ID of each DataSourceControl in the collection and descends only into
        /// UserControl children; data sources inside other kinds of containers are not listed.
        /// </summary>
        private void FillDropDownList( ListBox list, System.Web.UI.ControlCollection controls )
        {
            list.Items.Add( DATASOURCE_NONE_ENG_STRING );
            for ( int i = 0; i < controls.Count; i++ )
            {
                if (controls[i] is DataSourceControl)
                {
                    list.Items.Add( controls[ i ].ID );
                }
                if (controls[i] is System.Web.UI.UserControl)
                {
                    FillDropDownList( list, controls[ i ].Controls );
                }
            }
            list.Items.Add( CREATE_NEW_DATASOURCE_ENG_STRING );
        }

        private void ValueChanged(object sender, EventArgs e)
		{
			if (edSvc != null)
			{
				_value = list.SelectedItem;

				// Close the drop-down
				edSvc.CloseDropDown();
				// Raising the change notification after closing lets the designer record that the
				// property was edited through this drop-down.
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
