/*
 * Turns alignment names in text into the matching web HorizontalAlign value, so a property written
 * as text such as "center" can be parsed. CanConvertFrom admits strings, and ConvertFrom matches
 * five names, passing anything else to the base converter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace C1.Web.C1Input.C1Common.Convertors
{
    internal class C1HorizontalAlignConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Accepting string here is what lets parsers and designers route text values to
            // ConvertFrom below.
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                string item = (string)value;
                // Names are compared ignoring case under invariant rules, so "RIGHT" and "right"
                // both give Right, while padded or other spellings fall through.
                if (item.Equals("Center", StringComparison.InvariantCultureIgnoreCase))
                    return System.Web.UI.WebControls.HorizontalAlign.Center;
                else if (item.Equals("Justify", StringComparison.InvariantCultureIgnoreCase))
                    return System.Web.UI.WebControls.HorizontalAlign.Justify;
                else if (item.Equals("Left", StringComparison.InvariantCultureIgnoreCase))
                    return System.Web.UI.WebControls.HorizontalAlign.Left;
                else if (item.Equals("NotSet", StringComparison.InvariantCultureIgnoreCase))
                    return System.Web.UI.WebControls.HorizontalAlign.NotSet;
                else if (item.Equals("Right", StringComparison.InvariantCultureIgnoreCase))
                    return System.Web.UI.WebControls.HorizontalAlign.Right;                
            }
            // Non-string values and unmatched text reach the base TypeConverter, which throws
            // NotSupportedException for values it cannot convert.
            return base.ConvertFrom(context, culture, value);
        }
    }
}
