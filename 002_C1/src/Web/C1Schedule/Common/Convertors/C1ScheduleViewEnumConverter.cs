/*
 * Converts strings into ScheduleViewEnum values, accepting either the member name or its numeric
 * value in text form.
 */
namespace C1.Web.C1Schedule.Common.Convertors
{
    using System;
    using System.ComponentModel;

    public class C1ScheduleViewEnumConverter : TypeConverter
    {
        /// <summary>
        /// String sources are accepted on top of whatever the base converter handles.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(System.String))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                string str = (string)value;
                // Matching ignores case under the invariant culture, so "dayview" and "0" both
                // give DayView; surrounding spaces are not trimmed, so " 0" falls through.
                if (str.Equals("DayView", StringComparison.InvariantCultureIgnoreCase) || str.Equals("0", StringComparison.InvariantCultureIgnoreCase))
                    return ScheduleViewEnum.DayView;
                if (str.Equals("WorkWeekView", StringComparison.InvariantCultureIgnoreCase) || str.Equals("1", StringComparison.InvariantCultureIgnoreCase))
                    return ScheduleViewEnum.WorkWeekView;
                if (str.Equals("WeekView", StringComparison.InvariantCultureIgnoreCase) || str.Equals("2", StringComparison.InvariantCultureIgnoreCase))
                    return ScheduleViewEnum.WeekView;
                if (str.Equals("MonthView", StringComparison.InvariantCultureIgnoreCase) || str.Equals("3", StringComparison.InvariantCultureIgnoreCase))
                    return ScheduleViewEnum.MonthView;
            }
            // Unmatched strings and non-string values go to the base TypeConverter, which throws
            // when it cannot convert them.
            return base.ConvertFrom(context, culture, value);
        }

    }

}
