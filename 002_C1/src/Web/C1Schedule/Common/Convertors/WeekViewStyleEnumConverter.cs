using System;
using System.ComponentModel;
using System.Globalization;

namespace C1.Web.C1Schedule.Common.Convertors
{
	/// <summary>
	/// Converter for <see cref="WeekViewStyleEnum"/> type.
	/// </summary>
	public class WeekViewStyleEnumConverter : TypeConverter
	{
		/// <summary>
		/// Returns whether this converter can convert an object of the given type to the type of this converter, using the specified context.
		/// </summary>
		/// <param name="context">Information about the type.</param>
		/// <param name="sourceType">The type to check.</param>
		/// <returns>True if this converter can convert from the specified type, otherwise false.</returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string)) return true;
			return base.CanConvertFrom(context, sourceType);
		}
		
		/// <summary>
		/// Converts the specified value object to an enum value object.
		/// </summary>
		/// <param name="context">Information about the type.</param>
		/// <param name="culture">Culture information.</param>
		/// <param name="value">Value to convert.</param>
		/// <returns>Converted value.</returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
			{
				string stringValue = (string) value;
				// Matching ignores case and culture; both the full name and the bare year are
				// accepted, for example "office2007" or "2007".
				if (stringValue.Equals("Office2003", StringComparison.InvariantCultureIgnoreCase) || 
					stringValue.Equals("2003", StringComparison.InvariantCultureIgnoreCase))
					return WeekViewStyleEnum.Office2003;
				if (stringValue.Equals("Office2007", StringComparison.InvariantCultureIgnoreCase) || 
					stringValue.Equals("2007", StringComparison.InvariantCultureIgnoreCase))
					return WeekViewStyleEnum.Office2007;
			}
			// Any other text, or a non-string value, goes to the base converter, which throws for
			// types it cannot convert.
			return base.ConvertFrom(context, culture, value);
		}
	}
}
