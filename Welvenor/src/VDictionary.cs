using System;
using System.Collections.Generic;

namespace Welvenor
{
	/**
	 * Dictionary Objects (hash maps, associative tables)
	 * Values of this class form a 1-1 relation from keys to values
	 */
	[Serializable()]
	public class VDictionary : VObject {

		/// <summary>
		/// Keys are always stored as key.ToString(), so 1 and "1" address the same entry.
		/// </summary>
		private Dictionary<string,object> entries;


		public VDictionary() : base(dictionaryClass)
		{
			entries = new Dictionary<string, object>();
		}


		public VDictionary(System.Collections.Hashtable hash) : base(dictionaryClass)
		{
			entries = new Dictionary<string, object>();

			foreach(Object key in hash.Keys)
			{
				// Keys from the Hashtable are stringified; two keys with the same ToString
				// collapse, and the one enumerated last wins.
				this[key] = hash[key];
			}
		}


		protected VDictionary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {

			int count = info.GetInt32("dictionaryCount");
			entries = new Dictionary<string, object>();

			for(int i=0; i<count; i++){
				string key = info.GetString("dictionaryKey" + i);
				// Each value is read back with the type recorded for it, at the same index as its
				// key.
				Type objType = (Type)info.GetValue("type" + i, typeof(Type));
				entries[key] = info.GetValue("dictionaryValue" + i, objType);
			}
		}


		/**
		 * get the CLR Object Reference
		 */
		public override object ClrObject()
		{
			return entries;
		}


		public override object ClrValue()
		{
			// Returns the wrapper itself, unlike ClrObject which exposes the inner Dictionary.
			return this;
		}


		/*
		 * Messages handled via helper methods.
		 */
		public object At(object key)
		{
			return this[key];
		}


		public void AtPut(object key, object value)
		{
			this[key] = value;
		}


		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			base.GetObjectData(info, context);
			int count = entries.Count;
			info.AddValue("dictionaryCount", count);

			int i=0;
			foreach(KeyValuePair<string, Object> entry in entries) {
				info.AddValue("dictionaryKey" + i, entry.Key);
				// Only ISerializable or serializable-typed values keep their content; any other value
				// is written as nilObject, so it comes back as that value after a reload.
				if (entry.Value is System.Runtime.Serialization.ISerializable || (entry.Value != null && entry.Value.GetType().IsSerializable)) {
					info.AddValue("type" + i, entry.Value.GetType(), typeof(Type));
					info.AddValue("dictionaryValue" + i, entry.Value, entry.Value.GetType());
				} else {
					info.AddValue("type" + i, typeof(Object), typeof(Type));
					info.AddValue("dictionaryValue" + i, nilObject, typeof(VObject));
				}
				i++;
			}
		}


		/*
		 * Keys: assorted methods.
		 */
		public string[] Keys()
		{
			string[] s = new string[entries.Count];
			entries.Keys.CopyTo(s, 0);
			return s;
		}


		public int Length()
		{
			return entries.Count;
		}


		public Object RemoveAt(Object key)
		{
			Object retVal;

			// A null key throws NullReferenceException here, as it does in the indexer.
			string sKey = key.ToString();
			if (!entries.TryGetValue(sKey, out retVal))
			{
				// A missing key yields nilObject; removing an absent key is not an error.
				retVal = nilObject;
			}
			entries.Remove(sKey);

			return retVal;
		}


		/*
		 * Indexors, Key/Value typer read/write.
		 */
		public Object this[Object key]
		{
			get
			{
				Object retVal;

				if (entries.TryGetValue(key.ToString(), out retVal))
				{
					return retVal;
				}

				// Missing keys read as nilObject rather than throwing, so a stored nilObject cannot be
				// told apart from an absent key.
				return nilObject;
			}
			set
			{
				entries[key.ToString()] = value;
			}
		}


		public override string ToString()
		{
			// only returns count
			return "Dictionary(" + entries.Count + ")";
		}
	}
}
