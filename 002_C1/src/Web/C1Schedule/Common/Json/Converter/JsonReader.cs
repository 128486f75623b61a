using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;

namespace C1.Web.C1Schedule.Common.Json.Converter
{
	/// <summary>
	/// Reads one JSON value from text: an object becomes a Hashtable, an array an ArrayList, a
	/// string a string, a number an int (or a double when it has a fraction or exponent or does not
	/// fit), true and false a bool, and null a null.
	/// </summary>
	internal class JsonReader
	{
		private TextReader reader;

		public JsonReader(TextReader reader)
		{
			this.reader = reader;
		}

		public object ReadValue()
		{
			SkipWhiteSpace();
			int c = reader.Peek();
			switch (c)
			{
				case '{': return ReadObject();
				case '[': return ReadArray();
				case '"':
				case '\'': return ReadString();
				case -1: throw new FormatException("Unexpected end of JSON text.");
			}
			if (c == '-' || char.IsDigit((char)c))
				return ReadNumber();
			string word = ReadWord();
			switch (word)
			{
				case "true": return true;
				case "false": return false;
				case "null": return null;
			}
			throw new FormatException("Unexpected JSON token '" + word + "'.");
		}

		private Hashtable ReadObject()
		{
			Hashtable result = new Hashtable();
			reader.Read();
			if (NextIs('}'))
				return result;
			do
			{
				SkipWhiteSpace();
				string key = reader.Peek() == '"' || reader.Peek() == '\'' ? ReadString() : ReadWord();
				Expect(':');
				result[key] = ReadValue();
			}
			while (NextIs(','));
			Expect('}');
			return result;
		}

		private ArrayList ReadArray()
		{
			ArrayList result = new ArrayList();
			reader.Read();
			if (NextIs(']'))
				return result;
			do
			{
				result.Add(ReadValue());
			}
			while (NextIs(','));
			Expect(']');
			return result;
		}

		private string ReadString()
		{
			int quote = reader.Read();
			StringBuilder sb = new StringBuilder();
			while (true)
			{
				int c = reader.Read();
				if (c == -1)
					throw new FormatException("Unterminated JSON string.");
				if (c == quote)
					return sb.ToString();
				if (c != '\\')
				{
					sb.Append((char)c);
					continue;
				}
				c = reader.Read();
				switch (c)
				{
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 't': sb.Append('\t'); break;
					case 'u':
						char[] hex = new char[4];
						if (reader.Read(hex, 0, 4) != 4)
							throw new FormatException("Bad \\u escape in JSON string.");
						sb.Append((char)int.Parse(new string(hex), NumberStyles.HexNumber));
						break;
					case -1: throw new FormatException("Unterminated JSON string.");
					default: sb.Append((char)c); break;
				}
			}
		}

		private object ReadNumber()
		{
			string s = ReadWord();
			int i;
			if (int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i))
				return i;
			return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads up to the next delimiter: a bare word, a number or an unquoted key.
		/// </summary>
		private string ReadWord()
		{
			StringBuilder sb = new StringBuilder();
			int c;
			while ((c = reader.Peek()) != -1 && !char.IsWhiteSpace((char)c) && ",:]}".IndexOf((char)c) < 0)
				sb.Append((char)reader.Read());
			return sb.ToString();
		}

		private void SkipWhiteSpace()
		{
			while (reader.Peek() != -1 && char.IsWhiteSpace((char)reader.Peek()))
				reader.Read();
		}

		/// <summary>
		/// Consumes c when it is the next character after white space.
		/// </summary>
		private bool NextIs(char c)
		{
			SkipWhiteSpace();
			if (reader.Peek() != c)
				return false;
			reader.Read();
			return true;
		}

		private void Expect(char c)
		{
			if (!NextIs(c))
				throw new FormatException("'" + c + "' expected in JSON text.");
		}
	}
}
