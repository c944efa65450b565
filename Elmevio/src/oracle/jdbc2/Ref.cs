/*
 * Declares a reference to a structured value that exposes only the name of its base SQL type.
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
namespace oracle.jdbc2
{
	
	[com.ms.vjsharp.cor.JavaInterface]
	public interface Ref
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getBaseTypeName();
	}
}
