/*
 * Declares 21 int constants and five methods: a and c take two sbyte arrays, d and e each map one
 * sbyte array to another, and b returns an int.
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
	public interface C10
	{
		/// <summary>
		/// The constants are distinct and typed int, so values above 127, such as 220 and 256, keep
		/// their value.
		/// </summary>
		public const int f = (220);
		public const int g = (256);
		public const int h = (0);
		public const int i = (4);
		public const int j = (1);
		public const int k = (223);
		public const int l = (222);
		public const int m = (128);
		public const int n = (56);
		public const int o = (2);
		public const int p = (142);
		public const int q = (141);
		public const int r = (211);
		public const int s = (210);
		public const int t = (140);
		public const int u = (40);
		public const int v = (143);
		public const int w = (3);
		public const int x = (213);
		public const int y = (212);
		public const int z = (221);
		
		/// <summary>
		/// Every method except b declares C06 as a checked exception.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/aso/C06;")]
		void  a(sbyte[] param0, sbyte[] param1);
		
		int b();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/aso/C06;")]
		void  c(sbyte[] param0, sbyte[] param1);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/aso/C06;")]
		sbyte[] d(sbyte[] param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/aso/C06;")]
		sbyte[] e(sbyte[] param0);
	}
}
