// A small stand-in for the JSONObject of the JSON library that JsonFacade was written against (no
// registry serves it), with only the members JsonFacade calls: construction from a dictionary or from
// JSON text, getDictionary() and ToString(). The reading and writing are handed on to Newtonsoft.Json.
// A JSON object comes back as a Hashtable (IDictionary) and an array as an ArrayList (IList), nested
// ones too; whole numbers as int when they fit, else long; other numbers as double; strings stay
// strings (no date conversion).

namespace Welvenor
{
	using System;
	using System.Collections;
	using System.IO;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

	public class JSONObject
	{
		private readonly IDictionary dictionary;

		public JSONObject(IDictionary dictionary)
		{
			this.dictionary = dictionary;
		}

		// Reads JSON text holding one object; anything else, or text after it, is a JsonReaderException.
		public JSONObject(string text)
		{
			using (JsonTextReader reader = new JsonTextReader(new StringReader(text)))
			{
				reader.DateParseHandling = DateParseHandling.None;
				reader.FloatParseHandling = FloatParseHandling.Double;
				JObject jo = JObject.Load(reader);
				while (reader.Read())
				{
					if (reader.TokenType != JsonToken.Comment)
					{
						throw new JsonReaderException("Additional text after the JSON object: " + reader.Path);
					}
				}
				dictionary = (IDictionary)ToPlain(jo);
			}
		}

		public IDictionary getDictionary()
		{
			return dictionary;
		}

		public override string ToString()
		{
			return JsonConvert.SerializeObject(dictionary, Formatting.None);
		}

		private static object ToPlain(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					Hashtable table = new Hashtable();
					foreach (JProperty property in ((JObject)token).Properties())
					{
						table[property.Name] = ToPlain(property.Value);
					}
					return table;
				case JTokenType.Array:
					ArrayList list = new ArrayList();
					foreach (JToken item in (JArray)token)
					{
						list.Add(ToPlain(item));
					}
					return list;
				case JTokenType.Integer:
					object value = ((JValue)token).Value;
					if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
					{
						return (int)(long)value;
					}
					return value;
				default:
					return ((JValue)token).Value;
			}
		}
	}
}
