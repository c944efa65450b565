/*
 * Runs three printed scenarios that write values through a setter and report each change seen by a
 * listener. Each ModelTest subscribes its listener on the given dispatcher when built, runs a
 * sequence of writes, then disposes the subscription. The scenarios differ in the model read,
 * plain or behind CachedModel with an equals comparator, and in the dispatcher, a ProcQueue or
 * DirectDispatcher. Comparing where the change lines fall between the update start and end lines
 * shows how each setup delivers notifications.
 */
using ocean.common;
using ocean.models;

namespace ocean.tests
{
	public partial class ModelTest
	{
		private readonly ArgProc setter;
		private readonly Model getter;
		private readonly Disposable listnerDispose;

		private ModelTest(ProcDispatcher queue, ArgProc setter, Model getter)
		{
			this.setter = setter;
			this.getter = getter;

			Proc listner = new ModelTest.ChangeListener( this );
			// Subscribing in the constructor means notifications start at once; dispose must be
			// called to end them.
			this.listnerDispose = getter.addListener( queue, listner );
		}


		private void modelChanged()
		{
			// Prints the value read from the model when the notification runs, not a value carried
			// with it.
			java.lang.System.@out.println("model changed = " + this.getter.get());
		}


		private void updateModel( object o )
		{
			java.lang.System.@out.println("update start");
			this.setter.run(o);
			java.lang.System.@out.println("update end");
		}


		private java.lang.Runnable createTest()
		{
			return new ModelTest.TestRunnable( this );
		}


		private void dispose()
		{
			this.listnerDispose.dispose();
		}


		public static void runTest()
		{
			// The first two queues share this one monitor.
			Monitor monitor = new Monitor();

			java.lang.System.@out.println("\n\nThread test");
			SimpleModel simpleModel = new SimpleModel(null);
			ModelTest test1 = new ModelTest(new ProcQueue(monitor), simpleModel.getSetter(), simpleModel.getModel());
			test(test1);


			java.lang.System.@out.println("\n\nChached thread test");
			simpleModel = new SimpleModel(null);
			// The setter writes the simple model while the listener watches the cached wrapper
			// around it.
			ModelTest test3 = new ModelTest(new ProcQueue(monitor), simpleModel.getSetter(), new CachedModel(simpleModel.getModel(), Comparators.getEqualsComparator()));
			test(test3);


			java.lang.System.@out.println("\n\nMy thread test");
			ProcDispatcher queue = new ModelTest.DirectDispatcher();
			simpleModel = new SimpleModel(null);
			ModelTest test5 = new ModelTest(queue, simpleModel.getSetter(), simpleModel.getModel());
			test(test5);
		}


		private static void test(ModelTest test)
		{
			test.createTest().run();
			// Runs the writes before unsubscribing, so every notification from them can still
			// reach the listener.
			test.dispose();
		}


		public static void main(string[] args)
		{
			runTest();
		}


		public class ChangeListener : Proc
		{
			private ModelTest owner;
			public ChangeListener( ModelTest owner )
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				this.owner.modelChanged();
			}
		}


		public partial class TestRunnable : java.lang.Runnable
		{
			private ModelTest owner;
			public TestRunnable( ModelTest owner )
			{
				this.owner = owner;
			}

			/// <summary>
			/// Sets a value, another one, then the same one again.
			/// </summary>
			public virtual void run()
			{
				// The repeated "two" checks whether writing an unchanged value announces a change.
				this.owner.updateModel("one");
				this.owner.updateModel("two");
				this.owner.updateModel("two");
			}
		}

		public class DirectDispatcher : ProcDispatcher
		{
			public DirectDispatcher()
			{
			}

			public virtual void postProc( Proc proc )
			{
				// Runs each proc at once on the posting thread instead of queuing it, so
				// notifications happen inside the call that posted them.
				proc.run();
			}
		}
	}
}
