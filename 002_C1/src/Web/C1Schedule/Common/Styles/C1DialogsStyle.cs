/*
 * Adds two icon URLs for the schedule's dialogs to a table item style whose width and height are
 * hidden, keeping both in view state with defaults for unset keys. CopyFrom, MergeWith and Reset
 * extend the base behaviour to these two keys. Copy lets the source win, while merge keeps the
 * values already set here.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.Design;

using C1.Web.C1Input.C1Common.Json;

namespace C1.Web.C1Schedule.Common.Styles
{
    /// <summary>
    /// a custom style that uses for defining the Dialogs style.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
    public class C1DialogsStyle : Base.C1TableItemStyleHiddenWidthAndHeight
    {
        #region constructor
        /// <summary>
        /// Creates an instance of C1.Web.C1Schedule.Common.Styles.C1DialogsStyle.
        /// </summary>
        /// <param name="parentSchedule"></param>
        public C1DialogsStyle(C1.Web.C1Schedule.C1WebSchedule parentSchedule)
            : base(parentSchedule)
        {
        }
        #endregion constructor

        #region ReminderIconImage
        /// <summary>
        /// URL to reminder icon image for the reminders dialog title.
        /// </summary>
        [Description("URL to reminder icon image for the reminders dialog title.")]
        [DefaultValue("res:reminder2.gif")]
        [Category("Style")]
        [NotifyParentProperty(true)]
        [Json(true)]
        [Editor(typeof(ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ReminderIconImage
        {
            get
            {
                object val = null;

                try
                {
                    // A view-state read that throws yields an empty string, not the default.
                    val = this.ViewState["ReminderIconImage"];
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                // Unset falls back to "res:reminder2.gif", a different default from the
                // appointment style's reminder icon.
                if (val == null)
                    return "res:reminder2.gif";

                return (string)val;
            }
            set
            {
                // Unlike the appointment style, the value is stored as given. Setting an empty
                // string keeps an empty URL, while setting null makes the getter return
                // "res:reminder2.gif" again.
                ViewState["ReminderIconImage"] = value;
            }
        }
        #endregion ReminderIconImage

        #region AppointmentIconImage
        /// <summary>
        /// URL to appointment icon image.
        /// </summary>
        [Description("URL to appointment icon image.")]
        [DefaultValue("res:appointment.gif")]
        [Category("Style")]
        [NotifyParentProperty(true)]
        [Json(true)]
        [Editor(typeof(ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppointmentIconImage
        {
            get
            {
                object val = null;

                try
                {
                    val = this.ViewState["AppointmentIconImage"];
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                // An unset or null entry reads as "res:appointment.gif".
                if (val == null)
                    return "res:appointment.gif";

                return (string)val;
            }
            set
            {
                // Stored as given, so an empty string here also stays empty instead of restoring
                // the default.
                ViewState["AppointmentIconImage"] = value;
            }
        }
        #endregion AppointmentIconImage

        /// <summary>
        /// Adds style attributes to be rendered to the specified HtmlTextWriter instance, using the specified System.Web.UI.WebControls.WebControl as an owner.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="owner"></param>
        public override void AddAttributesToRender(System.Web.UI.HtmlTextWriter writer, System.Web.UI.WebControls.WebControl owner)
        {
            // Renders only what the base style writes; the icon URLs are not emitted as
            // attributes.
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
                // The base copy runs for any non-null style. The two icon keys are copied only
                // from another C1DialogsStyle and only when set there, so unset source keys leave
                // this style's values in place.
                base.CopyFrom(s);
                if (s is C1.Web.C1Schedule.Common.Styles.C1DialogsStyle)
                {
                    C1.Web.C1Schedule.Common.Styles.C1DialogsStyle appointmentstyle = 
                        (C1.Web.C1Schedule.Common.Styles.C1DialogsStyle)s;

                    if (appointmentstyle.IsSet("ReminderIconImage"))
                        ReminderIconImage = appointmentstyle.ReminderIconImage;

                    if (appointmentstyle.IsSet("AppointmentIconImage"))
                        AppointmentIconImage = appointmentstyle.AppointmentIconImage;
                }
            }
        }

        /// <summary>
        /// merge
        /// </summary>
        /// <param name="s"></param>
        public override void MergeWith(System.Web.UI.WebControls.Style s)
        {
            if (s != null)
            {
                // The base merge runs first. An icon key is then taken from the source only when
                // it is set there and not set here, so an icon already chosen on this style is
                // never replaced by a merge.
                base.MergeWith(s);
                if (s is C1.Web.C1Schedule.Common.Styles.C1DialogsStyle)
                {
                    C1.Web.C1Schedule.Common.Styles.C1DialogsStyle appointmentstyle = 
                        (C1.Web.C1Schedule.Common.Styles.C1DialogsStyle)s;

                    if (appointmentstyle.IsSet("ReminderIconImage") && !this.IsSet("ReminderIconImage"))
                        ReminderIconImage = appointmentstyle.ReminderIconImage;

                    if (appointmentstyle.IsSet("AppointmentIconImage") && !this.IsSet("AppointmentIconImage"))
                        AppointmentIconImage = appointmentstyle.AppointmentIconImage;

                }
            }
        }

        /// <summary>
        /// resets the ViewState
        /// </summary>
        public override void Reset()
        {
            // Removes the two icon keys if they are set so their getters return defaults, then
            // lets the base class reset the remaining properties.
            if (this.IsSet("ReminderIconImage"))
                ViewState.Remove("ReminderIconImage");

            if (this.IsSet("AppointmentIconImage"))
                ViewState.Remove("AppointmentIconImage");

            base.Reset();
        }
    }
}
