/*
 * Converts a non-generic IDictionary to JSON text and back, in each direction building a
 * JSONObject and reading the result from it.
 */
using System.Collections;

namespace Welvenor
{
    public sealed class JsonFacade
    {
        public static string toJSON(IDictionary idict)
        {
            JSONObject jo = new JSONObject(idict);
            return jo.ToString();
        }
        
        public static IDictionary fromJSON(string sJSON)
        {
            JSONObject jo = new JSONObject(sJSON);
            return jo.getDictionary();
        }
    }
}
