/*
 * Runs long operations one at a time on a pool thread, with at most one worker active. run queues
 * the operation and starts a worker only when none is working. trySync takes the next operation
 * under the same lock and clears the working flag when nothing is left. Because both steps share
 * that lock, an operation queued just after the flag clears starts a new worker and is never
 * stranded. When launchAll is false, only the newest queued operation runs.
 */
using System;
using System.Windows.Forms;
using ocean.common;
using elmevio.logic.intf.appliers;
namespace elmevio.ui.appLogic.mgrs.operations{
	public partial class LongOpRunner {
		
		private readonly AppCmd.MMIntf appMM;
		
		private readonly bool launchAll;
		
		private readonly RunnableList procList;
		
		private readonly bool lowPriority;
		
		/// <summary>
		/// Guards procList and working together. run and trySync both read or change these two
		/// fields while holding it.
		/// </summary>
		private Monitor @lock = new ocean.common.Monitor();

		private bool working = false;
		
		/// <summary>
		/// Defaults to running only the newest operation on a low-priority thread.
		/// </summary>
		public LongOpRunner(AppCmd.MMIntf appMM) {this.appMM = appMM;
			this.launchAll = false;
			this.lowPriority = true;
			this.procList = new ocean.common.RunnableList();
		}
		
		public LongOpRunner(AppCmd.MMIntf appMM, bool launchAll, bool lowPriority) {this.appMM = appMM;
			this.launchAll = launchAll;
			this.lowPriority = lowPriority;
			this.procList = new ocean.common.RunnableList();
		}
		
		public virtual void run(Proc longOp) {
			{bool startWorker = false;
				System.Object syncObject = this.@lock;
				System.Threading.Monitor.Enter(syncObject);try {
					{this.procList.put(longOp);
						if (!this.working) {this.working = true;
							startWorker = true;
						}
					}
				}finally {System.Threading.Monitor.Exit(syncObject);}
				// The worker is started outside the lock, so thread-pool startup does not block
				// other callers of run.
				if (startWorker) {java.lang.Runnable runnable = new LongOpTask(this);
					if (this.lowPriority) {
						ocean.common.ThreadPool.startLowPriority(runnable);
					}else {
						ocean.common.ThreadPool.start(runnable);
					}
				}
				return ;
			}
		}
		
		private ocean.common.Proc trySync() {
			Proc procToRun;
			{
				System.Object syncObject = this.@lock;
				System.Threading.Monitor.Enter(syncObject);try {
					procToRun = this.tryGetProcToRun();
					// The flag is cleared in the same locked section that found the queue empty.
					// If it were cleared after releasing the lock, a concurrent run could see
					// working still true and queue an operation that no worker would pick up.
					if (procToRun == null) {this.working = false;
					}
				}finally {System.Threading.Monitor.Exit(syncObject);}
				return procToRun;
			}
		}
		
		private ocean.common.Proc tryGetProcToRun() {
			Proc tmpProc1;
			if (this.procList.empty()) {
				tmpProc1 = null;
			}else if (this.launchAll) {
				tmpProc1 = this.procList.get();
			}else {
				tmpProc1 = getLast(this.procList);
			}
			return tmpProc1;
		}
		
		/// <summary>
		/// Drains the whole list and returns the last element taken. With A, B, C queued it returns
		/// C and discards A and B. The caller checks that the list is not empty first.
		/// </summary>
		private static ocean.common.Proc getLast(RunnableList procList) {
			Proc p = procList.get();
			while(!procList.empty()) {
				p = procList.get();
			}
			return p;
		}
		
		public class LongOpTask : java.lang.Runnable {
			
			private LongOpRunner outerThis;
			
			public virtual void run() {
				this.outerThis.runLongOp();
			}
			
			public LongOpTask(LongOpRunner outerThis) {this.outerThis = outerThis;
			}
		}
	}
}
