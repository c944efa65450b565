/*
 * Presents an accessor row array as a sequence of per-row DataContexts that share one environment
 * and one formula flag.
 */
namespace elmevio.sybelia.data
{
	using System;
	using elmevio.sybelia.data.expr;
	using elmevio.reportschema.document;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	/// <summary>Two dimensinal matrix of data and environment, pure immutable values.
	/// Different than DocumentRow, Guarantees rowNr(0) == EXPR.FIRST_ROW. Each row of data has its row number.
	/// </summary>
	public class DataContextArray
	{
		private readonly DataAccessor.Array dcarr;
		
		private readonly ExprEnv @base;
		
		private readonly bool showFormulas;
		public DataContextArray(DataAccessor.Array arr, ExprEnv env, bool showFormulas)
		{
			// The shared environment is given the total row count once, so every row context can
			// see it.
			this.@base = env.setRowsCount(arr.size());
			this.showFormulas = showFormulas;
			this.dcarr = arr;
		}
		
		public virtual DataContext get(int i)
		{
			// Row numbers start at one: index 0 gets row number 1 and index 4 gets row number 5.
			// Each call builds a new context, and nothing is cached per row.
			return DataContext.create(this.dcarr.get(i), this.@base.setRowNr(i + 1), this.showFormulas);
		}
		
		public virtual int size()
		{
			return this.dcarr.size();
		}
		[JavaFlags(0x408004)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object tempObject;
			tempObject = base.MemberwiseClone();
			return tempObject;
		}
		[JavaFlags(0x408001)]
		public override System.String ToString()
		{
			System.String tempObject;
			tempObject = ObjectImpl.jloToString(this);
			return tempObject;
		}
	}
}
