/*
 * Static logging helpers that pass work to the shared ElmevioLogFact instance. inconsistentData
 * records a message as an inconsistent-data warning, and info logs any throwable through
 * logException.
 */
using System;

using Math = System.Math;
using Throwable = java.lang.Throwable;
using StringBuilder = System.Text.StringBuilder;
using StringBuffer = System.Text.StringBuilder;
using StringReader = System.IO.StringReader;
using StringWriter = System.IO.StringWriter;
using Stack = java.util.Stack;
using TreeSet = java.util.TreeSet;
using elmevio.log.fact;
using elmevio.log.types;
namespace elmevio.manip.impl.err
{
	
	public class ManipLog
	{
		public ManipLog()
		{
		}
		
		public static void  inconsistentData(System.String msg)
		{
			ElmevioLogFact.getInstance().log(WarningMsgType.createInconsistentData(), msg);
		}
		
		public static void  info(Throwable t)
		{
			ElmevioLogFact.getInstance().logException(t);
		}
	}
}
