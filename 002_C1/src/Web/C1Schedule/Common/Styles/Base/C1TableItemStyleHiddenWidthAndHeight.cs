/*
 * Table item style whose Width and Height can still be used in code but are hidden from the
 * property browser and left out of designer serialization; both overrides pass values straight
 * through to the base style.
 */
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;

namespace C1.Web.C1Schedule.Common.Styles.Base
{
    public class C1TableItemStyleHiddenWidthAndHeight : C1TableItemStyle
    {
        /// <summary>
        /// A null schedule gives the base style a null translator helper.
        /// </summary>
        public C1TableItemStyleHiddenWidthAndHeight(C1WebSchedule parentSchedule)
            : base(parentSchedule != null ? parentSchedule.cssStyleTranslatorHelper : null)
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override Unit Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Unit Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }
    }
}
