/*
 * Declares one method that builds a message string from an int code and a string argument.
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
namespace oracle.net.ns
{
	
	[com.ms.vjsharp.cor.JavaInterface]
	public interface Message
	{
		
		System.String getMessage(int param0, System.String param1);
	}
}
