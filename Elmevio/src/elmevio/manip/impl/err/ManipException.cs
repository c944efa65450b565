/*
 * An unchecked exception, built with or without a message, that ManipErrors throws for wrong data,
 * internal errors, inconsistent schemas and unimplemented paths.
 */
using System;

using Math = System.Math;
using RuntimeException = java.lang.RuntimeException;
using StringBuilder = System.Text.StringBuilder;
using StringBuffer = System.Text.StringBuilder;
using StringReader = System.IO.StringReader;
using StringWriter = System.IO.StringWriter;
using Stack = java.util.Stack;
using TreeSet = java.util.TreeSet;
namespace elmevio.manip.impl.err
{
	public class ManipException:RuntimeException
	{
		public ManipException(System.String msg):base(msg)
		{
		}
		
		public ManipException()
		{
		}
		
		private const long serialVersionUID = 5723882986578666038L;
	}
}
