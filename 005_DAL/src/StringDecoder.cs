/*
 * Static helpers turn stored text back into strings. Decode reads Base64 as UTF-16 little-endian,
 * so each two bytes form one character.
 */
using System;
using System.Text;
using System.Security.Cryptography;

internal class StringDecoder
{
    internal static void Initialize(bool enabled)
    {
    }

    /// <summary>
    /// Each character's low byte b maps to 255 − b, and any high byte is dropped.
    /// </summary>
    internal static string Invert(string value)
    {
        string text = "";
        for (int i = 0; i < value.Length; i++)
        {
            text += (char)(255 - (byte)value[i]);
        }
        return text;
    }

    internal static string Decode(string value)
    {
        byte[] bytes = Convert.FromBase64String(value);
        return Encoding.Unicode.GetString(bytes, 0, bytes.Length);
    }

    internal static int Load()
    {
        return 0;
    }

    internal static object ReadPayload()
    {
        return null;
    }

    internal static void Reset()
    {
    }
}
