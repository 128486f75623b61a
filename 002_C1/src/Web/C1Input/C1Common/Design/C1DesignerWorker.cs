using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI.Design;

namespace C1.Web.C1Input.C1Common.Design
{
	/// <summary>
	/// Reaches the Visual Studio designer of a control that sits on a design surface.
	/// </summary>
	internal static class C1DesignerWorker
	{
		/// <summary>
		/// The control designer the host keeps for control; null off a design surface.
		/// </summary>
		internal static ControlDesigner FindControlDesigner(object control)
		{
			IComponent component = control as IComponent;
			if (component == null || component.Site == null)
				return null;
			IDesignerHost host = component.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
			return host == null ? null : host.GetDesigner(component) as ControlDesigner;
		}

		/// <summary>
		/// Tells the host that the named properties of control changed, so the markup is written
		/// again, and redraws the control.
		/// </summary>
		internal static void UpdateDesigner(object control, params string[] propertyNames)
		{
			ControlDesigner designer = FindControlDesigner(control);
			if (designer == null)
				return;
			IComponentChangeService changes = ((IComponent)control).Site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
			if (changes != null)
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(control);
				foreach (string name in propertyNames)
				{
					PropertyDescriptor property = properties[name];
					if (property != null)
						changes.OnComponentChanged(control, property, null, null);
				}
			}
			designer.UpdateDesignTimeHtml();
		}
	}
}
