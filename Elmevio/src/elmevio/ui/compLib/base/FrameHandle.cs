/*
 * Declares a top-level frame handle that exposes its ParentComp, takes content and a menu Model,
 * and can be disposed.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;
using ocean.common;
using ocean.models;

using elmevio.ui.framework;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]
	public interface FrameHandle
	{
		ParentComp getParentComp();
		void setContent(Comp comp);
		void setMenuM(Model menuM);
		void dispose();
	}
}
