using System;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace C1.Web.C1Schedule.Common.Convertors
{
    /// <summary>
    /// Converts border styles from one type to another.
    /// </summary>
    public class BorderStyleConverter : TypeConverter
    {
        /// <summary>
        /// Determines whether this converter can convert an object in the given source type to the native type of the converter.
        /// </summary>
        /// <param name="context">Describes the context information of a type.</param>
        /// <param name="sourceType">A System.Type that represents the type you want to convert from.</param>
        /// <returns>true if this converter can perform the conversion; otherwise false</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context,
        Type sourceType )
        {
            // Only strings are added on top of what the base converter accepts; every other source
            // type is decided by the base class.
            if (sourceType == typeof(string)) 
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Converts the given object to the native type of the converter.
        /// </summary>
        /// <param name="context">Describes the context information of a type.</param>
        /// <param name="culture">CultureInfo. The System.Globalization.CultureInfo to use as the current culture.</param>
        /// <param name="value">The System.Object to convert.</param>
        /// <returns>An System.Object that represents the converted value.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context,
        System.Globalization.CultureInfo culture, object value)
        {
            // See if the value passed in is a string
            if (value is string) 
            {
                // Each branch compares against the enum member's own name, ignoring case under the
                // invariant culture, so "dashed" and "DASHED" both give Dashed whatever the
                // current culture. The culture argument plays no part in this match.
                string val = (string) value;
                // A string that matches no member, including an empty string, falls through to the
                // base converter rather than returning a default, so the base class decides
                // whether it throws.
                if (val.Equals(BorderStyle.Dashed.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    return BorderStyle.Dashed;
                if (val.Equals(BorderStyle.Dotted.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    return BorderStyle.Dotted;
                if (val.Equals(BorderStyle.Double.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    return BorderStyle.Double;
                if (val.Equals(BorderStyle.Groove.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    return BorderStyle.Groove;
                if (val.Equals(BorderStyle.Inset.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    return BorderStyle.Inset;
                // None and NotSet are separate results: None asks for no border, while NotSet is
                // what the style translator treats as empty and replaces from the merged style.
                if (val.Equals(BorderStyle.None.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    return BorderStyle.None;
                if (val.Equals(BorderStyle.NotSet.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    return BorderStyle.NotSet;
                if (val.Equals(BorderStyle.Outset.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    return BorderStyle.Outset;
                if (val.Equals(BorderStyle.Ridge.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    return BorderStyle.Ridge;
                if (val.Equals(BorderStyle.Solid.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    return BorderStyle.Solid;
            }

            // Let the base class handle the conversion for us.
            return base.ConvertFrom(context, culture, value);
        }
    }
}
