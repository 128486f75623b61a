/*
 * Lists the members of a component's data source so a designer can pick a data member. The first
 * entry is always "(none)", which stands for an empty string. The data source property is named by
 * ComplexBindingPropertiesAttribute when that attribute is not the default one, and is
 * "DataSource" otherwise.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace C1.C1Schedule
{
    internal class C1DataMemberEditor : BaseEnumEditor
    {
        private const string NoneItem = "(none)";

        protected override void FillListBox(System.Windows.Forms.ListBox box, ITypeDescriptorContext context, IServiceProvider provider)
        {
            box.Items.Add(NoneItem);
            if (context == null || context.Instance == null)
                return;

            string name = "DataSource";
            ComplexBindingPropertiesAttribute attr =
            (ComplexBindingPropertiesAttribute)TypeDescriptor.GetAttributes(context.Instance)
              [typeof(ComplexBindingPropertiesAttribute)];

            // For example, an attribute naming "Source" makes the lookup below read the Source
            // property instead of DataSource.
            if (attr != ComplexBindingPropertiesAttribute.Default)
            {
                name = attr.DataSource;
            }
            PropertyDescriptor prop = TypeDescriptor.GetProperties(context.Instance).Find(name, false);

            // If the property is missing or null, only the "(none)" entry is offered.
            if (prop == null)
                return;

            object value = prop.GetValue(context.Instance);
            if (value == null)
                return;

            PropertyDescriptorCollection props = C1BindingSource.GetListOrTypeItemProperties(value);
            foreach (PropertyDescriptor pr in props)
            {
                box.Items.Add(pr.Name);
            }
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Values that are not strings skip the list and are returned unchanged.
            if (!(value is string))
                return value;

            string str = (string) value;

            // An empty name is shown as "(none)" so that entry gets preselected.
            if (string.IsNullOrEmpty(str))
                str = NoneItem;

            str = base.EditValue(context, provider, str) as string;
            // Choosing "(none)" is stored back as an empty string.
            if (str == NoneItem)
                str = "";
            return str;
        }
    }
}
