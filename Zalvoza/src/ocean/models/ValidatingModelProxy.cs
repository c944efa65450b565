/*
 * Passes writes to a base model through a validator and gives readers a view with its own held
 * value and listeners. A valid value goes to the setter, a temporary value is held and announced
 * to the view's listeners without reaching the setter, and an invalid one is dropped. The base
 * model is only subscribed while the view has listeners: the first registration subscribes a
 * refresh proc that copies the base value in, and disposing the last one drops it. The held value
 * and the listener count share one lock.
 */
using ocean.common;

namespace ocean.models
{
	public class ValidatingModelProxy : ModelProxy
	{
		private readonly Monitor @lock = new Monitor();
		private readonly ListenerList listeners = new ListenerList();
		private Model baseModel;
		private ArgProc setter;
		private Validator validator;
		/// <summary>
		/// Held value, read by the view: first the base value at construction, then replaced by
		/// base refreshes and temporary results.
		/// </summary>
		private object v;
		private ProcDispatcher queue;
		/// <summary>
		/// Live view registrations; going from 0 to 1 subscribes to the base model and going from 1
		/// to 0 unsubscribes.
		/// </summary>
		private int listenersCount;
		private Disposable listenerDispose;


		public ValidatingModelProxy( Model baseModel, ArgProc setter, Validator validator )
		{
			this.queue = new ProcQueue( @lock );
			this.baseModel = baseModel;
			this.validator = validator;
			this.setter = setter;

			this.v = baseModel.get();
		}

		public virtual Model getModel()
		{
			lock (@lock) {
				return new MyModel(this, this );
			}
		}

		/// <summary>
		/// Callers hold the lock, since the count and the base subscription must change together.
		/// </summary>
		private void decreaseListeners()
		{
			listenersCount -= 1;
			if (listenersCount == 0) {
				listenerDispose.dispose();
				listenerDispose = null;
			}
		}


		private void increaseListners()
		{
			listenersCount += 1;
			if (listenersCount == 1) {
				Proc refreshProc = new ValidatingModelProxy.RefreshProc( this );
				// The base subscription gets its own queue on a fresh monitor, not the proxy's
				// lock.
				listenerDispose = baseModel.addListener( new ProcQueue( new Monitor() ), refreshProc );
			}
		}


		public virtual object getMM()
		{
			lock (@lock) {
				return getSetter();
			}
		}


		public virtual ArgProc getSetter()
		{
			lock (@lock) {
				return new ValidatingModelProxy.ValidatingSetter( this );
			}
		}


		/// <summary>
		/// The value is stored under the lock and listeners run after it is released, so listener
		/// code runs without holding the proxy's lock.
		/// </summary>
		private void set( object v )
		{
			lock (@lock) {
				this.v = v;
			}
			listeners.run();
		}


		private object get()
		{
			lock (@lock) {
				return v;
			}
		}


		public class RefreshProc : Proc
		{
			private readonly ValidatingModelProxy owner;


			public RefreshProc( ValidatingModelProxy owner )
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				// Called when the base model changes: the base value overwrites any held temporary
				// value and the view's listeners are told.
				this.owner.set( this.owner.baseModel.get() );
			}
		}


		public class ValidatingSetter : ArgProc
		{
			private readonly ValidatingModelProxy owner;


			public ValidatingSetter( ValidatingModelProxy owner )
			{
				this.owner = owner;
			}

			public virtual void run( object o )
			{
				// Routes a written value by its validation category; only the valid branch reaches
				// the base setter.
				ValidationResult result = this.owner.validator.validate( o );

				// A valid value goes only to the setter; the held value changes when the base
				// model reports the change back, or is reread from it when no listener is attached.
				if (result.isValid()) {
					this.owner.setter.run( result.asValid() );
					bool detached;
					lock (this.owner.@lock) {
						detached = this.owner.listenersCount == 0;
					}
					if (detached) {
						this.owner.set( this.owner.baseModel.get() );
					}
				} else if (result.isTemporary()) {
					// A temporary value is shown to view listeners but never sent to the setter; a
					// later base refresh replaces it.
					this.owner.set( result.asTemporary() );
				} else if (result.isInvalid()) {
				} else {
					// Results made by ValidationResult's factories fall in one of the three
					// branches above.
					throw Err.err();
				}
			}
		}


		//~ Inner Classes

		private class MyModel : Model
		{
			private readonly ValidatingModelProxy model;
			private ValidatingModelProxy outer;
			/// <summary>
			/// getModel passes the same proxy as both arguments.
			/// </summary>
			public MyModel(ValidatingModelProxy outer, ValidatingModelProxy model)
			{
				this.outer = outer;
				this.model = model;
			}

			public virtual Disposable addListener( ProcDispatcher queue, Proc proc )
			{
				lock (outer.@lock) {
					// The count goes up and the registration is made under one lock, so the first
					// listener and the base subscription appear together.
					this.model.increaseListners();
					return new ValidatingModelProxy.MyModel.Registration( this, queue, proc );
				}
			}


			public virtual object get()
			{
				return this.model.get();
			}

			public class Registration : Disposable
			{
				private readonly Disposable d;
				private ValidatingModelProxy.MyModel parent;
				public readonly Proc proc;
				public readonly ProcDispatcher queue;


				public Registration( ValidatingModelProxy.MyModel parent, ProcDispatcher queue, Proc proc )
				{
					this.parent = parent;
					this.queue = queue;
					this.proc = proc;
					// Joins the proxy's listener list, which set runs after each value change.
					d = this.parent.model.listeners.add( this.queue, this.proc );
				}

				public virtual void dispose()
				{
					lock (parent.outer.@lock) {
						// Disposing the last registration also unsubscribes from the base model.
						parent.model.decreaseListeners();
						d.dispose();
					}
				} 
			}
		}
	}
}
