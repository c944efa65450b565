/*
 * Declares an object-keyed store of client data: getClientData reads an entry, setClientData
 * writes one and removeClientData deletes one, and each returns an object.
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
	
	public interface ClientDataSupport
	{
		
		System.Object getClientData(System.Object param0);
		
		System.Object setClientData(System.Object param0, System.Object param1);
		
		System.Object removeClientData(System.Object param0);
	}
}
