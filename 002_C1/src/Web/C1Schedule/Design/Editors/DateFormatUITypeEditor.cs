/*
 * Edits a date-format string at design time through a modal presets dialog. EditValue finds the
 * schedule control the edited object belongs to, reads its Culture, and builds the dialog with it.
 * If no schedule is found or any lookup step throws, the dialog is built without a culture. The
 * new format is returned only when the user confirms with OK.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace C1.Web.C1Schedule.Design.Editors
{
    #region DateFormatUITypeEditor
    internal class DateFormatUITypeEditor : UITypeEditor
    {
        #region public
        public DateFormatUITypeEditor(): base()
        {
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // With no instance there is nothing to edit, so the base result applies and no dialog
            // button is shown.
            if (context == null || context.Instance == null)
                return base.GetEditStyle(context);

            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context == null || context.Instance == null || provider == null)
            {
                return value;
            }

            // Without the editor service no dialog can be shown, so the value comes back
            // unchanged.
            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service == null)
            {
                return value;
            }

            C1DateFormatPresetsEditor presetsEditor;
            try
            {
                object _parentObject = null;
                // The owning schedule is sought in order: the instance itself, the parent reported
                // through IWebScheduleDesignSupport, then a scan of the container's components.
                if (context.Instance.GetType().Equals(typeof(C1.Web.C1Schedule.C1WebSchedule)))
                {
                    _parentObject = context.Instance;
                }
                else if (context.Instance is C1.Web.C1Schedule.Common.IWebScheduleDesignSupport)
                {
                    _parentObject = ((C1.Web.C1Schedule.Common.IWebScheduleDesignSupport)context.Instance).GetParentSchedule();
                }
                else
                {
                    ComponentCollection _componentCollection = context.Container.Components;
                    if (_componentCollection != null && _componentCollection.Count > 0)
                    {
                        for (int i = 0; i < _componentCollection.Count; i++)
                        {
                            // The scan does not stop at a match, so with several schedules present
                            // the last one wins.
                            if (_componentCollection[i].GetType().Equals(typeof(C1.Web.C1Schedule.C1WebSchedule)))
                                _parentObject = _componentCollection[i];
                        }
                    }
                }
                if (_parentObject != null)
                {
                    // A missing "Culture" property or a value that is not a CultureInfo throws
                    // here and falls to the catch below.
                    System.Globalization.CultureInfo _culture = (System.Globalization.CultureInfo)TypeDescriptor.GetProperties(_parentObject)["Culture"].GetValue(_parentObject);
                    presetsEditor = new C1DateFormatPresetsEditor(_culture);
                }
                else
                {
                    presetsEditor = new C1DateFormatPresetsEditor();
                }
            }
            catch (Exception)
            {
                presetsEditor = new C1DateFormatPresetsEditor();
            }

            presetsEditor.DateFormat = (string)value;
            DialogResult result = service.ShowDialog(presetsEditor);
            if (result == DialogResult.OK)
            {
                value = presetsEditor.DateFormat;
                // Notifying the designer lets it record the change; on Cancel the original value
                // returns with no notification.
                context.OnComponentChanged();
            }

            return value;
        }
        #endregion public
    }
    #endregion DateFormatUITypeEditor
}
