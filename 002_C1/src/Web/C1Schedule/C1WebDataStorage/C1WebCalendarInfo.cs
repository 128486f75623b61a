/*
 * Exposes the schedule's working-day settings and date and time formats as designer-visible
 * properties for the web control. Each getter reads from a view-state bag supplied by the owner
 * and falls back to a fixed default when the key is unset. Each setter writes both that bag and
 * the matching field of the underlying C1ScheduleStorage.Info, so the two stay in step only
 * through these setters. toJSONstring then serializes the current values into a JSON object, with
 * the format strings first translated by the parent schedule.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Security.Permissions;
using System.Reflection.Emit;
using System.Security;
using C1.C1Schedule;
using C1.Web.C1Schedule.Render;

namespace C1.Web.C1Schedule.C1WebDataStorage
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public class C1WebCalendarInfo
    {
        /// <summary>
        /// Bag passed in by the constructor; this class creates none of its own, so its keys share
        /// whatever the caller's bag already holds.
        /// </summary>
        private StateBag ViewState;
        /// <summary>
        /// Storage whose Info settings receive each assigned value; no getter here reads back from
        /// it.
        /// </summary>
        private C1ScheduleStorage winStorage;
        private C1WebSchedule parentSchedule;

        public C1WebCalendarInfo(C1WebSchedule parentSchedule, StateBag aVs, C1ScheduleStorage winStorage)
        {
            this.ViewState = aVs;
            this.winStorage = winStorage;
            this.parentSchedule = parentSchedule;
        }
        [NotifyParentProperty(true)]
        [Description("Start of the working day.")]
        [Bindable(false)]
        [Category("Info")]
        [DefaultValue("")]
        public TimeSpan StartDateTime
        {
            get
            {
                // An unset key yields null, which selects the 8:00 default below.
                object obj = this.ViewState["C1WebCalendarInfo_StartDateTime"];
                if (obj != null)
                {
                    return (TimeSpan)obj;
                }
                return TimeSpan.FromHours(8.0);
            }
            set
            {
                this.ViewState["C1WebCalendarInfo_StartDateTime"] = value;
                // Info is updated only here, so a value restored into view state alone does not
                // reach Info until it is set again.
                this.winStorage.Info.StartDayTime = value;
            }
        }
        [Description("End of the working day.")]
        [Category("Info")]
        [Bindable(false)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public TimeSpan EndDateTime
        {
            get
            {
                object obj = this.ViewState["C1WebCalendarInfo_EndDateTime"];
                // The default end is 19:00 when nothing is stored.
                TimeSpan result = (obj != null) ? ((TimeSpan)obj) : TimeSpan.FromHours(19.0);
                // An end earlier than the start is not returned as stored: the start's whole-hour
                // component replaces it. For example, a start of 10:15 and a stored end of 8:00
                // yield 10:00. Neither ViewState nor Info is corrected.
                if (result < this.StartDateTime)
                {
                    return TimeSpan.FromHours((double)this.StartDateTime.Hours);
                }
                return result;
            }
            set
            {
                this.ViewState["C1WebCalendarInfo_EndDateTime"] = value;
                this.winStorage.Info.EndDayTime = value;
            }
        }
        [Bindable(false)]
        [Description("First working day.")]
        [Category("Info")]
        [DefaultValue(typeof(DayOfWeek), "Monday")]
        [NotifyParentProperty(true)]
        public DayOfWeek WeekStart
        {
            get
            {
                object obj = this.ViewState["C1WebCalendarInfo_WeekStart"];
                if (obj != null)
                {
                    return (DayOfWeek)obj;
                }
                return DayOfWeek.Monday;
            }
            set
            {
                this.ViewState["C1WebCalendarInfo_WeekStart"] = value;
                this.winStorage.Info.WeekStart = value;
            }
        }
        [NotifyParentProperty(true)]
        [DefaultValue("d")]
        [Editor(typeof(C1.Web.C1Schedule.Design.Editors.DateFormatUITypeEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Info")]
        [Description("Format string to display dates in appointments and built-in dialogs.")]
        public string DateFormatString
        {
            get
            {
                // Unlike the other properties, this key and the TimeFormatString key carry no
                // class-name prefix.
                object obj = this.ViewState["DateFormatString"];
                if (obj != null)
                {
                    return (string)obj;
                }
                // "d" is the standard .NET short-date format specifier, just as "t" below is the
                // short-time one.
                return "d";
            }
            set
            {
                this.ViewState["DateFormatString"] = value;
                this.winStorage.Info.DateFormatString = value;
            }
        }
        [DefaultValue("t")]
        [RefreshProperties(RefreshProperties.All)]
        [NotifyParentProperty(true)]
        [Category("Info")]
        [Description("Format string to display times in appointments and built-in dialogs.")]
        [Editor(typeof(C1.Web.C1Schedule.Design.Editors.DateFormatUITypeEditor), typeof(UITypeEditor))]
        public string TimeFormatString
        {
            get
            {
                object obj = this.ViewState["TimeFormatString"];
                if (obj != null)
                {
                    return (string)obj;
                }
                return "t";
            }
            set
            {
                this.ViewState["TimeFormatString"] = value;
                this.winStorage.Info.TimeFormatString = value;
            }
        }

        /// <summary>
        /// Builds the JSON text by plain concatenation in a fixed key order. Durations go through
        /// GetDurationForWeb, and WeekStart is written as its enum name, for example "Monday". Both
        /// format strings pass through the parent schedule's parseDateFormatIntoDatePattern, so the
        /// parent must be non-null when this runs.
        /// </summary>
        internal string toJSONstring()
        {
            string str = "";
            str += "{";
            str += "\"StartDateTime\":\"" + C1ScheduleDataToWebHelper.GetDurationForWeb(this.StartDateTime) + "\"";
            str += ",\"EndDateTime\":\"" + C1ScheduleDataToWebHelper.GetDurationForWeb(this.EndDateTime) + "\"";
            str += ",\"WeekStart\":\"" + this.WeekStart.ToString() + "\"";
            str += ",\"DateFormatString\":\"" + this.parentSchedule.parseDateFormatIntoDatePattern(this.DateFormatString) + "\"";
            str += ",\"TimeFormatString\":\"" + this.parentSchedule.parseDateFormatIntoDatePattern(this.TimeFormatString) + "\"";
            // WeekDays is a JSON array rather than a string, so it is appended without surrounding
            // quotes.
            str += ",\"WeekDays\":" + this.getWeekDaysJsonArrStr();
            return str + "}";
        }
        /// <summary>
        /// Always returns the same seven enum names starting from Sunday,
        /// ["Sunday",...,"Saturday"], whatever WeekStart is set to.
        /// </summary>
        private string getWeekDaysJsonArrStr()
        {
            string str = "[";
            str += "\"" + DayOfWeek.Sunday.ToString() + "\"";
            str += ",\"" + DayOfWeek.Monday.ToString() + "\"";
            str += ",\"" + DayOfWeek.Tuesday.ToString() + "\"";
            str += ",\"" + DayOfWeek.Wednesday.ToString() + "\"";
            str += ",\"" + DayOfWeek.Thursday.ToString() + "\"";
            str += ",\"" + DayOfWeek.Friday.ToString() + "\"";
            str += ",\"" + DayOfWeek.Saturday.ToString() + "\"";
            str += "]";
            return str;
        }
    }
}
