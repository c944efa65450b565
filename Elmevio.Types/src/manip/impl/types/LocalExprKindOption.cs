/*
 * Tagged union of two cases: variant 0 carries a LocalExprKindWithPos and variant 1 carries an
 * ExprErrorDescr, both stored in one object field. Only the factory methods call the private
 * constructor, and each factory fixes the tag, so the tag and the payload type always agree.
 * Callers test with isExpr or isError before unpacking with asExpr or asError, which throw if
 * asked for the other case.
 */
namespace elmevio.manip.impl.types
{
	using System;

	using ImmObject = schema.runtime.datatypes.ImmObject;

	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

	using SchemaException = schema.runtime.err.SchemaException;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LocalExprKindOption : ImmObject
	{
		private const int TYPE_HASH = 1905571113;

		private int hash;

		
		/// <summary>
		/// 0 for expr, 1 for error; set only by the factories.
		/// </summary>
		private readonly int variant;
		private readonly object value;

		
		private LocalExprKindOption(int variant, object value) 
		{
			this.hash = 0;

			// Rejects a null payload for both variants.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		
		public static LocalExprKindOption createExpr(LocalExprKindWithPos value) 
		{
			return new LocalExprKindOption(0, value);
		}

		public static LocalExprKindOption createError(elmevio.manip.intf.types.ExprErrorDescr value)
		{
			return new LocalExprKindOption(1, value);
		}

		
		// utility methods
		public static LocalExprKindOption mkExpr(elmevio.reportschema.document.NewLocalExprKind localExprKind, int ix)
		{
			// Shortcut that wraps a kind and an index into a LocalExprKindWithPos and tags it as
			// expr.
			return createExpr( LocalExprKindWithPos.create(localExprKind, ix));
		}
		
		
		public virtual  bool isExpr()
		{
			return this.variant == 0;
		}

		public virtual  LocalExprKindWithPos asExpr()
		{
			// Throws a SchemaException if this holds an error, so test isExpr first.
			SchemaException.ensure(this.isExpr());
			return (LocalExprKindWithPos)this.value;
		}
		
		public virtual  bool isError()
		{
			return this.variant == 1;
		}

		public virtual  elmevio.manip.intf.types.ExprErrorDescr asError()
		{
			SchemaException.ensure(this.isError());
			return (elmevio.manip.intf.types.ExprErrorDescr)this.value;
		}
 

		public virtual void match()
		{
			// Only checks that the tag is one of the two known variants and throws through
			// Err.errM otherwise.
			if (this.isExpr()) ; else
			if (this.isError()) ;		else throw ocean.common.Err.errM(this);
		}

		public virtual void matchUnpack()
		{
			if (this.isExpr())
				this.asExpr();
			else
			if (this.isError())
				this.asError();
			else
			    throw ocean.common.Err.errM(this);
		}

		public override string ToString()
		{
			string s;
			if (this.isExpr())
				s = "expr(" + this.asExpr() + ")";
			else
			if (this.isError())
				s = "error(" + this.asError() + ")";
			else
			throw SchemaException.err();
			return s;
		}

		public virtual bool eq(LocalExprKindOption obj)
		{
			// Tags must match first, then payloads are compared with Equals, which on
			// LocalExprKindWithPos routes to its field-by-field eq.
			return obj != null && ( this == obj ||  this.variant == obj.variant && 
			(this.value == null ? obj.value == null : this.value.Equals(obj.value)));
		}

		public override bool Equals(object obj)
		{
			return obj is LocalExprKindOption && this.eq((LocalExprKindOption)obj);
		}

		public override int GetHashCode()
		{
			// Lazily computing hash-code.
			if (this.hash == 0)
			{
				// Seed depends on the tag: variant 0 gives 0*(-79)+1601 = 1601 and variant 1 gives
				// 1*(-78)+1601 = 1523, so equal payloads under different tags start from different
				// seeds.
				int h = this.variant * (this.variant-79) + 1601;

				if (this.value != null)
				{
					Object v = this.value;
					// String payloads use the vjsharp string hash; any other payload uses its own
					// GetHashCode.
					h ^= v is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)v) : v.GetHashCode();
				}
				else h ^= TYPE_HASH;
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}
	}
	
}
