/*
 * Offers two static string helpers, one that flips each character's low byte and one that turns
 * Base64 text into UTF-16 text; the other methods return fixed values or do nothing.
 */
using System;
using System.Text;
internal class RuntimeHelper
{
	private static bool isInitialized;
	private static bool isChecked = false;
	private static bool isLoaded = false;
	private static bool isStarted = false;
	internal static void Initialize(bool flag)
	{
	}
	/// <summary>
	/// Maps each character to 255 minus its low byte, so 'A' (65) becomes char 190; high bytes are
	/// dropped, results stay within 0–255, and empty input gives "".
	/// </summary>
	internal static string InvertChars(string input)
	{
		string result = "";
		for (int index = 0; index < input.Length; index++)
			result += (char)(255 - (byte)input[index]);
		return result;
	}
	/// <summary>
	/// Reads bytes as UTF-16 little-endian, two per character, so 0x41 0x00 gives "A"; malformed
	/// Base64 throws FormatException.
	/// </summary>
	internal static string DecodeBase64Unicode(string input)
	{
		byte[] bytes = Convert.FromBase64String(input);
		return Encoding.Unicode.GetString(bytes, 0, bytes.Length);
	}
	internal static int GetZero()
	{
		return 0;
	}
	internal static object GetNull()
	{
		return null;
	}
	internal static void Run()
	{
	}
}
