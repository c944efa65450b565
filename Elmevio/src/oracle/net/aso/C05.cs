/*
 * Declares seven parameterless members: a returns one sbyte, c and g return sbyte arrays, and b,
 * d, e and f return nothing.
 */
using java.awt;
using java.io;
using java.lang;
using java.lang.reflect;
using java.math;
using java.net;
using java.security;
using java.sql;
using java.util;
using java.util.zip;
namespace oracle.net.aso
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface C05
	{
		
		sbyte a();
		
		void  b();
		
		sbyte[] c();
		
		void  d();
		
		void  e();
		
		void  f();
		
		sbyte[] g();
	}
}
