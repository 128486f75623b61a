using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using C1.Web.C1Schedule.Common.Styles.Base;
using C1.Web.C1Schedule.Design.Editors;

namespace C1.Web.C1Schedule.Common.Styles
{
	/// <summary>
	/// Represents the style of the week day names in the header row of the month view.
	/// </summary>
	public class MonthHeaderDayNameStyle : C1TableItemStyleHiddenWidth
	{
		private static readonly string[] Formats = { "Format", "FormatWeekSwitch" };

		public MonthHeaderDayNameStyle(C1WebSchedule parentSchedule) : base(parentSchedule == null ? null : parentSchedule.cssStyleTranslatorHelper) { }

		/// <summary>
		/// Format of a week day name in the header.
		/// </summary>
		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.All), DefaultValue("dddd"),
		Description("Format of displayable date."), Editor(typeof(DateFormatUITypeEditor), typeof(UITypeEditor)), Category("Style")]
		public string Format
		{
			get { return (string)ViewState["Format"] ?? "dddd"; }
			set { ViewState["Format"] = value; }
		}

		/// <summary>
		/// Format of each of the two week day names that share the last header cell.
		/// </summary>
		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.All), DefaultValue("ddd"),
		Description("Format of the two days shown in one header cell."), Editor(typeof(DateFormatUITypeEditor), typeof(UITypeEditor)), Category("Style")]
		public string FormatWeekSwitch
		{
			get { return (string)ViewState["FormatWeekSwitch"] ?? "ddd"; }
			set { ViewState["FormatWeekSwitch"] = value; }
		}

		public override void CopyFrom(Style s)
		{
			if (s == null) return;
			base.CopyFrom(s);
			MonthHeaderDayNameStyle t = s as MonthHeaderDayNameStyle;
			if (t != null) StyleFormats.Copy(ViewState, t.ViewState, false, Formats);
		}

		public override void MergeWith(Style s)
		{
			if (s == null) return;
			base.MergeWith(s);
			MonthHeaderDayNameStyle t = s as MonthHeaderDayNameStyle;
			if (t != null) StyleFormats.Copy(ViewState, t.ViewState, true, Formats);
		}

		public override void Reset()
		{
			StyleFormats.Reset(ViewState, Formats);
			base.Reset();
		}
	}
}
