/*
 * Shows a drop-down list in the property grid so a designer can pick a value. Derived editors fill
 * the list through FillListBox. EditValue puts that list in a borderless ListBox, shows it through
 * the Windows Forms editor service, preselects the current value and returns the item the user
 * picks. Clicking the list closes the drop-down, so a single click both selects and commits.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.C1Schedule
{
    internal abstract class BaseEnumEditor : UITypeEditor
    {
        /// <summary>
        /// Set only while the drop-down is open, so the click handler can close it, and cleared
        /// again once DropDownControl returns.
        /// </summary>
        private System.Windows.Forms.Design.IWindowsFormsEditorService _edSvc;
        protected abstract void FillListBox(ListBox box, ITypeDescriptorContext context, IServiceProvider provider);

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null && context.Instance != null)
            {
                // The drop-down style is offered only when there is an instance being edited;
                // otherwise the base editor's style applies.
                return UITypeEditorEditStyle.DropDown;
            }
            return base.GetEditStyle(context);
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context == null || provider == null)
            {
                // With no context or provider no UI can be shown, so the value comes back
                // unchanged.
                return value;
            }

            _edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)
              provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));

            if (_edSvc == null)
            {
                // Without the editor service there is nothing to host the list, so the value is
                // returned as is.
                return value;
            }

            ListBox lb = new ListBox();
            lb.Click += new EventHandler(OnListBoxClick);
            lb.BorderStyle = BorderStyle.None;
            this.FillListBox(lb, context, provider);

            //if value != null and value is contained in editor then set 
            //appropriate item of list box as current selected item;
            int idx = -1;

            if (value != null)
            {
                try
                {
                    // If IndexOf throws, the loop below finds the item by reference equality
                    // instead.
                    idx = lb.Items.IndexOf(value);
                }
                catch
                {
                    // collection of tables items contains string reference:
                    // lb.Items.IndexOf(value) return -1
                    for (int i = 0; i < lb.Items.Count; i++)
                    {
                        if (lb.Items[i] == value)
                        {
                            idx = i;
                            break;
                        }
                    }
                }
            }

            // When the value is not among the items, idx stays -1 and nothing is preselected.
            if (idx > -1)
            {
                lb.SelectedIndex = idx;
            }

            // DropDownControl returns only after the drop-down closes, so the selection read below
            // is the user's final choice.
            _edSvc.DropDownControl(lb);
            _edSvc = null;

            // Return the value of the item selected from the ListBox.
            object it = lb.SelectedItem;
            if (it == null)
            {
                // If no item is selected when the drop-down closes, the original value is kept.
                return value;
            }

            return lb.Items[lb.SelectedIndex];
        }

        private void OnListBoxClick(object sender, EventArgs e)
        {
            _edSvc.CloseDropDown();
        }
    }
}
