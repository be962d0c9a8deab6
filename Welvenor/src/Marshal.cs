/*
 * Converts between .NET values and PHP's serialize text format. Serialize writes null, strings,
 * booleans, numbers, chars, ArrayList and Hashtable recursively into tokens such as s:3:"abc"; and
 * a:n:{...}, and Deserialize reads such text back. The writer keeps a list of container hash codes
 * that Serialize resets for each call. The reader walks the input with a shared position cursor
 * that Deserialize resets and every nested DeserializeValue call advances. Arrays come back as an
 * ArrayList when their keys run 0, 1, 2, ... in order, and as a Hashtable otherwise.
 */
using System;
using System.Collections;
using System.Text;

namespace Welvenor
{
	public class Marshal
	{
		/// <summary>
		/// Hash codes of every ArrayList and Hashtable already written in the current Serialize
		/// call. A container whose hash code is already listed is written as N;, and this also
		/// happens to a different container that shares that hash code.
		/// </summary>
		ArrayList visitedHashes;
		/// <summary>
		/// Index of the next unread character in the Deserialize input; each case of
		/// DeserializeValue moves it past the value it reads.
		/// </summary>
		int position;
		/// <summary>
		/// When true, CRLF and lone CR become LF on write, and LF becomes CRLF on read.
		/// </summary>
		public bool convertLineBreaks = true;

		public Marshal()
		{
		}
		
		public string Serialize(object obj)
		{
			visitedHashes = new ArrayList();
			
			return SerializeValue(obj).ToString();
		}
		
		/// <summary>
		/// Returns the text for a single value; a value of any type not tested below produces an
		/// empty builder.
		/// </summary>
		StringBuilder SerializeValue(object obj)
		{
			StringBuilder result = new StringBuilder();
			if ((obj) == null)
			{
				return result.Append("N;");
			}
			else if ((obj is String))
			{
				string ts = (string) obj;
				// Length is counted in UTF-8 bytes, as PHP does, after conversion: "a\r\nb" is written
				// as s:3:"a\nb";.
				if (convertLineBreaks)
				{
					ts = ts.Replace("\r\n", "\n");
					ts = ts.Replace("\r", "\n");
				}
				return result.Append(
					"s:" + Encoding.UTF8.GetByteCount(ts) + ":" +
					"\"" + ts + "\";");

				
			}
			else if ((obj is Boolean))
			{
				return result.Append("b:" + ((((bool) obj))?"1":"0") + ";");
			}
			else if ((obj is int))
			{
				int ti = (int) obj;
				return result.Append("i:" + ti + ";");
			}
			else if ((obj is long))
			{
				return result.Append("i:" + (long) obj + ";");
			}
			else if ((obj is float) || (obj is decimal))
			{
				return result.Append("d:" + obj + ";");
			}
			else if ((obj is char))
			{
				// A char goes through the string branch, so 'x' is written as s:1:"x";.
				return SerializeValue(obj.ToString());
			}
			else if ((obj is double))
			{
				double td = (double) obj;
				return result.Append("d:" + td + ";");
			}
			else if ((obj is ArrayList))
			{
				if (visitedHashes.Contains(obj.GetHashCode()))
				{
					return result.Append("N;");
				}
				visitedHashes.Add(obj.GetHashCode());
				ArrayList tal = (ArrayList) obj;
				// List items are keyed by their index, so ["x","y"] becomes
				// a:2:{i:0;s:1:"x";i:1;s:1:"y";}.
				result.Append("a:" + tal.Count + ":{");
				for (int ti = 0; ti < tal.Count; ti++)
				{
					result.Append(SerializeValue(ti));
					result.Append(SerializeValue(tal[ti]));
				}
				result.Append("}");
				return result;
			}
			else if ((obj is Hashtable))
			{
				if (visitedHashes.Contains(obj.GetHashCode()))
				{
					return result.Append("N;");
				}
				visitedHashes.Add(obj.GetHashCode());
				Hashtable th = (Hashtable) obj;
				result.Append("a:" + th.Count + ":{");
				// Entries are written in the Hashtable's own enumeration order, key before value.
				IDictionaryEnumerator e = th.GetEnumerator();
				while (e.MoveNext())
				{
					result.Append(SerializeValue(e.Key));
					result.Append(SerializeValue(e.Value));
				}
				result.Append("}");
				return result;
			}
			return result;
		}

		
		public object Deserialize(string str)
		{
			position = 0;
			return DeserializeValue(str);
		}

		

		/// <summary>
		/// Reads one value starting at position and leaves position just after it. If the input is
		/// null or exhausted it returns a new plain object.
		/// </summary>
		object DeserializeValue(string str)
		{
			if ((str == null) || (str.Length <= position))
			{
				return (new Object());
			}

			int pos;
			int pos2;
			int len;
			switch (str[position])
			{
				case 'N': 
				// N; is two characters long.
				position += 2;
				return null;
				// no break to avoid unreachable integrity error
				case 'b': 
				// For b:1; the digit sits two characters past the type letter, and the whole token
				// is four characters long.
				char c = str[position + 2];
				position += 2 + 2;
				return c == '1';
				// no break to avoid unreachable integrity error
				case 'i': 
				// For i:42; the digits lie between the colon and the semicolon, and position moves
				// 3 + 2 = 5. Int32.Parse rejects values outside the int range.
				pos = str.IndexOf(":", position) + 1;
				pos2 = str.IndexOf(";", pos);
				string ti = str.Substring(pos, pos2 - pos);
				position += 3 + ti.Length;
				return System.Int32.Parse(ti);
				// no break to avoid unreachable integrity error
				case 'd': 
				pos = str.IndexOf(":", position) + 1;
				pos2 = str.IndexOf(";", pos);
				string td = str.Substring(pos, pos2 - pos);
				position += 3 + td.Length;
				return System.Double.Parse(td);
				// no break to avoid unreachable integrity error
				case 's': 
				// For s:5:"hello"; the length lies between the first two colons, and the text
				// starts two characters after the second colon, past the :" pair.
				pos = str.IndexOf(":", position) + 1;
				pos2 = str.IndexOf(":", pos);
				string tlen = str.Substring(pos, pos2 - pos);
				len = System.Int32.Parse(tlen);
				// PHP counts UTF-8 bytes; len becomes the chars they make, so s:7:"Grüße"; takes 5.
				len = Encoding.UTF8.GetCharCount(Encoding.UTF8.GetBytes(str.Substring(pos2 + 2, Math.Min(len, str.Length - pos2 - 2))), 0, len);
				// The six fixed characters are s, two colons, two quotes and the semicolon, so
				// s:5:"hello"; advances 6 + 1 + 5 = 12.
				position += 2 + 2 + 2 + tlen.Length + len;
				string tss = str.Substring(pos2 + 2, len);
				if (convertLineBreaks)
				{
					tss = tss.Replace("\n", "\r\n");
				}
				return tss;
				// no break to avoid unreachable integrity error
				case 'a': 
				pos = str.IndexOf(":", position) + 1;
				pos2 = str.IndexOf(":", pos);
				tlen = str.Substring(pos, pos2 - pos);
				len = System.Int32.Parse(tlen);
				// For a:2:{ the cursor moves past a, both colons, the digits and the brace,
				// landing on the first key.
				position += 2 + 2 + tlen.Length;
				// Rejects a negative count or one larger than the characters left before anything
				// is allocated or read.
				if ((len < 0) || (len > str.Length - position))
				{
					throw new FormatException("Array length " + len + " does not fit the remaining input.");
				}
				Hashtable th = new Hashtable(len);
				ArrayList tal = new ArrayList(len);
				// Each entry is read as a key and then a value. tal stays a list only while the
				// keys are the ints 0, 1, 2, ... in order, and the first mismatch drops it.
				for (int ti2 = 0; ti2 < len; ti2++)
				{
					object to = DeserializeValue(str);
					object ti3 = DeserializeValue(str);
					if (tal != null)
					{
						if ((to is System.Int32) && ((System.Int32) to == tal.Count))
						{
							tal.Add(ti3);
						}
						else
						{
							tal = null;
						}
					}
					// A repeated key overwrites the earlier entry. A key read from N; is null, and
					// the Hashtable indexer throws on a null key.
					th[to] = ti3;
				}
				// Skips the closing brace, then accepts an optional semicolon after it.
				position += 1;
				if ((position < str.Length) && (str[position] == ';'))
				{
					position++;
				}
				if (tal != null)
				{
					return tal;
				}
				else
				{
					return th;
				}
			default:
				// An unknown type letter yields an empty string and leaves position where it was.
				return ("");
			}
		}
	}
}
