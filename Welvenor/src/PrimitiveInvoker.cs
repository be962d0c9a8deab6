namespace Welvenor {
using System;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Calls a .NET method or constructor as a language primitive. When the target is a UI control, the
/// call is moved onto that control's thread.
/// </summary>
public class PrimitiveInvoker : VistaWalker {
    protected object[] invokeArgs;
    protected ParameterInfo[] parms;
    // Long jumps cover 256 bytes for each step of their opcode.
    protected const int LimitByteSize = 256;

    // cache for various argument counts
    protected object[] args0 = new object[0];
    protected object[] args1 = new object[1];
    protected object[] args2 = new object[2];
    protected object[] args3 = new object[3];
    protected object[] args4 = new object[4];
    protected object[] args5 = new object[5];
    protected object[] args6 = new object[6];
    protected object[] args7 = new object[7];

    protected bool isPrimitive;
    protected System.Reflection.MethodBase primitiveMethod;
    protected Expression receiver = null;
    private Object primitiveResult = null;
    string syncPrimitiveSetup = @"syncthread";
    string syncPrimitiveOnUI = @"syncprim";
    protected PrimitiveInvoker() : base() { }
    
    private object[] CoercedParameters_(object[] parms, System.Reflection.MethodBase method)
    {
        // Only the first argument is ever coerced. Other element types pass through unchanged.
        object[] coercedParams = new object[] {parms[0]}; // if the method doesn't need coercion

        Type param0type = method.GetParameters()[0].ParameterType.UnderlyingSystemType;
        if (param0type == typeof(bool)) {
            if (parms[0].GetType() != typeof(bool)) {
                // Any non-null value that does not equal a boxed int 0 becomes true, so 0 becomes
                // false and 5 becomes true.
                coercedParams[0] = parms[0] != null && !(parms[0].Equals(0));
            }
        }
        else if (param0type == typeof(int)) {
            if (parms[0].GetType() != typeof(int)) {
                coercedParams[0] = System.Convert.ToInt32(coercedParams[0]);
            }
        }
        else if (param0type == typeof(float)) {
            if (parms[0].GetType() != typeof(float)) {
                coercedParams[0] = System.Convert.ToSingle(coercedParams[0]);
            }
        }
        else if (param0type == typeof(double)) {
            if (parms[0].GetType() != typeof(double)) {
                coercedParams[0] = System.Convert.ToDouble(coercedParams[0]);
            }
        }
        else if (param0type.IsSubclassOf(typeof(Enum)) && Enum.GetUnderlyingType(param0type) == typeof(int) && parms[0] is String) {
            String flagStr = parms[0].ToString();
            String[] flags = flagStr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            int outFlags = 0;
            for (int i = 0; i < flags.Length; i++) {
                outFlags |= (int)Enum.Parse(param0type, flags[i].ToString(), false);
            }
            coercedParams[0] = Enum.ToObject(param0type, outFlags);
        }
        return coercedParams;
    }

    delegate void DelegateInvoke(System.Reflection.MethodInfo method, object this_object, object[] parms);
    private void MakeMethodCallOnThread_(System.Reflection.MethodBase mb, object target, object[] parms) {
        mb.Invoke(target, parms);
    }

    private void MakeMethodCall_(bool debug) {
        // Coercion applies only to methods called with exactly one argument.
        if (invokeArgs.Length == 1) {
            invokeArgs = CoercedParameters_(invokeArgs, primitiveMethod);
        }
        // Constructors take no target. Static methods get null. Instance methods use the
        // receiver's InvokeTarget().
        if (primitiveMethod.IsConstructor) {
            primitiveResult = ((System.Reflection.ConstructorInfo)primitiveMethod).Invoke(invokeArgs);
        }
        else if (primitiveMethod.IsStatic) {
            primitiveResult = primitiveMethod.Invoke(null, invokeArgs);
        }
        else {
            primitiveResult = primitiveMethod.Invoke(receiver.ClrValue(), invokeArgs);
        }
    }
    delegate void PrimDebugWork(bool debug);

    ///<summary>
    /// Invoke the primitive method by reflection using the VM's selector and parameters. This step assumes that the selector
    /// is associated with a particular MethodBase (either a MethodInfo or ConstructorInfo).</summary>
    /// <param name="success">Set true if the primitive method was invoked without exception.</param>
    /// <param name="debug">Passed on to the method call.</param>
    /// <returns>A Smalltalk object.</returns>
    protected Expression InvokePrimitive(out bool success, bool debug) {
     
    	// success is cleared only in the catch block below.
    	success = true;
    	primitiveResult = null;
        try {
        	object targetObject = this.receiver.ClrObject();
        	
            if (targetObject is Control && ((Control)targetObject).InvokeRequired) {
                Control control = (Control)targetObject;
                PrimDebugWork target = new PrimDebugWork(MakeMethodCall_);
                // The call is marshalled to the control's thread. This thread waits at most one
                // second for it to finish, then goes on regardless.
                IAsyncResult result = control.BeginInvoke(target, new object[] { debug });
                result.AsyncWaitHandle.WaitOne(1000, false);
            }
            else if (targetObject is System.Windows.Forms.Control.ControlCollection) {
                if (((System.Windows.Forms.Control.ControlCollection)targetObject).Owner.InvokeRequired) {
                    // BeginInvoke returns without waiting, so the method, receiver and a copy of
                    // the arguments are captured before the fields can change.
                    MethodBase methodCopy = primitiveMethod;
                    Object thisCopy = receiver.ClrValue();
                    object[] parms = new object[invokeArgs.Length];
                    Array.Copy(invokeArgs, parms, invokeArgs.Length);
                    ((System.Windows.Forms.Control.ControlCollection)targetObject).Owner.BeginInvoke(new DelegateInvoke(MakeMethodCallOnThread_), new object[] { methodCopy, thisCopy, parms });
                }
                else {
                    MakeMethodCall_(debug);
                }
            }
            else if (targetObject is System.Windows.Forms.Layout.ArrangedElementCollection) {
                // The work item runs after this call has returned, so it takes the method, the
                // target and a copy of the arguments, not the fields.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(PerformSync_), new object[] { primitiveMethod, receiver.ClrValue(), invokeArgs.Clone() });
            }
            else {
                MakeMethodCall_(debug);
            }
        }
        catch (Exception problem) {
            // Any exception from the call is shown to the user in a dialog instead of being passed
            // on.
            Vm.ExceptionMessage((problem.InnerException ?? problem).Message);
            new Notifier("Primitive exception", problem.ToString()).ShowDialog();
            success = false;
        }

        // The asynchronous paths leave primitiveResult null, so they answer nil.
        return Expression.FromClrObject(primitiveResult);

    }

    private void PerformSync_(Object call) {
        object[] parts = (object[])call;
        // Locking on the target means pool-thread calls on the same collection run one at a time.
        lock (parts[1]) {
            ((MethodBase)parts[0]).Invoke(parts[1], (object[])parts[2]);
        }
    }


}
}
