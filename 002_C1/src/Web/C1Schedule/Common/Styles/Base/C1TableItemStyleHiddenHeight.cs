using System.ComponentModel;

namespace C1.Web.C1Schedule.Common.Styles.Base
{
    /// <summary>
    /// Base style that keeps Height working but hides it from the property grid and from designer
    /// serialization.
    /// </summary>
    public class C1TableItemStyleHiddenHeight : C1TableItemStyle
    {
        #region constructor
        /// <summary>
        /// Creates a new instance of the <see cref="C1.Web.C1Schedule.Common.Styles.Base.C1TableItemStyleHiddenHeight"/> class.
        /// </summary>
        internal C1TableItemStyleHiddenHeight(C1.Web.C1Input.C1Common.CssStyleTranslatorHelper cssStyleTranslatorHelper)
            : base(cssStyleTranslatorHelper)
        {
        }
        #endregion constructor

        #region Hidden Height property
        /// <summary>
        /// The display height of the element in pixels. This only works with certain elements, mainly block level elements, 
        /// table rows and table cells. Heights specified using percents, relative lengths, and keywords are relative to the 
        /// elements height as specified using the height attribute of the Control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Web.UI.WebControls.Unit Height
        {
            // Only the attributes differ from the base. Reads and writes pass straight through, so
            // code that sets Height still takes effect.
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
            }
        }
        #endregion
    }
}
