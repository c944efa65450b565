/*
 * Collects draw commands one at a time, starting from DrawCmds.EMPTY, and hands them over once
 * through dispose.
 */
using com.ms.vjsharp.cor;
using ocean.common;
using elmevio.renderschema;

namespace elmevio.sybelia.draw_utils
{
	public class DrawingAccumulator
	{
		/// <summary>
		/// Becomes null after dispose, so any later add or dispose fails the Err.ensure check and
		/// an instance can be drained only once.
		/// </summary>
		private DrawCmds cmdsOrNull;
		
		//--------------------------------------------------------------------------
		public DrawingAccumulator()
		{
			cmdsOrNull = DrawCmds.EMPTY;
		}
		
		//--------------------------------------------------------------------------
		public virtual void add(DrawCmd cmd)
		{
			DrawCmds curCmdsOrNull = cmdsOrNull;
			Err.ensure(curCmdsOrNull != null);
			
			// The stored commands are replaced by the value add returns.
			cmdsOrNull = curCmdsOrNull.add(cmd);
		}
		
		//--------------------------------------------------------------------------
		public virtual DrawCmds dispose()
		{
			DrawCmds curCmdsOrNull = cmdsOrNull;
			Err.ensure(curCmdsOrNull != null);
			
			DrawCmds val = curCmdsOrNull;
			cmdsOrNull = null;
			
			DrawCmds result = val;
			
			return result;
		}
	}
}
