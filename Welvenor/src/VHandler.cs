/*
 * Lets runtime blocks handle events of CLR objects. AddHandler finds the named event by reflection
 * and builds a proxy for the source object's type. The proxy's z_bah_z method is subscribed to the
 * event, and the new VHandler's z_bbe_z is subscribed to the proxy's z_aim_z event. When the event
 * is raised, z_bbe_z checks the sender and then either runs the block on the raising thread or
 * queues it for the scheduler.
 */
using System;
using System.Reflection;

namespace Welvenor
{
	/*
	 * Handlers for events
	 */
	[Serializable()]
	public class VHandler : VObject {

		private VBlock block;
		protected object receiver;
		protected WeakReference weakReceiver;
		private bool synchronous;
		private string eventName;
		private object source;


		public VHandler(object sourceObject, string name, VBlock block) : base(handlerClass)
		{

			this.block = block;
			eventName = name;
			source = sourceObject;
			synchronous = true;
		}


		protected VHandler(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext aContext) : base(info, aContext) {

		}


		/*
		 * create an event handler
		 */
		public static VObject AddHandler(object sourceObject, string name, VBlock handler)
		{
		// The builder is created from the source's runtime type name before the event is looked
		// up, so it is built even when the event name turns out to be unknown.
		EventProxyBuilder builder = new EventProxyBuilder(sourceObject.GetType().ToString());
		   System.Type baseType = sourceObject.GetType();
		   EventInfo eventInfo = baseType.GetEvent(name);

		   // An unknown event name returns nilObject rather than throwing.
		   if(eventInfo == null){
		      return nilObject;
		   }

		   Type eventHandlerType = eventInfo.EventHandlerType;		// the type of the delegate
		   VHandler h = new VHandler(sourceObject, name, handler);
		   // The proxy supplies z_bah_z with the event's own delegate type, so CreateDelegate can
		   // bind it even though VHandler's callback has a different signature.
		   object handlerObject = builder.z_baz_z(eventInfo);
		   Delegate delegate1 = Delegate.CreateDelegate(eventInfo.EventHandlerType, handlerObject, "z_bah_z");
		   eventInfo.AddEventHandler(sourceObject, delegate1);

		   // The second link connects the proxy's z_aim_z event to this handler's z_bbe_z, which
		   // receives the event type and the raw argument array.
		   EventInfo ei = (handlerObject.GetType()).GetEvent("z_aim_z");
		   Delegate delegate2 = Delegate.CreateDelegate(ei.EventHandlerType, h, "z_bbe_z");
		   ei.AddEventHandler(handlerObject, delegate2);

		   return h;
		}


		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext aContext) {
			base.GetObjectData(info, aContext);
	}


		/**
		 * runtime call back for event handling
		 */
		public void z_bbe_z(System.Type EventType, object[] args)
		{
			// This is a reference comparison against the sender in args[0]: raises whose sender is
			// not the subscribed source object are ignored.
			if(source != args[0]) {
				return;
			}

			if(synchronous) {
				// RunBlock runs the block to completion on the thread that raised the event, so
				// the raiser waits; QueueBlock leaves it to the scheduler thread instead.
				ProcessScheduler.RunBlock(block, args[0], args[1]);
			} else {
				ProcessScheduler.QueueBlock(block, args[0], args[1]);
			}
		}

	}
}
