/*
 * Names a set of one-byte function codes as sbyte constants, so each can be written or compared as
 * a single signed byte.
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
namespace oracle.jdbc.ttc7
{
	[com.ms.vjsharp.cor.JavaInterface]
	[com.ms.vjsharp.cor.JavaFlags(512)]
	public interface FunCodes
	{
		/// <summary>
		/// Every value here is distinct and below 128, so each fits a signed byte without wrapping.
		/// A new code above 127 would become a negative number.
		/// </summary>
		public const sbyte O3LOGA = (sbyte) (82);
		public const sbyte O3LOGON = (sbyte) (81);
		public const sbyte OVERSION = (sbyte) (59);
		public const sbyte OOPEN = (sbyte) (2);
		public const sbyte OCLOSE = (sbyte) (8);
		public const sbyte OCANCEL = (sbyte) (20);
		public const sbyte OALL7 = (sbyte) (71);
		public const sbyte OEXEC = (sbyte) (4);
		public const sbyte OCOMMIT = (sbyte) (14);
		public const sbyte OSQL7 = (sbyte) (74);
		public const sbyte ODSCRARR = (sbyte) (43);
		public const sbyte ODNY = (sbyte) (98);
		public const sbyte OKOD = (sbyte) (92);
		public const sbyte OROLLBACK = (sbyte) (15);
		public const sbyte OCOMON = (sbyte) (12);
		public const sbyte OCOMOFF = (sbyte) (13);
		public const sbyte OLOGOFF = (sbyte) (9);
		public const sbyte OLOBOPS = (sbyte) (96);
	}
}
