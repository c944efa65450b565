/*
 * Immutable value describing a function call for the planner: a FunctionRef, the alias it goes by,
 * its argument expressions (CExprs) and a Columns set of marks. create checks every field for
 * null, and each setX returns a fresh copy with one field replaced, so an instance never changes
 * after construction and none of its fields is null. Equality and hashing go field by field, and
 * the hash is computed once and then cached.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using System;
	using ocean.common;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query;

	
	public class DbFunction : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Cached hash code. 0 means it has not been computed yet, which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash = 0;
		public virtual elmevio.odl.intf.types.erschema.FunctionRef getFunc()
		{
			elmevio.odl.intf.types.erschema.FunctionRef result = func;
			return result;
		}
		public virtual string getFunctionAlias()
		{
			string result = functionAlias;
			return result;
		}
		public virtual CExprs getArgs()
		{
			CExprs result = args;
			return result;
		}
		public virtual Columns getMarks()
		{
			Columns result = marks;
			return result;
		}
		/// <summary>
		/// Returns a new instance with only func replaced and leaves the receiver unchanged. The
		/// null check lives here because the private constructor does not check.
		/// </summary>
		public virtual DbFunction setFunc(elmevio.odl.intf.types.erschema.FunctionRef func)
		{
			schema.runtime.err.SchemaException.ensure(func != null);
			DbFunction result = new DbFunction(func, this.functionAlias, this.args, this.marks);
			return result;
		}
		public virtual DbFunction setFunctionAlias(string functionAlias)
		{
			schema.runtime.err.SchemaException.ensure(functionAlias != null);
			DbFunction result = new DbFunction(this.func, functionAlias, this.args, this.marks);
			return result;
		}
		public virtual DbFunction setArgs(CExprs args)
		{
			schema.runtime.err.SchemaException.ensure(args != null);
			DbFunction result = new DbFunction(this.func, this.functionAlias, args, this.marks);
			return result;
		}
		public virtual DbFunction setMarks(Columns marks)
		{
			schema.runtime.err.SchemaException.ensure(marks != null);
			DbFunction result = new DbFunction(this.func, this.functionAlias, this.args, marks);
			return result;
		}
		/// <summary>
		/// Called only from create and the setters, which do the null checks, so the fields stored
		/// here are never null.
		/// </summary>
		private DbFunction(elmevio.odl.intf.types.erschema.FunctionRef func, string functionAlias, CExprs args, Columns marks)
		{
			this.func = func;
			this.functionAlias = functionAlias;
			this.args = args;
			this.marks = marks;
		}
		public static DbFunction create(elmevio.odl.intf.types.erschema.FunctionRef func, string functionAlias, CExprs args, Columns marks)
		{
			schema.runtime.err.SchemaException.ensure(func != null);
			schema.runtime.err.SchemaException.ensure(functionAlias != null);
			schema.runtime.err.SchemaException.ensure(args != null);
			schema.runtime.err.SchemaException.ensure(marks != null);
			DbFunction result = new DbFunction(func, functionAlias, args, marks);
			return result;
		}
		public override bool Equals(object obj)
		{
			// Any other type, or null, compares unequal without reaching eq.
			bool result = (obj is DbFunction) ? eq((DbFunction) obj):false;
			return result;
		}
		public virtual bool eq(DbFunction obj)
		{
			// Reference equality short-cuts first. Otherwise all four fields must match, and &&
			// stops at the first mismatch.
			return (this==obj)
					? true
					: obj == null
						? false
						: DbFunction.eqFunc(this, obj) && DbFunction.eqFunctionAlias(this, obj) && DbFunction.eqArgs(this, obj) && DbFunction.eqMarks(this, obj);
		}
		private static bool eqFunc(DbFunction o1, DbFunction o2)
		{
			elmevio.odl.intf.types.erschema.FunctionRef lft = o1.getFunc();
			elmevio.odl.intf.types.erschema.FunctionRef rht = o2.getFunc();
			// Null-safe comparison: two nulls are equal and one null is not. With the create and
			// setter checks, both sides are non-null in practice.
			bool result = lft == null
						? (rht == null)
						: (rht == null)
							? false
							: lft.eq(rht);
			return result;
		}
		private static bool eqFunctionAlias(DbFunction o1, DbFunction o2)
		{
			string lft = o1.getFunctionAlias();
			string rht = o2.getFunctionAlias();
			// Uses String.Equals, which is ordinal, so aliases that differ only in case are
			// unequal.
			bool result = lft == null
						? (rht == null)
						: (rht == null)
							? false
							: lft.Equals(rht);
			return result;
		}
		private static bool eqArgs(DbFunction o1, DbFunction o2)
		{
			CExprs lft = o1.getArgs();
			CExprs rht = o2.getArgs();
			bool result = lft == null
						? (rht == null)
						: (rht == null)
							? false
							: lft.eq(rht);
			return result;
		}
		private static bool eqMarks(DbFunction o1, DbFunction o2)
		{
			Columns lft = o1.getMarks();
			Columns rht = o2.getMarks();
			bool result = lft == null
						? (rht == null)
						: (rht == null)
							? false
							: lft.eq(rht);
			return result;
		}
		public override string ToString()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("func=");
			str.Append(getFunc());
			str.Append(", ");
			str.Append("functionAlias=");
			str.Append(getFunctionAlias());
			str.Append(", ");
			str.Append("args=");
			str.Append(getArgs());
			str.Append(", ");
			str.Append("marks=");
			str.Append(getMarks());
			str.Append("}");
			return str.ToString();
		}
		private static int TYPE_HASH = (int)-69311850;
		public override int GetHashCode()
		{
			// Fields are dereferenced directly, relying on the non-null rule kept by create and
			// the setters. Each field's hash plus its own offset is XORed into the running value.
			if (hash == 0)
			{
				int hc = TYPE_HASH;
				hc = ( hc ^ (func.GetHashCode() + (int) -606044140 ) );
				// The alias is hashed through StringImpl.hashCode, not String.GetHashCode.
				hc = ( hc ^ (com.ms.vjsharp.lang.StringImpl.hashCode(functionAlias) + (int) -937855480 ) );
				hc = ( hc ^ (args.GetHashCode() + (int) -606196179 ) );
				hc = ( hc ^ (marks.GetHashCode() + (int) -1601626122 ) );
				// If the XOR lands on 0, TYPE_HASH is stored instead. Otherwise the 0 sentinel
				// would force a recomputation on every call.
				hash = ( ( hc == 0 ) ? TYPE_HASH : hc );
			}
			return hash;
		}
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// base.MemberwiseClone makes a shallow copy, so the copy shares the field objects and
			// carries any cached hash along.
			return base.MemberwiseClone();
		}
		private elmevio.odl.intf.types.erschema.FunctionRef func;
		private string functionAlias;
		private CExprs args;
		private Columns marks;
	}
}
