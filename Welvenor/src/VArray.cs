/*
 * Wraps a fixed-length object array as the script array type, built with z_hs_z.arrayClass as its
 * class. At and AtPut bounds-check and fall back to z_hs_z.nilObject, while the indexer gives raw
 * access. Serialization writes the slot count and then a type and a value for each slot, and the
 * protected constructor reads them back under the same keys. ToString prints the elements
 * space-separated inside brackets and descends into nested object arrays.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;

namespace Welvenor
{
	/// <summary>
	/// Provides the script representation of an array.
	/// </summary>
	[Serializable]
    public class VArray : VObject
	{
        /// <summary>
        /// The length is fixed when a constructor runs; no member resizes this array.
        /// </summary>
        private object[] items;
		/// <summary>
		/// Every slot starts as z_hs_z.nilObject rather than null.
		/// </summary>
		public VArray(int n) : base(z_hs_z.arrayClass)
		{
			items = new object[n];
			for (int i = 0; i<n; i++)
            {
                items[i] = z_hs_z.nilObject;
            }
			return;
		}
		
		/// <summary>
		/// Keeps the caller's array itself, so later writes by either side are seen by both.
		/// </summary>
		public VArray(object[] val) : base(z_hs_z.arrayClass)
		{
			items = val;
			return;
		}
		
		/// <summary>
		/// Copies the element references, so the list can change afterwards without affecting this
		/// array.
		/// </summary>
		public VArray(ArrayList array) : base(z_hs_z.arrayClass)
		{
            items = new object[array.Count];
			for (int i = 0; i<array.Count; i++)
            {
                items[i] = array[i];
            }
			return;
		}
		
		protected VArray(SerializationInfo info, StreamingContext context) : base(info,context) 
		{
			// Reads the keys written by GetObjectData, so the key names in both places must stay
			// in step. A slot saved as null comes back as null, not as z_hs_z.nilObject.
			int count = ((int)(info.GetInt32("arrayCount")));
            items = new object[count];
			for (int i = 0; (i < count); i = (i + 1))
			{
				System.Type t = ((System.Type)(info.GetValue(("type" + i), typeof(System.Type))));
                items[i] = info.GetValue(("arrayItem" + i), t);
			}
			return;
		}
		
        /// <summary>
        /// Returns the backing array itself, so writes through it change this VArray.
        /// </summary>
        public override object ClrObject()
        {
            return items;
        }

        public override object ClrValue()
        {
            return this;
        }

        /// <summary>
        /// An out-of-range index returns z_hs_z.nilObject instead of throwing. The indexer below
        /// throws instead.
        /// </summary>
        public object At(int i)
        {
            if ((i >= 0 && i < items.Length))
            {
                return items[i];
            }
            return z_hs_z.nilObject;
        }

        /// <summary>
        /// For an index outside 0 to Length()-1, the write is dropped and z_hs_z.nilObject is
        /// returned; otherwise val itself is returned.
        /// </summary>
        public object AtPut(int i, object val)
        {
            if ((i >= 0 && i < items.Length))
            {
                items[i] = val;
                return val;
            }
            return z_hs_z.nilObject;
        }

		public override void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			base.GetObjectData(info, context);
            int length = items.Length;
			info.AddValue("arrayCount", length);
			for (int i = 0; (i < length); i = (i + 1))
			{
                // Only items that can be serialized are stored. All other items are written as a
                // null of type Object, so they do not survive a round trip.
                if (items[i] != null && items[i].GetType().IsSerializable)
				{
                    // The type is stored before the value because the deserializing constructor
                    // needs it to request the value.
                    info.AddValue(("type" + i), items[i].GetType(), typeof(System.Type));
                    info.AddValue(("arrayItem" + i), items[i], items[i].GetType());
				}
				else
				{
                    info.AddValue(("type" + i), typeof(System.Object), typeof(System.Type));
                    info.AddValue(("arrayItem" + i), null, typeof(System.Object));
				}
			}
			return;
		}

        /// <summary>
        /// There is no range check: an index outside the array throws IndexOutOfRangeException.
        /// </summary>
        public object this[int index]
        {
            get
            {
                return items[index];
            }
            set
            {
                items[index] = value;
                return;
            }
        }
        
        public int Length()
        {
            return items.Length;
        }
        
        public override string ToString()
        {
            return FormatArray(items);
        }

        private string FormatArray(object[] array)
        {
            StringWriter res = (new StringWriter());
            res.Write("[");
            foreach (object it in array)
            {
                // Only a null slot prints as nil; z_hs_z.nilObject is not null, so it goes through
                // the branches below.
                if (it == null)
                {
                    res.Write("nil");
                }
                else
                {
                    if (it is object[])
                    {
                        res.Write(FormatArray(((object[])(it))));
                    }
                    else
                    {
                        if (it is z_gs_z)
                        {
                            res.Write(it.ToString());
                        }
                        else
                        {
                            res.Write(VObject.SourceString(it));
                        }
                    }
                }
                res.Write(" ");
            }
            // Each element is followed by a space, and Trim removes the last one: two null slots
            // give [nil nil], and an empty array gives [].
            return (res.ToString().Trim() + "]");
        }

	}
}
