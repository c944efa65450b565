/*
 * Declares six members that take and return byte arrays and ints, leaving all behaviour to
 * whatever implements the interface.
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
	/// <summary>
	/// None of these members declares a thrown exception.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface C07
	{
		
		int takeSessionKey(sbyte[] param0, sbyte[] param1);
		
		void  renew();
		
		/// <summary>
		/// Returns only a bool, so a caller learns whether the two arrays match but not where they
		/// differ.
		/// </summary>
		bool compare(sbyte[] param0, sbyte[] param1);
		
		sbyte[] compute(sbyte[] param0, int param1);
		
		void  init(sbyte[] param0, sbyte[] param1);
		
		int size();
	}
}
