/*
 * Declares a question dialog shown over a ParentComp whose answer is a boxed java.lang.Boolean
 * rather than a bool.
 */
using System;

using com.ms.vjsharp.cor;
using schema.runtime;
using ocean.models;

using elmevio.renderschema;
using elmevio.ui.framework;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]	
	public interface QuestionMsgBox
	{
		
		java.lang.Boolean tryShowQuestion(ParentComp pc, Model titleM, String text);
	}
}
