/*
 * A serializable VBase that carries an array of receiver objects, empty on construction and stored
 * as a single value under "receivers" when serialized.
 */
using System;

namespace Welvenor {
    [Serializable]
    public class VProxy : VBase {
        protected VBase[] receivers;
        public VProxy (VClass aClass) : base(aClass) {
            // Starts as an empty array, not null.
            receivers = new VBase[0];
        }

        #region Serialization
        protected VProxy (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) {
            receivers = (VBase[])info.GetValue("receivers", typeof(VBase[]));
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
            info.AddValue("receivers", receivers, typeof(VBase[]));
        }
        #endregion
    }
}
