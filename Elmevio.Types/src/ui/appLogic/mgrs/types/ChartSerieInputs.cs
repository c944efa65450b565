/*
 * Bundles three inputs into one immutable value: a name and an expression, both StringInput, and a
 * ChartAlphaFillInput fill. create and each setter check that the argument is not null, then build
 * a fresh object through the private constructor, copying the fields not being replaced. No method
 * changes the fields of an existing instance other than the hash cache. Equals and eq compare the
 * three fields in turn using each field type's own eq. GetHashCode folds the three field hashes
 * into one value that it computes once and caches.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.ui.appLogic.mgrs.types
{
	using schema.runtime.datatypes;
	
	public class ChartSerieInputs : ImmObject
	{/* Creation of a ChartSerieInputs.
	   */
		private ChartSerieInputs(elmevio.ui.appLogic.dialog.types.StringInput name, elmevio.ui.appLogic.dialog.types.StringInput expr, elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput fill)
		{
			// Zero means no hash is cached yet.
			hash = 0;
			this.name = name;
			this.expr = expr;
			this.fill = fill;
		}
		public static elmevio.ui.appLogic.mgrs.types.ChartSerieInputs create(elmevio.ui.appLogic.dialog.types.StringInput name, elmevio.ui.appLogic.dialog.types.StringInput expr, elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput fill)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(expr != null);
			SchemaException.ensure(fill != null);
			ChartSerieInputs result = new elmevio.ui.appLogic.mgrs.types.ChartSerieInputs(name, expr, fill);
			return result;
		}
		public virtual elmevio.ui.appLogic.dialog.types.StringInput getName()
		{
			elmevio.ui.appLogic.dialog.types.StringInput result = name;
			return result;
		}
		public virtual elmevio.ui.appLogic.dialog.types.StringInput getExpr()
		{
			elmevio.ui.appLogic.dialog.types.StringInput result = expr;
			return result;
		}
		public virtual elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput getFill()
		{
			elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput result = fill;
			return result;
		}
		public virtual elmevio.ui.appLogic.mgrs.types.ChartSerieInputs setName(elmevio.ui.appLogic.dialog.types.StringInput name)
		{
			SchemaException.ensure(name != null);
			// Keeps the current expr and fill and replaces only the name; setExpr and setFill
			// follow the same pattern for their own fields.
			ChartSerieInputs result = new elmevio.ui.appLogic.mgrs.types.ChartSerieInputs(name, expr, fill);
			return result;
		}
		public virtual elmevio.ui.appLogic.mgrs.types.ChartSerieInputs setExpr(elmevio.ui.appLogic.dialog.types.StringInput expr)
		{
			SchemaException.ensure(expr != null);
			ChartSerieInputs result = new elmevio.ui.appLogic.mgrs.types.ChartSerieInputs(name, expr, fill);
			return result;
		}
		public virtual elmevio.ui.appLogic.mgrs.types.ChartSerieInputs setFill(elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput fill)
		{
			SchemaException.ensure(fill != null);
			ChartSerieInputs result = new elmevio.ui.appLogic.mgrs.types.ChartSerieInputs(name, expr, fill);
			return result;
		}
		public override bool Equals(System.Object obj)
		{
			bool result = (obj is ChartSerieInputs && eq((ChartSerieInputs) obj));
			return result;
		}
		// Structure equality on all immutable objects
		public virtual bool eq(ChartSerieInputs obj)
		{
			// obj is constant - no postconditions
			bool result;
			// The object instance itself
			// All members are equal
			if (obj == null)
				result = false;
			else if (this == obj)
				result = true;
			else
				result = (ChartSerieInputs.eqName(this, obj)
					&& ChartSerieInputs.eqExpr(this, obj)
					&& ChartSerieInputs.eqFill(this, obj));
			return result;
		}
		/// <summary>
		/// eq calls this first, and because the &amp;&amp; chain stops at the first false, a
		/// differing name means expr and fill are never compared. The null branch cannot be reached
		/// through create or the setters, which all reject null, so the comparison comes from
		/// StringInput.eq.
		/// </summary>
		private static bool eqName(ChartSerieInputs o1, ChartSerieInputs o2)
		{
			elmevio.ui.appLogic.dialog.types.StringInput name1 = o1.getName();
			elmevio.ui.appLogic.dialog.types.StringInput name2 = o2.getName();
			bool result;
			if (name1 == null)
				result = (name2 == null);
			else
				result = (name2 != null
					&& name1.eq(name2));
			return result;
		}
		private static bool eqExpr(ChartSerieInputs o1, ChartSerieInputs o2)
		{
			elmevio.ui.appLogic.dialog.types.StringInput expr1 = o1.getExpr();
			elmevio.ui.appLogic.dialog.types.StringInput expr2 = o2.getExpr();
			bool result;
			if (expr1 == null)
				result = (expr2 == null);
			else
				result = (expr2 != null
					&& expr1.eq(expr2));
			return result;
		}
		private static bool eqFill(ChartSerieInputs o1, ChartSerieInputs o2)
		{
			elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput fill1 = o1.getFill();
			elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput fill2 = o2.getFill();
			bool result;
			if (fill1 == null)
				result = (fill2 == null);
			else
				result = (fill2 != null
					&& fill1.eq(fill2));
			return result;
		}
		//  General ToString
		public override System.String ToString()
		{
			// Each field is appended through StringBuffer.append, giving a form such as {name=...,
			// expr=..., fill=...}.
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("name=");
			buffer.append(getName());
			buffer.append(", ");
			buffer.append("expr=");
			buffer.append(getExpr());
			buffer.append(", ");
			buffer.append("fill=");
			buffer.append(getFill());
			buffer.append("}");
			System.String result = buffer.ToString();
			return result;
		}
		public override int GetHashCode()
		{
			// Calls GetHashCode on each field directly, which relies on create and the setters
			// having rejected null fields.
			if (hash == 0) {
				int h = elmevio.ui.appLogic.mgrs.types.ChartSerieInputs.TYPE_HASH;
				h = h ^ (name.GetHashCode() + -605825061);
				h = h ^ (expr.GetHashCode() + -606070971);
				h = h ^ (fill.GetHashCode() + -606055725);
				// A combined value of 0 is replaced by TYPE_HASH, so the cache check above does
				// not treat a computed hash as missing.
				hash = h!=0 ? h: elmevio.ui.appLogic.mgrs.types.ChartSerieInputs.TYPE_HASH;
			}
			int result = hash;
			return result;
		}
		//  General CLONE
		public virtual object MemberwiseClone()
		{
			// base.MemberwiseClone makes a shallow copy: the three field references and the cached
			// hash are carried over, not duplicated.
			ChartSerieInputs copy = (ChartSerieInputs) base.MemberwiseClone();
			return copy;
		}
		
		private static readonly int TYPE_HASH = 2093993959;
		private int hash;
		
		private readonly elmevio.ui.appLogic.dialog.types.StringInput name;
		private readonly elmevio.ui.appLogic.dialog.types.StringInput expr;
		private readonly elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput fill;
	}
}
