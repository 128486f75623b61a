using System.Drawing;

namespace C1.C1Schedule
{
	/// <summary>
	/// Builds colors from packed ARGB values the same way on every platform.
	/// </summary>
	internal static class PlatformIndependenceHelper
	{
		/// <summary>
		/// Returns the color of a 0xAARRGGBB value; for example 0xFFFF0000 is opaque red and
		/// 0xFFFFFF is white with zero alpha.
		/// </summary>
		internal static Color GetColor(uint argb)
		{
			return Color.FromArgb(unchecked((int)argb));
		}
	}
}
