using ocean.common;

namespace elmevio.ui.appLogic.mgrs.operations
{
	public partial class LongOpRunner
	{
		/// <summary>
		/// The worker's loop: takes the operations trySync hands out and runs each one between
		/// beginLongOp and endLongOp, until trySync finds the queue empty and clears working.
		/// </summary>
		private void runLongOp()
		{
			Proc proc = this.trySync();
			while (proc != null)
			{
				this.appMM.beginLongOp();
				try
				{
					proc.run();
				}
				finally
				{
					this.appMM.endLongOp();
				}
				proc = this.trySync();
			}
		}
	}
}
