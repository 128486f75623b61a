using System.ComponentModel;

namespace C1.Web.C1Schedule.Common.Styles.Base
{
    /// <summary>
    /// Base style that keeps Width working but hides it from the property grid and from designer
    /// serialization.
    /// </summary>
    public class C1TableItemStyleHiddenWidth : C1TableItemStyle
    {
        #region constructor
        /// <summary>
        /// Creates a new instance of the <see cref="C1.Web.C1Schedule.Common.Styles.Base.C1TableItemStyleHiddenWidth"/> class.
        /// </summary>
        internal C1TableItemStyleHiddenWidth(C1.Web.C1Input.C1Common.CssStyleTranslatorHelper cssStyleTranslatorHelper)
            : base(cssStyleTranslatorHelper)
        {
        }
        #endregion constructor

        #region Hidden Width property
        /// <summary>
        /// The display width of the element. Reads and writes pass straight through to the base.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Web.UI.WebControls.Unit Width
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
    }
}
