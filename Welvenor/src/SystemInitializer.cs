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
        VistaWalker.z_aed_z = VistaWalker.z_rk_z("doesNotUnderstand:");

        VistaWalker.z_abu_z = DateTime.Now;
    }

    private void CreateClasses()
    {
        // Preamble
        VistaWalker.z_acx_z = VistaClass.CreateUnregistered("Symbol", new string[0], new string[0]);
        // Symbol is built as a bootstrap class before anything else, because later class creation
        // may depend on symbols.
        VistaWalker.z_hx_z("Symbol", VistaWalker.z_acx_z);

        VistaWalker.z_acu_z = VistaClass.CreateUnregistered("MetaClass", new string[] {"thisClass"}, new string[0]);
        // MetaClass's own metaclass is an instance of MetaClass, which closes the metaclass loop.
        // Symbol's metaclass is then attached to MetaClass, since Symbol was created before
        // MetaClass existed.
        VistaWalker.z_acu_z.GetMetaClass().SetClass(VistaWalker.z_acu_z);
        VistaWalker.z_acx_z.GetMetaClass().SetClass(VistaWalker.z_acu_z);


        // Alphabetized, Bootstrapped Smalltalk system
        VistaWalker.z_acc_z = VistaClass.CreateUnregistered("Array", new string[0], new string[0]);
        VistaWalker.z_acd_z = VistaClass.CreateUnregistered("Behavior", new string[] {"instanceVariables", "methodDict", "superclass"}, new string[0]);
        VistaWalker.z_ace_z = VistaClass.CreateUnregistered("Block", new string[0], new string[0]);
        booleanClass = VistaClass.CreateUnregistered("Boolean", new string[0], new string[0]);
        VistaWalker.z_acg_z = VistaClass.CreateUnregistered("Char", new string[0], new string[0]);
        VistaWalker.z_acf_z = VistaClass.CreateUnregistered("Class", new string[] {"name", "subclasses"}, new string[0]);
        VistaWalker.z_ach_z = VistaClass.CreateUnregistered("Collections", new string[0], new string[0]);
        VistaWalker.z_aci_z = VistaClass.CreateUnregistered("CompiledMethod", new string[0], new string[0]);
        VistaWalker.z_zy_z = VistaClass.CreateUnregistered("Compiler", new string[0], new string[0]);
        VistaWalker.z_acj_z = VistaClass.CreateUnregistered("Context", new string[0], new string[0]);
        VistaWalker.z_ack_z = VistaClass.CreateUnregistered("Decimal", new string[0], new string[0]);
        VistaWalker.z_acl_z = VistaClass.CreateUnregistered("Dictionary", new string[0], new string[0]);
        falseClass = VistaClass.CreateUnregistered("False", new string[0], new string[0]);
        VistaWalker.z_acm_z = VistaClass.CreateUnregistered("Handler", new string[0], new string[0]);
        VistaWalker.z_acn_z = VistaClass.CreateUnregistered("HandlerVm", new string[0], new string[0]);
        VistaWalker.z_aco_z = VistaClass.CreateUnregistered("Integer", new string[0], new string[0]);
        VistaWalker.z_acp_z = VistaClass.CreateUnregistered("KeyedVariable", new string[0], new string[0]);
        VistaWalker.z_acq_z = VistaClass.CreateUnregistered("LispStream", new string[0], new string[0]);
        VistaWalker.z_acr_z = VistaClass.CreateUnregistered("List", new string[0], new string[0]);
        VistaWalker.z_acs_z = VistaClass.CreateUnregistered("Magnitude", new string[0], new string[0]);
        VistaWalker.z_act_z = VistaClass.CreateUnregistered("Message", new string[0], new string[0]);
        VistaWalker.z_acv_z = VistaClass.CreateUnregistered("MethodContext", new string[0], new string[0]);
        VistaWalker.z_acw_z = VistaClass.CreateUnregistered("Number", new string[0], new string[0]);
        objectClass = VistaClass.CreateUnregistered(z_abp_z, new string[0], new string[0]);
        VistaWalker.z_tv_z = VistaClass.CreateUnregistered("String", new string[0], new string[0]);
        trueClass = VistaClass.CreateUnregistered("True", new string[0], new string[0]);
        VistaWalker.z_xw_z = VistaClass.CreateUnregistered("UndefinedObject", new string[0], new string[0]);
        VistaWalker.z_acy_z = VistaClass.CreateUnregistered("UnmappedObject", new string[0], new string[0]);
        VistaWalker.z_adz_z = VistaClass.CreateUnregistered("Vm", new string[0], new string[0]);

        // Class hierarchy needs to be sorted out after all classes are available

        VistaWalker.z_acc_z.SetSuperclass(VistaWalker.z_ach_z);
        // Superclasses are linked only after every class exists, because several classes refer to
        // classes created after them.
        VistaWalker.z_acd_z.SetSuperclass(objectClass);
        booleanClass.SetSuperclass(objectClass);
        VistaWalker.z_acf_z.SetSuperclass(VistaWalker.z_acd_z);
        VistaWalker.z_ach_z.SetSuperclass(objectClass);
        VistaWalker.z_acj_z.SetSuperclass(objectClass);
        VistaWalker.z_acl_z.SetSuperclass(VistaWalker.z_ach_z);
        falseClass.SetSuperclass(booleanClass);
        VistaWalker.z_acq_z.SetSuperclass(objectClass);
        VistaWalker.z_acr_z.SetSuperclass(VistaWalker.z_ach_z);
        VistaWalker.z_acs_z.SetSuperclass(objectClass);
        VistaWalker.z_act_z.SetSuperclass(objectClass);
        VistaWalker.z_acu_z.SetSuperclass(VistaWalker.z_acd_z);
        VistaWalker.z_acw_z.SetSuperclass(VistaWalker.z_acs_z);
        // Object is the single root of the hierarchy.
        objectClass.SetSuperclass(null);
        trueClass.SetSuperclass(booleanClass);
        VistaWalker.z_xw_z.SetSuperclass(objectClass);
        VistaWalker.z_ace_z.SetSuperclass(VistaWalker.z_acj_z);
        VistaWalker.z_ack_z.SetSuperclass(VistaWalker.z_acw_z);
        VistaWalker.z_aco_z.SetSuperclass(VistaWalker.z_acw_z);
        VistaWalker.z_acv_z.SetSuperclass(VistaWalker.z_acj_z);
        // The remaining classes hang directly under Object.
        VistaClass[] underObject = {VistaWalker.z_acg_z, VistaWalker.z_aci_z, VistaWalker.z_zy_z,
            VistaWalker.z_acm_z, VistaWalker.z_acn_z, VistaWalker.z_acp_z, VistaWalker.z_tv_z,
            VistaWalker.z_acx_z, VistaWalker.z_acy_z, VistaWalker.z_adz_z};
        foreach (VistaClass cls in underObject)
        {
            cls.SetSuperclass(objectClass);
        }
        // Object's metaclass inherits from Class, so class-side lookup reaches Class and Behavior.
        objectClass.GetMetaClass().SetSuperclass(VistaWalker.z_acf_z);
        // Every class is visible by name, so source files and the class browser reach the same
        // class objects the VM uses.
        VistaClass[] named = {VistaWalker.z_ace_z, VistaWalker.z_acg_z, VistaWalker.z_aci_z,
            VistaWalker.z_zy_z, VistaWalker.z_acj_z, VistaWalker.z_ack_z, VistaWalker.z_acm_z,
            VistaWalker.z_acn_z, VistaWalker.z_aco_z, VistaWalker.z_acp_z, VistaWalker.z_acs_z,
            VistaWalker.z_acv_z, VistaWalker.z_acw_z, VistaWalker.z_tv_z, VistaWalker.z_acy_z,
            VistaWalker.z_adz_z};
        foreach (VistaClass cls in named)
        {
            VistaWalker.z_hx_z(cls.GetName(), cls);
        }
        VistaWalker.z_hx_z(VistaWalker.z_acc_z.GetName(), VistaWalker.z_acc_z);
        VistaWalker.z_hx_z(VistaWalker.z_acd_z.GetName(), VistaWalker.z_acd_z);
        VistaWalker.z_hx_z(booleanClass.GetName(), booleanClass);
        VistaWalker.z_hx_z(VistaWalker.z_acf_z.GetName(), VistaWalker.z_acf_z);
        VistaWalker.z_hx_z(VistaWalker.z_ach_z.GetName(), VistaWalker.z_ach_z);
        VistaWalker.z_hx_z(VistaWalker.z_acl_z.GetName(), VistaWalker.z_acl_z);
        VistaWalker.z_hx_z(falseClass.GetName(), falseClass);
        VistaWalker.z_hx_z(VistaWalker.z_acq_z.GetName(), VistaWalker.z_acq_z);
        VistaWalker.z_hx_z(VistaWalker.z_acr_z.GetName(), VistaWalker.z_acr_z);
        VistaWalker.z_hx_z(VistaWalker.z_act_z.GetName(), VistaWalker.z_act_z);
        VistaWalker.z_hx_z(VistaWalker.z_acu_z.GetName(), VistaWalker.z_acu_z);
        VistaWalker.z_hx_z(objectClass.GetName(), objectClass);
        VistaWalker.z_hx_z(trueClass.GetName(), trueClass);
        VistaWalker.z_hx_z(VistaWalker.z_xw_z.GetName(), VistaWalker.z_xw_z);
    }

    private void CreateGlobals()
    {
        // Shared small integers, created once for reuse.
        VistaWalker.z_ada_z = new VInteger(-1);
        VistaWalker.z_add_z = new VInteger(0);
        VistaWalker.z_adb_z = new VInteger(1);
        VistaWalker.z_adc_z = new VInteger(2);

        // Construct value globals
        VistaWalker.z_ye_z = VistaWalker.z_xw_z.NewInstance(); // instance of class
        // true and false each carry their own class but share Boolean as superclass.
        VistaWalker.z_yc_z = new VBoolean(false, falseClass);
        VistaWalker.z_yd_z = new VBoolean(true, trueClass);

        // The literal names nil, true and false are bound to the singletons created above.
        VistaWalker.SetGlobalInit("nil", VistaWalker.z_ye_z);
        VistaWalker.SetGlobalInit("false", VistaWalker.z_yc_z);
        VistaWalker.SetGlobalInit("true", VistaWalker.z_yd_z);
    }
}
}
