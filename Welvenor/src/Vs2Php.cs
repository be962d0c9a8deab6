using System;
using System.Text;
using System.ComponentModel;

namespace Welvenor{
	[Serializable()]
	public class Vs2Php : Component {
		// helper components
		private Marshal serializer;
		private PhpConnector connector;
		
		public Vs2Php() {
			serializer = new Marshal();
			connector = new PhpConnector();
		}
		
		// serializes a welvenor data structure for
		// transfer across the web to the server
		public string encodeForServer(object anObject) {
			string serializedState = serializer.Serialize(anObject);
			// Encoding.UTF8 keeps every character intact before Base64. Example: "ab"
			// becomes bytes 0x61 0x62, which encode as "YWI=".
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(serializedState));
		}
		
		// makes a request to the server
		public object queryServer(string aQuery) {
			// get a serialized welvenor object from the server
			string response = connector.z_yt_z(aQuery);
			// deserialize
			object responseObj = serializer.Deserialize(response);
			// turn that object into a welvenor object
			return VObject.FromClrObject(responseObj);
		}
		
		// sends a message to the server
		public void sendToServer(string aMessage) {
			connector.z_yt_z(aMessage);
		}
		
		// our public Url getter and setter
		public string Url {
			get { return connector.Url; }
			set { connector.Url = value; }
		}
		
		// converts an object into a php literal
		private string toPhpValue(object anObject) {
			// ints and floats just use the built in ToString
			if (anObject is Int32 || anObject is float) {
				return anObject.ToString();
			}
			// wrap strings in quotes
			if (anObject is string) {
				return "\"" + anObject.ToString() + "\"";
			}
			if (anObject is bool) {
				// convert to lowercase strings representing booleans in php
				return Convert.ToBoolean(anObject) ? "true" : "false";
			}
			// assume arrays of objects are arrays of any of the above classes.  Produce
			// something like: array( object1.ToString(), object2.ToString(), object3.ToString())
			if (anObject is object[]) {
				string phpArray = "array(";
				object[] phpObjs = (object[]) anObject;
				for (int i = 0; i < phpObjs.Length; i++) {
					phpArray += toPhpValue(phpObjs[i]);
					// The separator goes only between elements, never after the last one.
					if (i < phpObjs.Length - 1) {
						phpArray += ", ";
					}
				}
				phpArray += ")";
				return phpArray;
			}
			// nil
			return "null";
		}
	}
}
