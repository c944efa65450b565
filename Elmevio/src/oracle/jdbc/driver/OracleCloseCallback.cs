/*
 * Declares two hooks around closing: beforeClose receives the connection and an object, while
 * afterClose receives only an object.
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
namespace oracle.jdbc.driver
{
	
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface OracleCloseCallback
	{
		
		void  beforeClose(OracleConnection param0, System.Object param1);
		
		void  afterClose(System.Object param0);
	}
}
