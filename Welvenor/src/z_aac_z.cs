/*
 * Builds and saves an assembly at runtime with Reflection.Emit, embedding the given stream as a
 * public manifest resource named "image". z_wc_z drives the build in a fixed order. First it
 * defines a public type named after the assembly plus "_class", derived from z_hs_z, with a
 * constructor, Main and Run. It then gives Main a body for non-DLL outputs and fills in Run.
 * Methods queued through z_aau_z get their bodies only at the end, before the type is created, the
 * entry point is set and the file is saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
namespace Welvenor
{
    public class z_aac_z : z_hs_z {
        private AssemblyBuilder assemblyBuilder;
        private AssemblyName assemblyName;
        private String className;
        private ConstructorBuilder constructorBuilder;
        private PEFileKinds fileKind;
        /// <summary>
        /// Init methods still waiting for their bodies, in the order they were defined;
        /// FinishAndSave drains this queue.
        /// </summary>
        private Queue<KeyValuePair<MethodBuilder, Vm>> pendingMethods;
        private String license;
        private MethodBuilder mainMethod;
        private int initCounter;
        private ModuleBuilder moduleBuilder;
        private String moduleName;
        private MethodBuilder runMethod;
        /// <summary>
        /// Holds the latest init method for each VObject key. A second z_aau_z call with the same
        /// Vm overwrites this entry, but both methods stay queued.
        /// </summary>
        private Dictionary<VObject, MethodBuilder> initMethods;
        private TypeBuilder typeBuilder;
        private String[] usingList;
        public z_aac_z(String license, String[] usingList) {
            this.pendingMethods = new Queue<KeyValuePair<MethodBuilder, Vm>>();
            this.license = license;
            this.initCounter = 0;
            this.initMethods = new Dictionary<VObject, MethodBuilder>();
            this.usingList = usingList;
        }

        /// <summary>
        /// Runs every build step once, in order, and returns true whenever it finishes; any failure
        /// surfaces as an exception from the emit or save calls.
        /// </summary>
        public bool z_wc_z(String name, String moduleName, Vm aVm, PEFileKinds filekind, Stream stream) {
            this.moduleName = moduleName;
            this.fileKind = filekind;
            this.assemblyName = new AssemblyName();
            this.assemblyName.Name = name;
            this.assemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(this.assemblyName, AssemblyBuilderAccess.RunAndSave);
            // The module's file name matches the name later passed to Save, so this module is the
            // one written to disk.
            this.moduleBuilder = this.assemblyBuilder.DefineDynamicModule(this.assemblyName.Name + ".exe", Path.GetFileName(this.moduleName));
            this.moduleBuilder.DefineManifestResource("image", stream, ResourceAttributes.Public);
            this.className = name + "_class";
            this.DefineTypeAndMethods(aVm);
            if (this.fileKind != PEFileKinds.Dll) {
                this.EmitMain();
            }
            this.EmitRun();
            this.FinishAndSave(aVm);
            return true;
        }

        private void EmitMain() {
            // Main's body creates an instance, stores it in local 0 and calls Run on it. Run is
            // private, but Main can call it because both belong to the same type.
            ILGenerator jasArgument = this.mainMethod.GetILGenerator();
            jasArgument.DeclareLocal(this.typeBuilder);
            jasArgument.Emit(OpCodes.Newobj, this.constructorBuilder);
            jasArgument.Emit(OpCodes.Stloc_0);
            jasArgument.Emit(OpCodes.Ldloc_0);
            jasArgument.Emit(OpCodes.Callvirt, this.runMethod);
            jasArgument.Emit(OpCodes.Ret);
        }

        private void FinishAndSave(Vm aVm) {
            // A while loop over the queue is used instead of foreach, so methods enqueued during
            // emission are still processed rather than breaking an enumeration.
            while (this.pendingMethods.Count > 0) {
                KeyValuePair<MethodBuilder, Vm> mb_vm = this.pendingMethods.Dequeue();
                this.EmitInitMethod(mb_vm.Key, mb_vm.Value);
            }
            // Must come after every method body has been emitted, since no more IL can be added
            // once the type is created.
            this.typeBuilder.CreateType();
            if (this.fileKind != PEFileKinds.Dll) {
                this.assemblyBuilder.SetEntryPoint(this.mainMethod, this.fileKind);
            }
            this.assemblyBuilder.Save(Path.GetFileName(this.moduleName), PortableExecutableKinds.ILOnly, ImageFileMachine.I386);
        }

        private void DefineTypeAndMethods(Vm aVm) {
            this.typeBuilder = this.moduleBuilder.DefineType(this.className, TypeAttributes.Public);
            this.typeBuilder.SetParent(typeof(z_hs_z));
            this.constructorBuilder = this.typeBuilder.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, new Type[0]);
            ILGenerator constructorIl = this.constructorBuilder.GetILGenerator();
            constructorIl.Emit(OpCodes.Ret);
            this.mainMethod = this.typeBuilder.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), new Type[] {
                typeof(String[])
            });
            this.runMethod = this.typeBuilder.DefineMethod("Run", MethodAttributes.Private, typeof(void), new Type[0]);
        }

        private void EmitRun() {
            ILGenerator ilgeneraotr_Run = this.runMethod.GetILGenerator();
            ilgeneraotr_Run.EmitWriteLine("Run");
            // No receiver is pushed before the call, so z_aaw_z is invoked as a parameterless
            // static method of Vm.
            MethodInfo vmMethod = typeof(Vm).GetMethod("z_aaw_z", new Type[0]);
            ilgeneraotr_Run.Emit(OpCodes.Call, vmMethod);
            ilgeneraotr_Run.Emit(OpCodes.Ret);
        }

        private String NextInitName() {
            // Post-increment yields Init_0, then Init_1, and so on, so each name is unique within
            // this instance.
            return "Init_" + this.initCounter++;
        }

        /// <summary>
        /// Requires z_wc_z to have already defined typeBuilder. The returned method gets its body
        /// only later, in FinishAndSave.
        /// </summary>
        public MethodBuilder z_aau_z(Vm aVm) {
            MethodBuilder method;
            VObject key = aVm;
            String name = this.NextInitName();
            method = this.typeBuilder.DefineMethod(name, MethodAttributes.Private, typeof(VObject), new Type[0]);
            KeyValuePair<MethodBuilder, Vm> mb_vm = new KeyValuePair<MethodBuilder, Vm>(method, aVm);
            this.pendingMethods.Enqueue(mb_vm);
            this.initMethods[key] = method;
            return method;
        }

        private void EmitInitMethod(MethodBuilder mbuilder, Vm aVm) {}
    }
}
