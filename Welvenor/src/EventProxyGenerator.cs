using System;
using System.Reflection;
using System.Reflection.Emit;

namespace Welvenor
{
	/// <summary>
	/// Builds event proxy types: for an event, a subclass of EventProxy whose z_bah_z method has the
	/// exact signature of the event's delegate (so it binds by name) and passes its arguments on
	/// through the z_aim_z event. Each built type has a constructor taking the EventInfo.
	/// </summary>
	public class EventProxyGenerator
	{
		private static ModuleBuilder module;
		private static int typeCount = 0;
		private string prefix;

		public EventProxyGenerator(string name)
		{
			prefix = name;
		}

		public Type z_baa_z(EventInfo info)
		{
			lock (typeof(EventProxyGenerator)) {
				if (module == null) {
					AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(
						new AssemblyName("WelvenorEventProxies"), AssemblyBuilderAccess.Run);
					module = assembly.DefineDynamicModule("WelvenorEventProxies");
				}
				TypeBuilder tb = module.DefineType(prefix + "." + info.Name + "Proxy" + (++typeCount),
					TypeAttributes.Public | TypeAttributes.Class, typeof(EventProxy));

				// ctor(EventInfo) : base(EventInfo)
				ConstructorBuilder cb = tb.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard,
					new Type[] { typeof(EventInfo) });
				ILGenerator il = cb.GetILGenerator();
				il.Emit(OpCodes.Ldarg_0);
				il.Emit(OpCodes.Ldarg_1);
				il.Emit(OpCodes.Call, typeof(EventProxy).GetConstructor(new Type[] { typeof(EventInfo) }));
				il.Emit(OpCodes.Ret);

				// z_bah_z(the delegate's parameters): Raise(new object[] { args... })
				MethodInfo invoke = info.EventHandlerType.GetMethod("Invoke");
				ParameterInfo[] parms = invoke.GetParameters();
				Type[] types = new Type[parms.Length];
				for (int i = 0; i < parms.Length; i++) {
					types[i] = parms[i].ParameterType;
				}
				MethodBuilder mb = tb.DefineMethod("z_bah_z", MethodAttributes.Public, invoke.ReturnType, types);
				il = mb.GetILGenerator();
				il.Emit(OpCodes.Ldarg_0);
				il.Emit(OpCodes.Ldc_I4, types.Length);
				il.Emit(OpCodes.Newarr, typeof(object));
				for (int i = 0; i < types.Length; i++) {
					Type t = types[i].IsByRef ? types[i].GetElementType() : types[i];
					il.Emit(OpCodes.Dup);
					il.Emit(OpCodes.Ldc_I4, i);
					il.Emit(OpCodes.Ldarg, i + 1);
					if (types[i].IsByRef) {
						il.Emit(OpCodes.Ldobj, t);
					}
					if (t.IsValueType) {
						il.Emit(OpCodes.Box, t);
					}
					il.Emit(OpCodes.Stelem_Ref);
				}
				il.Emit(OpCodes.Call, typeof(EventProxy).GetMethod("Raise", BindingFlags.Instance | BindingFlags.NonPublic));
				// A delegate with a result gets the default value of its return type.
				if (invoke.ReturnType != typeof(void)) {
					il.Emit(OpCodes.Ldloc, il.DeclareLocal(invoke.ReturnType));
				}
				il.Emit(OpCodes.Ret);
				return tb.CreateType();
			}
		}
	}

	/// <summary>
	/// Base of the built proxies: raises z_aim_z with the event's delegate type and the arguments.
	/// </summary>
	public class EventProxy
	{
		public event z_bzt_z z_aim_z;
		protected EventInfo eventInfo;

		public EventProxy(EventInfo info)
		{
			eventInfo = info;
		}

		protected void Raise(object[] args)
		{
			z_bzt_z handler = z_aim_z;
			if (handler != null) {
				handler(eventInfo.EventHandlerType, args);
			}
		}
	}
}
