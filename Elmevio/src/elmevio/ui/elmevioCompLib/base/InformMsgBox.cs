/*
 * Declares informational and error message boxes, each shown over a ParentComp with a title Model
 * and text.
 */
using System;

using com.ms.vjsharp.cor;
using schema.runtime;
using ocean.models;

using elmevio.renderschema;
using elmevio.ui.framework;

namespace elmevio.ui.elmevioCompLib.@base
{
	[JavaInterface]	
	public interface InformMsgBox
	{
		void showInform(ParentComp pc, Model titleM, String text);
		void showError(ParentComp pc, Model titleM, String text);
	}
}
