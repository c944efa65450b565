/*
 * Runs Proc objects on a Windows Forms control's UI thread through BeginInvoke. Procs posted
 * before the control has a window handle wait in a list, which is flushed when HandleCreated
 * fires. The sync monitor makes the handle check and the enqueue in postProc atomic against that
 * flush.
 */
using ocean.delegates;
using System;
using System.Windows.Forms;
using com.ms.vjsharp.cor;

namespace ocean.common 
{
    [JavaInterfaces("1;ocean/common/ProcDispatcher;")]
    public class WinFormsQueue: ProcDispatcher
    {
	public virtual void postProc(Proc proc)
	{
		System.Threading.Monitor.Enter(sync);
		try
		{
			// BeginInvoke needs a created handle, so until then the proc is stored instead of
			// posted.
			if (ctrl.IsHandleCreated) 
			{
				ProcHandler runner = new ProcHandler(proc.run);
				ctrl.BeginInvoke(runner);
			}
			else 
			{
				waitingProcs.put(proc);
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(sync);
		}
	}
	
	private void doHandleCreated(object sender, EventArgs e)
	{
		// Unsubscribes first so that the flush runs only once.
		ctrl.HandleCreated -= new EventHandler(this.doHandleCreated);
		System.Threading.Monitor.Enter(sync);
		try
		{
			while(!waitingProcs.empty())
			{
				Proc proc;
				proc = waitingProcs.get();
				ProcHandler runner = new ProcHandler(proc.run);
				ctrl.BeginInvoke(runner);
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(sync);
		}
	}
	
	public WinFormsQueue(Control ctrl)
	{
		
		sync = new Monitor();
		this.ctrl = ctrl;
		waitingProcs = new RunnableList();
		// If the handle already exists, postProc always takes the direct BeginInvoke path.
		if (!(ctrl.IsHandleCreated)) 
		{
			ctrl.HandleCreated += new EventHandler(this.doHandleCreated);
		}
	}
	
	private readonly Monitor sync;
	
	private readonly Control ctrl;
	
	private readonly RunnableList waitingProcs;
    }
}
