/*
 * Styles the schedule's navigation bar. It is a table-item style that centers its content by
 * default, holds separate styles for the previous and next buttons, and keeps the buttons'
 * position in ViewState. Copy, merge, reset and the emptiness check each extend the base behavior
 * to cover ButtonsPosition. Copy, merge and reset also pass through to both button styles. The
 * parent schedule supplies the CSS translator helper to this style and to the lazily created
 * button styles; a null parent is allowed and gives a null helper.
 */
namespace C1.Web.C1Schedule.Common.Styles
{
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using C1.Web.C1Input.C1Common.Json;
    using C1.Web.C1Schedule.Common.Styles.Base;

    public class NavigationBarStyle : C1TableItemStyle
    {
        private C1WebSchedule parentSchedule;
        private C1ButtonStyle _PreviousButton;
        private C1ButtonStyle _NextButton;

        public NavigationBarStyle(C1WebSchedule parentSchedule) :
            base((parentSchedule == null) ? null : parentSchedule.cssStyleTranslatorHelper)
        {
            this.parentSchedule = parentSchedule;
        }

        [DefaultValue(typeof(HorizontalAlign), "Center")]
        [NotifyParentProperty(true)]
        [Description("Horizontal align.")]
        [Json(true)]
        public override HorizontalAlign HorizontalAlign
        {
            get
            {
                // An unset alignment reads as Center, which matches the DefaultValue attribute;
                // setting NotSet brings back that default reading.
                if (base.HorizontalAlign == HorizontalAlign.NotSet)
                    return HorizontalAlign.Center;
                return base.HorizontalAlign;
            }
            set
            {
                base.HorizontalAlign = value;
            }
        }

        [DefaultValue(typeof(VerticalAlign), "Middle")]
        [NotifyParentProperty(true)]
        [Description("Vertical align.")]
        [Json(true)]
        public override VerticalAlign VerticalAlign
        {
            get
            {
                // An unset alignment reads as Middle, which matches the DefaultValue attribute.
                if (base.VerticalAlign == VerticalAlign.NotSet)
                    return VerticalAlign.Middle;
                return base.VerticalAlign;
            }
            set
            {
                base.VerticalAlign = value;
            }
        }

        #region PreviousButton

        [Description("Previous button style.")]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Appearance")]
        [Json(true)]
        public C1ButtonStyle PreviousButton
        {
            get
            {
                // Created on first access with the same helper choice as the constructor, so
                // reading the property never returns null.
                if (_PreviousButton == null)
                    _PreviousButton = new C1ButtonStyle(parentSchedule == null ? null : parentSchedule.cssStyleTranslatorHelper);
                return _PreviousButton;
            }
        }
        #endregion
        #region NextButton

        [Description("Next button style.")]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Appearance")]
        [Json(true)]
        public C1ButtonStyle NextButton
        {
            get
            {
                // Lazily created and cached like PreviousButton.
                if (_NextButton == null)
                    _NextButton = new C1ButtonStyle(parentSchedule == null ? null : parentSchedule.cssStyleTranslatorHelper);
                return _NextButton;
            }
        }
        #endregion
        #region ButtonsPosition

        [Description("Navigation Buttons display position.")]
        [NotifyParentProperty(true)]
        [DefaultValue(NavigationButtonsPosition.BothAtLeft)]
        [Category("Appearance")]
        public NavigationButtonsPosition ButtonsPosition
        {
            get
            {
                // A missing ViewState entry means BothAtLeft; a present entry holds the boxed enum
                // value.
                object o = ViewState["ButtonsPosition"];
                if (o != null)
                    return (NavigationButtonsPosition)o;
                return NavigationButtonsPosition.BothAtLeft;
            }
            set
            {
                ViewState["ButtonsPosition"] = value;
            }
        }
        #endregion

        #region NotShowenStyles

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal new Unit Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
            }
        }
        #endregion

        #region C1WebStyle methods

        public override void AddAttributesToRender(HtmlTextWriter writer, WebControl owner)
        {
            // Adds nothing beyond the base attribute rendering.
            base.AddAttributesToRender(writer, owner);
        }

        public override void CopyFrom(Style s)
        {
            if (s != null)
            {
                // skip setting cssStyleTranslatorHelper here, use default.
                base.CopyFrom(s);
                // Only another NavigationBarStyle brings button and position settings; any other
                // style copies just the base properties.
                if (s is NavigationBarStyle)
                {
                    NavigationBarStyle cs = (NavigationBarStyle)s;
                    // Copied only when the source has it explicitly set, so an unset source leaves
                    // this style's value alone.
                    if (cs.IsSet("ButtonsPosition")) 
                        ButtonsPosition = cs.ButtonsPosition;
                    // The getters on both sides create button styles that are missing, so neither
                    // side is null here.
                    PreviousButton.CopyFrom(cs.PreviousButton);
                    NextButton.CopyFrom(cs.NextButton);
                }
            }
        }

        public override void MergeWith(Style s)
        {
            if (s != null)
            {
                // skip setting cssStyleTranslatorHelper here, use default.
                base.MergeWith(s);
                if (s is NavigationBarStyle)
                {
                    NavigationBarStyle cs = (NavigationBarStyle)s;
                    // A merge keeps values already set here: ButtonsPosition is taken only when
                    // the source has it and this style does not.
                    if (cs.IsSet("ButtonsPosition") && !IsSet("ButtonsPosition"))
                        ButtonsPosition = cs.ButtonsPosition;
                    PreviousButton.MergeWith(cs.PreviousButton);
                    NextButton.MergeWith(cs.NextButton);
                }
            }
        }

        public override void Reset()
        {
            // Removing the entry brings back the BothAtLeft default reading.
            if (IsSet("ButtonsPosition"))
                ViewState.Remove("ButtonsPosition");
            // The button styles are reset through their getters, which create them first if
            // needed.
            PreviousButton.Reset();
            NextButton.Reset();
            base.Reset();
        }

        public override bool IsEmpty
        {
            get
            {
                // Emptiness looks only at the base style and ButtonsPosition; settings held by the
                // button styles do not count.
                return (base.IsEmpty && !IsSet("ButtonsPosition"));
            }
        }
        #endregion
    }
}
