/*
 * An immutable record describing one plan node: a dictionary reference, a level id, an optional
 * parent level id, and its variables, errors, identity variables, iterators and sort order. New
 * nodes come from create, which checks every argument except the parent id for null. Each set*
 * method returns a new node with one field replaced and leaves the receiver unchanged. Equality
 * runs a per-field eq* helper for each field, and the hash is computed on first use and cached in
 * the only mutable field.
 */
namespace elmevio.odl_sql.engine.sqlplan
{
	using System;	/*IMPORT_JAVA*/
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	using StringBuffer = java.lang.StringBuffer;
	/// <summary>
	///---------------------------------
	///  PlanNode
	///---------------------------------
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PlanNode: ImmObject
	{
		  /// <summary>
		  /// Seed for the hash mix, and also the value stored when the mix comes out as zero, so a
		  /// computed hash is never zero.
		  /// </summary>
		  private const int TYPE_HASH = 1933071595;
		  /// <summary>
		  /// Hash cache where zero means not yet computed; unlike every other field it is not
		  /// readonly, because GetHashCode fills it on the first call.
		  /// </summary>
		  private int hash;

		
			private readonly String dictRef;
			private readonly LevelId levelId;
			/// <summary>
			/// The parent level id is the only field that create and setParentId accept as null;
			/// tryGetParentId returns it unchanged.
			/// </summary>
			private readonly LevelId parentId;
			private readonly PlanVars vars;
			private readonly PlanErrors errors;
			private readonly PlanIdentVars identVars;
			private readonly PlanIters iters;
			private readonly PlanSortOrder sortOrder;

		/// <summary>
		/// Stores the arguments without checks, so create and the set* methods do the null checks
		/// before calling it; hash starts at zero, so each new node computes its own hash.
		/// </summary>
		private PlanNode(String dictRef,LevelId levelId,LevelId parentId,PlanVars vars,PlanErrors errors,PlanIdentVars identVars,PlanIters iters,PlanSortOrder sortOrder)
		{
			hash = 0;
			 this.dictRef = dictRef;
			 this.levelId = levelId;
			 this.parentId = parentId;
			 this.vars = vars;
			 this.errors = errors;
			 this.identVars = identVars;
			 this.iters = iters;
			 this.sortOrder = sortOrder;
		}

		/// <summary>
		/// Each required argument is passed to SchemaException.ensure before the node is built,
		/// checked in parameter order; parentIdOrNull is the only argument with no check.
		/// </summary>
		public static PlanNode create(String dictRef,LevelId levelId,LevelId parentIdOrNull,PlanVars vars,PlanErrors errors,PlanIdentVars identVars,PlanIters iters,PlanSortOrder sortOrder)
		{
			  SchemaException.ensure(dictRef!=null);
			SchemaException.ensure(levelId!=null);
			SchemaException.ensure(vars!=null);
			SchemaException.ensure(errors!=null);
			SchemaException.ensure(identVars!=null);
			SchemaException.ensure(iters!=null);
			SchemaException.ensure(sortOrder!=null);
			PlanNode result = new PlanNode(dictRef,levelId,parentIdOrNull,vars,errors,identVars,iters,sortOrder);
			return result;
		}

		public virtual String getDictRef()
		{
			String result = dictRef;
			return result;
		} //getDictRef

		public virtual LevelId getLevelId()
		{
			LevelId result = levelId;
			return result;
		} //getLevelId

		public virtual LevelId tryGetParentId()
		{
			LevelId result = parentId;
			return result;
		} //tryGetParentId

		public virtual PlanVars getVars()
		{
			PlanVars result = vars;
			return result;
		} //getVars

		public virtual PlanErrors getErrors()
		{
			PlanErrors result = errors;
			return result;
		} //getErrors

		public virtual PlanIdentVars getIdentVars()
		{
			PlanIdentVars result = identVars;
			return result;
		} //getIdentVars

		public virtual PlanIters getIters()
		{
			PlanIters result = iters;
			return result;
		} //getIters

		public virtual PlanSortOrder getSortOrder()
		{
			PlanSortOrder result = sortOrder;
			return result;
		} //getSortOrder

		/// <summary>
		/// Each set* method copies all eight fields into a new node with just one replaced, so the
		/// receiver never changes and the new node starts with an empty hash cache.
		/// </summary>
		public virtual PlanNode setDictRef(String dictRef)
		{
			  SchemaException.ensure(dictRef!=null);
			PlanNode result = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return result;
		} //setDictRef

		public virtual PlanNode setLevelId(LevelId levelId)
		{
			SchemaException.ensure(levelId!=null);
			PlanNode result = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return result;
		} //setLevelId

		/// <summary>
		/// Unlike the other setters this one has no null check, so passing null gives a node with
		/// no parent.
		/// </summary>
		public virtual PlanNode setParentId(LevelId parentIdOrNull)
		{
			PlanNode result = new PlanNode(dictRef,levelId,parentIdOrNull,vars,errors,identVars,iters,sortOrder);
			return result;
		} //setParentId

		public virtual PlanNode setVars(PlanVars vars)
		{
			  SchemaException.ensure(vars!=null);
			PlanNode result = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return result;
		} //setVars

		public virtual PlanNode setErrors(PlanErrors errors)
		{
			  SchemaException.ensure(errors!=null);
			PlanNode result = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return result;
		} //setErrors

		public virtual PlanNode setIdentVars(PlanIdentVars identVars)
		{
			  SchemaException.ensure(identVars!=null);
			PlanNode result = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return result;
		} //setIdentVars

		public virtual PlanNode setIters(PlanIters iters)
		{
			  SchemaException.ensure(iters!=null);
			PlanNode result = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return result;
		} //setIters

		public virtual PlanNode setSortOrder(PlanSortOrder sortOrder)
		{
			  SchemaException.ensure(sortOrder!=null);
			PlanNode result = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return result;
		} //setSortOrder

		/// <summary>
		/// Compares this with specified object.
		/// </summary>
		public override bool Equals(Object obj)
		{

			int equal;
			// Anything that is not a PlanNode, null included, compares unequal; otherwise the
			// typed eq decides.
			if (!(obj is PlanNode) || !eq((PlanNode) obj))
			{
				equal = 0;
			}
			else
			{
				equal = 1;
			}
			bool result = equal != 0;
			return result;
		} //Equals

		/// <summary>
		/// Compares this with specified object.
		/// </summary>
		public virtual bool eq(PlanNode obj)
		{
			  bool result;
			// Null is unequal and the same instance is equal at once; only distinct nodes go
			// through the field-by-field comparison.
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
			{
				int equal;
				// Stops at the first field that differs, checking dictRef, levelId, parentId,
				// vars, errors, identVars, iters and sortOrder in that order.
				if (!eqDictRef(this, obj) || !eqLevelId(this, obj) || !eqParentId(this, obj) || !eqVars(this, obj) || !eqErrors(this, obj) || !eqIdentVars(this, obj) || !eqIters(this, obj) || !eqSortOrder(this, obj))
				{
					equal = 0;
				}
				else
				{
					equal = 1;
				}
				result = equal != 0;
			}
			return result;
		} //eq

		/// <summary>
		/// Each eq* helper counts two nulls as equal and null against non-null as unequal; non-null
		/// dictRef strings are compared by content through StringImpl.equals, while the other
		/// helpers call the field type's eq.
		/// </summary>
		private static bool eqDictRef(PlanNode o1,PlanNode o2)
		{
			String v1 = o1.getDictRef();
			String v2 = o2.getDictRef();
			int equal;
			// Only parentId can be null in nodes built by create and the setters, so for the other
			// fields this branch only guards against null.
			if (v1 == null)
			{
				if (v2 != null)
				{
					equal = 0;
				}
				else
				{
					equal = 1;
				}
			}
			else if (v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2))
			{
				equal = 0;
			}
			else
			{
				equal = 1;
			}
			bool result = equal != 0;
			return result;
		} //eqDictRef

		private static bool eqLevelId(PlanNode o1,PlanNode o2)
		{
			LevelId v1 = o1.getLevelId();
			LevelId v2 = o2.getLevelId();
			int equal;
			if (v1 == null)
			{
				if (v2 != null)
				{
					equal = 0;
				}
				else
				{
					equal = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				equal = 0;
			}
			else
			{
				equal = 1;
			}
			bool result = equal != 0;
			return result;
		} //eqLevelId

		private static bool eqParentId(PlanNode o1,PlanNode o2)
		{
			LevelId v1 = o1.tryGetParentId();
			LevelId v2 = o2.tryGetParentId();
			int equal;
			if (v1 == null)
			{
				if (v2 != null)
				{
					equal = 0;
				}
				else
				{
					equal = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				equal = 0;
			}
			else
			{
				equal = 1;
			}
			bool result = equal != 0;
			return result;
		} //eqParentId

		private static bool eqVars(PlanNode o1,PlanNode o2)
		{
			PlanVars v1 = o1.getVars();
			PlanVars v2 = o2.getVars();
			int equal;
			if (v1 == null)
			{
				if (v2 != null)
				{
					equal = 0;
				}
				else
				{
					equal = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				equal = 0;
			}
			else
			{
				equal = 1;
			}
			bool result = equal != 0;
			return result;
		} //eqVars

		private static bool eqErrors(PlanNode o1,PlanNode o2)
		{
			PlanErrors v1 = o1.getErrors();
			PlanErrors v2 = o2.getErrors();
			int equal;
			if (v1 == null)
			{
				if (v2 != null)
				{
					equal = 0;
				}
				else
				{
					equal = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				equal = 0;
			}
			else
			{
				equal = 1;
			}
			bool result = equal != 0;
			return result;
		} //eqErrors

		private static bool eqIdentVars(PlanNode o1,PlanNode o2)
		{
			PlanIdentVars v1 = o1.getIdentVars();
			PlanIdentVars v2 = o2.getIdentVars();
			int equal;
			if (v1 == null)
			{
				if (v2 != null)
				{
					equal = 0;
				}
				else
				{
					equal = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				equal = 0;
			}
			else
			{
				equal = 1;
			}
			bool result = equal != 0;
			return result;
		} //eqIdentVars

		private static bool eqIters(PlanNode o1,PlanNode o2)
		{
			PlanIters v1 = o1.getIters();
			PlanIters v2 = o2.getIters();
			int equal;
			if (v1 == null)
			{
				if (v2 != null)
				{
					equal = 0;
				}
				else
				{
					equal = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				equal = 0;
			}
			else
			{
				equal = 1;
			}
			bool result = equal != 0;
			return result;
		} //eqIters

		private static bool eqSortOrder(PlanNode o1,PlanNode o2)
		{
			PlanSortOrder v1 = o1.getSortOrder();
			PlanSortOrder v2 = o2.getSortOrder();
			int equal;
			if (v1 == null)
			{
				if (v2 != null)
				{
					equal = 0;
				}
				else
				{
					equal = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				equal = 0;
			}
			else
			{
				equal = 1;
			}
			bool result = equal != 0;
			return result;
		} //eqSortOrder

		/// <summary>
		/// Returns a string representation of this.
		/// </summary>
		public override String ToString()
		{
			// Writes name=value pairs in declaration order inside braces; a null parent id is
			// appended through StringBuffer and shows as null.
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("dictRef=");
			buf.append(getDictRef());
			buf.append(", ");
			buf.append("levelId=");
			buf.append(getLevelId());
			buf.append(", ");
			buf.append("parentId=");
			buf.append(tryGetParentId());
			buf.append(", ");
			buf.append("vars=");
			buf.append(getVars());
			buf.append(", ");
			buf.append("errors=");
			buf.append(getErrors());
			buf.append(", ");
			buf.append("identVars=");
			buf.append(getIdentVars());
			buf.append(", ");
			buf.append("iters=");
			buf.append(getIters());
			buf.append(", ");
			buf.append("sortOrder=");
			buf.append(getSortOrder());
			buf.append("}");
			String result = buf.ToString();
			return result;
		} //toString

		/// <summary>
		/// Returns hash code for this.
		/// </summary>
		public override int GetHashCode()
		{
			// Computed at most once per node; since the stored value is forced to be non-zero,
			// zero always means the cache is empty.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field's hash, plus a fixed offset for that field, is XORed into h, so two
				// fields with the same hash do not simply cancel each other out.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(dictRef) + -746589779;
				h ^= levelId.GetHashCode() + 1961079919;
				// A missing parent contributes only its offset, so nodes that have no parent still
				// hash the same way as each other.
				h ^= parentId != null ? parentId.GetHashCode() + -324221771 : -324221771;
				h ^= vars.GetHashCode() + -605586564;
				h ^= errors.GetHashCode() + 1675868347;
				h ^= identVars.GetHashCode() + 849490156;
				h ^= iters.GetHashCode() + -1604766453;
				h ^= sortOrder.GetHashCode() + 736946432;
				// If the XOR mix comes out as exactly 0, TYPE_HASH is stored instead, because a
				// stored 0 would make the next call compute the hash again.
				hash = h != 0 ? h : TYPE_HASH;
			}
			int result = hash;
			return result;
		} //hashCode

		/// <summary>
		/// Runs ObjectImpl.clone on this and then returns base.MemberwiseClone(), a shallow copy
		/// that shares every field, including the cached hash.
		/// </summary>
		public virtual Object MemberwiseClone()
		  {
 			  com.ms.vjsharp.lang.ObjectImpl.clone(this);
			  object result = base.MemberwiseClone();
			  return result;
		  }
	} //PlanNode
} //namespace
