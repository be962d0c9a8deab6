using System;
using System.Reflection;
using Xunit;

namespace Welvenor.Tests
{
	/// <summary>
	/// The event proxies of EventProxyBuilder, bound the way VHandler.AddHandler binds them: the CLR event to
	/// the proxy's "z_bah_z" by name, and the proxy's "z_aim_z" event to a (Type, object[]) method.
	/// </summary>
	public class EventProxyTests
	{
		public class PointArgs : EventArgs
		{
			public int X;
		}

		public delegate void CountHandler(object sender, int count, ref string note);

		public class Source
		{
			public event EventHandler Plain;
			public event EventHandler<PointArgs> Point;
			public event CountHandler Count;

			public void RaisePlain(EventArgs e) { Plain(this, e); }
			public void RaisePoint(PointArgs e) { Point(this, e); }
			public void RaiseCount(int n, string note) { Count(this, n, ref note); }
		}

		public class Recorder
		{
			public Type EventType;
			public object[] Args;
			public int Calls;

			public void Record(Type eventType, object[] args)
			{
				EventType = eventType;
				Args = args;
				Calls++;
			}
		}

		private static Recorder Wire(Source source, string eventName)
		{
			EventInfo eventInfo = source.GetType().GetEvent(eventName);
			object proxy = new EventProxyBuilder(source.GetType().ToString()).z_baz_z(eventInfo);
			eventInfo.AddEventHandler(source, Delegate.CreateDelegate(eventInfo.EventHandlerType, proxy, "z_bah_z"));

			Recorder recorder = new Recorder();
			EventInfo relay = proxy.GetType().GetEvent("z_aim_z");
			relay.AddEventHandler(proxy, Delegate.CreateDelegate(relay.EventHandlerType, recorder, "Record"));
			return recorder;
		}

		[Fact]
		public void PlainEventArrivesAsSenderAndArgs()
		{
			Source source = new Source();
			Recorder recorder = Wire(source, "Plain");
			EventArgs e = new EventArgs();
			source.RaisePlain(e);
			Assert.Equal(1, recorder.Calls);
			Assert.Equal(typeof(EventHandler), recorder.EventType);
			Assert.Same(source, recorder.Args[0]);
			Assert.Same(e, recorder.Args[1]);
		}

		[Fact]
		public void DerivedArgsBindByExactSignature()
		{
			Source source = new Source();
			Recorder recorder = Wire(source, "Point");
			source.RaisePoint(new PointArgs { X = 7 });
			Assert.Equal(typeof(EventHandler<PointArgs>), recorder.EventType);
			Assert.Equal(7, ((PointArgs)recorder.Args[1]).X);
		}

		[Fact]
		public void ValueAndRefArgumentsArriveBoxed()
		{
			Source source = new Source();
			Recorder recorder = Wire(source, "Count");
			source.RaiseCount(42, "n");
			Assert.Equal(3, recorder.Args.Length);
			Assert.Equal(42, recorder.Args[1]);
			Assert.Equal("n", recorder.Args[2]);
		}
	}
}
