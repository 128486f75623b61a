/*
 * Extends the table item style used for appointments with a drop-shadow flag and three icon URLs,
 * all kept in view state. Each getter falls back to a default when its key has no value, and the
 * icon setters turn an empty string into null so that clearing a property restores its default.
 * CopyFrom, MergeWith and Reset carry these extra keys alongside the base style. CopyFrom lets the
 * source win, MergeWith keeps values already set here, and Reset removes the keys before the base
 * class resets the rest.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.Design;
using System.ComponentModel;
using C1.Web.C1Input.C1Common.Json;

namespace C1.Web.C1Schedule.Common.Styles
{
    /// <summary>
    /// a custom style that uses for defining the appointments style.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
    public class AppointmentStyle : Base.C1TableItemStyle
    {
        #region constructor
        /// <summary>
        /// Creates a new instance of AppointmentStyle.
        /// </summary>
        public AppointmentStyle(C1WebSchedule parentSchedule)
            : base(parentSchedule != null ? parentSchedule.cssStyleTranslatorHelper : null)
        {
        }
        #endregion constructor

        #region public
        /// <summary>
        /// Settings the font information of the appointment items.
        /// </summary>
		[NotifyParentProperty(true)]
		[Json(true)]
		public new System.Web.UI.WebControls.FontInfo Font
		{
			// Re-declared only to attach the parent-notification and Json attributes; the value
			// still comes from the base style.
			get { return base.Font; }
		}

        /// <summary>
        /// Drop shadow.
        /// </summary>
        [Description("Drop shadow.")]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Json(true)]
        public bool DropShadow
        {
            get
            {
                object val = this.ViewState["DropShadow"];
                // A missing entry reads as true, matching the declared default, so DropShadow
                // stays on until it is explicitly set to false.
                return (val == null) || ((bool)val);
            }
            set
            {
                this.ViewState["DropShadow"] = value;
            }
        }

        /// <summary>
        /// URL to reminder icon image.
        /// </summary>
        [Description("URL to reminder icon image.")]
        [NotifyParentProperty(true)]
        [DefaultValue("res:reminder.gif")]
        [Category("Style")]
        [Json(true)]
        [Editor(typeof(ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ReminderIconImage
        {
            get
            {
                object val = null;

                // If reading view state throws, the getter returns an empty string instead of the
                // default, so callers may see either value when nothing was set.
                try
                {
                    val = this.ViewState["ReminderIconImage"];
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                // No stored value means the default "res:reminder.gif"; the "res:" prefix is part
                // of the returned string and is not resolved here.
                if (val == null)
                    return "res:reminder.gif";

                return (string)val;
            }
            set
            {
                // Assigning an empty string stores null, so the next read returns
                // "res:reminder.gif" again rather than an empty URL; an empty icon URL cannot be
                // kept this way.
                this.ViewState["ReminderIconImage"] = (value == string.Empty) ? null : value;
            }
        }

        /// <summary>
        /// URL to recurrence icon image.
        /// </summary>
        [Description("URL to recurrence icon image.")]
        [NotifyParentProperty(true)]
        [DefaultValue("res:recurrence.gif")]
        [Category("Style")]
        [Json(true)]
        [Editor(typeof(ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string RecurrenceIconImage
        {
            get
            {
                object val = null;

                try
                {
                    val = this.ViewState["RecurrenceIconImage"];
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                if (val == null)
                    return "res:recurrence.gif";

                return (string)val;
            }
            set
            {
                // Same rule as the reminder icon: empty input becomes null, and the getter then
                // falls back to "res:recurrence.gif".
                this.ViewState["RecurrenceIconImage"] = (value == string.Empty) ? null : value;
            }
        }

        /// <summary>
        /// URL to private icon image.
        /// </summary>
        [Description("URL to private icon image.")]
        [NotifyParentProperty(true)]
        [DefaultValue("res:private.gif")]
        [Category("Style")]
        [Json(true)]
        [Editor(typeof(ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PrivateIconImage
        {
            get
            {
                object val = null;

                try
                {
                    val = this.ViewState["PrivateIconImage"];
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                if (val == null)
                    return "res:private.gif";

                return (string)val;
            }
            set
            {
                this.ViewState["PrivateIconImage"] = (value == string.Empty) ? null : value;
            }
        }
        #endregion public

        /// <summary>
        /// Adds style attributes to be rendered to the specified HtmlTextWriter instance, using the specified System.Web.UI.WebControls.WebControl as an owner.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="owner"></param>
        public override void AddAttributesToRender(System.Web.UI.HtmlTextWriter writer, System.Web.UI.WebControls.WebControl owner)
        {
            // Adds no attributes of its own; DropShadow and the icon URLs are not written here.
            base.AddAttributesToRender(writer, owner);
        }

        /// <summary>
        /// copies from Control
        /// </summary>
        /// <param name="s"></param>
        public override void CopyFrom(System.Web.UI.WebControls.Style s)
        {
            if (s != null)
            {
                // Base properties are copied for any non-null Style; the extra keys below are
                // copied only when the source is also an AppointmentStyle.
                base.CopyFrom(s);
                if (s is AppointmentStyle)
                {
                    AppointmentStyle appointmentstyle = (AppointmentStyle)s;
                    // Only keys that are set on the source overwrite this style, so a source that
                    // sets just DropShadow = false changes DropShadow and leaves the icon URLs
                    // here untouched.
                    if (appointmentstyle.IsSet("DropShadow"))
                        this.DropShadow = appointmentstyle.DropShadow;

                    if (appointmentstyle.IsSet("ReminderIconImage"))
                        this.ReminderIconImage = appointmentstyle.ReminderIconImage;

                    if (appointmentstyle.IsSet("RecurrenceIconImage"))
                        this.RecurrenceIconImage = appointmentstyle.RecurrenceIconImage;

                    if (appointmentstyle.IsSet("PrivateIconImage"))
                        this.PrivateIconImage = appointmentstyle.PrivateIconImage;
                }
            }
        }

		/// <summary>
		/// Merges the specified style into this one.
		/// </summary>
		/// <param name="s"></param>
        public override void MergeWith(System.Web.UI.WebControls.Style s)
        {
            if (s != null)
            {
                // Merging reverses CopyFrom's priority: after the base merge, each extra key is
                // taken from the source only when the source has it set and this style does not.
                base.MergeWith(s);
                if (s is AppointmentStyle)
                {
                    AppointmentStyle appointmentstyle = (AppointmentStyle)s;

					if (appointmentstyle.IsSet("DropShadow") && !this.IsSet("DropShadow"))
						this.DropShadow = appointmentstyle.DropShadow;

                    if (appointmentstyle.IsSet("ReminderIconImage") && !this.IsSet("ReminderIconImage"))
                        this.ReminderIconImage = appointmentstyle.ReminderIconImage;

                    if (appointmentstyle.IsSet("RecurrenceIconImage") && !this.IsSet("RecurrenceIconImage"))
                        this.RecurrenceIconImage = appointmentstyle.RecurrenceIconImage;

                    if (appointmentstyle.IsSet("PrivateIconImage") && !this.IsSet("PrivateIconImage"))
                        this.PrivateIconImage = appointmentstyle.PrivateIconImage;

                }
            }
        }

        /// <summary>
        /// resets the ViewState
        /// </summary>
        public override void Reset()
        {
            // Each key is removed only when it is set, so the getters fall back to their defaults;
            // base.Reset runs last for the inherited properties.
            if (this.IsSet("StartDateFormat"))
                ViewState.Remove("StartDateFormat");

            if (this.IsSet("EndDateFormat"))
                ViewState.Remove("EndDateFormat");

            if (this.IsSet("DropShadow"))
                ViewState.Remove("DropShadow");

            if (this.IsSet("ReminderIconImage"))
                ViewState.Remove("ReminderIconImage");

            if (this.IsSet("RecurrenceIconImage"))
                ViewState.Remove("RecurrenceIconImage");

            if (this.IsSet("PrivateIconImage"))
                ViewState.Remove("PrivateIconImage");

            base.Reset();
        }
    }
}
