namespace Welvenor {

using System;

/// <summary>
/// Builds the base class hierarchy and the value globals. The steps must run in order: classes,
/// then globals, then selectors.
/// </summary>
class SystemInitializer : VistaWalker {

    VistaClass booleanClass;
    VistaClass falseClass;
    VistaClass objectClass;
    VistaClass trueClass;

    internal SystemInitializer(): base() {}

    internal void Initialize() {

        // CreateGlobals needs UndefinedObjectClass, falseClass and trueClass, so classes must be
        // created first.
        CreateClasses();
        CreateGlobals();

        // doesNotUnderstand: is looked up only once the Symbol class exists.
        VistaWalker.DoesNotUnderstandSelector = VistaWalker.LookupSymbol("doesNotUnderstand:");

        VistaWalker.StartTime = DateTime.Now;
    }

    private void CreateClasses()
    {
        // Preamble
        VistaWalker.SymbolClass = VistaClass.NewBootstrapClass("Symbol", new string[0], new string[0]);
        // Symbol is built as a bootstrap class before anything else, because later class creation
        // may depend on symbols.
        VistaWalker.DefineGlobal("Symbol", VistaWalker.SymbolClass);

        VistaWalker.MetaClassClass = VistaClass.NewClass("MetaClass", new string[] {"thisClass"}, new string[0]);
        // MetaClass's own metaclass is an instance of MetaClass, which closes the metaclass loop.
        // Symbol's metaclass is then attached to MetaClass, since Symbol was created before
        // MetaClass existed.
        VistaWalker.MetaClassClass.Metaclass().SetClass(VistaWalker.MetaClassClass);
        VistaWalker.SymbolClass.Metaclass().SetClass(VistaWalker.MetaClassClass);


        // Alphabetized, Bootstrapped Smalltalk system
        VistaWalker.ArrayClass = VistaClass.NewClass("Array", new string[0], new string[0]);
        VistaWalker.BehaviorClass = VistaClass.NewClass("Behavior", new string[] {"instanceVariables", "methodDict", "superclass"}, new string[0]);
        VistaWalker.BlockClass = VistaClass.NewClass("Block", new string[0], new string[0]);
        booleanClass = VistaClass.NewClass("Boolean", new string[0], new string[0]);
        VistaWalker.CharClass = VistaClass.NewClass("Char", new string[0], new string[0]);
        VistaWalker.ClassClass = VistaClass.NewClass("Class", new string[] {"name", "subclasses"}, new string[0]);
        VistaWalker.CollectionsClass = VistaClass.NewClass("Collections", new string[0], new string[0]);
        VistaWalker.CompiledMethodClass = VistaClass.NewClass("CompiledMethod", new string[0], new string[0]);
        VistaWalker.CompilerClass = VistaClass.NewClass("Compiler", new string[0], new string[0]);
        VistaWalker.ContextClass = VistaClass.NewClass("Context", new string[0], new string[0]);
        VistaWalker.DecimalClass = VistaClass.NewClass("Decimal", new string[0], new string[0]);
        VistaWalker.DictionaryClass = VistaClass.NewClass("Dictionary", new string[0], new string[0]);
        falseClass = VistaClass.NewClass("False", new string[0], new string[0]);
        VistaWalker.HandlerClass = VistaClass.NewClass("Handler", new string[0], new string[0]);
        VistaWalker.HandlerVmClass = VistaClass.NewClass("HandlerVm", new string[0], new string[0]);
        VistaWalker.IntegerClass = VistaClass.NewClass("Integer", new string[0], new string[0]);
        VistaWalker.KeyedVariableClass = VistaClass.NewClass("KeyedVariable", new string[0], new string[0]);
        VistaWalker.LispStreamClass = VistaClass.NewClass("LispStream", new string[0], new string[0]);
        VistaWalker.ListClass = VistaClass.NewClass("List", new string[0], new string[0]);
        VistaWalker.MagnitudeClass = VistaClass.NewClass("Magnitude", new string[0], new string[0]);
        VistaWalker.MessageClass = VistaClass.NewClass("Message", new string[0], new string[0]);
        VistaWalker.MethodContextClass = VistaClass.NewClass("MethodContext", new string[0], new string[0]);
        VistaWalker.NumberClass = VistaClass.NewClass("Number", new string[0], new string[0]);
        objectClass = VistaClass.NewClass(ObjectClassName, new string[0], new string[0]);
        VistaWalker.StringClass = VistaClass.NewClass("String", new string[0], new string[0]);
        trueClass = VistaClass.NewClass("True", new string[0], new string[0]);
        VistaWalker.UndefinedObjectClass = VistaClass.NewClass("UndefinedObject", new string[0], new string[0]);

        // Class hierarchy needs to be sorted out after all classes are available

        VistaWalker.ArrayClass.SetSuperclass(VistaWalker.CollectionsClass);
        // Superclasses are linked only after every class exists, because several classes refer to
        // classes created after them.
        VistaWalker.BehaviorClass.SetSuperclass(objectClass);
        booleanClass.SetSuperclass(objectClass);
        VistaWalker.ClassClass.SetSuperclass(VistaWalker.BehaviorClass);
        VistaWalker.CollectionsClass.SetSuperclass(objectClass);
        VistaWalker.ContextClass.SetSuperclass(objectClass);
        VistaWalker.DictionaryClass.SetSuperclass(VistaWalker.CollectionsClass);
        falseClass.SetSuperclass(booleanClass);
        VistaWalker.LispStreamClass.SetSuperclass(objectClass);
        VistaWalker.ListClass.SetSuperclass(VistaWalker.CollectionsClass);
        VistaWalker.MagnitudeClass.SetSuperclass(objectClass);
        VistaWalker.MessageClass.SetSuperclass(objectClass);
        VistaWalker.MetaClassClass.SetSuperclass(VistaWalker.BehaviorClass);
        VistaWalker.NumberClass.SetSuperclass(VistaWalker.MagnitudeClass);
        // Object is the single root of the hierarchy.
        objectClass.SetSuperclass(null);
        trueClass.SetSuperclass(booleanClass);
        VistaWalker.UndefinedObjectClass.SetSuperclass(objectClass);
        VistaWalker.BlockClass.SetSuperclass(VistaWalker.ContextClass);
        VistaWalker.DecimalClass.SetSuperclass(VistaWalker.NumberClass);
        VistaWalker.IntegerClass.SetSuperclass(VistaWalker.NumberClass);
        VistaWalker.MethodContextClass.SetSuperclass(VistaWalker.ContextClass);
        // Object's metaclass inherits from Class, so class-side lookup reaches Class and Behavior.
        objectClass.Metaclass().SetSuperclass(VistaWalker.ClassClass);
        // Only the classes listed here, plus Symbol, are visible by name. The rest are reachable
        // only through VistaWalker fields.
        VistaWalker.DefineGlobal(VistaWalker.ArrayClass.Name(), VistaWalker.ArrayClass);
        VistaWalker.DefineGlobal(VistaWalker.BehaviorClass.Name(), VistaWalker.BehaviorClass);
        VistaWalker.DefineGlobal(booleanClass.Name(), booleanClass);
        VistaWalker.DefineGlobal(VistaWalker.ClassClass.Name(), VistaWalker.ClassClass);
        VistaWalker.DefineGlobal(VistaWalker.CollectionsClass.Name(), VistaWalker.CollectionsClass);
        VistaWalker.DefineGlobal(VistaWalker.DictionaryClass.Name(), VistaWalker.DictionaryClass);
        VistaWalker.DefineGlobal(falseClass.Name(), falseClass);
        VistaWalker.DefineGlobal(VistaWalker.LispStreamClass.Name(), VistaWalker.LispStreamClass);
        VistaWalker.DefineGlobal(VistaWalker.ListClass.Name(), VistaWalker.ListClass);
        VistaWalker.DefineGlobal(VistaWalker.MessageClass.Name(), VistaWalker.MessageClass);
        VistaWalker.DefineGlobal(VistaWalker.MetaClassClass.Name(), VistaWalker.MetaClassClass);
        VistaWalker.DefineGlobal(objectClass.Name(), objectClass);
        VistaWalker.DefineGlobal(trueClass.Name(), trueClass);
        VistaWalker.DefineGlobal(VistaWalker.UndefinedObjectClass.Name(), VistaWalker.UndefinedObjectClass);
    }

    private void CreateGlobals()
    {
        // Shared small integers, created once for reuse.
        VistaWalker.MinusOne = new VInteger(-1);
        VistaWalker.Zero = new VInteger(0);
        VistaWalker.One = new VInteger(1);
        VistaWalker.Two = new VInteger(2);

        // Construct value globals
        VistaWalker.NilObject = VistaWalker.UndefinedObjectClass.NewInstance(); // instance of class
        // true and false each carry their own class but share Boolean as superclass.
        VistaWalker.FalseObject = new VBoolean(false, falseClass);
        VistaWalker.TrueObject = new VBoolean(true, trueClass);

        // The literal names nil, true and false are bound to the singletons created above.
        VistaWalker.SetGlobalInit("nil", VistaWalker.NilObject);
        VistaWalker.SetGlobalInit("false", VistaWalker.FalseObject);
        VistaWalker.SetGlobalInit("true", VistaWalker.TrueObject);
    }
}
}
