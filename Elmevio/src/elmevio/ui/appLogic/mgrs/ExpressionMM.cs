/*
 * Declares commands that change an expression's text, its ExprFormat and its id; changeExpression
 * also takes an id string whose name says it may be null.
 */
using System;

using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;

using elmevio.ui.lang;
using elmevio.ui.compLib.@base;

using elmevio.odl.intf.types.query;

using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.mgrs
{
	[JavaInterface]
	public interface ExpressionMM
	{		
		void changeExpression(String expr, string exprIdOrNull);
		void changeFormat(ExprFormat exprf);
		void changeId(String id);
	}
}
