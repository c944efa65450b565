using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Shows one of several texts: the value is that of the option chosen with setOption (the
	/// first one to begin with). Listeners run when the choice changes and when any option's
	/// text changes, e.g. on a language switch.
	/// </summary>
	public class DictionaryOptionM : Model
	{
		private readonly Model[] options;
		private readonly ListenerList listeners = new ListenerList();
		private readonly Monitor @lock = new Monitor();
		private int option = 0;

		public DictionaryOptionM(Model[] options)
		{
			Err.errN(options);
			for (int i = 0; i < options.Length; i++)
				Err.errN(options[i]);
			Err.errB(options.Length == 0);
			this.options = options;
		}

		public virtual void setOption(int option)
		{
			Err.errB(option < 0 || option >= options.Length);
			lock (@lock)
			{
				this.option = option;
			}
			listeners.run();
		}

		public virtual object get()
		{
			int i;
			lock (@lock)
			{
				i = option;
			}
			return options[i].get();
		}

		public virtual Disposable addListener(ProcDispatcher queue, Proc proc)
		{
			MultiDisposer disposer = new MultiDisposer();
			disposer.add(listeners.add(queue, proc));
			for (int i = 0; i < options.Length; i++)
				disposer.add(options[i].addListener(queue, proc));
			return disposer;
		}
	}
}
