/*
 * Declares a parser that turns one text item into an Object result; combo box overloads accept it.
 */
using System;

using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]	
	public interface TextInputParser
	{
		Object tryGetParserResult(String item);
	}
}
