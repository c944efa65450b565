/*
 * Declares a toolbar that appends components and separators and exposes its own CompHandle.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;
using ocean.common;

using elmevio.ui.framework;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]	
	public interface ToolbarHandle
	{
		void add(CompHandle handle);
		void addSeparator();
		CompHandle getHandle();
	}
}
