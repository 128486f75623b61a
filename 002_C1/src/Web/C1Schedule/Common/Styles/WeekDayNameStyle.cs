using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using C1.Web.C1Schedule.Design.Editors;
using System.Collections.Generic;


namespace C1.Web.C1Schedule.Common.Styles
{
	/// <summary>
	/// Represents the style of week day names displayed in column headers .
	/// </summary>
	public class WeekDayNameStyle : C1.Web.C1Schedule.Common.Styles.Base.C1TableItemStyleHiddenWidth
	{
		#region ctor
		internal WeekDayNameStyle(C1WebSchedule parentSchedule) : base(parentSchedule == null ? null : parentSchedule.cssStyleTranslatorHelper) { }
		#endregion

		#region properties
		/// <summary>
		/// String in any format specified by <see cref="System.Globalization.DateTimeFormatInfo"/> used to format header of days in week view.
		/// </summary>
		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.All), DefaultValue("d MMMM"), 
		Description("Format of displayable date."), Editor(typeof(DateFormatUITypeEditor), typeof(UITypeEditor)), Category("Style")]
		public string Format {
			// Falls back to "d MMMM" when nothing is stored, matching DefaultValue so the designer
			// does not serialize the default.
			get {
				object obj1 = ViewState["Format"];
				if (obj1 != null) return (string)obj1;
				return "d MMMM";
			}
			set {
				ViewState["Format"] = value;
			}
		}
		#endregion

		#region methods
		public override void AddAttributesToRender(HtmlTextWriter writer, WebControl owner) {
			base.AddAttributesToRender(writer, owner);
		}

		// copy WeekDayName-specific attributes as well
		public override void CopyFrom(Style s) {
			if (s != null) {
				base.CopyFrom(s);
				if (s is WeekDayNameStyle) {
					WeekDayNameStyle ws = (WeekDayNameStyle)s;
					// Only an explicitly set Format is copied, so the target keeps its own value
					// otherwise.
					if (ws.IsSet("Format")) Format = ws.Format;
				}
			}
		}

		public override void MergeWith(Style s) {
			if (s != null) {
				base.MergeWith(s);
				if (s is WeekDayNameStyle) {
					WeekDayNameStyle ws = (WeekDayNameStyle)s;
					// Merging never overrides a Format already set on this style; it only fills an
					// unset one.
					if (ws.IsSet("Format") && !IsSet("Format")) Format = ws.Format;
				}
			}
		}

		/// <summary>
		/// The Format entry is removed before the base reset, so IsSet reports it unset and the
		/// default applies again.
		/// </summary>
		public override void Reset() {
			// remove WeekDayName-specific attributes
			if (IsSet("Format")) ViewState.Remove("Format");
			// chain base method for common attributes
			base.Reset();
		}

		#endregion
	}
}
