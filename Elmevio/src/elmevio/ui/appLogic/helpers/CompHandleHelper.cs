/*
 * Wraps a CompHandle in NonDisposingHandle, which forwards getComp to the wrapped handle but has
 * an empty dispose. Disposing the wrapper therefore never reaches the wrapped handle.
 */
using elmevio.ui.framework;
using com.ms.vjsharp.cor;
namespace elmevio.ui.appLogic.helpers
{
	
	public class CompHandleHelper
	{
		
		public static CompHandle createHandleWithoutDisposer(CompHandle handle)
		{
			CompHandle tmpCompHandle = new CompHandleHelper.NonDisposingHandle(handle);
			return tmpCompHandle;
		}
		[JavaFlags(32)]
		[JavaInterfaces("1;elmevio/ui/framework/CompHandle;")]
		[InnerAttribute]
		public class NonDisposingHandle : CompHandle
		{
			[JavaFlags(16)]
			public readonly CompHandle handle;
			
			public virtual void  dispose()
			{
			}
			
			public virtual Comp getComp()
			{
				Comp tmpComp = handle.getComp();
				return tmpComp;
			}
			public NonDisposingHandle(CompHandle param0)
			{
				this.handle = param0;
			}
		}
	}
}
