using System;

namespace C1.Web.C1Schedule.Common.Json.Converter
{
	/// <summary>
	/// Bounds of the JSON date form "@milliseconds@": milliseconds since MinDate, the start of the
	/// Unix epoch that client script dates count from.
	/// </summary>
	internal static class JsonWriter
	{
		internal static readonly DateTime MinDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		internal static readonly long MinDateTimeTicks = MinDate.Ticks;
	}
}
