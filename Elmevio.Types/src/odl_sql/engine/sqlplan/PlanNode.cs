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
		  /// Seed for the cached hash, and the stored value when the mix comes out as 0.
		  /// </summary>
		  private const int TYPE_HASH = 1933071595;
		  /// <summary>
		  /// Filled lazily by GetHashCode, with 0 meaning "not computed yet". It is not readonly,
		  /// but a recomputation always gives the same value because every field it reads is
		  /// readonly.
		  /// </summary>
		  private int hash;

		
			private readonly String dictRef;
			private readonly LevelId levelId;
			private readonly LevelId parentId;
			private readonly PlanVars vars;
			private readonly PlanErrors errors;
			private readonly PlanIdentVars identVars;
			private readonly PlanIters iters;
			private readonly PlanSortOrder sortOrder;

		/// <summary>
		/// Performs no checks. Callers (create and the setters) validate first, so every field
		/// except parentId is non-null.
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
		/// The only public way to build a node. parentIdOrNull is the one argument allowed to be
		/// null; every other null fails SchemaException.ensure.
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
			PlanNode _b = new PlanNode(dictRef,levelId,parentIdOrNull,vars,errors,identVars,iters,sortOrder);
			return _b;
		}

		public virtual String getDictRef()
		{
			String _b = dictRef;
			return _b;
		} //getDictRef

		public virtual LevelId getLevelId()
		{
			LevelId _b = levelId;
			return _b;
		} //getLevelId

		public virtual LevelId tryGetParentId()
		{
			LevelId _b = parentId;
			return _b;
		} //tryGetParentId

		public virtual PlanVars getVars()
		{
			PlanVars _b = vars;
			return _b;
		} //getVars

		public virtual PlanErrors getErrors()
		{
			PlanErrors _b = errors;
			return _b;
		} //getErrors

		public virtual PlanIdentVars getIdentVars()
		{
			PlanIdentVars _b = identVars;
			return _b;
		} //getIdentVars

		public virtual PlanIters getIters()
		{
			PlanIters _b = iters;
			return _b;
		} //getIters

		public virtual PlanSortOrder getSortOrder()
		{
			PlanSortOrder _b = sortOrder;
			return _b;
		} //getSortOrder

		public virtual PlanNode setDictRef(String dictRef)
		{
			  SchemaException.ensure(dictRef!=null);
			// Each setter builds a fresh node with one field replaced and the hash reset to 0.
			// This node is left unchanged.
			PlanNode _b = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return _b;
		} //setDictRef

		public virtual PlanNode setLevelId(LevelId levelId)
		{
			SchemaException.ensure(levelId!=null);
			PlanNode _b = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return _b;
		} //setLevelId

		/// <summary>
		/// Unlike the other setters, this one accepts null, matching parentIdOrNull in create.
		/// </summary>
		public virtual PlanNode setParentId(LevelId parentIdOrNull)
		{
			PlanNode _b = new PlanNode(dictRef,levelId,parentIdOrNull,vars,errors,identVars,iters,sortOrder);
			return _b;
		} //setParentId

		public virtual PlanNode setVars(PlanVars vars)
		{
			  SchemaException.ensure(vars!=null);
			PlanNode _b = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return _b;
		} //setVars

		public virtual PlanNode setErrors(PlanErrors errors)
		{
			  SchemaException.ensure(errors!=null);
			PlanNode _b = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return _b;
		} //setErrors

		public virtual PlanNode setIdentVars(PlanIdentVars identVars)
		{
			  SchemaException.ensure(identVars!=null);
			PlanNode _b = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return _b;
		} //setIdentVars

		public virtual PlanNode setIters(PlanIters iters)
		{
			  SchemaException.ensure(iters!=null);
			PlanNode _b = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return _b;
		} //setIters

		public virtual PlanNode setSortOrder(PlanSortOrder sortOrder)
		{
			  SchemaException.ensure(sortOrder!=null);
			PlanNode _b = new PlanNode(dictRef,levelId,parentId,vars,errors,identVars,iters,sortOrder);
			return _b;
		} //setSortOrder

		/// <summary>
		/// Compares this with specified object.
		/// </summary>
		public override bool Equals(Object obj)
		{

			int _t0;
			if (!(obj is PlanNode) || !eq((PlanNode) obj))
			{
				_t0 = 0;
			}
			else
			{
				_t0 = 1;
			}
			bool _b = _t0 != 0;
			return _b;
		} //Equals

		/// <summary>
		/// Compares this with specified object.
		/// </summary>
		public virtual bool eq(PlanNode obj)
		{
			  // A null argument gives false. The same instance gives true without comparing
			  // fields.
			  bool _b;
			if (obj == null)
			{
				_b = false;
			}
			else if (this == obj)
			{
				_b = true;
			}
			else
			{
				int _t1;
				// Fields are compared in this order, and the || chain stops at the first mismatch.
				if (!eqDictRef(this, obj) || !eqLevelId(this, obj) || !eqParentId(this, obj) || !eqVars(this, obj) || !eqErrors(this, obj) || !eqIdentVars(this, obj) || !eqIters(this, obj) || !eqSortOrder(this, obj))
				{
					_t1 = 0;
				}
				else
				{
					_t1 = 1;
				}
				_b = _t1 != 0;
			}
			return _b;
		} //eq

		private static bool eqDictRef(PlanNode o1,PlanNode o2)
		{
			// Strings are compared by content through StringImpl.equals, and two null references
			// count as equal.
			String _l2 = o1.getDictRef();
			String _l3 = o2.getDictRef();
			int _t2;
			if (_l2 == null)
			{
				if (_l3 != null)
				{
					_t2 = 0;
				}
				else
				{
					_t2 = 1;
				}
			}
			else if (_l3 == null || !com.ms.vjsharp.lang.StringImpl.equals(_l2, _l3))
			{
				_t2 = 0;
			}
			else
			{
				_t2 = 1;
			}
			bool _b = _t2 != 0;
			return _b;
		} //eqDictRef

		private static bool eqLevelId(PlanNode o1,PlanNode o2)
		{
			LevelId _l4 = o1.getLevelId();
			LevelId _l5 = o2.getLevelId();
			int _t3;
			if (_l4 == null)
			{
				if (_l5 != null)
				{
					_t3 = 0;
				}
				else
				{
					_t3 = 1;
				}
			}
			else if (_l5 == null || !_l4.eq(_l5))
			{
				_t3 = 0;
			}
			else
			{
				_t3 = 1;
			}
			bool _b = _t3 != 0;
			return _b;
		} //eqLevelId

		private static bool eqParentId(PlanNode o1,PlanNode o2)
		{
			// parentId may be null. Two nodes without a parent are equal, and a null parent never
			// equals a set one.
			LevelId _l6 = o1.tryGetParentId();
			LevelId _l7 = o2.tryGetParentId();
			int _t4;
			if (_l6 == null)
			{
				if (_l7 != null)
				{
					_t4 = 0;
				}
				else
				{
					_t4 = 1;
				}
			}
			else if (_l7 == null || !_l6.eq(_l7))
			{
				_t4 = 0;
			}
			else
			{
				_t4 = 1;
			}
			bool _b = _t4 != 0;
			return _b;
		} //eqParentId

		private static bool eqVars(PlanNode o1,PlanNode o2)
		{
			PlanVars _l8 = o1.getVars();
			PlanVars _l9 = o2.getVars();
			int _t5;
			if (_l8 == null)
			{
				if (_l9 != null)
				{
					_t5 = 0;
				}
				else
				{
					_t5 = 1;
				}
			}
			else if (_l9 == null || !_l8.eq(_l9))
			{
				_t5 = 0;
			}
			else
			{
				_t5 = 1;
			}
			bool _b = _t5 != 0;
			return _b;
		} //eqVars

		private static bool eqErrors(PlanNode o1,PlanNode o2)
		{
			PlanErrors _l10 = o1.getErrors();
			PlanErrors _l11 = o2.getErrors();
			int _t6;
			if (_l10 == null)
			{
				if (_l11 != null)
				{
					_t6 = 0;
				}
				else
				{
					_t6 = 1;
				}
			}
			else if (_l11 == null || !_l10.eq(_l11))
			{
				_t6 = 0;
			}
			else
			{
				_t6 = 1;
			}
			bool _b = _t6 != 0;
			return _b;
		} //eqErrors

		private static bool eqIdentVars(PlanNode o1,PlanNode o2)
		{
			PlanIdentVars _l12 = o1.getIdentVars();
			PlanIdentVars _l13 = o2.getIdentVars();
			int _t7;
			if (_l12 == null)
			{
				if (_l13 != null)
				{
					_t7 = 0;
				}
				else
				{
					_t7 = 1;
				}
			}
			else if (_l13 == null || !_l12.eq(_l13))
			{
				_t7 = 0;
			}
			else
			{
				_t7 = 1;
			}
			bool _b = _t7 != 0;
			return _b;
		} //eqIdentVars

		private static bool eqIters(PlanNode o1,PlanNode o2)
		{
			PlanIters _l14 = o1.getIters();
			PlanIters _l15 = o2.getIters();
			int _t8;
			if (_l14 == null)
			{
				if (_l15 != null)
				{
					_t8 = 0;
				}
				else
				{
					_t8 = 1;
				}
			}
			else if (_l15 == null || !_l14.eq(_l15))
			{
				_t8 = 0;
			}
			else
			{
				_t8 = 1;
			}
			bool _b = _t8 != 0;
			return _b;
		} //eqIters

		private static bool eqSortOrder(PlanNode o1,PlanNode o2)
		{
			PlanSortOrder _l16 = o1.getSortOrder();
			PlanSortOrder _l17 = o2.getSortOrder();
			int _t9;
			if (_l16 == null)
			{
				if (_l17 != null)
				{
					_t9 = 0;
				}
				else
				{
					_t9 = 1;
				}
			}
			else if (_l17 == null || !_l16.eq(_l17))
			{
				_t9 = 0;
			}
			else
			{
				_t9 = 1;
			}
			bool _b = _t9 != 0;
			return _b;
		} //eqSortOrder

		/// <summary>
		/// Returns a string representation of this.
		/// </summary>
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("dictRef=");
			buf.append(getDictRef());
			buf.append(", ");
			buf.append("levelId=");
			buf.append(getLevelId());
			buf.append(", ");
			buf.append("parentId=");
			// A missing parent is printed as "null".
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
			String _b = buf.ToString();
			return _b;
		} //toString

		/// <summary>
		/// Returns hash code for this.
		/// </summary>
		public override int GetHashCode()
		{
			// Computed once and cached. A mix of 0 is stored as TYPE_HASH instead, so 0 keeps
			// meaning "not yet computed" and the work is not repeated on every call.
			if (hash == 0)
			{
				int _ihash = TYPE_HASH;
				// Each field adds its own constant to its hash, and the result is XORed in.
				// dictRef uses the Java string hash, which fits comparison by content in
				// eqDictRef.
				_ihash ^= com.ms.vjsharp.lang.StringImpl.hashCode(dictRef) + -746589779;
				_ihash ^= levelId.GetHashCode() + 1961079919;
				// A null parentId contributes only the constant. A parent whose hash is 0 gives 0
				// + -324221771, the same value, yet the two nodes are not equal.
				_ihash ^= parentId != null ? parentId.GetHashCode() + -324221771 : -324221771;
				_ihash ^= vars.GetHashCode() + -605586564;
				_ihash ^= errors.GetHashCode() + 1675868347;
				_ihash ^= identVars.GetHashCode() + 849490156;
				_ihash ^= iters.GetHashCode() + -1604766453;
				_ihash ^= sortOrder.GetHashCode() + 736946432;
				hash = _ihash != 0 ? _ihash : TYPE_HASH;
			}
			int _b = hash;
			return _b;
		} //hashCode

		public virtual Object MemberwiseClone()
		  {
 			  com.ms.vjsharp.lang.ObjectImpl.clone(this);
			  // The shallow copy shares every field, including the cached hash.
			  object _b = base.MemberwiseClone();
			  return _b;
		  }
	} //PlanNode
} //namespace
