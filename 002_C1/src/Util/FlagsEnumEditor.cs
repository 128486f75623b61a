using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace C1.Util
{
	/// <summary>
	/// Drop-down editor for a [Flags] enum property: each flag is a check box, and the checked
	/// flags make the new value when the drop-down closes.
	/// </summary>
	internal class FlagsEnumEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null && context.Instance != null)
				return UITypeEditorEditStyle.DropDown;
			return base.GetEditStyle(context);
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without the editor service or a value of an enum type, the value comes back unchanged.
			IWindowsFormsEditorService edSvc = provider == null ? null :
				(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (edSvc == null || value == null || !value.GetType().IsEnum)
				return value;

			Type type = value.GetType();
			long current = Convert.ToInt64(value);
			CheckedListBox box = new CheckedListBox();
			box.BorderStyle = BorderStyle.None;
			box.CheckOnClick = true;
			foreach (object flag in Enum.GetValues(type))
			{
				long bits = Convert.ToInt64(flag);
				// single-bit flags only; a zero or combined member would duplicate others
				if (bits != 0 && (bits & (bits - 1)) == 0)
					box.Items.Add(flag, (current & bits) == bits);
			}
			edSvc.DropDownControl(box);

			long result = 0;
			foreach (object flag in box.CheckedItems)
				result |= Convert.ToInt64(flag);
			return Enum.ToObject(type, result);
		}
	}
}
