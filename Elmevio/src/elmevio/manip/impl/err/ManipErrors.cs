/*
 * Shared error helpers for the manip code. Each factory throws a ManipException itself, with a
 * fixed message or none, so in throw ManipErrors.x() the outer throw is never reached. checkData
 * and errN throw a ManipException with no message when the condition is false or the object is
 * null.
 */
using System;

using Math = System.Math;
using StringBuilder = System.Text.StringBuilder;
using StringBuffer = System.Text.StringBuilder;
using StringReader = System.IO.StringReader;
using StringWriter = System.IO.StringWriter;
using Stack = java.util.Stack;
using TreeSet = java.util.TreeSet;
using elmevio.reportschema;
using ReportSchema = elmevio.reportschema.document.ReportSchema;
namespace elmevio.manip.impl.err
{
	
	
	public class ManipErrors
	{
		public ManipErrors()
		{
		}
		
		public static java.lang.Error wrongData()
		{
			throw new ManipException();
		}
		
		public static java.lang.Error internalError()
		{
			throw new ManipException("INTERNAL MANIP ERROR !!!!!");
		}
		
		public static java.lang.Error inconsistentSchema()
		{
			throw new ManipException("INCONSISTENT SCHEMA !!!!!");
		}
		
		public static java.lang.Error notYetImplemented()
		{
			throw new ManipException("Not yet implemented :(");
		}
		
		public static void  checkData(bool b)
		{
			if (!b)
			{
				throw new ManipException();
			}
		}
		
		public static void  errN(System.Object objOrNull)
		{
			if (objOrNull == null)
			{
				throw new ManipException();
			}
		}
	}
}
