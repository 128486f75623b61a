/*
 * Design-time support for the web schedule control. It supplies the smart-tag action lists and a
 * cached set of auto-format schemes, and it produces design-time HTML after first saving storage
 * data to a local file when needed. A static helper decides whether a style value counts as empty.
 */
using System.Web.UI;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Web.UI.Design;
using System.ComponentModel.Design;
using AD = System.ComponentModel.AttributeCollection;
using PD = System.ComponentModel.PropertyDescriptor;

namespace C1.Web.C1Schedule.Design
{
	class C1WebScheduleDesigner : ControlDesigner
	{
		private DesignerAutoFormatCollection _autoFormats;

		internal C1WebScheduleDesigner()
		{
		}

		/// <summary>
		/// Called from attached verb in DataSourceEditor responsible for source creation.
		/// </summary>
		/// <returns></returns>
		internal string CreateNewDataSource()
		{
			string s;
			// Shows the dialog for creating a data source of an IDataSource type; the ID chosen
			// there comes back through s.
			System.Web.UI.Design.WebControls.BaseDataBoundControlDesigner.ShowCreateDataSourceDialog(this, typeof(System.Web.UI.IDataSource), true, out s);
			return s;
		}

		public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
		{
			get
			{
				// A new collection is built on every read, with the base lists first and then the
				// smart tags, which AutoShow opens automatically.
				var coll = new DesignerActionListCollection();
				var sm = new DesignerSmartTags(Component, this);
				var baseList = base.ActionLists;
				if (baseList != null)
				{
					coll.AddRange(baseList);
				}
				coll.Add(sm);

				sm.AutoShow = true;
				return coll;
			}
		}

		public override DesignerAutoFormatCollection AutoFormats
		{
			get
			{
				// The schemes are built on the first read and cached, so every later read returns
				// the same collection with these four schemes in this order.
				if (_autoFormats == null)
				{
					_autoFormats = new DesignerAutoFormatCollection();
					_autoFormats.Add(C1WebScheduleDesignerAutoFormatSchemes.EmptyStyle());
					_autoFormats.Add(C1WebScheduleDesignerAutoFormatSchemes.Office2007Blue());
					_autoFormats.Add(C1WebScheduleDesignerAutoFormatSchemes.Office2007Black());
					_autoFormats.Add(C1WebScheduleDesignerAutoFormatSchemes.Office2003());
				}
				return _autoFormats;
			}
		}

		/// <summary>
		/// Returns Html for desing-time rendering of view
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			C1WebSchedule sch = Component as C1WebSchedule;
			// When the storage reports unsaved data, it is written to the local file before the
			// base class renders the design-time HTML.
			if (sch.DataStorage.IsNeedSaveDataToFile())
				sch.SaveScheduleDataToLocalFile();
			return base.GetDesignTimeHtml();

		}

		/// <summary>
		/// Returns true for null, for values equal to their type's Empty or NotSet, and for any
		/// type not listed here. FontInfo and BorderDetailedStyle are never treated as empty. For
		/// example, Color.Red gives false, Unit.Empty gives true, and a boxed int gives true.
		/// </summary>
		internal static bool IsValueEmptyOrNotSupported(object aValue)
		{
			if (aValue != null)
			{
				if (aValue is System.Web.UI.WebControls.FontInfo) return false;
				if (aValue is C1.Web.C1Schedule.Common.Styles.Base.BorderDetailedStyle) return false;

				if (aValue is System.Drawing.Color) return ((System.Drawing.Color)aValue).Equals(System.Drawing.Color.Empty);
				if (aValue is System.Web.UI.WebControls.Unit) return ((System.Web.UI.WebControls.Unit)aValue).Equals(System.Web.UI.WebControls.Unit.Empty);

				if (aValue is string) return ((string)aValue).Equals(string.Empty);
				if (aValue is System.Web.UI.WebControls.BorderStyle) return ((System.Web.UI.WebControls.BorderStyle)aValue).Equals(System.Web.UI.WebControls.BorderStyle.NotSet);
				if (aValue is System.Web.UI.WebControls.HorizontalAlign) return ((System.Web.UI.WebControls.HorizontalAlign)aValue).Equals(System.Web.UI.WebControls.HorizontalAlign.NotSet);
				if (aValue is System.Web.UI.WebControls.VerticalAlign) return ((System.Web.UI.WebControls.VerticalAlign)aValue).Equals(System.Web.UI.WebControls.VerticalAlign.NotSet);
			}
			return true;
		}
	}
}
