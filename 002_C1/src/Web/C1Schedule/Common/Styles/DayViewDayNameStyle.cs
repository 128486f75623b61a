/*
 * Style for the day-name headers in the web schedule's day view. It adds a date Format string to
 * the base table item style, keeps it in view state, and carries it through the copy, merge and
 * reset operations.
 */
namespace C1.Web.C1Schedule.Common.Styles
{
	using System.Security.Permissions;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.Design;

	using C1.Web.C1Schedule.Common.Styles.Base;
	using C1.Web.C1Schedule.Design.Editors;


	public class DayViewDayNameStyle : C1TableItemStyle
	{
		/// <summary>
		/// A null parent schedule is allowed; the base style then receives a null helper.
		/// </summary>
		public DayViewDayNameStyle(C1WebSchedule parentSchedule) : base(parentSchedule != null ? parentSchedule.cssStyleTranslatorHelper : null)
		{
		}

		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		[Category("Style")]
		[DefaultValue("'<b>'d'</b>' dddd")]
		[Description("Format of displayable date.")]
		[Editor(typeof(DateFormatUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string Format
		{
			get
			{
				object o = ((StateBag)ViewState)["Format"];
				if (o == null)
				{
					return "'<b>'d'</b>' dddd";
				}
				return (string)o;
			}
			// Assigning an empty string stores null, so the getter falls back to the default; for
			// example, setting Format to "" then reads back the default pattern.
			set
			{
				((StateBag)ViewState)["Format"] = (object)((value == string.Empty) ? null : value);
			}
		}

		

		public override void AddAttributesToRender(
			HtmlTextWriter writer,
			WebControl owner)
		{
			base.AddAttributesToRender(writer, owner);
		}

		public override void CopyFrom(
			Style s)
		{
			if (s != null)
			{
				base.CopyFrom(s);
				if (s is DayViewDayNameStyle)
				{
					DayViewDayNameStyle t = (DayViewDayNameStyle)s;
					if (t.IsSet("Format"))
					{
						Format = t.Format;
					}
				}
			}
		}

		/// <summary>
		/// Format is taken from s only when s has it set and this style does not, so a value set
		/// locally is kept.
		/// </summary>
		public override void MergeWith(
			Style s)
		{
			if (s != null)
			{
				base.MergeWith(s);
				if (s is DayViewDayNameStyle)
				{
					DayViewDayNameStyle t = (DayViewDayNameStyle)s;
					if (t.IsSet("Format") && !IsSet("Format"))
					{
						Format = t.Format;
					}
				}
			}
		}

		/// <summary>
		/// Format is removed from view state before the base reset, so later reads return the
		/// default pattern.
		/// </summary>
		public override void Reset()
		{
			if (IsSet("Format"))
				((StateBag)ViewState).Remove("Format");
			base.Reset();
		}
	}
}
