/*
 * Converts schedule values to and from the plain strings and numbers exchanged with the web
 * client. Pairs of methods match up: a character escape with its reverse, URL encoding with
 * decoding, comma-separated date and duration text, and milliseconds since the 1970 epoch.
 */
using System;
using System.Web;

namespace C1.Web.C1Schedule.Render
{
	internal class C1ScheduleDataToWebHelper
	{
		/// <summary>
		/// Tokens paired by index with the characters below: the newline gets the first token, the
		/// carriage return the second, and so on.
		/// </summary>
		private static readonly string[] c__escapeArr2 = new string[]
		{
			"!ESC!NN!",
			"!ESC!RR!",
			"!ESC!01!",
			"!ESC!02!"
		};
		private static readonly char[] c__escapeArr1 = new char[]
		{
			'\n',
			'\r',
			'"',
			'@'
		};

        /// <summary>
        /// Replaces each listed character with its token, e.g. "a\n\"b" becomes
        /// "a!ESC!NN!!ESC!01!b"; the tokens contain none of the listed characters, so earlier
        /// replacements are not touched by later ones.
        /// </summary>
        internal static string c__escape(string s)
        {
            for (int i = 0; i < c__escapeArr1.Length; i++)
            {
                s = s.Replace(c__escapeArr1[i] + "", c__escapeArr2[i] + "");
            }
            return s;
        }
        /// <summary>
        /// Reverses c__escape by turning each token back into its character.
        /// </summary>
        internal static string c__unescape(string s)
        {
            for (int i = 0; i < c__escapeArr2.Length; i++)
            {
                s = s.Replace(c__escapeArr2[i] + "", c__escapeArr1[i] + "");
            }
            return s;
        }

        /// <summary>
        /// After UrlEncode, apostrophes are written as %27 and spaces as %20 instead of "+", e.g.
        /// "a b's" becomes "a%20b%27s"; null gives an empty string.
        /// </summary>
        internal static string UrlFullEncode(String strUrl)
        {
            if (strUrl == null)
            {
                return "";
            }
            strUrl = HttpUtility.UrlEncode(strUrl);
            strUrl = strUrl.Replace("'", "%27");
            strUrl = strUrl.Replace("+", "%20");
            return strUrl;
        }
        /// <summary>
        /// %20 is first turned back into "+", which UrlDecode then reads as a space, so "a%20b"
        /// decodes to "a b".
        /// </summary>
        internal static string UrlFullDecode(String strUrl)
        {
            if (strUrl == null)
            {
                return "";
            }
            strUrl = strUrl.Replace("%27", "'");
            strUrl = strUrl.Replace("%20", "+");
            return  HttpUtility.UrlDecode(strUrl);
        }

        /// <summary>
        /// Case-insensitive and ignores surrounding whitespace; only "true", "on", "1" and "yes"
        /// count as true, and any other text gives false. s must not be null.
        /// </summary>
        internal static bool StrToBool(string s)
        {
            s = s.ToLower().Trim();
            if (s == "true" || s == "on" || s == "1" || s == "yes")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes year, month, day, hour and minute without padding, dropping seconds, e.g. 9:07 on
        /// the 5th of March gives "&lt;year&gt;,3,5,9,7".
        /// </summary>
        internal static string GetDateTimeForWeb(DateTime dateTime)
        {
            return dateTime.Year + "," + 
                   dateTime.Month + "," +
                   dateTime.Day + "," +
                   dateTime.Hour + "," +
                   dateTime.Minute;
        }

        /// <summary>
        /// Any error, such as fewer than five parts, a non-number or an invalid date, is rethrown
        /// as a plain Exception with a fixed message, and the original exception is not kept.
        /// </summary>
        internal static DateTime GetDateTimeFromWeb(string s)
        {
            try
            {
                string[] sArr = s.Split(',');
                DateTime dateTime = new DateTime(int.Parse(sArr[0]), int.Parse(sArr[1]), int.Parse(sArr[2]),
                           int.Parse(sArr[3]), int.Parse(sArr[4]),
                           0);
                return dateTime;
            }
            catch (Exception)
            {
                throw new Exception("GetDateTimeFromWeb error");
            }
        }

        /// <summary>
        /// Days, hours and minutes only; seconds are dropped, so 1 day 2 h 30 min 15 s gives
        /// "1,2,30".
        /// </summary>
        internal static string GetDurationForWeb(TimeSpan timeSpan)
        {
            return timeSpan.Days + "," +
                   timeSpan.Hours + "," +
                   timeSpan.Minutes;
        }

        internal static TimeSpan GetDurationFromWeb(string s)
        {
            try
            {
                string[] sArr = s.Split(',');
                TimeSpan timeSpan = new TimeSpan(int.Parse(sArr[0]), int.Parse(sArr[1]), int.Parse(sArr[2]),
                           0);
                return timeSpan;
            }
            catch (Exception)
            {
                throw new Exception("GetDurationFromWeb error");
            }
        }

        /// <summary>
        /// получение миллисекунд начиная с 1 января 1970(таким образом в js идет работа с датами). в UTC! т.е. при использовании в js все корректируется с учетом часового пояса. при отправке из таблицы код выравнивает дату и передаёт в "неправильном" состоянии.
        /// </summary>
        internal static double getUnixMillisecondsFromDate(DateTime aDate)
        {
            // Subtracts the local UTC offset in effect at aDate, so a local time becomes UTC
            // milliseconds: with an offset of +3 h, 03:00 on 1 January 1970 gives 0.
            TimeSpan utcOffset = System.TimeZone.CurrentTimeZone.GetUtcOffset(aDate);
            DateTime startDate = new DateTime(1970, 1, 1);
            TimeSpan timeSpan = aDate.Subtract(startDate);
            double ms = timeSpan.Subtract(utcOffset).TotalMilliseconds;
            return ms;
        }

        internal static DateTime getDateFromUnixMilliseconds(double ms)
        {
            // Casting to Int64 drops any fraction of a millisecond before converting at 10,000
            // ticks per millisecond.
            Int64 ticks = ((Int64)ms) * 10000L;
            DateTime startDate = new DateTime(1970, 1, 1);
            TimeSpan timeSpan = new TimeSpan(ticks);
            DateTime utcDate = new DateTime(startDate.Add(timeSpan).Ticks, DateTimeKind.Utc);
            // The local offset is taken for the UTC instant and added back, so 0 ms with an offset
            // of +3 h gives 03:00 on 1 January 1970, the reverse of getUnixMillisecondsFromDate.
            TimeSpan utcOffset = System.TimeZone.CurrentTimeZone.ToLocalTime(utcDate) - utcDate;
            DateTime date = startDate.Add(timeSpan.Add(utcOffset));
            return date;
        }
	}

}
