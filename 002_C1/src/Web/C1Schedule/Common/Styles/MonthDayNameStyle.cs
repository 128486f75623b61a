using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using C1.Web.C1Schedule.Common.Styles.Base;
using C1.Web.C1Schedule.Design.Editors;

namespace C1.Web.C1Schedule.Common.Styles
{
	/// <summary>
	/// Represents the style of the day names in the day cells of the month view.
	/// </summary>
	public class MonthDayNameStyle : C1TableItemStyleHiddenWidth
	{
		private static readonly string[] Formats = { "Format", "FormatMonthSwitch" };

		public MonthDayNameStyle(C1WebSchedule parentSchedule) : base(parentSchedule == null ? null : parentSchedule.cssStyleTranslatorHelper) { }

		/// <summary>
		/// Format of the day name of a day cell.
		/// </summary>
		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.All), DefaultValue("%d"),
		Description("Format of displayable date."), Editor(typeof(DateFormatUITypeEditor), typeof(UITypeEditor)), Category("Style")]
		public string Format
		{
			get { return (string)ViewState["Format"] ?? "%d"; }
			set { ViewState["Format"] = value; }
		}

		/// <summary>
		/// Format of the day name of the first day of a month, where the month changes.
		/// </summary>
		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.All), DefaultValue("MMMM d"),
		Description("Format of displayable date on the first day of a month."), Editor(typeof(DateFormatUITypeEditor), typeof(UITypeEditor)), Category("Style")]
		public string FormatMonthSwitch
		{
			get { return (string)ViewState["FormatMonthSwitch"] ?? "MMMM d"; }
			set { ViewState["FormatMonthSwitch"] = value; }
		}

		public override void CopyFrom(Style s)
		{
			if (s == null) return;
			base.CopyFrom(s);
			MonthDayNameStyle t = s as MonthDayNameStyle;
			if (t != null) StyleFormats.Copy(ViewState, t.ViewState, false, Formats);
		}

		public override void MergeWith(Style s)
		{
			if (s == null) return;
			base.MergeWith(s);
			MonthDayNameStyle t = s as MonthDayNameStyle;
			if (t != null) StyleFormats.Copy(ViewState, t.ViewState, true, Formats);
		}

		public override void Reset()
		{
			StyleFormats.Reset(ViewState, Formats);
			base.Reset();
		}
	}
}
