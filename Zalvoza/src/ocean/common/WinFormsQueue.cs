/*
 * Runs posted Procs on a WinForms control's thread through BeginInvoke, parking them in
 * waitingProcs while the control has no handle yet. The HandleCreated handler, subscribed only in
 * that case, drains the backlog under the same lock postProc holds.
 */
using ocean.delegates;

namespace ocean.common
{
	/// <summary>
	/// Must be used from the event-dispatching thread. Only works for a single control.
	/// </summary>
	public class WinFormsQueue : ProcDispatcher
	{
		private readonly Monitor sync = new Monitor();
		private readonly System.Windows.Forms.Control ctrl;
		private readonly RunnableList waitingProcs;

		public WinFormsQueue(System.Windows.Forms.Control ctrl)
		{
			this.ctrl = ctrl;
			waitingProcs = new RunnableList();

			// BeginInvoke needs a window handle, so procs posted before it exists must wait for
			// this event.
			if (!ctrl.IsHandleCreated)
			{
				ctrl.HandleCreated += new System.EventHandler(doHandleCreated);
			}
		}

		public virtual void postProc(Proc proc)
		{
			lock (sync)
			{
				if (ctrl.IsHandleCreated)
				{
					System.Delegate runDelegate = new ProcHandler(proc.run);
					ctrl.BeginInvoke(runDelegate);
				}
				else
				{
					waitingProcs.put(proc);
				}
			}
		}

		private void doHandleCreated(object sender, System.EventArgs e)
		{
			ctrl.HandleCreated -= new System.EventHandler(doHandleCreated);

			lock (sync)
			{
				while (!waitingProcs.empty()) {
					Proc d = waitingProcs.get();
					System.Delegate runDelegate = new ProcHandler(d.run);
					ctrl.BeginInvoke(runDelegate);
				}
			}
		}
	}
}
