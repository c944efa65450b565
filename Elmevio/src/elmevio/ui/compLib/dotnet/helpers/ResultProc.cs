/*
 * Declares a parameterless callback whose run returns an Object; unlike its neighbours it carries
 * no JavaInterface attribute.
 */
using System;

namespace elmevio.ui.compLib.dotnet.helpers
{
	
	public interface ResultProc
	{
		Object run();
	}
}
