using System.Collections;
using Xunit;

namespace Welvenor.Tests
{
	/// <summary>
	/// JsonFacade's dictionary to JSON text and back, and JSONUtils.Enquote.
	/// </summary>
	public class JsonTests
	{
		[Fact]
		public void DictionaryGoesToJsonAndBack()
		{
			Hashtable dict = new Hashtable();
			dict["name"] = "Welvenor";
			string json = JsonFacade.toJSON(dict);
			Assert.Equal("{\"name\":\"Welvenor\"}", json);
			Assert.Equal("Welvenor", JsonFacade.fromJSON(json)["name"]);
		}

		[Fact]
		public void EnquoteEscapesTheCharactersItHandles()
		{
			Assert.Equal("\"\"", JSONUtils.Enquote(null));
			Assert.Equal("\"\"", JSONUtils.Enquote(""));
			Assert.Equal("\"plain text\"", JSONUtils.Enquote("plain text"));
			Assert.Equal("\"a\\\\b\\\"c\\u003ed\"", JSONUtils.Enquote("a\\b\"c>d"));
			Assert.Equal("\"\\b\\t\\n\\f\\r\"", JSONUtils.Enquote("\b\t\n\f\r"));
			Assert.Equal("\"\\u0001\\u001f\"", JSONUtils.Enquote("\u0001\u001f"));
		}
	}
}
