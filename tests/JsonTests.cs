using System.Collections;
using Xunit;

namespace Welvenor.Tests
{
	/// <summary>
	/// JsonFacade's dictionary to JSON text and back, and JSONUtils.Enquote.
	/// </summary>
	public class JsonTests
	{
		/// <summary>Dictionaries compare key by key and lists item by item, at every depth.</summary>
		private static void AssertSameValue(object expected, object actual)
		{
			if (expected is IDictionary)
			{
				IDictionary e = (IDictionary)expected;
				IDictionary a = Assert.IsAssignableFrom<IDictionary>(actual);
				Assert.Equal(e.Count, a.Count);
				foreach (DictionaryEntry entry in e)
				{
					Assert.True(a.Contains(entry.Key), "missing key " + entry.Key);
					AssertSameValue(entry.Value, a[entry.Key]);
				}
			}
			else if (expected is IList)
			{
				IList e = (IList)expected;
				IList a = Assert.IsAssignableFrom<IList>(actual);
				Assert.Equal(e.Count, a.Count);
				for (int i = 0; i < e.Count; i++)
					AssertSameValue(e[i], a[i]);
			}
			else
			{
				Assert.Equal(expected, actual);
			}
		}

		[Fact]
		public void DictionaryGoesToJsonAndBackUnchanged()
		{
			Hashtable nested = new Hashtable();
			nested["inner"] = "x";
			nested["n"] = 7;
			Hashtable inList = new Hashtable();
			inList["k"] = "v";
			ArrayList list = new ArrayList();
			list.Add(1);
			list.Add("two");
			list.Add(3.5);
			list.Add(inList);
			Hashtable dict = new Hashtable();
			dict["name"] = "Welvenor";
			dict["quoted"] = "say \"hi\" <b>\\ \n\t";
			dict["date"] = "2024-01-02T03:04:05";
			dict["count"] = 42;
			dict["big"] = 5000000000L;
			dict["ratio"] = 2.5;
			dict["flag"] = true;
			dict["nothing"] = null;
			dict["nested"] = nested;
			dict["list"] = list;

			string json = JsonFacade.toJSON(dict);
			Assert.StartsWith("{", json);
			Assert.Contains("\"name\":\"Welvenor\"", json);

			IDictionary back = JsonFacade.fromJSON(json);
			AssertSameValue(dict, back);
			Assert.IsAssignableFrom<IDictionary>(back["nested"]);
			Assert.IsAssignableFrom<IList>(back["list"]);
			Assert.IsAssignableFrom<IDictionary>(((IList)back["list"])[3]);
		}

		[Fact]
		public void EnquoteEscapesTheCharactersItHandles()
		{
			Assert.Equal("\"\"", JSONUtils.Enquote(null));
			Assert.Equal("\"\"", JSONUtils.Enquote(""));
			Assert.Equal("\"plain text\"", JSONUtils.Enquote("plain text"));
			Assert.Equal("\"a\\\\b\\\"c\\>d\"", JSONUtils.Enquote("a\\b\"c>d"));
			Assert.Equal("\"\\b\\t\\n\\f\\r\"", JSONUtils.Enquote("\b\t\n\f\r"));
			Assert.Equal("\"\\u0001\\u001f\"", JSONUtils.Enquote("\u0001\u001f"));
		}
	}
}
