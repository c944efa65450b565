/*
 * Declares a text box handle that inserts text at the cursor, moves the cursor by a character
 * count either relatively or absolutely, and exposes its CompHandle and focus Proc.
 */
using System;

using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;
using ocean.common;

using elmevio.ui.framework;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]	
	public interface TextBoxHandle
	{
		void insertTextAtCursor(String text);	
		void moveCursor(int chars, bool relative);
		CompHandle getHandle();
		Proc getFocusTransfer();
	}
}
