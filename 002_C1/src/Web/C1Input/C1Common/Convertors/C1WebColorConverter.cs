using System.Web.UI.WebControls;
using System.Globalization;
using System.ComponentModel;
using System;
using System.Drawing;

namespace C1.Web.C1Input.C1Common.Convertors
{
    internal class C1WebColorConverter : WebColorConverter
    {
        public C1WebColorConverter() : base() 
        { 
        
        }

        #region ** overrides

        /// <summary>
        /// Converts the specified value to the appropriate type.
        /// </summary>
        /// <param name="context"> A <see cref="T:System.ComponentModel.ITypeDescriptorContext" /> that provides a format context.</param>
        /// <param name="culture">A <see cref="T:System.Globalization.CultureInfo" />. If a null reference (Nothing in Visual Basic) is passed, the current culture is assumed.</param>
        /// <param name="value">The value to convert</param>
        /// <returns>An <see cref="T:System.Object" /> that represents the converted value.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            try
            {
                // Any conversion failure gives null instead of an exception, so property grids and
                // parsers receive null for malformed color strings.
                return base.ConvertFrom(context, culture, value);
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified value to the specified type.
        /// </summary>
        /// <param name="context"> A <see cref="T:System.ComponentModel.ITypeDescriptorContext" /> that provides a format context.</param>
        /// <param name="culture">A <see cref="T:System.Globalization.CultureInfo" />. If a null reference (Nothing in Visual Basic) is passed, the current culture is assumed.</param>
        /// <param name="value">The <see cref="T:System.Object" /> to convert. </param>
        /// <param name="destinationType">The <see cref="T:System.Type" /> to convert the value parameter to. </param>
        /// <returns>An <see cref="T:System.Object" /> that represents the converted value.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            try
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            catch (Exception )
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// converts the specified <see cref="System.Drawing.Color"/> to its web HTML representation
        /// </summary>
        /// <param name="c">the <see cref="System.Drawing.Color"/> to convert</param>
        /// <returns>HTML color representation of c or String.Empty if the color is not valid<see cref="System.Drawing.Color"/></returns>
        internal static string ToStringHexColor(Color c)
        {
			if (c != Color.Empty)
			{
				// System colors have no web name, so their RGB values are written out. For
				// example, R=255, G=128, B=0 gives "#FF8000".
				if (c.IsSystemColor)
				{
					return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
				} 
				else if (c.IsNamedColor)
				{
                    string s = c.Name;
                    // The web converter spells this color "LightGrey". ToColor reverses the swap.
                    s = s.Replace("LightGray", "LightGrey");
                    return s;
				}
				else
				{
                    try
                    {
                        // This drops the alpha byte. For example, ARGB 0xFF336699 formats as
                        // "ff336699", and Substring(2) gives "336699", written as "#336699". For a
                        // leading alpha byte below 0x10, the hex string is shorter than 8 digits
                        // and the slice cuts into the colour.
                        return "#" + c.ToArgb().ToString("x").Substring(2) + "";
                    }
                    catch (Exception)
                    {
                        return "";
                    }

				}
			} 

            return "";
        }

        /// <summary>
        /// converts the specified <see cref="System.String"/> to a <see cref="System.Drawing.Color"/>
        /// </summary>
        /// <param name="s">the <see cref="System.String"/> to convert</param>
        /// <returns></returns>
        internal static Color ToColor(string s)
        {
            if (s != null)
            {
                // Unlike ConvertFrom above, this call is not wrapped, so an invalid string can
                // throw here.
                s = s.Replace("LightGrey", "LightGray");
            }
            return (Color)new WebColorConverter().ConvertFromString(s);
        }
    }
}
