/*
 * Implements LdxLib with every operation throwing UnsatisfiedLinkError with the same message. An
 * instance can be constructed, printed and cloned, but any ldx call fails at runtime. The error is
 * a java.lang.Error, not a SQLException, so handlers written for the SQLException that the
 * attributes declare do not catch it. None of the methods reads its arguments, so no argument or
 * null check happens before the throw.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	[JavaInterfaces("1;oracle/sql/LdxLib;"), JavaFlags(32)]
	public class LdxLibServer : LdxLib
	{
		/// <summary>
		/// Sets nothing up, since the class keeps no fields and every instance behaves the same.
		/// </summary>
		[JavaFlags(0)]
		public LdxLibServer()
		{
		}
		
        /// <summary>
        /// Gives the default Java object text through ObjectImpl.jloToString, as there is no field
        /// to show.
        /// </summary>
        [JavaFlags(4227072)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		
		
        /// <summary>
        /// ObjectImpl.clone runs first and may throw CloneNotSupportedException. Otherwise the
        /// result is a plain MemberwiseClone copy, which here has no fields to share.
        /// </summary>
        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// The array and the int are never read; the call throws before doing any work, like every
		/// method below.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual sbyte[] ldxadm(sbyte[] param0, int param1)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual sbyte[] ldxads(sbyte[] param0, int param1, int param2)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual int ldxchk(sbyte[] param0)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual sbyte[] ldxdfd(int param0, int param1)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		/// <summary>
		/// Neither int array is read or written, because the error is thrown first.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual void  ldxdtd(sbyte[] param0, int[] param1, int[] param2)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		/// <summary>
		/// Both ldxdts overloads, whose second argument is a String in one and a byte array in the
		/// other, throw the same error, so either overload gives the same result.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual System.String ldxdts(sbyte[] param0, System.String param1, System.String param2)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual System.String ldxdts(sbyte[] param0, sbyte[] param1, System.String param2)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual sbyte[] ldxdyf(sbyte[] param0)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual void  ldxftd(sbyte[] param0, int[] param1, int[] param2)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual sbyte[] ldxgdt()
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual sbyte[] ldxldd(sbyte[] param0)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual sbyte[] ldxnxd(sbyte[] param0, int param1)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual sbyte[] ldxrnd(sbyte[] param0, System.String param1)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual sbyte[] ldxsbm(sbyte[] param0, sbyte[] param1)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual sbyte[] ldxstd(System.String param0, System.String param1, System.String param2)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual sbyte[] ldxsto(System.String param0, System.String param1)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual void  ldxsub(sbyte[] param0, sbyte[] param1, int[] param2, int[] param3)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
		public virtual sbyte[] ldxtrn(sbyte[] param0, System.String param1)
		{
			java.lang.UnsatisfiedLinkError error = new java.lang.UnsatisfiedLinkError(" native method should be Static");
			throw error;
		}
	}
}
