/*
 * Resolves type names to Types for reflection, caching results under the lowercased name.
 * Initialize must run before FindType or AddNamespace, because it creates both dictionaries and
 * registers the namespace prefixes used during a search. SearchType tries the name as given, then
 * with each registered prefix, then a suffix match over every type in every loaded assembly.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Welvenor
{
    public class TypeResolver
    {
        private static Dictionary<string, Type> typeCache;
        private static Dictionary<string, string> namespaces;

        /// <summary>
        /// Each AddNamespace call here also asks AssemblyLoader to load an assembly of that name.
        /// </summary>
        public static void Initialize()
        {
            typeCache = new Dictionary<string, Type>();
            namespaces = new Dictionary<string, string>();
            AddNamespace("System");
            AddNamespace("System.Collections");
            AddNamespace("System.Collections.Generic");
            AddNamespace("System.Drawing");
            AddNamespace("System.IO");
            AddNamespace("System.Text");
            AddNamespace("System.Threading");
            AddNamespace("System.Windows.Forms");
            AddNamespace("System.Windows.Controls");
            AddNamespace("System.Windows.Data");
            AddNamespace("System.Windows.Documents");
            AddNamespace("System.Windows.Markup");
            AddNamespace("System.Windows.Media");
            AddNamespace("System.Windows.Shapes");
            AddNamespace("System.Windows.Window");
            AddNamespace("jabbernet");
            AddNamespace("PresentationCore");
            AddNamespace("PresentationFramework");
            AddNamespace("UIAutomationProvider");
            AddNamespace("WindowsBase");
            AddNamespace("Welvenor");
        }

        public static Type FindType(string name)
        {
            // nil resolves to null without touching the cache.
            if (name == "nil")
                return null;

            Type type; 
            // Lookup ignores case because keys are lowercased; a cached null counts as a miss, so
            // a name never found is searched again on every call.
            typeCache.TryGetValue(name.ToLower(), out type);

            if (type == null)
            {
                type = SearchType(name);
                typeCache[name.ToLower()] = type;
            }

            if (type == null) return null;

            return type;
        }

        public static void AddNamespace(string name)
        {
            namespaces[name] = name;
            AssemblyLoader.Instance().LoadAssembly(name);
        }

        private static Type SearchType(string typeName)
        {
            // First tries the name exactly as given, case-insensitive, through Type.GetType and
            // then each loaded assembly.
            Type type = Type.GetType(typeName, false, true);

            if (type != null) 
                return type;

            foreach (Assembly assembly in AssemblyLoader.Instance().LoadedAssemblies())
            {
                type = assembly.GetType(typeName, false, true);
                if (type != null)
                    return type;
            }

            // Then prefixes each registered namespace, so int32 under System becomes System.int32,
            // checked in every loaded assembly and then through Type.GetType.
            foreach (string prefix in namespaces.Values)
            {
                foreach (Assembly assembly in AssemblyLoader.Instance().LoadedAssemblies())
                {
                    type = assembly.GetType(
                        string.Format("{0}.{1}", prefix, typeName), false, true);

                    if (type != null)
                        return type;
                }

                type = System.Type.GetType(
                    string.Format("{0}.{1}", prefix, typeName), false, true);

                if (type != null)
                    return type;
            }

            // Last resort: the first type in any loaded assembly whose lowercased full name ends
            // with the lowercased name, so reader could match a type named TextReader.
            foreach (Assembly assembly in AssemblyLoader.Instance().LoadedAssemblies())
            {
                string name = typeName.ToLower();
                foreach (Type atype in assembly.GetTypes())
                {
                    if (atype.FullName.ToLower().EndsWith(name))
                    {
                        return atype;
                    }
                }
            }

            return null;
        }
    }
}
