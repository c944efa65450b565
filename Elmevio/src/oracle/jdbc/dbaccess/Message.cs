/*
 * Declares one method that turns a string and an arbitrary object into a message string.
 */
using System;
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
namespace oracle.jdbc.dbaccess
{
	
	[com.ms.vjsharp.cor.JavaInterface]
	public interface Message
	{
		System.String msg(System.String param0, System.Object param1);
	}
}
