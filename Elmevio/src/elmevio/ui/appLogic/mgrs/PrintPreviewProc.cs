/*
 * Advances a progressive print document one step at a time as a Runnable and publishes each new
 * document to the model. The stop flag is the only state shared with close, guarded by one
 * monitor; run checks it after each step, so a close takes effect after the step in progress
 * finishes.
 */
using System;
using System.Threading;
using com.ms.vjsharp.lang;
using elmevio.logic.intf.types;
using elmevio.ui.appLogic.intf;
using java.lang;
using ocean.common;
using ocean.models;
using com.ms.vjsharp.cor;

namespace elmevio.ui.appLogic.mgrs
{
	[JavaInterfaces("1;java/lang/Runnable;")]
	public class PrintPreviewProc : Runnable
	{
		private readonly ocean.common.Monitor lockVJ = new ocean.common.Monitor();

		private readonly SimpleModel model;

		/// <summary>
		/// Funkcia spristupňujúca jednotlivé stránky tlače
		/// </summary>
		private readonly PrintFunc func;

		private ProgressivePrintDoc print;
		/// <summary>
		/// Flag stopped
		/// </summary>
		private bool stopped;

		public PrintPreviewProc(SimpleModel model, PrintFunc func)
		{
			object lockiVJ = this.lockVJ;
			System.Threading.Monitor.Enter(lockiVJ);
			try
			{
				// The starting document is whatever the model holds now; any other type fails this
				// cast.
				this.print = (ProgressivePrintDoc) ((object) model.get());
                this.model = model;
				this.func = func;
				this.stopped = false;
			}
			finally
			{
				System.Threading.Monitor.Exit(lockiVJ);
			}
			
		}
		
		public virtual void run()
		{
			do 
			{
				java.lang.Boolean finished = this.func.tryIsPrintFinished(this.print);
				// A null answer is treated as finished.
				if (finished == null || finished.booleanValue())
				{
					break;
				}
				
				ProgressivePrintDoc nextPrint = this.func.tryPrintStep(this.print);
				// A null step ends the loop without touching the model.
				if (nextPrint == null)
				{
					break;
				}
				
				// The model is updated before the stop check, so a step finished after close is
				// still shown.
				this.model.set(nextPrint);
				this.print = nextPrint;
				
				object lockObj = this.lockVJ;
				System.Threading.Monitor.Enter(lockObj);
				try
				{
					if (this.stopped)
					{
						// Breaking inside try still runs finally, so the monitor is released.
						break;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(lockObj);
				}
			}
			while (true);
		}
		
		public virtual void close()
		{
			object lockiVJ = this.lockVJ;
			System.Threading.Monitor.Enter(lockiVJ);
			try
			{
				// This only sets the flag; run stops at its next check.
				this.stopped = true;
			}
			finally
			{
				System.Threading.Monitor.Exit(lockiVJ);
			}
			
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object copy = base.MemberwiseClone();
			return copy;
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			string text = ObjectImpl.jloToString(this);
			return text;
		}
	}
}
