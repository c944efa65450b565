/*
 * Declares a factory that builds a SchemaObject for a kind code. The seven kinds are the
 * consecutive constants 0 to 6, from ADDR to DB_SERVICE.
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
using oracle.net.nt;
namespace oracle.net.TNSAddress
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface SchemaObjectFactoryInterface
	{
		public const int ADDR = (0);
		public const int ADDR_LIST = (1);
		public const int DESC = (2);
		public const int DESC_LIST = (3);
		public const int ALIAS = (4);
		public const int SERVICE = (5);
		public const int DB_SERVICE = (6);
		
		SchemaObject create(int param0);
	}
}
