/*
 * Writes the HTML markup of the schedule control, choosing from its view type either a day-column
 * layout (one, five or seven columns of half-hour rows) or a week or month grid of day cells.
 * Render opens the main div and calls renderMainDivContents, which hands off to RenderDay and
 * RenderDays or to RenderWeeks; each of these writes a navigation bar, a data table sized by
 * calculateHeightForDataArea, and a status bar. The view renderer stores its list of dates in
 * _SelectedDates, and RenderAppointmentsInformation then turns that list into a URL-encoded JSON
 * block in a hidden input. Cells carry custom attributes such as type_id, date_val and c1dom_uid
 * and hold only a non-breaking space. Styles come from the control's theme and, when
 * UseDefaultStyle is set, are merged with a lazily built system default.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.XPath;
using System.Xml.Xsl;

using C1.Web.C1Schedule.Common.Styles;
using C1.Web.C1Input.C1Common;

namespace C1.Web.C1Schedule.Render
{
	internal class C1WebScheduleRenderer
	{
		/// <summary>
		/// Target of every write. It stays null after the one-argument constructor until SetWriter
		/// is called, so SetWriter must run before Render or any other output method.
		/// </summary>
		internal HtmlTextWriter writer;	
		internal C1.Web.C1Schedule.C1WebSchedule Control;

		/// <summary>
		/// Dates covered by the last rendered view. RenderWeeks sets it before writing anything and
		/// RenderDays sets it at its very end; RenderAppointmentsInformation reads it. A view
		/// renderer must therefore have run on this instance before the data block is written.
		/// </summary>
		private SelectedDatesCollection _SelectedDates;
		private C1.Web.C1Schedule.Design.C1WebScheduleDesignerAutoFormat	_SystemDefaultAf = null;
		/// <summary>
		/// Built on first access and then reused for the life of this renderer. It supplies the
		/// default styles and theme parts that user styles are merged with, and the default minute
		/// font for the time ruler.
		/// </summary>
		private C1.Web.C1Schedule.Design.C1WebScheduleDesignerAutoFormat SystemDefaultAf
		{
			get
			{
				if (_SystemDefaultAf == null)
				{
					_SystemDefaultAf = C1.Web.C1Schedule.Design.C1WebScheduleDesignerAutoFormatSchemes.Default();
				}
				return _SystemDefaultAf;
			}
		}

		#region Inicialization
		/// <summary>
		/// Leaves writer unset; SetWriter must supply one before anything is rendered.
		/// </summary>
		public C1WebScheduleRenderer(C1.Web.C1Schedule.C1WebSchedule aControl)
		{
			Control = aControl;
		}

		public C1WebScheduleRenderer(C1.Web.C1Schedule.C1WebSchedule aControl, HtmlTextWriter writer)
		{
			Control = aControl;
			this.writer = writer;
		}
		#endregion

		/// <summary>
		/// The two flags are set from the format string, before formatting, so characters produced
		/// by the date values themselves never decide which replacement runs. Example: a format
		/// holding "&lt;" and no "&amp;lt;" sets only bHasLBrackets, so only "&amp;lt;" is replaced
		/// in the result.
		/// </summary>
		private string SafeFormatDateToString(DateTime curDate, string sFormat, System.Globalization.CultureInfo cultureInfo)
		{
			bool bHasLBrackets = false;
			bool bHasGTBrackets = false;
		
			if((sFormat.IndexOf("<")>=0)&&(sFormat.IndexOf("&lt;")==-1))
			{
				bHasLBrackets = true;
			}
			if((sFormat.IndexOf(">")>=0)&&(sFormat.IndexOf("&gt;")==-1))
			{
				bHasGTBrackets = true;
			}

			// Formatting with the culture can return a literal "&lt;" or "&gt;" held in the
			// format. It is turned back into a real bracket only when the format has a raw bracket
			// and no escaped form of it, so a format that already holds the escaped form keeps it.
			string res = curDate.ToString(sFormat, cultureInfo);

			if(bHasLBrackets)
			{
				res = res.Replace("&lt;", "<");
			} 
			if(bHasGTBrackets)
			{
				res = res.Replace("&gt;", ">");
			} 

			return res;
		}
        

		#region Output
		
		/// <summary>
		/// Lets one renderer instance be pointed at another writer, or be given its first one after
		/// the one-argument constructor.
		/// </summary>
		internal void SetWriter(HtmlTextWriter writer)
		{
			this.writer = writer;
		}

		/// <summary>
		/// Returns aStyle unchanged when UseDefaultStyle is off. Otherwise it builds a new style of
		/// exactly the same runtime type, copies aStyle into it, and then merges aDefStyleToMerge.
		/// Under the usual Style.MergeWith behaviour, only properties that are still unset are
		/// taken from the default, so user values win. The result is a separate object, so the
		/// theme's own style is not modified.
		/// </summary>
		private System.Web.UI.WebControls.Style WrapInDefaultStyleIfNeeded(Style aStyle, Style aDefStyleToMerge)
		{
			if (!Control.UseDefaultStyle)
			{
				return aStyle;
			}
			
			Style _style= null;
			
			// Types are matched with Equals on GetType, so a subclass of a listed type does not
			// match. Such a subclass falls through to the exception below, and any new style type
			// needs its own branch here.
			if(aStyle.GetType().Equals(typeof(C1DialogsStyle))) {
				_style = new C1DialogsStyle(Control);
			}else if(aStyle.GetType().Equals(typeof(MonthHeaderDayNameStyle))) {
				_style = new MonthHeaderDayNameStyle(Control);
			}else if(aStyle.GetType().Equals(typeof(MonthDayNameStyle))) {
				_style = new MonthDayNameStyle(Control);
			}else if(aStyle.GetType().Equals(typeof(WeekDayNameStyle))) {
				_style = new WeekDayNameStyle(Control);
			}else if(aStyle.GetType().Equals(typeof(Common.Styles.Base.C1TableItemStyle))) {
				_style = new Common.Styles.Base.C1TableItemStyle(Control.cssStyleTranslatorHelper);
			}else if(aStyle.GetType().Equals(typeof(Common.Styles.Base.C1TableItemStyleHiddenWidth))) {
				_style = new Common.Styles.Base.C1TableItemStyleHiddenWidth(Control.cssStyleTranslatorHelper);
			}else if(aStyle.GetType().Equals(typeof(Common.Styles.Base.C1TableItemStyleHiddenWidthAndHeight))) {
				_style = new Common.Styles.Base.C1TableItemStyleHiddenWidthAndHeight(Control);
			}else if(aStyle.GetType().Equals(typeof(TimeRulerStyle))) {
				_style = new TimeRulerStyle(Control);
			}else if(aStyle.GetType().Equals(typeof(DayViewDayNameStyle))) {
				_style = new DayViewDayNameStyle(Control);
			}else if(aStyle.GetType().Equals(typeof(Common.Styles.Base.C1ButtonStyle))) {
				_style = new Common.Styles.Base.C1ButtonStyle(Control.cssStyleTranslatorHelper);
			}else if(aStyle.GetType().Equals(typeof(NavigationBarStyle))) {
				_style = new NavigationBarStyle(Control);
			}else if(aStyle.GetType().Equals(typeof(AppointmentStyle))) {
				_style = new AppointmentStyle(Control);
			}

			if (_style == null)
			{
				throw new Exception("WrapInDefaultStyleIfNeeded error: Type " + aStyle.GetType().Name + " unsupported.");
			}
			
			// The order matters: copying first and merging second lets the user's values take
			// precedence over the defaults.
			_style.CopyFrom(aStyle);
			_style.MergeWith(aDefStyleToMerge);
			return _style;
		}		

		/// <summary>
		/// Writes the outer div with the id ClientID_main_div and puts the view inside it. At run
		/// time the hidden dialog template follows the div.
		/// </summary>
		internal void Render()
		{
            System.Web.UI.WebControls.Style inDefaultStyle = null;
			if (Control.UseDefaultStyle)
			{
				// All main output div style - from "All" C1WebSchedule tag style 
				inDefaultStyle = SystemDefaultAf.Style;
			}
			// Attributes are added before RenderBeginTag so that they land on the opening div tag.
			Control.cssStyleTranslatorHelper.AddAllNeededAttributesToRender(writer, Control, Control, new string[]{"Height"}, inDefaultStyle);
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Id, Control.ClientID + "_main_div");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			renderMainDivContents(false);
			writer.RenderEndTag();

			// In design mode the dialog sample is written instead by RenderDays, inside the data
			// area.
			if (!Control.IsDesignMode)
			{
				WriteDialogStyleSample();
			}
		}

		/// <summary>
		/// Renders the view chosen by ViewType and then the data block. The data block must come
		/// second because it reads the dates the view stored in _SelectedDates. WeekView uses the
		/// day-column layout only for the Office2007 style and the two-column week grid otherwise.
		/// </summary>
		internal void renderMainDivContents(bool aNeedQuoting)
		{
			// Render schedule
			switch (Control.ViewType)
			{
				case ScheduleViewEnum.DayView: 
					RenderDay(1);
					break;
				case ScheduleViewEnum.WorkWeekView:
					RenderDay(5);
					break;
				case ScheduleViewEnum.WeekView:
					if(Control.WeekViewStyle==WeekViewStyleEnum.Office2007)
						RenderDay(7);
					else 
						RenderWeeks(false);
					break;
				case ScheduleViewEnum.MonthView:
					RenderWeeks(true);
					break;
			}

			RenderAppointmentsInformation();

			// Clears the field behind CurrentRenderingScheduleTheme once the view and the data
			// block are written.
			Control._CurrentRenderingScheduleTheme = null;
		}

		#region Dialogs sample
		/// <summary>
		/// Writes a table that serves as a dialog frame. When called from Render this happens only
		/// at run time, and the table is hidden with display:none, sized to 100% and given the id
		/// ClientID_dialog_template. When called from RenderDays this happens only in design mode,
		/// and the table is shown as a visible sample at a fixed position. The window_elem_id
		/// attributes mark the frame's title, close button and data area.
		/// </summary>
		private void WriteDialogStyleSample()
		{
			Control.CurrentRenderingScheduleTheme.Dialogs.AddAttributesToRender(writer, Control);
			if (!Control.IsDesignMode)
			{
				CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Id, Control.ClientID + "_dialog_template");
				CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Width, "100%");
				CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Height, "100%");
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Display, "none");
			}
			else
			{
				// This is only sample
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Position, "absolute");
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Left, "80px");
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Top, "70px");
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Height, "100px");
			
				CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Width, "300px");
			}

			// These table attributes are added after the branch but before RenderBeginTag, so both
			// the hidden and the sample form receive them.
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Border, "0");
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Cellpadding, "0");
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Cellspacing, "0");
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Cellpadding, "0"); 
			CssStyleTranslatorHelper.AddAttribute(writer, "table-layout", "fixed"); 

			writer.RenderBeginTag(HtmlTextWriterTag.Table);

			// Raw writes are not tracked on the writer's tag stack, so the RenderEndTag below
			// closes the table opened by RenderBeginTag and not these rows.
			writer.Write("<tr>");
			writer.Write("<td height=\"18\" align=\"left\" style=\"height:18px;width:100%;background-color:#304C8A;border-top:1px solid #D4D0C8;border-left:1px solid #D4D0C8;color:white;font-weight:bold;padding-left:2px;\"  window_elem_id=\"window_title\">&nbsp;Dialog style sample</td>");
			writer.Write("<td style=\"height:18px;width:18px; background-color:#304C8A; border-top:1px solid #D4D0C8;border-right:1px solid #D4D0C8; text-align: center; vertical-align: middle;\" window_elem_id=\"window_close\"><table align=\"center\" valign=\"middle\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"width:18px; height:12px;border:2px outset #FFFFFF;table-layout:fixed;background-color:#D4D0C8;\"><tr><td style=\"font-size:12px;font-weight:bold;padding-bottom:2px;line-height:10px;vertical-align:middle;font-family: sans-serif;\">&nbsp;x&nbsp;</td></tr></table></td>");
			writer.Write("</tr>");
			writer.Write("<tr>");
			writer.Write("<td colspan=\"2\" style=\"border:1px solid #D4D0C8;height:100%;width:100%\"><div style=\"height:100%;overflow:fixed;\" window_elem_id=\"window_data\"></div></td>");
			writer.Write("</tr>");

			writer.RenderEndTag();
		}
		#endregion

        
		
		#region Render Logic
		#region Month and Week Views
		/// <summary>
		/// Writes the week grid when isMonthView is false and the month grid when it is true. The
		/// view starts at the selected date, or today when nothing is selected; a month view first
		/// moves to the first of the month, and then both move back to CalendarInfo.WeekStart. Each
		/// week occupies six columns: the last column stacks the sixth and seventh days as two
		/// half-height cells. In the week grid the days are instead laid out as two columns of
		/// three rows.
		/// </summary>
		private void RenderWeeks(bool isMonthView)
		{
			DateTime selectedDate;
			if(Control.SelectedDates.Count>0)
				selectedDate = Control.SelectedDate;
			else
			{
				DateTime now = DateTime.Now;
				selectedDate = new DateTime(now.Year, now.Month, now.Day);
			}
			DateTime viewDate1 = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day);
			DateTime viewDate2 = viewDate1.AddDays(7);

			DateTime listStartDate = viewDate1;
			DateTime listEndDate = viewDate2;

			// Month of the selected date. Any cell in another month is drawn as inactive, in week
			// view as well as in month view.
			int monthNo = viewDate1.Month;

			// convert selected date to month/weekstart
			// if monthView -> viewdate2 will be last day of the week containing last day of the month 
			// else -> viewdate2-viewdate1 = one week
			if(isMonthView)
			{
				viewDate1 = new DateTime(viewDate1.Year, viewDate1.Month, 1);
				viewDate2 = viewDate1.AddMonths(1);

				listStartDate = viewDate1;
				listEndDate = viewDate2;
			}
			DayOfWeek weekStart = Control.CalendarInfo.WeekStart;
			// Walks back at most six days to reach the configured first day of the week. Example:
			// a selected Thursday with WeekStart set to Monday starts the view on the Monday three
			// days earlier.
			for(;viewDate1.DayOfWeek!= weekStart;viewDate1 = viewDate1.AddDays(-1));
			// In week view the range becomes the seven days from the week start, and listEndDate
			// is the day after the last shown day.
			if(!isMonthView)
			{
				viewDate2 = viewDate1.AddDays(7);
				listStartDate = viewDate1;
				listEndDate = viewDate2;
			}

			ArrayList daysList = new ArrayList();
			// The loop includes listEndDate, so a week view stores eight dates and a month view
			// stores every day of the month plus the first of the next. The same end date goes to
			// WriteNavigationBar, which subtracts one tick before formatting it.
			for(DateTime currentDate = new DateTime(listStartDate.Year, listStartDate.Month, listStartDate.Day); currentDate<=listEndDate; currentDate = currentDate.AddDays(1))
			{
				daysList.Add(currentDate);
			}
			SelectedDatesCollection selectedDates = new SelectedDatesCollection(daysList);
			_SelectedDates = selectedDates;
			
			WriteNavigationBar(listStartDate, listEndDate);

			// The table's height in pixels comes from calculateHeightForDataArea, which already
			// subtracts the bars and the header row.
			writer.Write("<table id=\"" + Control.ClientID + "_data_table\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"table-layout:fixed;width:100%;height:" + calculateHeightForDataArea() + "px;\">");

			DateTime curCellDate = new DateTime(viewDate1.Year, viewDate1.Month, viewDate1.Day);

			// ==== MonthHeaderDayNames ====
			if(isMonthView)
			{
				CssStyleTranslatorHelper.AddAttribute(writer, "row_type", "MonthHeaderDayNames_Row");

				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				
				// One header row of six cells. The sixth cell names the sixth and seventh days as
				// "a/b" using FormatWeekSwitch, so the header lines up with the six body columns.
				for(int i=0; i<6; i++)
				{
					if(i==5)
					{
						// The combined cell carries both of its dates, as date_val and date_val2.
						CssStyleTranslatorHelper.AddAttribute(writer, "date_val", C1ScheduleDataToWebHelper.GetDateTimeForWeb(curCellDate)); 
						CssStyleTranslatorHelper.AddAttribute(writer, "date_val2", C1ScheduleDataToWebHelper.GetDateTimeForWeb(curCellDate.AddDays(1))); 

						Control.CurrentRenderingScheduleTheme.WeekAndMonth.MonthHeaderDayName.AddAttributesToRender(writer, Control);
						CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
						// In design mode a disabled control paints its text in DisabledColor; the
						// same check is repeated before every cell this class writes.
						if ((Control.IsDesignMode)&&(!Control.Enabled))
                        {
                            CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
                        }
						writer.RenderBeginTag(HtmlTextWriterTag.Td);
						writer.Write(curCellDate.ToString(Control.ScheduleTheme.WeekAndMonth.MonthHeaderDayName.FormatWeekSwitch, Control.UsedCulture));
						// curCellDate is advanced here and again after the branch, so the loop
						// covers seven days in six cells.
						curCellDate = curCellDate.AddDays(1);
						writer.Write(@"/");
						writer.Write(curCellDate.ToString(Control.ScheduleTheme.WeekAndMonth.MonthHeaderDayName.FormatWeekSwitch, Control.UsedCulture));
						writer.RenderEndTag();
					}
					else
					{
						CssStyleTranslatorHelper.AddAttribute(writer, "date_val", C1ScheduleDataToWebHelper.GetDateTimeForWeb(curCellDate));
						
						Control.CurrentRenderingScheduleTheme.WeekAndMonth.MonthHeaderDayName.AddAttributesToRender(writer, Control);
						CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
						if ((Control.IsDesignMode)&&(!Control.Enabled))
						{
							CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
						}
						writer.RenderBeginTag(HtmlTextWriterTag.Td);
						writer.Write(curCellDate.ToString(Control.ScheduleTheme.WeekAndMonth.MonthHeaderDayName.Format, Control.UsedCulture));
						writer.RenderEndTag();
					}
                    curCellDate = curCellDate.AddDays(1);
				}
				writer.RenderEndTag();
			}
			// ==============================

			curCellDate = new DateTime(viewDate1.Year, viewDate1.Month, viewDate1.Day);

			// Each pass writes one week. In month view the loop runs while the week's start is not
			// later than the first of the next month.
			while(curCellDate <= viewDate2)
			{
				// week or 2 weeks
				if(isMonthView)
				{
					// Month rows work as follows. A header row names six days; a data row follows,
					// in which the first five cells span three rows and the sixth is half height.
					// Two more rows hold the seventh day's header and its half-height data in the
					// last column. Example: for a week starting on the 3rd, the columns show the
					// 3rd to the 7th, the 8th in the upper half of the last column and the 9th
					// below it.
					writer.Write("<tr>");
					DateTime iterDate = new DateTime(curCellDate.Year, curCellDate.Month, curCellDate.Day);
					for(int i=0; i<6; i++)
					{
						RenderDayCellHeader(iterDate, monthNo!=iterDate.Month);
						iterDate = iterDate.AddDays(1);
					}
					writer.Write("</tr>");

					writer.Write("<tr>");
					iterDate = new DateTime(curCellDate.Year, curCellDate.Month, curCellDate.Day);
					for(int i=0; i<6; i++)
					{
                        // The ternaries pass spanning for columns 0 to 4 and a divided half cell
                        // for column 5.
                        RenderDayCellData(iterDate, monthNo != iterDate.Month, (i == 5 ? false : true), (i == 5 ? true : false)); 
						iterDate = iterDate.AddDays(1);
					}
					writer.Write("</tr>");

					writer.Write("<tr>");
					RenderDayCellHeader(iterDate, monthNo!=iterDate.Month);
					writer.Write("</tr>");

					writer.Write("<tr>");
                    RenderDayCellData(iterDate, monthNo != iterDate.Month, false, true); 
					writer.Write("</tr>");

					// iterDate is now the seventh day of the week; the AddDays(1) at the bottom of
					// the loop moves on to the next week's start.
					curCellDate = iterDate;
				}
				else
				{
					// week
					for(int i=0; i<3; i++)
					{
						DateTime iterDate = new DateTime(curCellDate.Year, curCellDate.Month, curCellDate.Day);
						writer.Write("<tr>");
						RenderDayCellHeader(iterDate, monthNo!=iterDate.Month);
						iterDate = iterDate.AddDays(3);
						RenderDayCellHeader(iterDate, monthNo!=iterDate.Month);
                        writer.Write("</tr>");

						iterDate = new DateTime(curCellDate.Year, curCellDate.Month, curCellDate.Day);
						writer.Write("<tr>");
						// On the last pass the left cell (day 2) spans three rows. Meanwhile the
						// right column holds day 5 as a half cell, followed by the header row and
						// the half-height data row for day 6.
						RenderDayCellData(iterDate, monthNo!=iterDate.Month, true==(i==2), false);
						iterDate = iterDate.AddDays(3);
						RenderDayCellData(iterDate, monthNo!=iterDate.Month, false, true==(i==2));
						writer.Write("</tr>");


						if(i==2)
						{
							// iterDate moves from day 5 to day 6, the last day of the week.
							iterDate = iterDate.AddDays(1);
							writer.Write("<tr>");
							RenderDayCellHeader(iterDate, monthNo!=iterDate.Month);
							writer.Write("</tr>");

							writer.Write("<tr>");
							RenderDayCellData(iterDate, monthNo!=iterDate.Month, false, true);
							writer.Write("</tr>");

							// Pushes curCellDate past viewDate2 so that the outer loop ends after
							// this single week.
							curCellDate = viewDate2;
							curCellDate = curCellDate.AddDays(1);
							break;
						}
						curCellDate = curCellDate.AddDays(1);
					} 
				}
				curCellDate = curCellDate.AddDays(1);
			}
			writer.Write("</table>");

			WriteStatusBar();
		}

		/// <summary>
		/// Writes one day-header cell. Month view uses the month day-name styles and switches to
		/// FormatMonthSwitch on the first of a month; other views use the week day-name styles. The
		/// style pair is fetched twice because attributes must be added before RenderBeginTag,
		/// while the text format is needed after it.
		/// </summary>
		private void RenderDayCellHeader(DateTime curDate, bool isInactive)
		{
			CssStyleTranslatorHelper.AddAttribute(writer, "date_val", C1ScheduleDataToWebHelper.GetDateTimeForWeb(curDate));
			CssStyleTranslatorHelper.AddAttribute(writer, "type_id", "day_cell_header");

			if(Control.ViewType==ScheduleViewEnum.MonthView)
			{
				MonthDayNameStyle _cStyle;
				MonthDayNameStyle _mStyle;
				GetRenderingMonthDayNameStyles(out _cStyle, out _mStyle, isInactive, curDate);

				// The merged style is used only for the attributes. The text format below is read
				// from the unmerged theme style.
				System.Web.UI.WebControls.Style style1 = WrapInDefaultStyleIfNeeded(_cStyle, _mStyle);
				style1.AddAttributesToRender(writer, Control);
			}
			else
			{
				WeekDayNameStyle _cStyle;
				WeekDayNameStyle _mStyle;
				GetRenderingWeekDayNameStyles(out _cStyle, out _mStyle, isInactive, curDate);

				System.Web.UI.WebControls.Style style1 = WrapInDefaultStyleIfNeeded(_cStyle, _mStyle);
				style1.AddAttributesToRender(writer, Control);
			}
			CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
			if ((Control.IsDesignMode)&&(!Control.Enabled))
			{
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if(Control.ViewType==ScheduleViewEnum.MonthView)
			{
				MonthDayNameStyle _cStyle;
				MonthDayNameStyle _mStyle;
				GetRenderingMonthDayNameStyles(out _cStyle, out _mStyle, isInactive, curDate);
				if(curDate.Day == 1)
					writer.Write(curDate.ToString(_cStyle.FormatMonthSwitch, Control.UsedCulture));
				else
					writer.Write(curDate.ToString(_cStyle.Format, Control.UsedCulture));
			}
			else
			{
				WeekDayNameStyle _cStyle;
				WeekDayNameStyle _mStyle;
				GetRenderingWeekDayNameStyles(out _cStyle, out _mStyle, isInactive, curDate);
				writer.Write(curDate.ToString(_cStyle.Format, Control.UsedCulture));
			}
			writer.RenderEndTag();
		}

        /// <summary>
        /// Writes an empty day cell. With aSpanRows the cell gets rowspan 3, so a full-height cell
        /// matches the three rows of the stacked column beside it. With aIsDevidedCell,
        /// GetDayCellHeightStyleStr returns the half height. Inactive days use DayInactive.
        /// </summary>
        private void RenderDayCellData(DateTime curDate, bool isInactive, bool aSpanRows, bool aIsDevidedCell)
        {
			CssStyleTranslatorHelper.AddAttribute(writer, "date_val", C1ScheduleDataToWebHelper.GetDateTimeForWeb(curDate));
            CssStyleTranslatorHelper.AddAttribute(writer, "type_id", "day_cell");
            if (aSpanRows)
            {
                CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Rowspan, "3");
            }
            // An empty string comes back when the control height is not in pixels.
            CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Height, GetDayCellHeightStyleStr(aIsDevidedCell));

			if(!isInactive)
			{
				Control.CurrentRenderingScheduleTheme.WeekAndMonth.Day.AddAttributesToRender(writer, Control);
			}
			else
			{
				Control.CurrentRenderingScheduleTheme.WeekAndMonth.DayInactive.AddAttributesToRender(writer, Control);
			}
			CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
			if ((Control.IsDesignMode)&&(!Control.Enabled))
			{
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();
		}

		#endregion

		#region Day and WorkWeek Views
		
		/// <summary>
		/// Builds the inline style of the minutes label: a fixed vertical offset followed by the
		/// CSS for the time ruler's minute font. With UseDefaultStyle, the default theme's minute
		/// font is passed in as well.
		/// </summary>
		private string GetTimeLabelMinutesStyleString()
		{
			FontInfo userFontInfo = null;
			if (Control.UseDefaultStyle)
			{
				userFontInfo = SystemDefaultAf.ScheduleTheme.DayAndWorkWeek.TimeRuler.FontForMinutes;
			}
			string resStr = Control.cssStyleTranslatorHelper.doFontPrivateWork(null, Control.ScheduleTheme.DayAndWorkWeek.TimeRuler.FontForMinutes, null, userFontInfo);
			
			return "vertical-align:9px;" + resStr;
		}


		

		/// <summary>
		/// Writes the day-column layout for the given dates. A header table holds a time-ruler
		/// spacer, one day-name cell per date and a row of all-day cells. Below it, a scrolling div
		/// holds the data table with two rows per hour. With ShowWorkTimeOnly the hours run from
		/// the work start hour to the work end hour; otherwise they run from 0 to 23.
		/// </summary>
		private void RenderDays(SelectedDatesCollection aSelectedDates)
		{	
			int viewStartHour; 
			int viewEndHour; 
			viewStartHour = Control.CalendarInfo.StartDateTime.Hours;
			viewEndHour = Control.CalendarInfo.EndDateTime.Hours;
            
			int startHour;
			int endHour;

			startHour = 0;
			endHour = 23;
			if (Control.ShowWorkTimeOnly)
			{
				startHour = viewStartHour;
				endHour	= viewEndHour;
			}

			DateTime endDate;

			// The collection is indexed without a count check. Every caller in RenderDay passes at
			// least one date. The navigation title is given 23:59:59 of the last date as its end.
			endDate = aSelectedDates[aSelectedDates.Count - 1];

			WriteNavigationBar(aSelectedDates[0], new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59));
            
			writer.Write("<div style=\"width:100%;padding:0px;margin:0px;\">");
			writer.Write("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\" width=\"100%\" style=\"table-layout:fixed;width:100%;\">");

            
			int iHour;
			iHour = startHour;
            writer.Write("<tr id=\"" + Control.ClientID + "_day_tr1\">");

			// Rowspan 2 makes the spacer cover both header rows. Its 60px width matches the
			// time-ruler column in the data table.
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Rowspan, "2");
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Width, "60px");
			Control.CurrentRenderingScheduleTheme.DayAndWorkWeek.TimeRuler.AddAttributesToRender(writer, Control);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();

			for (int i = 0; i < aSelectedDates.Count; i++)
			{
                DateTime curDate = aSelectedDates[i];
				DateTime curCellDate = new DateTime(curDate.Year, curDate.Month, curDate.Day, 0, 0, 0);


				DayViewDayNameStyle _cStyle;
				DayViewDayNameStyle _mStyle;
				// Today's column gets the Today day-name style, merged with its default when
				// UseDefaultStyle is on.
				GetRenderingDayNameStyles(out _cStyle, out _mStyle, curCellDate);
				System.Web.UI.WebControls.Style style1 = WrapInDefaultStyleIfNeeded(_cStyle, _mStyle);
				style1.AddAttributesToRender(writer, Control);
				CssStyleTranslatorHelper.AddAttribute(writer, "type_id", "day_name_cell");
				CssStyleTranslatorHelper.AddAttribute(writer, "date_val", C1ScheduleDataToWebHelper.GetDateTimeForWeb(curCellDate));
				CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
				if ((Control.IsDesignMode)&&(!Control.Enabled))
				{
					CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
				}
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
			
				writer.Write(curDate.ToString(_cStyle.Format, Control.UsedCulture));
				writer.RenderEndTag();
			}

			writer.Write("</tr>");
			writer.Write("<tr>");

			for (int i = 0; i < aSelectedDates.Count; i++)
			{
				DateTime curDate = aSelectedDates[i];
				DateTime curCellDate = new DateTime(curDate.Year, curDate.Month, curDate.Day, 0, 0, 0);
				// The second header row has one all-day cell per date, each tagged
				// all_day_event_cell with the date at midnight.
				Control.CurrentRenderingScheduleTheme.DayAndWorkWeek.DayHeader.AddAttributesToRender(writer, Control);
				CssStyleTranslatorHelper.AddAttribute(writer, "type_id", "all_day_event_cell");
				CssStyleTranslatorHelper.AddAttribute(writer, "date_val", C1ScheduleDataToWebHelper.GetDateTimeForWeb(curCellDate));
				CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
				if ((Control.IsDesignMode)&&(!Control.Enabled))
				{
					CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
				}
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.Write("&nbsp;");
				writer.RenderEndTag();
			}

			writer.Write("</tr>");
			writer.Write("</table>");
             
			writer.Write("</div>");

			if (Control.IsDesignMode)
			{
				// The data area scrolls vertically inside a fixed pixel height. At run time
				// horizontal overflow is also hidden.
				writer.Write("<div id=\"" + Control.ClientID + "_data_div\" style=\"height:" + calculateHeightForDataArea() + "px;" + "width:100%;" + "overflow-y: scroll; " + "position:relative;" + "\">");
			}
			else
			{
				writer.Write("<div id=\"" + Control.ClientID + "_data_div\" style=\"height:" + calculateHeightForDataArea() + "px;" + "width:100%;" + "overflow: auto; " + 
					"overflow-x: hidden; " + "overflow-y: scroll; " + "position:relative;" + "\">");
			}
			writer.Write("<table id=\"" + Control.ClientID + "_data_table\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" style=\"table-layout:fixed;width:100%;border-collapse:collapse;\">");

			int iRowCount = 0;
			bool bWasTrCreated = false;
            
			DateTime curTime = DateTime.Now;
			int now_hour = curTime.Hour;
			// Each hour produces two rows. The first holds the time-ruler cell, which spans both
			// rows, together with the cells for minute 0; the second holds the cells for minute
			// 30. Example: hours 8 to 17 give ten hours and twenty rows. Only the first row gets
			// the id ClientID_day_tr2.
			while (iHour <= endHour)
            {
				if (!bWasTrCreated)
				{
                    writer.Write("<tr id=\"" + Control.ClientID + "_day_tr2\">");
					bWasTrCreated = true;
				}
				else
				{
                    writer.Write("<tr>");
				} 

				//=============time_ruler_cell===============
				DateTime curCellDate = new DateTime(aSelectedDates[0].Year, aSelectedDates[0].Month, aSelectedDates[0].Day, iHour, 0, 0); 
				
				CssStyleTranslatorHelper.AddAttribute(writer, "type_id", "time_ruler_cell");
				CssStyleTranslatorHelper.AddAttribute(writer, "date_val", C1ScheduleDataToWebHelper.GetDateTimeForWeb(curCellDate));
				CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Rowspan, "2");

				// Only the clock hour of the current time is compared, not the date. The
				// current-time style therefore marks this hour whatever dates are shown, and that
				// row alone gets an explicit width (the theme width, or 60px when it is empty).
				if(now_hour==iHour)
				{
					CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Width, Control.ScheduleTheme.DayAndWorkWeek.TimeRuler.Width != Unit.Empty ? Control.ScheduleTheme.DayAndWorkWeek.TimeRuler.Width.ToString() : "60px");
					Control.CurrentRenderingScheduleTheme.DayAndWorkWeek.TimeRuler.CurrentTime.AddAttributesToRender(writer, Control);
				}
				else
				{
					Control.CurrentRenderingScheduleTheme.DayAndWorkWeek.TimeRuler.AddAttributesToRender(writer, Control);
				}
				CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
				if ((Control.IsDesignMode)&&(!Control.Enabled))
				{
					CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
				}
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
                
				string sHourFormatedStr = curCellDate.ToString(Control.ScheduleTheme.DayAndWorkWeek.TimeRuler.FormatOfHoursPart, Control.UsedCulture);
				string sMinuteFormatedStr = curCellDate.ToString(Control.ScheduleTheme.DayAndWorkWeek.TimeRuler.FormatOfMinutesPart, Control.UsedCulture);
				// In cultures that define an AM designator, the minutes part at hours 0 and 12 is
				// replaced by the AM/PM marker. Example: under en-US the label at hour 12 shows
				// "PM" in place of the minutes.
				if (Control.UsedCulture.DateTimeFormat.AMDesignator != "")
				{
					if ((iHour == 0) || (iHour == 12) || (iHour == 24))
					{
						sMinuteFormatedStr = curCellDate.ToString("tt", Control.UsedCulture);
					}
				}

				writer.Write("<span>" + sHourFormatedStr + "</span>" + "<span style=\"" + this.GetTimeLabelMinutesStyleString() + "\">&nbsp;" + sMinuteFormatedStr + "</span>");
				writer.RenderEndTag();
                	

				//=============work_hour===============
				for (int i = 0; i < aSelectedDates.Count; i++)
				{
					DateTime curDate = aSelectedDates[i];
					// Hours before the work start hour or after the work end hour use FreeHour.
					// Both bounds count as work time, so with 9 and 17 the rows from 9:00 through
					// 17:30 get WorkHour. Free hours only appear when ShowWorkTimeOnly is off.
					if((iHour<viewStartHour)||(iHour > viewEndHour))
					{
						Control.CurrentRenderingScheduleTheme.DayAndWorkWeek.FreeHour.AddAttributesToRender(writer, Control);
					}
					else
					{
						Control.CurrentRenderingScheduleTheme.DayAndWorkWeek.WorkHour.AddAttributesToRender(writer, Control);
					}
					curCellDate = new DateTime(curDate.Year, curDate.Month, curDate.Day, iHour, 0, 0);
					CssStyleTranslatorHelper.AddAttribute(writer, "type_id", "first_half_cell");
					CssStyleTranslatorHelper.AddAttribute(writer, "date_val", C1ScheduleDataToWebHelper.GetDateTimeForWeb(curCellDate));
					CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
					if ((Control.IsDesignMode)&&(!Control.Enabled))
					{
						CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
					}
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					writer.Write("&nbsp;");
					writer.RenderEndTag();
				}

				writer.Write("</tr>");
				writer.Write("<tr>");

				//=============work_hour===============

				for (int index = 0; index < aSelectedDates.Count; index++)
				{
					DateTime curDate = aSelectedDates[index];
					if((iHour<viewStartHour)||(iHour > viewEndHour))
					{
						Control.CurrentRenderingScheduleTheme.DayAndWorkWeek.FreeHour.AddAttributesToRender(writer, Control);
					}
					else
					{
						Control.CurrentRenderingScheduleTheme.DayAndWorkWeek.WorkHour.AddAttributesToRender(writer, Control);
					}

					// Second half of the hour: the same date and hour at minute 30, tagged
					// last_half_cell.
					curCellDate = new DateTime(curDate.Year, curDate.Month, curDate.Day, iHour, 30, 0);
                    CssStyleTranslatorHelper.AddAttribute(writer, "type_id", "last_half_cell");
                    CssStyleTranslatorHelper.AddAttribute(writer, "date_val", C1ScheduleDataToWebHelper.GetDateTimeForWeb(curCellDate));
                    CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
					if ((Control.IsDesignMode)&&(!Control.Enabled))
					{
						CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
					}
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					writer.Write("&nbsp;");
					writer.RenderEndTag();
				}
				
				writer.Write("</tr>");
				iHour += 1;
			}

			writer.Write("</table>");

			// Design mode adds a sample appointment, positioned absolutely over the grid, followed
			// by the design-time dialog sample.
			if(Control.IsDesignMode)
			{
				string _appointmentWidth = "40%";
				Control.CurrentRenderingScheduleTheme.Appointment.AddAttributesToRender(writer, Control);
				CssStyleTranslatorHelper.AddAttribute(writer, "TABLE-LAYOUT", "fixed");
				CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Cellspacing, "0");
				CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Cellpadding, "0");
				CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Border, "0");
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Width, _appointmentWidth);
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Position, "absolute");
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Left, "60px");
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Top, "20px");
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Height, "40px");
				writer.RenderBeginTag(HtmlTextWriterTag.Table);
				
            
				writer.Write("<TR>");
				writer.Write("<TD style=\"FONT-SIZE: 2px; WIDTH: 6px; CURSOR: move; BACKGROUND-COLOR: #0010e6\" rowSpan=3>&nbsp;</TD>");
				writer.Write("<TD style=\"FONT-SIZE: 1px; CURSOR: n-resize; HEIGHT: 4px\">&nbsp;</TD></TR>");
				writer.Write("<TR>");
				string inlineModifiersText = "white-space:nowrap;";

				HorizontalAlign aHorizontalText = Control.ScheduleTheme.Appointment.HorizontalAlign;
				if(!C1.Web.C1Schedule.Design.C1WebScheduleDesigner.IsValueEmptyOrNotSupported(aHorizontalText))
					inlineModifiersText += "text-align:" + aHorizontalText.ToString() + ";";

				VerticalAlign aVerticalText = Control.ScheduleTheme.Appointment.VerticalAlign;
				if(!C1.Web.C1Schedule.Design.C1WebScheduleDesigner.IsValueEmptyOrNotSupported(aVerticalText))
					inlineModifiersText += "vertical-align:" + aVerticalText.ToString() + ";";
			
				writer.Write("<TD style=\"HEIGHT: 100%" + inlineModifiersText + "\">");
				writer.Write("<DIV style=\"OVERFLOW: hidden; HEIGHT: 100%\"><SPAN style=\"VERTICAL-ALIGN: top\">");
				DateTime curDateTime = DateTime.Now;
				DateTime AppointmentEnd = new DateTime(curDateTime.Ticks);
				AppointmentEnd = AppointmentEnd.AddHours(5);
				AppointmentEnd = AppointmentEnd.AddMinutes(25);
				string strText = Control.AppointmentText;
				string iconImageUrl1 = @"<IMG SRC=""" + Control.ResolveClientUrlOrResource(Control.ScheduleTheme.Appointment.PrivateIconImage) + @""">";
				string iconImageUrl2 = @"<IMG SRC=""" + Control.ResolveClientUrlOrResource(Control.ScheduleTheme.Appointment.ReminderIconImage) + @""">";
				string iconImageUrl = iconImageUrl1 + iconImageUrl2;

				// AppointmentText is a composite format. {0} is the start (now), {1} the end (now
				// plus 5 h 25 min), {2} the subject, {3} the location and {4} the private and
				// reminder icon tags. Example: "{2} at {3}" yields "Demo Subject at Demo
				// Location".
				object[] args = new Object[] { curDateTime, AppointmentEnd, "Demo Subject", "Demo Location", iconImageUrl };

				strText = String.Format(Control.UsedCulture, strText, args);
				writer.Write("&nbsp;" + strText);
				writer.Write("</SPAN> </DIV>");
				

				
				

				writer.Write("</TD></TR>");
				
				writer.Write("<TR>");
				writer.Write("<TD style=\"FONT-SIZE: 1px; CURSOR: n-resize; HEIGHT: 4px\">&nbsp;</TD></TR></TBODY>");
				writer.RenderEndTag();
                
				WriteDialogStyleSample();
			}

			writer.Write("</div>");

			WriteStatusBar();
			// Stored last, after all output, for RenderAppointmentsInformation to read.
			_SelectedDates = aSelectedDates;
		}
		#endregion

		/// <summary>
		/// Chooses the dates for the day-column layout. Work week and Office2007 week take
		/// aDaysCount consecutive days from the start of the week holding the selected date or
		/// today. Example: a selected Wednesday, WeekStart Monday and 5 days give Monday to Friday.
		/// Day view ignores aDaysCount and shows all selected dates, or today when none are
		/// selected.
		/// </summary>
		private void RenderDay(int aDaysCount)
		{
			if(Control.ViewType== ScheduleViewEnum.WorkWeekView || Control.ViewType == ScheduleViewEnum.WeekView)
			{
				DateTime selectedDate;
				if(Control.SelectedDates.Count>0)
					selectedDate = Control.SelectedDate;
				else
				{
					DateTime now = DateTime.Now;
					selectedDate = new DateTime(now.Year, now.Month, now.Day);
				}
				// Drops any time-of-day part so that each listed date falls at midnight.
				selectedDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day);
                
				DayOfWeek weekStart = Control.CalendarInfo.WeekStart;
				for(;selectedDate.DayOfWeek!= weekStart;selectedDate = selectedDate.AddDays(-1));
				
				DateTime iterDate2 = selectedDate.AddDays(aDaysCount);

				ArrayList daysList = new ArrayList();
				// The end is exclusive, so exactly aDaysCount dates are listed.
				for(DateTime currentDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day); currentDate<iterDate2; currentDate = currentDate.AddDays(1))
				{
					daysList.Add(currentDate);
				}
				SelectedDatesCollection selectedDates = new SelectedDatesCollection(daysList);
				
				RenderDays(selectedDates);
			}
			else
			{
				if(Control.SelectedDates.Count>0)
					RenderDays(Control.SelectedDates);
				else
				{
					DateTime now = DateTime.Now;
					ArrayList daysList = new ArrayList();
					daysList.Add(new DateTime(now.Year, now.Month, now.Day));
					RenderDays(new SelectedDatesCollection(daysList));
				}
			}
		}


		/// <summary>
		/// Picks the day-name style and its system-default counterpart. A cell whose year, month
		/// and day match the local clock gets the Today pair.
		/// </summary>
		private void GetRenderingDayNameStyles(out DayViewDayNameStyle aDayNameStyle, out DayViewDayNameStyle aDayNameStyleMrg, DateTime aCurCellDate)
		{
			aDayNameStyle = Control.ScheduleTheme.DayAndWorkWeek.DayName;
			aDayNameStyleMrg = SystemDefaultAf.ScheduleTheme.DayAndWorkWeek.DayName;
			
			DateTime curDate = DateTime.Now;
			if ((aCurCellDate.Year == curDate.Year) && (aCurCellDate.Month == curDate.Month) && (aCurCellDate.Day == curDate.Day))
			{
				aDayNameStyle = Control.ScheduleTheme.DayAndWorkWeek.DayNameToday;
				aDayNameStyleMrg = SystemDefaultAf.ScheduleTheme.DayAndWorkWeek.DayNameToday;
			}
		}

		/// <summary>
		/// Follows the same pattern with a third case. Today takes precedence over inactive, so the
		/// current day keeps its Today style even when it lies outside the selected month.
		/// </summary>
		private void GetRenderingMonthDayNameStyles(out MonthDayNameStyle aMonthDayNameStyle, out MonthDayNameStyle aMonthDayNameStyleMrg, bool isInactive, DateTime aCurCellDate)
		{
			DateTime curDate = DateTime.Now;
			if ((aCurCellDate.Year == curDate.Year) && (aCurCellDate.Month == curDate.Month) && (aCurCellDate.Day == curDate.Day))
			{
				aMonthDayNameStyle = Control.ScheduleTheme.WeekAndMonth.MonthDayNameToday;
				aMonthDayNameStyleMrg = SystemDefaultAf.ScheduleTheme.WeekAndMonth.MonthDayNameToday;
			}
			else
			{
				if(!isInactive)
				{
					aMonthDayNameStyle = Control.ScheduleTheme.WeekAndMonth.MonthDayName;
					aMonthDayNameStyleMrg = SystemDefaultAf.ScheduleTheme.WeekAndMonth.MonthDayName;
				}
				else
				{
					aMonthDayNameStyle = Control.ScheduleTheme.WeekAndMonth.MonthDayNameInactive;
					aMonthDayNameStyleMrg = SystemDefaultAf.ScheduleTheme.WeekAndMonth.MonthDayNameInactive;
				}
			}
		}
		
		/// <summary>
		/// Same choice as the month version, but it draws on the week day-name styles of the theme
		/// and of the default.
		/// </summary>
		private void GetRenderingWeekDayNameStyles(out WeekDayNameStyle aWeekDayNameStyle, out WeekDayNameStyle aWeekDayNameStyleMrg, bool isInactive, DateTime aCurCellDate)
		{
			DateTime curDate = DateTime.Now;
			if ((aCurCellDate.Year == curDate.Year) && (aCurCellDate.Month == curDate.Month) && (aCurCellDate.Day == curDate.Day))
			{
				aWeekDayNameStyle = Control.ScheduleTheme.WeekAndMonth.WeekDayNameToday;
				aWeekDayNameStyleMrg = SystemDefaultAf.ScheduleTheme.WeekAndMonth.WeekDayNameToday;
			}
			else
			{
				if(!isInactive)
				{
					aWeekDayNameStyle = Control.ScheduleTheme.WeekAndMonth.WeekDayName;
					aWeekDayNameStyleMrg = SystemDefaultAf.ScheduleTheme.WeekAndMonth.WeekDayName;
				}
				else
				{
					aWeekDayNameStyle = Control.ScheduleTheme.WeekAndMonth.WeekDayNameInactive;
					aWeekDayNameStyleMrg = SystemDefaultAf.ScheduleTheme.WeekAndMonth.WeekDayNameInactive;
				}
			}
		}

		#region Render business-object Elements 
		/// <summary>
		/// Builds the JSON object for the page. It holds the shown dates, the hour window, the
		/// lookup lists from the data storage, the appointment occurrences in the shown range and
		/// the bolded dates. The whole string is URL-encoded and placed in the c1sch_initial_value
		/// attribute of a hidden input whose value starts empty.
		/// </summary>
		private void RenderAppointmentsInformation()
		{
			string didPostInfo = "";
			didPostInfo += "{";
			didPostInfo += "\"type_name\":\"DataStorageInfo\"";
			// Real_SelectedDateWD and viewStartDateWD both take the first stored date;
			// viewEndDateWD takes the last one.
			didPostInfo += ",\"Real_SelectedDateWD\":\"" + C1ScheduleDataToWebHelper.GetDateTimeForWeb(_SelectedDates[0]) + "\"";
			string dates = "[";
			for(int i=0; i<_SelectedDates.Count;i++)
			{
				if(i>0)
					dates += ",";
				dates += "\"" + C1ScheduleDataToWebHelper.GetDateTimeForWeb(_SelectedDates[i]) + "\"";
			}
			dates += "]";
			didPostInfo += ",\"Real_SelectedDatesWD\":" + dates;
			didPostInfo += ",\"viewStartDateWD\":\"" + C1ScheduleDataToWebHelper.GetDateTimeForWeb(_SelectedDates[0]) + "\"";
			didPostInfo += ",\"viewEndDateWD\":\"" + C1ScheduleDataToWebHelper.GetDateTimeForWeb(_SelectedDates[_SelectedDates.Count-1]) + "\"";


			int viewStartHour, viewEndHour;

			// Uses the same hour window as RenderDays: the work hours with ShowWorkTimeOnly, and 0
			// to 23 otherwise.
			viewStartHour = Control.ShowWorkTimeOnly ? Control.CalendarInfo.StartDateTime.Hours : 0;
			viewEndHour	= Control.ShowWorkTimeOnly ? Control.CalendarInfo.EndDateTime.Hours : 23;

			didPostInfo += ",\"viewStartHour\":" + viewStartHour;
			didPostInfo += ",\"viewEndHour\":" + viewEndHour;
			
			didPostInfo += ",\"Labels\":" + Control.DataStorage.convertLabelsToJSONString(Control.DataStorage.LabelStorage.Labels);
			didPostInfo += ",\"Statuses\":" + Control.DataStorage.convertStatusesToJSONString(Control.DataStorage.StatusStorage.Statuses);
			didPostInfo += ",\"Contacts\":" + Control.DataStorage.convertContactsToJSONString(Control.DataStorage.ContactStorage.Contacts);
			didPostInfo += ",\"Categories\":" + Control.DataStorage.convertCategoriesToJSONString(Control.DataStorage.CategoryStorage.Categories);
			didPostInfo += ",\"Resources\":" + Control.DataStorage.convertResourcesToJSONString(Control.DataStorage.ResourceStorage.Resources);

			DateTime startDate = new DateTime(_SelectedDates[0].Year, _SelectedDates[0].Month, _SelectedDates[0].Day);
			DateTime endDate = _SelectedDates[_SelectedDates.Count-1];
			// Occurrences run from midnight of the first date to 23:59:59 of the last. For the
			// eight dates stored by a week grid, this covers eight days.
			C1.C1Schedule.AppointmentList appointments = Control.DataStorage.AppointmentStorage.Appointments.GetOccurrences(startDate, new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59));

			didPostInfo += ",\"Appointments\":" + Control.DataStorage.convertAppointmentsForWeb(appointments);
			didPostInfo += ",\"BoldedDatesMS\":" + Control.GetBoldedDatesMSJsonArr();
			didPostInfo += "}";

			// The string is encoded after it is fully built, so quotes inside it cannot end the
			// attribute value.
			didPostInfo = C1ScheduleDataToWebHelper.UrlFullEncode(didPostInfo);
			writer.Write(@"<input id=""" + Control.ViewStateFieldID + @""" name=""" + Control.ViewStateFieldID + @""" type=""hidden"" c1sch_initial_value=""" + didPostInfo + @""" value="""">");
		}
		#endregion

        #region Navigation Bar and Status Bar
        /// <summary>
        /// Writes the navigation table, with previous and next buttons placed around a title cell
        /// according to ButtonsPosition. When ShowNavigationBar is off, nothing is written in
        /// design mode. At run time the table is still written but hidden with display:none, so its
        /// ids remain in the page.
        /// </summary>
        private void WriteNavigationBar(DateTime startDate, DateTime endDate)
		{
			if (!Control.ShowNavigationBar)
			{
				if (Control.IsDesignMode)
				{
					return;
				}
			}
			NavigationBarStyle psStyle = Control.CurrentRenderingScheduleTheme.NavigationBar;

			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Id, Control.ClientID + "_navigationbar_tbl");
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Cellspacing, "0");
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Cellpadding, "0");
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Border, "0");
			CssStyleTranslatorHelper.AddStyleAttribute(writer, "table-layout", "fixed");
			CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Width, "100%");

			Control.cssStyleTranslatorHelper.AddAllNeededAttributesToRender(writer, psStyle, Control, null);

			if (!Control.ShowNavigationBar)
			{
                CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Display, "none");
			}
			CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
			if ((Control.IsDesignMode)&&(!Control.Enabled))
			{
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Table);

			writer.Write("<tr>");
			// BothAtLeft puts both buttons before the title, LeftAndRight splits them, and
			// BothAtRight puts both after it. Any other value shows no buttons.
			if (psStyle.ButtonsPosition == NavigationButtonsPosition.BothAtLeft)
			{
				WriteNavigationButton(0, psStyle);
				WriteNavigationButton(1, psStyle);
			}
			else if(psStyle.ButtonsPosition == NavigationButtonsPosition.LeftAndRight)
			{
				WriteNavigationButton(0, psStyle);
			}
            
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Id, Control.ClientID + "_nav_title");
			Control.cssStyleTranslatorHelper.doFontPrivateWork(writer, psStyle.Font, Control, null);
			CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
			if ((Control.IsDesignMode)&&(!Control.Enabled))
			{
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Td);

			// TitleText is a composite format with {0} as the start and {1} as the end minus one
			// tick. Example: a month view passes the first of the next month, so {1:d} shows the
			// last day of the month; a day view's 23:59:59 end stays on the same day.
			string formatString = Control.TitleText;
			object[] args = new Object[] { startDate, new DateTime(endDate.Ticks-1) };
			formatString = string.Format(Control.UsedCulture, formatString, args);
			
			writer.Write(formatString);
            writer.RenderEndTag();

			if (psStyle.ButtonsPosition == NavigationButtonsPosition.BothAtRight)
			{
				WriteNavigationButton(0, psStyle);
				WriteNavigationButton(1, psStyle);
			}
			else if(psStyle.ButtonsPosition == NavigationButtonsPosition.LeftAndRight)
			{
				WriteNavigationButton(1, psStyle);
			}


			writer.Write("</tr>");
			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes one button cell. Button 0 is previous (id suffix _SubmitLeft) and any other value
		/// is next (_SubmitRight). The cell is hidden with display:none when ShowNavigationButtons
		/// is off. It shows the resolved image, or a non-breaking space when the URL comes back
		/// null or empty.
		/// </summary>
		private void WriteNavigationButton(int aBtnId, NavigationBarStyle aNavigationBarStyle) 
		{
			string imgUrl = "";

			if(aBtnId==0) 
			{
				imgUrl = Control.ResolveClientUrl(aNavigationBarStyle.PreviousButton.ImageUrl);
				aNavigationBarStyle.PreviousButton.AddAttributesToRender(writer, Control);
				CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Id, Control.ClientID + "_SubmitLeft");
			}
			else 
			{
				imgUrl = Control.ResolveClientUrl(aNavigationBarStyle.NextButton.ImageUrl);
				aNavigationBarStyle.NextButton.AddAttributesToRender(writer, Control);
				CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Id, Control.ClientID + "_SubmitRight");
			}

			if (!Control.ShowNavigationButtons)
			{
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Display, "none");
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if ((imgUrl != null) && (imgUrl != ""))
			{
				writer.Write(@"<img src=""" + imgUrl + @""">");
			}
			else
			{
				writer.Write(@"&nbsp;");
			}
            
			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes the status-bar table with an inner div named ClientID_status_div. Hiding follows
		/// the same rule as the navigation bar. Design mode puts a demo string in the div; at run
		/// time the div is left empty.
		/// </summary>
		private void WriteStatusBar() 
		{
			if (!Control.ShowStatusBar)
			{
				if (Control.IsDesignMode)
				{
					return;
				}
			} 

			CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Width, "100%");
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Cellspacing, "0");
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Cellpadding, "0");
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Border, "0");
			CssStyleTranslatorHelper.AddAttribute(writer, "table-layout", "fixed");
			CssStyleTranslatorHelper.AddAttribute(writer, HtmlTextWriterAttribute.Id, Control.ClientID + "_statusbar_tbl");

			if (!Control.ShowStatusBar)
			{
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Display, "none");
			}

			CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
			if ((Control.IsDesignMode)&&(!Control.Enabled))
			{
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
            

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			// The theme's status-bar style goes on the single cell, not on the table.
			Control.CurrentRenderingScheduleTheme.StatusBar.AddAttributesToRender(writer, Control);
			CssStyleTranslatorHelper.AddAttribute(writer, "c1dom_uid", Control.GenerateUIDString());
			if ((Control.IsDesignMode)&&(!Control.Enabled))
			{
				CssStyleTranslatorHelper.AddStyleAttribute(writer, HtmlTextWriterStyle.Color, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(Control.DisabledColor));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			
			string passByVariable = "";
			if (Control.IsDesignMode) 
			{
				passByVariable = "Status demo string";
			}
			writer.Write(@"<DIV id=""" + Control.ClientID + @"_status_div"" style=""OVERFLOW: hidden; HEIGHT: 100%; WIDTH: 100%"">" + passByVariable + @"</DIV>");
			writer.RenderEndTag();

			// Together with the RenderEndTag above and the one below, this closes the cell, the
			// row and the table in that order.
			writer.RenderEndTag();

			writer.RenderEndTag();
		}
		#endregion
		
		#region Render Helper Methods
		/// <summary>
		/// Returns the height of a day cell in pixels, but only when the control height is in
		/// pixels; otherwise it returns an empty string. The data area is split into five week rows
		/// for the month grid or three for the week grid, and one header height (18 when unset) is
		/// subtracted. A half cell also loses a header height and is then halved. Example: a 438 px
		/// area in month view with 18 px headers gives 438/5 = 87 by integer division, minus 18 is
		/// 69; a half cell is (69 - 18)/2 = 25.
		/// </summary>
		private string GetDayCellHeightStyleStr(bool aIsDevidedCell)
		{
			if(Control.Height!=Unit.Empty)
			{
				if(Control.Height.Type == UnitType.Pixel)
				{
					int dataAreaHeight = calculateHeightForDataArea();
					int monthDayNameStyleHeight = (int) Control.ScheduleTheme.WeekAndMonth.MonthDayName.Height.Value;
					int rowsCount = 5;
					if(Control.ViewType==ScheduleViewEnum.WeekView && Control.WeekViewStyle!=WeekViewStyleEnum.Office2007)
					{
						monthDayNameStyleHeight = (int)Control.ScheduleTheme.WeekAndMonth.WeekDayName.Height.Value;
						rowsCount = 3;
					}
					if(monthDayNameStyleHeight == 0) { monthDayNameStyleHeight = 18; }
					int dayCellHeight = dataAreaHeight/rowsCount - monthDayNameStyleHeight;

					if (aIsDevidedCell)
					{
						dayCellHeight = (dayCellHeight - monthDayNameStyleHeight)/2;
					}

					return "" + dayCellHeight + "px";
				}
			}
			return "";
		}

		
		/// <summary>
		/// Returns the pixels left for the data table. It starts from the control height when that
		/// is given in pixels, or 300 otherwise. From this it subtracts the status-bar and
		/// navigation-bar heights. It then subtracts the time ruler (47 by default) in day-column
		/// layouts, or the month day-name header (18 by default) in month view. The result never
		/// drops below 20. Example: 500 px in month view with default bars gives 500 - 18 - 26 - 18
		/// = 438.
		/// </summary>
		private int calculateHeightForDataArea()
		{
			double res = 300;
			if(Control.Height != Unit.Empty)
			{
				if(Control.Height.Type == UnitType.Pixel)
				{
					res = Control.Height.Value;
				}
			}

			// A hidden bar contributes 0 here, even though at run time it is still written with
			// display:none.
			res = res - (GetStatusBarHeight() + GetNavigationBarHeight());

			if(Control.ViewType == ScheduleViewEnum.DayView ||
				Control.ViewType == ScheduleViewEnum.WorkWeekView ||
				(Control.ViewType == ScheduleViewEnum.WeekView && Control.WeekViewStyle==WeekViewStyleEnum.Office2007) )
			{
				double timeRulerDefaultHeight = 47;
				if(Control.CurrentRenderingScheduleTheme.DayAndWorkWeek.TimeRuler.Height!=Unit.Empty)
				{
					if(Control.CurrentRenderingScheduleTheme.DayAndWorkWeek.TimeRuler.Height.Type == UnitType.Pixel)
					{
						timeRulerDefaultHeight = Control.CurrentRenderingScheduleTheme.DayAndWorkWeek.TimeRuler.Height.Value;
					}
				}
				res = res - timeRulerDefaultHeight;
			}
			else if(Control.ViewType == ScheduleViewEnum.MonthView)
			{
				double monthDayNameDefaultHeight = 18;
				if(Control.CurrentRenderingScheduleTheme.WeekAndMonth.MonthDayName.Height!=Unit.Empty)
				{
					if(Control.CurrentRenderingScheduleTheme.WeekAndMonth.MonthDayName.Height.Type == UnitType.Pixel)
					{
						monthDayNameDefaultHeight = Control.CurrentRenderingScheduleTheme.WeekAndMonth.MonthDayName.Height.Value;
					}
				}
				res = res - monthDayNameDefaultHeight;
			}

			if(res<20)
				res=20;	

			return (int)res;
		}

		/// <summary>
		/// Status-bar height: the Value of its Height when set (the unit is not checked), 18 when
		/// unset, and 0 when the bar is hidden.
		/// </summary>
		private int GetStatusBarHeight()
		{
			if (Control.ShowStatusBar)
			{
				if (Control.ScheduleTheme.StatusBar.Height != Unit.Empty)
				{
					return (int)Control.ScheduleTheme.StatusBar.Height.Value;
				}
				else
				{
					return 18;
				}
			}
			return 0;
		}

		/// <summary>
		/// Navigation-bar height, following the same rule as the status bar: the Value of its
		/// Height when set, 26 when unset, and 0 when the bar is hidden.
		/// </summary>
		private int GetNavigationBarHeight()
		{
			if (Control.ShowNavigationBar)
			{
				
				if (Control.ScheduleTheme.NavigationBar.Height != Unit.Empty)
				{
					return (int) Control.ScheduleTheme.NavigationBar.Height.Value;
				}
				else
				{
					return 26;
				}
			}
			return 0;
		}
		#endregion
		#endregion
		#endregion
	}
}
