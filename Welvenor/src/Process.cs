/*
 * Runs compiled bytecode for one interpreter process. It keeps the active context and cached
 * registers for it: bytecodes, index ix, stack array, stack pointer sp, receiver and literals.
 * RunCount steps through the bytecodes. A message send looks up a method in the receiver's class
 * and tries its reflected primitive through sendViaReflectionMethod; if that is not handled, it
 * pushes a new MethodContext, while blocks are entered by copying arguments onto the block's own
 * stack. PushNewContext and ReturnFromMethodResult move the registers between contexts, so
 * SaveContext must store the outgoing ix and sp before another context is loaded. Suspend parks
 * the active context in SuspendedContext and Start restores it, while lock(this) and the
 * suspendRequested flag let another thread stop a running batch.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace Welvenor
{
    /// <summary>
    /// receiver, primitiveMethod, parms, invokeArgs, the reusable args0 to args7 arrays,
    /// InvokePrimitive and LimitByteSize are not declared here and come from the VInterpreter base.
    /// </summary>
    public class Process : VInterpreter
    {
        //variables
            Context aContext;
            
            // Message send support
            int ix;					// current bytecode index
            /// <summary>
            /// The arguments of the pending send, not counting the receiver, which sits argCount
            /// slots below sp.
            /// </summary>
            uint argCount;			// message argument count
            byte[] byteCodes;		// bytecodes for current method
            /// <summary>
            /// setupContext keeps this equal to the inherited receiver, but sends later overwrite
            /// receiver with the message target while rcvr still names the running method's self.
            /// </summary>
            VObject rcvr;			// receiver of the home context
            Method method;			// Current code
            MethodContext homeContext;	// home context of the active context
            VObject selector;		// Current message
            /// <summary>
            /// Filled by setAnSymbolInMethodClass and consumed by activateMethod.
            /// </summary>
            Method meth;            // method found for the current message
            /// <summary>
            /// After setupContext this is the active context's own stack array, so pushes and pops
            /// write straight into that context.
            /// </summary>
            VObject[] context;		// the execution stack
            int sp;					// stack pointer into context array
            /// <summary>
            /// Reset at each RunCount call and compared with its count argument.
            /// </summary>
            int stepCount;          // bytecodes run in the current batch
            int meTaken;			// start time of the last message send
            VObject[] literals;		// The compiled method literals
            DateTime lastAdjust;
            /// <summary>
            /// Non-null while the process is parked; Start moves it back to the active slot, and
            /// IsSuspended, ToString and CxRead read it.
            /// </summary>
            Context SuspendedContext;
            volatile bool suspendRequested;	// set while another thread waits in Suspend
        
            WeakReference requestor;// requesting class module
            /// <summary>
            /// Only read by ToString here, where a non-empty value outranks the suspended state.
            /// </summary>
            string errMsg = "";
            /// <summary>
            /// Printed by ToString.
            /// </summary>
            string pName = "";  // a name of the process

        // Constructors
        //--------------
        public Process()
        {
            // Leaves no active context, so RunCount runs nothing and reports the process finished
            // until a context is pushed.
            initialize(); 
        }
        
        // Constructor
        public Process(VBlock block, Object sender, Object eventArgs) 
        {
            initialize();
            
            requestor = null;
            block.z_afb_z();
            // aContext is null after initialize, so PushNewContext saves nothing and loads the
            // block's registers; the pushes below therefore land on the block's own stack.
            PushNewContext(block);
            
            
            // Event data is fed by the block's declared argument count: one argument gets
            // eventArgs, two get sender then eventArgs, and any other count gets nothing.
            if (block.Nargs() == 1) 
            {
                this.push(eventArgs);
                return;
            }
            
            if (block.Nargs() == 2) 
            {
                this.push(sender);
                this.push(eventArgs);
                return;
            }


        }
        
        // Constructor
        public Process(Method method)
        {
            initialize();
            // The method runs with nil as its receiver.
            MethodContext aBlock = new MethodContext(Global.nilObject, method);
            PushNewContext(aBlock);
        }

        // Constructor
        public Process(Method method, VObject[] args)
        {
            initialize();
            MethodContext aBlock = new MethodContext(Global.nilObject, method);
            PushNewContext(aBlock);
            // Arguments land on the new context's stack in array order, args[0] deepest.
            for (int i = 0; i < args.Length; i++)
            {
                push(args[i]);
            }
        }
        
        // Constructor
        public Process(Context suspendedContext)
        {
            initialize();
        
            // initialize from suspended context
            this.SuspendedContext = suspendedContext;
            
            // Start resumes at once, so the new process is active and IsSuspended is false after
            // construction.
            this.Start();
        }

        /// <summary>
        /// Builds a context for meth on the receiver of the current send and moves the arguments
        /// into it. The count comes from meth.z_afg_z(), not from the argCount field, which the
        /// local hides. Example: with sp 5 and 2 arguments, start is 3, so context[4] and
        /// context[5] go to slots 0 and 1 of the new context. sp then drops to 2, which also
        /// removes the receiver at slot 3.
        /// </summary>
        private void activateMethod()
        {
            MethodContext block = new MethodContext(receiver, meth);
            int argCount = meth.z_afg_z();
            int last = sp;
            int start   = last - argCount;
            
            int j = -1;
            for (int i = 0; i < argCount; i++)
            {
                block.context[++j] = context[++start];
            }
            
            sp = sp - argCount - 1;
            
            PushNewContext(block);
        }
        
        /// <summary>
        /// Returns the value that Value or ValueOrFault last took from z_agt_z when it stopped at
        /// an offset.
        /// </summary>
        public int Time
        {
            get {return meTaken;}
        }
        /// <summary>
        /// Expects a context one slot below the top and an integer branch position on top. It wraps
        /// them in a VBlock that begins two bytes past the current index and ends at that position,
        /// with the active context as sender. The block is left in the context's slot, one slot
        /// lower than before.
        /// </summary>
        private void handleWhileCtxCase()
        {
            Context ctx = context[sp - 1].AsContext();
            int branchPos = context[sp].IntGet();
            VBlock aBlock = new VBlock(this, ctx, ix + 2, branchPos);
            aBlock.Sender(aContext);
            
            context[--sp] = aBlock;
        }
        private object mapInvoke(MethodInfo method, object this_object, object[] parms)
        {
            return method.Invoke(this_object, parms);
        }
        /// <summary>
        /// Runs the primitive when the looked-up method has one and it reports the call handled.
        /// Otherwise, or when there is no primitive, the compiled method is activated as a new
        /// context.
        /// </summary>
        private void sendViaReflection()
        {
            if (primitiveMethod != null) 
            {
                if (sendViaReflectionMethod())
                    return;
            }
            
            activateMethod();
        }
        /// <summary>
        /// Method, bytecodes and literals come from the home context, so a block shares its
        /// method's code and literals. ix, the stack array and sp are the context's own. Both rcvr
        /// and receiver take the home receiver.
        /// </summary>
        private void setupContext(Context aContext)
        {
            homeContext = aContext.HomeContext();
            method      = homeContext.method;
            byteCodes   = method.ByteCodes();
            literals = method.z_afn_z();
            ix = aContext.programCounter;
            rcvr = receiver = homeContext.receiver;
            context     = aContext.context;
            sp          = aContext.stackTop;
        }
        /// <summary>
        /// Looks selector up in aClass and caches the method's primitive and its parameters for
        /// sendViaReflection. A missing method writes a line to standard error and throws
        /// VmException; during RunCount its catch turns that into a process fault. With no
        /// primitive, parms becomes null through the null-conditional call.
        /// </summary>
        private void setAnSymbolInMethodClass(VBehavior aClass)
        {
            selector.ToString();
            meth = aClass.LookupMethod((VSymbol)selector);

            if (meth == null)
            {
                System.Console.Error.WriteLine("Class " + aClass.GetName() + 
                    " does not understand message #" + selector.ToString());
                throw new VmException("method " + selector.ToString() + " not found");
            }
            
            primitiveMethod = meth.primitiveMethod;
            parms = primitiveMethod?.GetParameters();
        }
        
        // Public access to suspended context (non destructive)
        //-----------------------------
        public Context[] SuspendedContexts()
        {
            // Prefers the active context, then the suspended one, and returns an empty array when
            // neither exists.
            if (aContext != null)
            {
                return aContext.SuspendedContexts();
            }
            
            if (SuspendedContext != null)
            {
                return SuspendedContext.SuspendedContexts();
            }
            
            return new Context[0];
        }
        
        // Public access to suspended context (non destructive)
        //-----------------------------
        public VObject CxRead(int index)
        {
            // Reads slot index of the suspended context's stack as given; nil comes back when the
            // process is not suspended.
            if (SuspendedContext == null)
            {
                return Global.nilObject;
            }
            return SuspendedContext.context[index];
        }
        // Public access to suspended context (non destructive)
        //-----------------------------
        public Context GetSuspendedContext()
        {
            return SuspendedContext;
        }


        /// <summary>
        /// Returns the object given to SetRequestor, or null when none was set or it has been
        /// collected.
        /// </summary>
        internal object z_afr_z()
        {
            if (requestor == null) 
                return null;
            if (!requestor.IsAlive) 
                return null;
            return requestor.Target;
        }
        
        internal Context Suspend()
        {
            // A process the scheduler's thread is running stops at its next bytecode first, and
            // the scheduler waits (z_afu_z) while a debugger steps it (Value).
            suspendRequested = true;
            // Monitor.Enter is reentrant, so a thread already inside lock(this), such as Value or
            // a send running under z_afu_z, passes at once. Another thread blocks until the
            // running batch, which stops on suspendRequested, leaves the lock.
            System.Threading.Monitor.Enter(this);
            suspendRequested = false;
            // ix and sp are written back first, so the parked context resumes at the same bytecode
            // and stack depth.
            SaveContext(aContext);
            SuspendedContext = aContext;
            aContext = null;

            // With aContext now null, RunCount runs no bytecodes and returns true, so this loop
            // ends on its first call.
            while (!this.z_afu_z())
            {}

            System.Threading.Monitor.Exit(this);
            return SuspendedContext;
        }
        
        // Initialize process context
        //-----------------------------
        void initialize()
        {   
            // ix and sp start at -1 because every fetch and push pre-increments; the 32-slot array
            // only serves until a context supplies its own stack.
            aContext    = SuspendedContext = null;
            byteCodes   = new byte[0];
            ix          = -1;
            sp          = -1;
            receiver    = null;
            requestor   = null;
            context     = new VObject[32];
            lastAdjust  = DateTime.Now;
        }
        
        // Self suspension state
        //-----------------------------
        public bool IsSuspended() 
        {
            // True from Suspend until the next Start.
            return SuspendedContext != null;
        }
        
        /// <summary>
        /// Pops a Boolean condition and jumps forward by offset when it is false; true just pops.
        /// Any other object stays on the stack as the receiver of doesNotUnderstandSelector with no
        /// arguments. Example: offset 3 with false on top moves ix 3 bytes further before the next
        /// fetch.
        /// </summary>
        internal void InlineControlBranch(int offset)
        {
            VObject arg = context[sp];
            if (arg == Global.falseObject)
                ix += offset;
            else if (arg != Global.trueObject)
            {
                selector       =  Global.doesNotUnderstandSelector;
                argCount       =  0;
                SendMessageToClass();
                return;
            }

            sp--;
        }
        
        /// <summary>
        /// Mirror image of InlineControlBranch: jumps on true, pops on false, and sends
        /// doesNotUnderstandSelector to anything else.
        /// </summary>
        internal void InlineReverseRepeatControlBranch(int offset)
        {
            VObject arg = context[sp];
            if (arg == Global.trueObject)
                ix += offset;
            else if (arg != Global.falseObject)
            {
                selector       =  Global.doesNotUnderstandSelector;
                argCount       =  0;
                SendMessageToClass();
                return;
            }

            sp--;
        }
        
        /// <summary>
        /// Order matters. SaveContext stores ix and sp into the outgoing context before
        /// setupContext overwrites them. Sender then links the new context to the outgoing one, so
        /// a return can resume it.
        /// </summary>
        internal void PushNewContext(Context aContext)
        {
            SaveContext(this.aContext);
            setupContext(aContext);
            aContext.Sender(this.aContext);
            this.aContext = aContext;
        }
        private void SendMessageToClass()
        {
            // The receiver sits below the argCount arguments. A context receiving value:N, where N
            // equals argCount and is more than one, skips lookup: with argCount 2 the selector
            // must read value:2, and the block is entered directly.
            receiver = context[sp - argCount];
            // f.value(a, b, ...) evaluates a closure with that many arguments.
            if (argCount > 1 && receiver.IsContext() && selector.ToString() == "value:" + argCount)
            {
                InvokeABlock();
                return;
            }
            // A null class suspends the process and shows a Notifier dialog instead of sending.
            if (!setMessageFromParts(receiver.GetClass()))
            {
                Suspend();
                new Notifier("SendSelectorToClass", "null class").ShowDialog();
            }
        }
        private bool sendViaReflectionMethod()
        {
            // Tracing applies only to println: sends while the VM is tracing.
            bool trace = false;
            if (Vm.IsTracing() && selector.ToString() == "println:")
                trace = true;
            bool handled;
            // The count comes from the primitive's CLR parameters, not from argCount. Arrays for
            // up to 7 parameters are reused; larger calls allocate a new one.
            int parmCount = primitiveMethod.GetParameters().Length;
            switch (parmCount)
            {
                case 0: invokeArgs = args0; break;
                case 1: invokeArgs = args1; break;
                case 2: invokeArgs = args2; break;
                case 3: invokeArgs = args3; break;
                case 4: invokeArgs = args4; break;
                case 5: invokeArgs = args5; break;
                case 6: invokeArgs = args6; break;
                case 7: invokeArgs = args7; break;
                default: invokeArgs = new object[parmCount]; break;
            }
            // Arguments are read downward from the top, so the top of stack becomes the last
            // parameter. With 2 parameters and sp 10, context[10] fills slot 1 and context[9]
            // fills slot 0.
            for (int i = 0; i < parmCount; i++)
            {
                invokeArgs[parmCount - i - 1] = context[sp - i].ClrObject();
            }
            // After dropping the arguments, sp points at the receiver's slot, which is overwritten
            // with the call's result; a failed call leaves the stack for the compiled method.
            VObject result = InvokePrimitive(out handled, trace);
            if (handled)
                context[sp -= parmCount] = result;
            // The reused arrays are cleared so they no longer reference the argument objects after
            // the call.
            if (parmCount <= 7)
            {
                for (int i = 0; i < parmCount; i++)
                {
                    invokeArgs[i] = null;
                }
            }
            return handled;
        }
        /// <summary>
        /// Used by the perform opcodes, which have already arranged the receiver and arguments on
        /// the stack before calling.
        /// </summary>
        private void sendToReceiver(VObject aReceiver, VSymbol aSelector)
        {
            receiver = aReceiver;
            selector = aSelector;
            setMessageFromParts(receiver.GetClass());
        }
        /// <summary>
        /// Enters the block found below argCount arguments. The number copied is the block's own
        /// Nargs, not argCount. z_afb_z runs on the block first, then the values go onto its stack
        /// above its stackTop, and the caller's sp drops by that count plus one for the block.
        /// Example: Nargs 1 with sp 7 copies context[7] and leaves sp at 5.
        /// </summary>
        void InvokeABlock()
        {
            VBlock cx = context[sp - argCount].AsBlockContext();
            int parmCount = cx.Nargs();
            int last = sp;
            int start   = last - parmCount;
            
            cx.z_afb_z();
            for (int i = 0; i < parmCount; i++)
            {
                cx.context[++cx.stackTop] = context[++start];
            }
            
            sp = sp - parmCount - 1;
            
            PushNewContext(cx);
        }
        
        /// <summary>
        /// Wraps a CLR value with VObject.FromClrObject before pushing.
        /// </summary>
        void push(Object anObject)
        {
            context[++sp] = VObject.FromClrObject(anObject);
        }
        
        internal void push(VObject anObject)
        {
            context[++sp] = anObject;
        }
        
        /// <summary>
        /// Names the CLR type behind the top of stack.
        /// </summary>
        internal string TypeOfStackTop()
        {
            object top = context[sp].ClrObject();
            return top.GetType().Name;
        }
        
        // Start running self process
        //-----------------------------
        public void Start() 
        {
            // Only acts when suspended; on a running process it leaves the active context as it
            // is, so Value and Run can call it unconditionally.
            if (SuspendedContext != null)
            {
                setupContext(SuspendedContext);
                aContext = SuspendedContext;
                SuspendedContext = null;
            }
        }
        
        /// <summary>
        /// A null returnContext means the outermost context returned: aContext becomes null,
        /// RunCount reports the process finished, and the result is pushed nowhere. Otherwise the
        /// sender's registers are loaded, including the sp saved when it was left, and the result
        /// is pushed onto its stack.
        /// </summary>
        private void ReturnFromMethodResult(VObject resultObj,Context returnContext)
        {
            if (returnContext != null)
            {
                setupContext(returnContext);
                context[++sp] = resultObj;
            }
            aContext = returnContext;
        }
        
                
        /// <summary>
        /// Returns false without lookup when the class is null; otherwise lookup and dispatch both
        /// run and it returns true.
        /// </summary>
        bool setMessageFromParts(VBehavior aClass)
        {
            if (aClass == null) 
                return false;
            setAnSymbolInMethodClass(aClass);
            sendViaReflection();
            return true;
        }
        
        /// <summary>
        /// Terminates the process: with no active context the next run reports it finished.
        /// </summary>
        internal void z_afs_z()
        {
            aContext = null;
        }

        internal void SetRequestor(object aRequestor)
        {
            // A weak reference lets the requester be collected while the process still runs.
            requestor = new WeakReference(aRequestor);
        }

        internal VObject z_agn_z()
        {
            // Top of stack, or nil when the stack is empty.
            if (sp >= 0)	
                return context[sp];
            return Global.nilObject;
        }
        /// <summary>
        /// Null is skipped, as happens on the first push after initialize.
        /// </summary>
        void SaveContext(Context aContext)
        {
            if (aContext != null)
            {
                aContext.programCounter = ix;
                aContext.stackTop = sp;
            }
        }

        /// <summary>
        /// Keeps the receiver taken from the stack, but starts lookup in the superclass of the
        /// class that the current method's z_agp_z returns.
        /// </summary>
        void SendMessageToSuper()
        {
            receiver = context[sp - argCount];
            setMessageFromParts(method.z_agp_z().GetSuperclass());
        }

        public override string ToString()
        {
            string info;
            // An error message outranks suspension in the status text.
            if (!string.IsNullOrEmpty(errMsg))
                info = "Error: " + errMsg;
            else if (SuspendedContext != null)
                info = "Suspended";
            else
                info = "Normal";
            return "Process " + pName + " [" + info + "]";
        }

        void sendBreakPoint(byte bc)
        {
        }
        public VObject Value()
        {
            // Holds the lock across Start and the whole step loop, unlike Run, which takes it one
            // batch at a time.
            lock (this) { Start(); return Value(aContext); }
        }
        public void Run()
        {
            // Runs batches of 100 bytecodes. The lock is taken per batch inside z_afu_z, so
            // another thread can acquire it between batches.
            Start();
            while (!z_afu_z()) 
            {}
        }
        public VObject ValueOrFault()
        {
            // Like Value but without taking the lock, and it stops at the offsets from z_agu_z.
            Start();
            return ValueOrFault(aContext);
        }
        
        public VObject Value(Context context)
        {
            if (context == null) return Global.nilObject;
            // The parameter hides the stack field named context. Execution goes one bytecode at a
            // time. Whenever the given context is active and ix matches an offset from its
            // method's z_agr_z, the z_agt_z value for that offset goes to Time and the process
            // suspends. Suspension clears aContext, so the next RunCount returns true and the loop
            // ends.
            int[] offset = context.HomeContext().Method().z_agr_z();
            while (!RunCount(1))
            {
                if (aContext == context)
                {
                    for (int i = 0; i < offset.Length; i++)
                    {
                        if (ix == offset[i])
                        {
                            meTaken = context.HomeContext().Method().z_agt_z(offset[i]);
                            Suspend();
                            break;
                        }
                    }
                }
            }
            
            // Returns the top of the last stack used. After opcode 124 or 125 returns from the
            // outermost context, that is the returned value, since it was never popped.
            return z_agn_z();
        }
        
        public VObject ValueOrFault(Context context)
        {
            if (context == null) return Global.nilObject;
            // Same stepping as Value(Context), with stop offsets from z_agu_z instead of z_agr_z.
            int[] offset = context.HomeContext().Method().z_agu_z();
            while (!RunCount(1))
            {
                if (aContext == context)
                {
                    for (int i = 0; i < offset.Length; i++)
                    {
                        if (ix == offset[i])
                        {
                            meTaken = context.HomeContext().Method().z_agt_z(offset[i]);
                            Suspend();
                            break;
                        }
                    }
                }
            }
            
            return z_agn_z();
        }
        public bool z_afu_z()
        {
            // Runs one batch of up to 100 bytecodes under the lock and returns true once there is
            // no active context.
            lock (this) return RunCount(100);
        }
        /// <summary>
        /// Executes up to count bytecodes and stops early when no context is active or another
        /// thread asked to suspend. The try is the whole loop body, so an exception ends only the
        /// current bytecode: the catch drops the active context and passes the exception to
        /// Vm.RaiseProcessException. Returns true when aContext is null, which covers a normal
        /// finish, a fault, Suspend and z_afs_z; a batch cut short by suspendRequested returns
        /// false.
        /// </summary>
        bool RunCount(int count)
        {
            stepCount = 0;
            while (stepCount < count && (aContext != null) && !suspendRequested)
            try
            {
                stepCount++;
                object[] args;
                byte b;
                uint c, d, e;
                VObject x, y, z;

                // ix points at the last byte consumed, so the pre-increment fetches the next
                // opcode. Operand bytes are consumed the same way inside cases, leaving ix on the
                // last byte of the instruction.
                switch (byteCodes[++ix])
                {
                    // push receiver variable
                    case 0: context[++sp] = rcvr.InstanceAt(0); break;
                    // Opcodes 0 to 15 carry the slot number in the opcode: opcode 5 pushes slot 5
                    // of rcvr, the running method's self, not the receiver of the last send.
                    case 1: context[++sp] = rcvr.InstanceAt(1); break;
                    case 2: context[++sp] = rcvr.InstanceAt(2); break;
                    case 3: context[++sp] = rcvr.InstanceAt(3); break;
                    case 4: context[++sp] = rcvr.InstanceAt(4); break;
                    case 5: context[++sp] = rcvr.InstanceAt(5); break;
                    case 6: context[++sp] = rcvr.InstanceAt(6); break;
                    case 7: context[++sp] = rcvr.InstanceAt(7); break;
                    case 8: context[++sp] = rcvr.InstanceAt(8); break;
                    case 9: context[++sp] = rcvr.InstanceAt(9); break;
                    case 10: context[++sp] = rcvr.InstanceAt(10); break;
                    case 11: context[++sp] = rcvr.InstanceAt(11); break;
                    case 12: context[++sp] = rcvr.InstanceAt(12); break;
                    case 13: context[++sp] = rcvr.InstanceAt(13); break;
                    case 14: context[++sp] = rcvr.InstanceAt(14); break;
                    case 15: context[++sp] = rcvr.InstanceAt(15); break;
                    // push temporary
                    case 16: context[++sp] = homeContext.TempAt(0u); break;
                    // Temporaries are read from homeContext, so code inside a block sees the temps
                    // of its enclosing method.
                    case 17: context[++sp] = homeContext.TempAt(1u); break;
                    case 18: context[++sp] = homeContext.TempAt(2u); break;
                    case 19: context[++sp] = homeContext.TempAt(3u); break;
                    case 20: context[++sp] = homeContext.TempAt(4u); break;
                    case 21: context[++sp] = homeContext.TempAt(5u); break;
                    case 22: context[++sp] = homeContext.TempAt(6u); break;
                    case 23: context[++sp] = homeContext.TempAt(7u); break;
                    case 24: context[++sp] = homeContext.TempAt(8u); break;
                    case 25: context[++sp] = homeContext.TempAt(9u); break;
                    case 26: context[++sp] = homeContext.TempAt(10u); break;
                    case 27: context[++sp] = homeContext.TempAt(11u); break;
                    case 28: context[++sp] = homeContext.TempAt(12u); break;
                    case 29: context[++sp] = homeContext.TempAt(13u); break;
                    case 30: context[++sp] = homeContext.TempAt(14u); break;
                    case 31: context[++sp] = homeContext.TempAt(15u); break;
                    // push literal constant
                    case 32: context[++sp] = literals[0]; break;
                    // Opcodes 32 to 63 index the first 32 literals, so opcode 40 pushes
                    // literals[8].
                    case 33: context[++sp] = literals[1]; break;
                    case 34: context[++sp] = literals[2]; break;
                    case 35: context[++sp] = literals[3]; break;
                    case 36: context[++sp] = literals[4]; break;
                    case 37: context[++sp] = literals[5]; break;
                    case 38: context[++sp] = literals[6]; break;
                    case 39: context[++sp] = literals[7]; break;
                    case 40: context[++sp] = literals[8]; break;
                    case 41: context[++sp] = literals[9]; break;
                    case 42: context[++sp] = literals[10]; break;
                    case 43: context[++sp] = literals[11]; break;
                    case 44: context[++sp] = literals[12]; break;
                    case 45: context[++sp] = literals[13]; break;
                    case 46: context[++sp] = literals[14]; break;
                    case 47: context[++sp] = literals[15]; break;
                    case 48: context[++sp] = literals[16]; break;
                    case 49: context[++sp] = literals[17]; break;
                    case 50: context[++sp] = literals[18]; break;
                    case 51: context[++sp] = literals[19]; break;
                    case 52: context[++sp] = literals[20]; break;
                    case 53: context[++sp] = literals[21]; break;
                    case 54: context[++sp] = literals[22]; break;
                    case 55: context[++sp] = literals[23]; break;
                    case 56: context[++sp] = literals[24]; break;
                    case 57: context[++sp] = literals[25]; break;
                    case 58: context[++sp] = literals[26]; break;
                    case 59: context[++sp] = literals[27]; break;
                    case 60: context[++sp] = literals[28]; break;
                    case 61: context[++sp] = literals[29]; break;
                    case 62: context[++sp] = literals[30]; break;
                    case 63: context[++sp] = literals[31]; break;
                    // push literal variable
                    case 64: context[++sp] = literals[0].Value(); break;
                    // Same indexing as the literal pushes, but pushes what Value() returns for the
                    // literal rather than the literal itself.
                    case 65: context[++sp] = literals[1].Value(); break;
                    case 66: context[++sp] = literals[2].Value(); break;
                    case 67: context[++sp] = literals[3].Value(); break;
                    case 68: context[++sp] = literals[4].Value(); break;
                    case 69: context[++sp] = literals[5].Value(); break;
                    case 70: context[++sp] = literals[6].Value(); break;
                    case 71: context[++sp] = literals[7].Value(); break;
                    case 72: context[++sp] = literals[8].Value(); break;
                    case 73: context[++sp] = literals[9].Value(); break;
                    case 74: context[++sp] = literals[10].Value(); break;
                    case 75: context[++sp] = literals[11].Value(); break;
                    case 76: context[++sp] = literals[12].Value(); break;
                    case 77: context[++sp] = literals[13].Value(); break;
                    case 78: context[++sp] = literals[14].Value(); break;
                    case 79: context[++sp] = literals[15].Value(); break;
                    case 80: context[++sp] = literals[16].Value(); break;
                    case 81: context[++sp] = literals[17].Value(); break;
                    case 82: context[++sp] = literals[18].Value(); break;
                    case 83: context[++sp] = literals[19].Value(); break;
                    case 84: context[++sp] = literals[20].Value(); break;
                    case 85: context[++sp] = literals[21].Value(); break;
                    case 86: context[++sp] = literals[22].Value(); break;
                    case 87: context[++sp] = literals[23].Value(); break;
                    case 88: context[++sp] = literals[24].Value(); break;
                    case 89: context[++sp] = literals[25].Value(); break;
                    case 90: context[++sp] = literals[26].Value(); break;
                    case 91: context[++sp] = literals[27].Value(); break;
                    case 92: context[++sp] = literals[28].Value(); break;
                    case 93: context[++sp] = literals[29].Value(); break;
                    case 94: context[++sp] = literals[30].Value(); break;
                    case 95: context[++sp] = literals[31].Value(); break;
                    //field assign
                    case 96: rcvr.InstanceAtPut(0, context[sp--]); break;
                    // Opcodes 96 to 103 pop the value into receiver slots 0 to 7; higher slots go
                    // through opcode 130 or 132.
                    case 97: rcvr.InstanceAtPut(1, context[sp--]); break;
                    case 98: rcvr.InstanceAtPut(2, context[sp--]); break;
                    case 99: rcvr.InstanceAtPut(3, context[sp--]); break;
                    case 100: rcvr.InstanceAtPut(4, context[sp--]); break;
                    case 101: rcvr.InstanceAtPut(5, context[sp--]); break;
                    case 102: rcvr.InstanceAtPut(6, context[sp--]); break;
                    case 103: rcvr.InstanceAtPut(7, context[sp--]); break;
                    //temporary assign
                    case 104: homeContext.TempAtPut(0u, context[sp--]); break;
                    // Opcodes 104 to 111 pop into temps 0 to 7 of the home context.
                    case 105: homeContext.TempAtPut(1u, context[sp--]); break;
                    case 106: homeContext.TempAtPut(2u, context[sp--]); break;
                    case 107: homeContext.TempAtPut(3u, context[sp--]); break;
                    case 108: homeContext.TempAtPut(4u, context[sp--]); break;
                    case 109: homeContext.TempAtPut(5u, context[sp--]); break;
                    case 110: homeContext.TempAtPut(6u, context[sp--]); break;
                    case 111: homeContext.TempAtPut(7u, context[sp--]); break;
                    //stack move
                    case 112: context[++sp] = rcvr; break;
                    // Opcodes 112 to 119 push rcvr or one of the shared constant objects.
                    case 113: context[++sp] = Global.trueObject; break;
                    case 114: context[++sp] = Global.falseObject; break;
                    case 115: context[++sp] = Global.nilObject; break;
                    case 116: context[++sp] = Global.minusOneObject; break;
                    case 117: context[++sp] = Global.zeroObject; break;
                    case 118: context[++sp] = Global.oneObject; break;
                    case 119: context[++sp] = Global.twoObject; break;
                    //returns
                    case 120: ReturnFromMethodResult(rcvr, homeContext.Sender()); break;
                    // Opcodes 120 to 124 return from the home method to the home context's sender,
                    // even while a block is running; only 125 returns from the active context to
                    // its own sender.
                    case 121: ReturnFromMethodResult(Global.trueObject, homeContext.Sender()); break;
                    case 122: ReturnFromMethodResult(Global.falseObject, homeContext.Sender()); break;
                    case 123: ReturnFromMethodResult(Global.nilObject, homeContext.Sender()); break;
                    // Opcodes 124 and 125 leave the returned value on the current stack as well,
                    // and ReturnFromMethodResult pushes it onto the sender's stack.
                    case 124: ReturnFromMethodResult(context[sp], homeContext.Sender()); break;
                    case 125: ReturnFromMethodResult(context[sp], aContext.Sender()); break;
                    case 126:
                    case 127: sendBreakPoint(byteCodes[ix]); break;
                    //extended push
                    case 128: 
                    {
                        // The operand byte packs a 2-bit kind and a 6-bit index. Operand 69 gives
                        // kind 69 >> 6 = 1, a temporary, and index 69 & 63 = 5, so temp 5 is
                        // pushed.
                        c = byteCodes[++ix];
                        switch (c >> 6 & 3u)
                        {
                            case 0: context[++sp] = rcvr.InstanceAt(c & 63u); break;
                            case 1: context[++sp] = homeContext.TempAt(c & 63u); break;
                            case 2: context[++sp] = literals[c & 63u]; break;
                            case 3: context[++sp] = literals[c & 63u].Value(); break;
                        }
                        break;  
                    }
                    //extended assignment
                    case 129:
                    {
                        // Same operand layout as opcode 128, but it stores the top without popping
                        // it; only kinds 0, 1 and 3 store.
                        c = byteCodes[++ix];
                        switch (c >> 6 & 3u)
                        {
                            case 0: rcvr.InstanceAtPut(c & 63u, context[sp]); break;
                            case 1: homeContext.TempAtPut(c & 63u, context[sp]); break;
                            case 3: literals[c & 63u].Value(context[sp]); break;
                        }
                        break;
                    }
                    case 130:
                    {
                        // Same as opcode 129, but the stored value is popped.
                        c = byteCodes[++ix];
                        switch (c >> 6 & 3u)
                        {
                            case 0: rcvr.InstanceAtPut(c & 63u, context[sp--]); break;
                            case 1: homeContext.TempAtPut(c & 63u, context[sp--]); break;
                            case 3: literals[c & 63u].Value(context[sp--]); break;
                        }
                        break;
                    }
                    //extended sends
                    case 131:
                    {
                        // The low 5 bits pick the selector literal and the top 3 bits the argument
                        // count, so operand 67 sends literals[3] with 2 arguments.
                        c = byteCodes[++ix];
                        selector = literals[c & 31u];
                        argCount = c >> 5;
                        SendMessageToClass();
                        break;
                    }
                    case 132:
                    {
                        // The top 3 bits of the first operand choose the action, and the second
                        // operand is a full 0 to 255 index. Actions 0 and 1 send literals[d] with
                        // c & 31 arguments to the class or the superclass; actions 2 to 7 push or
                        // store receiver slot d or literal d. Example: c 34 and d 200 give action
                        // 1, so literals[200] goes to super with 2 arguments.
                        c = byteCodes[++ix];
                        d = byteCodes[++ix];
                        e = c >> 5;
                        if (e == 0)
                        {
                            selector = literals[d];
                            argCount = c & 31u;
                            SendMessageToClass();
                        }
                        else if (e == 1)
                        {
                            selector = literals[d];
                            argCount = c & 31u;
                            SendMessageToSuper();
                        }
                        else if (e == 2) context[++sp] = rcvr.InstanceAt(d);
                        else if (e == 3) context[++sp] = literals[d];
                        else if (e == 4) context[++sp] = literals[d].Value();
                        else if (e == 5) rcvr.InstanceAtPut(d, context[sp]);
                        else if (e == 6) rcvr.InstanceAtPut(d, context[sp--]);
                        else if (e == 7) literals[d].Value(context[sp]);
                        break;
                    }
                    case 133:
                    {
                        // A super send with the same operand layout as opcode 131.
                        c = byteCodes[++ix];
                        selector = literals[c & 31u];
                        argCount = c >> 5;
                        SendMessageToSuper();
                        break;
                    }
                    case 134:
                    {
                        // A 6-bit literal index and a 2-bit argument count, so operand 130 sends
                        // literals[2] with 2 arguments.
                        c = byteCodes[++ix];
                        selector = literals[c & 63u];
                        argCount = c >> 6;
                        SendMessageToClass();
                        break;
                    }
                    // stack manipulation
                    case 135: sp--; break;
                    // Opcode 135 above pops; this one duplicates the top.
                    case 136: x = context[sp]; context[++sp] = x; break;
                    // Pushes the active context itself as an object.
                    case 137: context[++sp] = aContext; break;
                    case 138:
                    case 139:
                    case 140:
                    case 141:
                    case 142:
                    case 143: sendBreakPoint(byteCodes[ix]); break;
                    //short jumps
                    case 144: ix += 1; break;
                    // Opcodes 144 to 151 skip 1 to 8 bytes past the opcode. Opcode 146 adds 3, so
                    // the next fetch lands on the fourth byte after it.
                    case 145: ix += 2; break;
                    case 146: ix += 3; break;
                    case 147: ix += 4; break;
                    case 148: ix += 5; break;
                    case 149: ix += 6; break;
                    case 150: ix += 7; break;
                    case 151: ix += 8; break;
                    // Opcodes 152 to 159 are conditional short jumps of 1 to 8 bytes, taken when
                    // the top is false.
                    case 152: InlineControlBranch(1); break;
                    case 153: InlineControlBranch(2); break;
                    case 154: InlineControlBranch(3); break;
                    case 155: InlineControlBranch(4); break;
                    case 156: InlineControlBranch(5); break;
                    case 157: InlineControlBranch(6); break;
                    case 158: InlineControlBranch(7); break;
                    case 159: InlineControlBranch(8); break;
                    //branching
                    case 160: 
                    {
                        // Opcodes 160 to 167 jump by the operand byte plus a bias chosen by the
                        // opcode: -1024, -768, -512, -LimitByteSize, 0, +LimitByteSize, +512 or
                        // +768. Example: opcode 162 with operand 10 moves ix by 10 - 512 = -502,
                        // counted from the operand byte.
                        b = byteCodes[++ix];
                        ix += b - 1024;
                        break;
                    }  
                    case 161: 
                    {
                        b = byteCodes[++ix];
                        ix += b - 768;
                        break;
                    }  
                    case 162: 
                    {
                        b = byteCodes[++ix];
                        ix += b - 512;
                        break;
                    }  
                    case 163: 
                    {
                        b = byteCodes[++ix];
                        ix += b - LimitByteSize;
                        break;
                    }
                    case 164: 
                    {
                        b = byteCodes[++ix];
                        ix += b;
                        break;
                    }
                    case 165: 
                    {
                        b = byteCodes[++ix];
                        ix += b + LimitByteSize;
                        break;
                    }
                    case 166: 
                    {
                        b = byteCodes[++ix];
                        ix += b + 512;
                        break;
                    }
                    case 167: 
                    {
                        b = byteCodes[++ix];
                        ix += b + 768;
                        break;
                    }
                    case 168:
                    {
                        // Opcodes 168 to 171 jump forward on true, biased by 0, LimitByteSize, 512
                        // or 768.
                        b = byteCodes[++ix];
                        InlineReverseRepeatControlBranch(b);
                        break;
                    }  
                    case 169: 
                    {
                        b = byteCodes[++ix];
                        InlineReverseRepeatControlBranch(b + LimitByteSize);
                        break;
                    }  
                    case 170: 
                    {
                        b = byteCodes[++ix];
                        InlineReverseRepeatControlBranch(b + 512);
                        break;
                    }  
                    case 171: 
                    {
                        b = byteCodes[++ix];
                        InlineReverseRepeatControlBranch(b + 768);
                        break;
                    }  
                    case 172: 
                    {
                        // Opcodes 172 to 175 jump forward on false with the same biases.
                        b = byteCodes[++ix];
                        InlineControlBranch(b);
                        break;
                    }  
                    case 173:  
                    {
                        b = byteCodes[++ix];
                        InlineControlBranch(b + LimitByteSize);
                        break;
                    }  
                    case 174:  
                    {
                        b = byteCodes[++ix];
                        InlineControlBranch(b + 512);
                        break;
                    }  
                    case 175:  
                    {
                        b = byteCodes[++ix];
                        InlineControlBranch(b + 768);
                        break;
                    }
                    //binary methods
                    case 176: 
                    {
                        // Binary opcodes take the receiver at sp - 1 and the argument at sp. The
                        // fast path writes the result into the receiver's slot, shrinking the
                        // stack by one; otherwise a full send of the standard selector runs with
                        // argCount 1. Addition also takes the fast path when the left operand is
                        // text, joining the two ToString results.
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsNumeric() && y.IsNumeric())
                            context[--sp] = x.Add(y);

                        else if (x.IsText())
                            context[--sp] = VObject.FromClrObject(x.ToString() + y.ToString());
                        else
                        {
                            selector       = Global.stdSelectorAdd; 
                            argCount       = 1; 
                            SendMessageToClass(); 
                        } 
                        break;
                    }
                    case 177: 
                    {
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsNumeric() && y.IsNumeric())
                            context[--sp] = x.Sub(y);
                        else 
                        {
                            selector       = Global.stdSelectorSubtract;  
                            argCount       = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 178:
                    {
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsNumeric() && y.IsNumeric())
                            context[--sp] = x.Lt(y);
                        else 
                        {
                            selector =  Global.stdSelectorLt; argCount = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 179: 
                    {
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsNumeric() && y.IsNumeric())
                            context[--sp] = x.Gt(y);
                        else 
                        {
                            selector =  Global.stdSelectorGt; 
                            argCount = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 180: 
                    {
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsNumeric() && y.IsNumeric())
                            context[--sp] = x.Le(y);
                        else 
                        {
                            selector =  Global.stdSelectorLe; argCount = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 181: 
                    {
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsNumeric() && y.IsNumeric())
                            context[--sp] = x.Ge(y);
                        else 
                        {
                            selector =  Global.stdSelectorGe; 
                            argCount = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 182: 
                    {
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsNumeric() && y.IsNumeric())
                            context[--sp] = x.Eq(y);
                        else 
                        {
                            selector =  Global.stdSelectorEq; 
                            argCount = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 183: 
                    {
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsNumeric() && y.IsNumeric())
                            context[--sp] = x.Ne(y);
                        else 
                        {
                            selector =  Global.stdSelectorNe; 
                            argCount = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 184: 
                    {
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsNumeric() && y.IsNumeric())
                            context[--sp] = x.Mul(y);
                        else 
                        {
                            selector =  Global.stdSelectorMultiply; 
                            argCount = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 185: 
                    {
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsNumeric() && y.IsNumeric())
                            context[--sp] = x.Div(y);
                        else
                        {
                             selector =  Global.stdSelectorDivide; 
                             argCount = 1;
                             SendMessageToClass();
                        }
                        break;
                    }
                    case 186: 
                    {
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsNumeric() && y.IsNumeric())
                            context[--sp] = x.Mod(y);
                        else 
                        {
                            selector =  Global.stdSelectorMod; 
                            argCount = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 187:
                    case 188: sendBreakPoint(byteCodes[ix]); break;
                    case 189: 
                    {
                        x = context[sp - 1]; 
                        y = context[sp]; 
                        if (x.IsNumeric() && y.IsNumeric())
                            context[--sp] = x.DivInt(y);
                        else 
                        {
                            selector =  Global.stdSelectorDivideInt; 
                            argCount = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 190: 
                    {
                        // Bit operations need both operands to be integers, not just numeric.
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsInteger() && y.IsInteger())
                            context[--sp] = x.BitAnd(y);
                        else 
                        {
                            selector =  Global.stdSelectorBitAnd; 
                            argCount = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 191: 
                    {
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsInteger() && y.IsInteger())
                            context[--sp] = x.BitOr(y);
                        else 
                        {
                            selector =  Global.stdSelectorBitOr; 
                            argCount = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    // arrays
                    case 192: 
                    {
                        // Indexes are 1-based at this level: an index of 1 reads InstanceAt(0).
                        x = context[sp - 1];
                        y = context[sp];
                        if (x.IsObject() && y.IsInteger())
                            context[--sp] = x.InstanceAt(y.IntGet()-1);
                        else
                        {
                            selector =  Global.stdSelectorAt;
                            argCount = 1;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 193: 
                    {
                        // On the fast path the three slots collapse into one that holds the stored
                        // value: with sp 9, slot 7 becomes z and sp becomes 7.
                        x = context[sp - 2];
                        y = context[sp - 1]; 
                        z = context[sp];
                        if (x.IsObject() && y.IsInteger())
                        {
                            x.InstanceAtPut(y.IntGet()-1, z);
                            sp -= 2;
                            context[sp] = z;
                        }
                        else
                        {
                            selector = Global.stdSelectorAtPut;
                            argCount = 2;
                            SendMessageToClass(); 
                        }
                        break;
                    }
                    case 194:
                    case 195:
                    case 196:
                    case 197: sendBreakPoint(byteCodes[ix]); break;

                    //equivalance op
                    case 198: x = context[sp - 1]; y = context[sp]; context[--sp] = x.ClrObject().Equals(y.ClrObject()) ? Global.trueObject : Global.falseObject; break;

                    // Opcode 198 above compares the CLR values with Equals and pushes a Boolean;
                    // this one replaces the top with its class.
                    case 199: x = context[sp]; context[sp] = x.GetClass(); break; 
                    case 200: handleWhileCtxCase(); break;
                    //block evaluation
                    case 201: 
                        // A block on top is entered with no arguments; anything else is sent
                        // stdSelectorValue.
                        x = context[sp];
                        if (x.IsContext())
                        {argCount = 0; InvokeABlock();}
                        else {selector =  Global.stdSelectorValue; argCount = 0;  SendMessageToClass();}
                        break;
                    case 202: 
                        // The block sits one slot below its single argument.
                        x = context[sp - 1];
                        if (x.IsContext())
                        {argCount = 1; InvokeABlock();}
                        else
                        {selector =  Global.stdSelectorValueArg; argCount = 1; SendMessageToClass();}
                        break;
                    case 203: 
                        // The array on top is popped and its elements are pushed as separate
                        // arguments. argCount is set to its length, so InvokeABlock finds the
                        // block below them.
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (x.IsContext() && y.IsArray())
                        {
                            args = (object[])y.ClrObject();
                            argCount = (uint)args.Length;
                            sp--;
                            for (int i = 0; i < argCount; i++)
                            {
                                push(args[i]);
                            }
                            InvokeABlock();
                        }
                        else
                        {
                            selector =  Global.stdSelectorValueWithArguments; 
                            argCount = 1; 
                            SendMessageToClass();
                        }
                        break;
                    //perform
                    case 204: 
                        // The symbol on top is dropped, which leaves the receiver on top, and the
                        // symbol is then sent to it with no arguments.
                        x = context[sp - 1]; 
                        y = context[sp];
                        if (y.IsSymbol())
                        {
                            argCount = 0; 
                            sp--; 
                            sendToReceiver(x, y.AsSymbol());
                        }
                        else
                        {
                            selector = Global.stdSelectorPerform;
                            argCount = 1;
                            SendMessageToClass();
                        }
                        break;
                    case 205: 
                        x = context[sp - 2]; 
                        y = context[sp - 1]; 
                        if (y.IsSymbol())
                        {
                            argCount = 1;
                            // The argument moves down over the symbol: the stack r, #sel, a
                            // becomes r, a, so the send sees one argument above the receiver.
                            context[sp - 1] = context[sp];
                            sp--;
                            sendToReceiver(x, y.AsSymbol());
                        }
                        else
                        {
                            selector = Global.stdSelectorPerformArg;
                            argCount = 2;
                            SendMessageToClass();
                        }
                        break;
                    case 206: 
                        // Symbol and array are popped, and the array's elements are pushed after
                        // the receiver as the arguments of the send.
                        x = context[sp - 2]; 
                        y = context[sp - 1]; 
                        z = context[sp]; 
                        if (y.IsSymbol() && z.IsArray())
                        {
                            args = (object[])z.ClrObject();
                            argCount = (uint)args.Length; 
                            sp -= 2;
                            for (int i = 0; i < argCount; i++) 
                                push(args[i]);
                            sendToReceiver(x, y.AsSymbol());
                        }
                        else
                        {
                            selector = Global.stdSelectorPerformWithArguments;
                            argCount = 2;
                            SendMessageToClass();
                        }
                        break;
                    case 207: sendBreakPoint(byteCodes[ix]); break;
                    //send literal selector, no arguments
                    case 208: selector = literals[0]; argCount = 0; SendMessageToClass(); break;
                    // Opcodes 208 to 223 take the selector from literals 0 to 15, given by the low
                    // 4 bits, and send it with no arguments.
                    case 209: selector = literals[1]; argCount = 0; SendMessageToClass(); break;
                    case 210: selector = literals[2]; argCount = 0; SendMessageToClass(); break;
                    case 211: selector = literals[3]; argCount = 0; SendMessageToClass(); break;
                    case 212: selector = literals[4]; argCount = 0; SendMessageToClass(); break;
                    case 213: selector = literals[5]; argCount = 0; SendMessageToClass(); break;
                    case 214: selector = literals[6]; argCount = 0; SendMessageToClass(); break;
                    case 215: selector = literals[7]; argCount = 0; SendMessageToClass(); break;
                    case 216: selector = literals[8]; argCount = 0; SendMessageToClass(); break;
                    case 217: selector = literals[9]; argCount = 0; SendMessageToClass(); break;
                    case 218: selector = literals[10]; argCount = 0; SendMessageToClass(); break;
                    case 219: selector = literals[11]; argCount = 0; SendMessageToClass(); break;
                    case 220: selector = literals[12]; argCount = 0; SendMessageToClass(); break;
                    case 221: selector = literals[13]; argCount = 0; SendMessageToClass(); break;
                    case 222: selector = literals[14]; argCount = 0; SendMessageToClass(); break;
                    case 223: selector = literals[15]; argCount = 0; SendMessageToClass(); break;
                    //send literal selector, one argument
                    case 224: selector = literals[0]; argCount = 1; SendMessageToClass(); break;
                    // Opcodes 224 to 239 do the same with one argument.
                    case 225: selector = literals[1]; argCount = 1; SendMessageToClass(); break;
                    case 226: selector = literals[2]; argCount = 1; SendMessageToClass(); break;
                    case 227: selector = literals[3]; argCount = 1; SendMessageToClass(); break;
                    case 228: selector = literals[4]; argCount = 1; SendMessageToClass(); break;
                    case 229: selector = literals[5]; argCount = 1; SendMessageToClass(); break;
                    case 230: selector = literals[6]; argCount = 1; SendMessageToClass(); break;
                    case 231: selector = literals[7]; argCount = 1; SendMessageToClass(); break;
                    case 232: selector = literals[8]; argCount = 1; SendMessageToClass(); break;
                    case 233: selector = literals[9]; argCount = 1; SendMessageToClass(); break;
                    case 234: selector = literals[10]; argCount = 1; SendMessageToClass(); break;
                    case 235: selector = literals[11]; argCount = 1; SendMessageToClass(); break;
                    case 236: selector = literals[12]; argCount = 1; SendMessageToClass(); break;
                    case 237: selector = literals[13]; argCount = 1; SendMessageToClass(); break;
                    case 238: selector = literals[14]; argCount = 1; SendMessageToClass(); break;
                    case 239: selector = literals[15]; argCount = 1; SendMessageToClass(); break;
                    //send literal selector, two arguments
                    case 240: selector = literals[0]; argCount = 2; SendMessageToClass(); break;
                    // Opcodes 240 to 255 do the same with two arguments.
                    case 241: selector = literals[1]; argCount = 2; SendMessageToClass(); break;
                    case 242: selector = literals[2]; argCount = 2; SendMessageToClass(); break;
                    case 243: selector = literals[3]; argCount = 2; SendMessageToClass(); break;
                    case 244: selector = literals[4]; argCount = 2; SendMessageToClass(); break;
                    case 245: selector = literals[5]; argCount = 2; SendMessageToClass(); break;
                    case 246: selector = literals[6]; argCount = 2; SendMessageToClass(); break;
                    case 247: selector = literals[7]; argCount = 2; SendMessageToClass(); break;
                    case 248: selector = literals[8]; argCount = 2; SendMessageToClass(); break;
                    case 249: selector = literals[9]; argCount = 2; SendMessageToClass(); break;
                    case 250: selector = literals[10]; argCount = 2; SendMessageToClass(); break;
                    case 251: selector = literals[11]; argCount = 2; SendMessageToClass(); break;
                    case 252: selector = literals[12]; argCount = 2; SendMessageToClass(); break;
                    case 253: selector = literals[13]; argCount = 2; SendMessageToClass(); break;
                    case 254: selector = literals[14]; argCount = 2; SendMessageToClass(); break;
                    case 255: selector = literals[15]; argCount = 2; SendMessageToClass(); break;
            }
            }
            catch (Exception ex)
            {
                byte c = byteCodes[ix];
                // Dropping the active context stops the loop and makes RunCount report the process
                // as finished.
                aContext = null;
                Vm.RaiseProcessException(this,ex);
            }
            return (aContext == null);
        }
    }
}
