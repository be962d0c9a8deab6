/*
 * Builds the Smalltalk class system held in VistaWalker's static fields. Initialize creates every
 * kernel class unregistered, links each one to its superclass, publishes all of them as globals,
 * then builds the nil, true, false and small-integer objects and records the start time. The order
 * matters: every class must exist before any superclass is set, because several superclasses are
 * created later in the list. CreateGlobals also needs the UndefinedObject, True and False classes
 * before it can make their instances. Boolean, True, False and the root class are held in private
 * fields of this instance, not in VistaWalker's statics.
 */
namespace Welvenor {

using System;

class SystemInitializer : VistaWalker {

    /// <summary>
    /// CreateClasses fills these four fields, and CreateGlobals reads falseClass and trueClass
    /// again, so both steps must run on the same instance, as Initialize does.
    /// </summary>
    VistaClass booleanClass;
    VistaClass falseClass;
    VistaClass objectClass;
    VistaClass trueClass;

    internal SystemInitializer(): base() {}

    /// <summary>
    /// Runs the two build steps in order. It interns the doesNotUnderstand: selector only after the
    /// class objects exist, then stamps dateSaved with the current local time.
    /// </summary>
    internal void Initialize() {

        CreateClasses();
        CreateGlobals();

        VistaWalker.doesNotUnderstandSelector = VistaWalker.Intern("doesNotUnderstand:");

        VistaWalker.dateSaved = DateTime.Now;
    }

    private void CreateClasses()
    {
        // Preamble
        VistaWalker.symbolClass = VistaClass.CreateUnregistered("Symbol", new string[0], new string[0]);
        // Symbol is created and published before any other class.
        VistaWalker.SetGlobal("Symbol", VistaWalker.symbolClass);

        // MetaClass gets one instance variable, thisClass.
        VistaWalker.metaClassClass = VistaClass.CreateUnregistered("MetaClass", new string[] {"thisClass"}, new string[0]);
        // The metaclass of MetaClass becomes an instance of MetaClass itself, which closes the
        // loop. Symbol's metaclass was made before MetaClass existed, so it is pointed at
        // MetaClass on the next line.
        VistaWalker.metaClassClass.GetMetaClass().SetClass(VistaWalker.metaClassClass);
        VistaWalker.symbolClass.GetMetaClass().SetClass(VistaWalker.metaClassClass);


        // Alphabetized, Bootstrapped Smalltalk system
        VistaWalker.arrayClass = VistaClass.CreateUnregistered("Array", new string[0], new string[0]);
        // In this list only Behavior and Class get instance variables, and the third argument is
        // an empty array for every class.
        VistaWalker.behaviorClass = VistaClass.CreateUnregistered("Behavior", new string[] {"instanceVariables", "methodDict", "superclass"}, new string[0]);
        VistaWalker.blockContextClass = VistaClass.CreateUnregistered("Block", new string[0], new string[0]);
        booleanClass = VistaClass.CreateUnregistered("Boolean", new string[0], new string[0]);
        VistaWalker.charClass = VistaClass.CreateUnregistered("Char", new string[0], new string[0]);
        VistaWalker.classClass = VistaClass.CreateUnregistered("Class", new string[] {"name", "subclasses"}, new string[0]);
        VistaWalker.collectionsClass = VistaClass.CreateUnregistered("Collections", new string[0], new string[0]);
        VistaWalker.compiledMethodClass = VistaClass.CreateUnregistered("CompiledMethod", new string[0], new string[0]);
        VistaWalker.compilerClass = VistaClass.CreateUnregistered("Compiler", new string[0], new string[0]);
        VistaWalker.contextClass = VistaClass.CreateUnregistered("Context", new string[0], new string[0]);
        VistaWalker.decimalClass = VistaClass.CreateUnregistered("Decimal", new string[0], new string[0]);
        VistaWalker.dictionaryClass = VistaClass.CreateUnregistered("Dictionary", new string[0], new string[0]);
        falseClass = VistaClass.CreateUnregistered("False", new string[0], new string[0]);
        VistaWalker.handlerClass = VistaClass.CreateUnregistered("Handler", new string[0], new string[0]);
        VistaWalker.handlerVmClass = VistaClass.CreateUnregistered("HandlerVm", new string[0], new string[0]);
        VistaWalker.integerClass = VistaClass.CreateUnregistered("Integer", new string[0], new string[0]);
        VistaWalker.keyedVariableClass = VistaClass.CreateUnregistered("KeyedVariable", new string[0], new string[0]);
        VistaWalker.lispStreamClass = VistaClass.CreateUnregistered("LispStream", new string[0], new string[0]);
        VistaWalker.listClass = VistaClass.CreateUnregistered("List", new string[0], new string[0]);
        VistaWalker.z_acs_z = VistaClass.CreateUnregistered("Magnitude", new string[0], new string[0]);
        VistaWalker.messageClass = VistaClass.CreateUnregistered("Message", new string[0], new string[0]);
        VistaWalker.methodContextClass = VistaClass.CreateUnregistered("MethodContext", new string[0], new string[0]);
        VistaWalker.z_acw_z = VistaClass.CreateUnregistered("Number", new string[0], new string[0]);
        // The root class takes its name from rootClassName, not from a literal, and every
        // superclass chain set below ends at it.
        objectClass = VistaClass.CreateUnregistered(rootClassName, new string[0], new string[0]);
        VistaWalker.stringClass = VistaClass.CreateUnregistered("String", new string[0], new string[0]);
        trueClass = VistaClass.CreateUnregistered("True", new string[0], new string[0]);
        VistaWalker.undefinedClass = VistaClass.CreateUnregistered("UndefinedObject", new string[0], new string[0]);
        VistaWalker.unMappedObjectClass = VistaClass.CreateUnregistered("UnmappedObject", new string[0], new string[0]);
        VistaWalker.vmClass = VistaClass.CreateUnregistered("Vm", new string[0], new string[0]);

        // Class hierarchy needs to be sorted out after all classes are available

        VistaWalker.arrayClass.SetSuperclass(VistaWalker.collectionsClass);
        VistaWalker.behaviorClass.SetSuperclass(objectClass);
        booleanClass.SetSuperclass(objectClass);
        VistaWalker.classClass.SetSuperclass(VistaWalker.behaviorClass);
        VistaWalker.collectionsClass.SetSuperclass(objectClass);
        VistaWalker.contextClass.SetSuperclass(objectClass);
        VistaWalker.dictionaryClass.SetSuperclass(VistaWalker.collectionsClass);
        falseClass.SetSuperclass(booleanClass);
        VistaWalker.lispStreamClass.SetSuperclass(objectClass);
        VistaWalker.listClass.SetSuperclass(VistaWalker.collectionsClass);
        VistaWalker.z_acs_z.SetSuperclass(objectClass);
        VistaWalker.messageClass.SetSuperclass(objectClass);
        VistaWalker.metaClassClass.SetSuperclass(VistaWalker.behaviorClass);
        VistaWalker.z_acw_z.SetSuperclass(VistaWalker.z_acs_z);
        // A null superclass marks the root. Walking superclasses from Integer gives Integer, then
        // z_acw_z (named Number), then z_acs_z (named Magnitude), then the root class, then null.
        objectClass.SetSuperclass(null);
        trueClass.SetSuperclass(booleanClass);
        VistaWalker.undefinedClass.SetSuperclass(objectClass);
        VistaWalker.blockContextClass.SetSuperclass(VistaWalker.contextClass);
        VistaWalker.decimalClass.SetSuperclass(VistaWalker.z_acw_z);
        VistaWalker.integerClass.SetSuperclass(VistaWalker.z_acw_z);
        VistaWalker.methodContextClass.SetSuperclass(VistaWalker.contextClass);
        // The remaining classes hang directly under Object.
        VistaClass[] underObject = {VistaWalker.charClass, VistaWalker.compiledMethodClass, VistaWalker.compilerClass,
            VistaWalker.handlerClass, VistaWalker.handlerVmClass, VistaWalker.keyedVariableClass, VistaWalker.stringClass,
            VistaWalker.symbolClass, VistaWalker.unMappedObjectClass, VistaWalker.vmClass};
        foreach (VistaClass cls in underObject)
        {
            cls.SetSuperclass(objectClass);
        }
        // The root's metaclass gets Class as its superclass, so that chain continues through Class
        // and Behavior to the root class.
        objectClass.GetMetaClass().SetSuperclass(VistaWalker.classClass);
        // Every class is visible by name, so source files and the class browser reach the same
        // class objects the VM uses.
        VistaClass[] named = {VistaWalker.blockContextClass, VistaWalker.charClass, VistaWalker.compiledMethodClass,
            VistaWalker.compilerClass, VistaWalker.contextClass, VistaWalker.decimalClass, VistaWalker.handlerClass,
            VistaWalker.handlerVmClass, VistaWalker.integerClass, VistaWalker.keyedVariableClass, VistaWalker.z_acs_z,
            VistaWalker.methodContextClass, VistaWalker.z_acw_z, VistaWalker.stringClass, VistaWalker.unMappedObjectClass,
            VistaWalker.vmClass};
        foreach (VistaClass cls in named)
        {
            VistaWalker.SetGlobal(cls.GetName(), cls);
        }
        // Together with the loop above and the Symbol entry made first, these calls leave every
        // class created in this method as a global under its own name.
        VistaWalker.SetGlobal(VistaWalker.arrayClass.GetName(), VistaWalker.arrayClass);
        VistaWalker.SetGlobal(VistaWalker.behaviorClass.GetName(), VistaWalker.behaviorClass);
        VistaWalker.SetGlobal(booleanClass.GetName(), booleanClass);
        VistaWalker.SetGlobal(VistaWalker.classClass.GetName(), VistaWalker.classClass);
        VistaWalker.SetGlobal(VistaWalker.collectionsClass.GetName(), VistaWalker.collectionsClass);
        VistaWalker.SetGlobal(VistaWalker.dictionaryClass.GetName(), VistaWalker.dictionaryClass);
        VistaWalker.SetGlobal(falseClass.GetName(), falseClass);
        VistaWalker.SetGlobal(VistaWalker.lispStreamClass.GetName(), VistaWalker.lispStreamClass);
        VistaWalker.SetGlobal(VistaWalker.listClass.GetName(), VistaWalker.listClass);
        VistaWalker.SetGlobal(VistaWalker.messageClass.GetName(), VistaWalker.messageClass);
        VistaWalker.SetGlobal(VistaWalker.metaClassClass.GetName(), VistaWalker.metaClassClass);
        VistaWalker.SetGlobal(objectClass.GetName(), objectClass);
        VistaWalker.SetGlobal(trueClass.GetName(), trueClass);
        VistaWalker.SetGlobal(VistaWalker.undefinedClass.GetName(), VistaWalker.undefinedClass);
    }

    private void CreateGlobals()
    {
        // The integers -1, 0, 1 and 2 are built once here and kept in VistaWalker's static fields.
        VistaWalker.minusOneObject = new VInteger(-1);
        VistaWalker.zeroObject = new VInteger(0);
        VistaWalker.oneObject = new VInteger(1);
        VistaWalker.twoObject = new VInteger(2);

        // Construct value globals
        VistaWalker.nilObject = VistaWalker.undefinedClass.NewInstance(); // instance of class
        // false and true are VBoolean values tied to the False and True classes that CreateClasses
        // stored. If that step has not run, these classes are null.
        VistaWalker.falseObject = new VBoolean(false, falseClass);
        VistaWalker.trueObject = new VBoolean(true, trueClass);

        // Runs after the three objects exist and registers them under the names nil, false and
        // true.
        VistaWalker.SetGlobalInit("nil", VistaWalker.nilObject);
        VistaWalker.SetGlobalInit("false", VistaWalker.falseObject);
        VistaWalker.SetGlobalInit("true", VistaWalker.trueObject);
    }
}
}
