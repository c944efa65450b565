/*
 * Declares, as a Java interface, operations on sbyte[] images. Most take and return byte arrays,
 * ldxstd and ldxsto build an array from strings, and ldxdts turns one into a string. Every method
 * is marked as throwing java.sql.SQLException, so callers must handle that on each call.
 */
using System;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	/// <summary>
	/// Date arithmetic and formatting on the 7-byte DATE image; LdxLibServer implements it.
	/// </summary>
	[JavaInterface]
	public interface LdxLib
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] ldxadm(sbyte[] param0, int param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] ldxads(sbyte[] param0, int param1, int param2);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		int ldxchk(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] ldxdfd(int param0, int param1);
		/// <summary>
		/// Returns nothing, so its results can only reach the caller through the two int arrays it
		/// is given.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void ldxdtd(sbyte[] param0, int[] param1, int[] param2);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String ldxdts(sbyte[] param0, System.String param1, System.String param2);
		/// <summary>
		/// This overload takes its second argument as a byte array rather than as a string.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String ldxdts(sbyte[] param0, sbyte[] param1, System.String param2);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] ldxdyf(sbyte[] param0);
		/// <summary>
		/// Like ldxdtd, this returns void and can only report back through its int arrays.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void ldxftd(sbyte[] param0, int[] param1, int[] param2);
		/// <summary>
		/// Takes no input, so whatever it returns comes from the implementation alone.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] ldxgdt();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] ldxldd(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] ldxnxd(sbyte[] param0, int param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] ldxrnd(sbyte[] param0, System.String param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] ldxsbm(sbyte[] param0, sbyte[] param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] ldxstd(System.String param0, System.String param1, System.String param2);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] ldxsto(System.String param0, System.String param1);
		/// <summary>
		/// Compares nothing itself and returns void, so callers read its results from the two int
		/// arrays it is given.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void ldxsub(sbyte[] param0, sbyte[] param1, int[] param2, int[] param3);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] ldxtrn(sbyte[] param0, System.String param1);
	}
}
