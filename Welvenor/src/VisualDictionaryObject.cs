/*
 * DictionaryObject ties one z_gs_z key to an entry in a shared dictionary, so reading or setting
 * its value reads or sets that entry. EventProxyCache builds a proxy object for an event through
 * EventProxyGenerator and keeps it in a static table shared by every cache, so a proxy is
 * generated only the first time its prefix and event name are requested.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welvenor
{
/// <summary>
/// Provides an object bound to an entry of the system dictionary.
/// </summary>
    [Serializable]
    public class DictionaryObject : VObject
    {
        private Dictionary<z_gs_z,VObject> dictionary;
        private z_gs_z key;
        public DictionaryObject(z_gs_z aKey) : base(z_hs_z.keyedVariableClass)
        {
            key = aKey;
            // Holds the dictionary that Vm.SystemDictionary() returns at construction; in this
            // class only GetObjectData reads the field.
            dictionary = Vm.SystemDictionary();
            return;
        }        
        
        /// <summary>
        /// The dictionary is read back from the stream; reads and writes still go to the live
        /// system dictionary (systemDict), which a load rebuilds.
        /// </summary>
        protected DictionaryObject(SerializationInfo info, StreamingContext context) : base(info,context) 
        {
            key = ((z_gs_z)(info.GetValue("key", typeof(z_gs_z))));
            dictionary = ((Dictionary<z_gs_z,VObject>)(info.GetValue("dict", typeof(Dictionary<z_gs_z,VObject>))));
            return;
        }
        
        public override void GetObjectData(SerializationInfo info, StreamingContext context) 
        {
            base.GetObjectData(info, context);
            // The names key and dict must match the ones the protected constructor reads.
            info.AddValue("key", key, typeof(z_gs_z));
            info.AddValue("dict", dictionary, typeof(Dictionary<z_gs_z,VObject>));
            return;
        }
        
        public override bool z_tu_z()
        {
            return true;
        }
        
        /// <summary>
        /// When the key is absent, this returns z_hs_z.nilObject instead of throwing.
        /// </summary>
        public override VObject Value()
        {
            VObject result;
            if (systemDict.TryGetValue(key, out result)) return result;
            return z_hs_z.nilObject;
        }
        
        /// <summary>
        /// Writes through the same systemDict lookup that Value() reads, keyed by this object's
        /// key.
        /// </summary>
        public override void Value(VObject val)
        {
            systemDict[key] = val;
            return;
        }
    }

    public class EventProxyCache
    {
        private EventProxyGenerator proxyGenerator;
        private string prefix;
        public EventProxyCache(string Name)
        {
            prefix = Name;
            proxyGenerator = new EventProxyGenerator(Name);
        }
        
        public object GetProxy(System.Reflection.EventInfo Info)
        {
            // The prefix keeps caches built with different names apart in the shared table; caches
            // given the same name share entries.
            string key = prefix + Info.Name;
            object returned = ((object)(proxies[key]));
            // A missing Hashtable key reads as null, so null here means no proxy is cached yet.
            if ((returned == null))
            {
                System.Type t = proxyGenerator.z_baa_z(Info);
                // The generated type is expected to have a public constructor that takes one
                // EventInfo, and the new proxy receives the same Info.
                System.Reflection.ConstructorInfo ci = t.GetConstructor(new System.Type[] {
                            typeof(System.Reflection.EventInfo)});
                object[] parms = new System.Object[]{Info};
                returned = ci.Invoke(parms);
                proxies.Add(key, returned);
            }
            return returned;
        }
        
        /// <summary>
        /// Because it is static, the table lasts for the whole process and is shared by all
        /// EventProxyCache instances.
        /// </summary>
        private static System.Collections.Hashtable proxies = new System.Collections.Hashtable();

    }
}
