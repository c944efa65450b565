namespace elmevio.odl_sql.engine.sqlplan
{
	using System;	/*IMPORT_JAVA*/
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ocean.common;
	using schema.runtime.@internal;
	using SchemaException = schema.runtime.err.SchemaException;
	using SqlErrorInfo = elmevio.odl.intf.types.datatypes.SqlErrorInfo;
	/// <summary>
	///---------------------------------
	///  PlanNodeExecRes
	///  Result of executing one plan node.
	///---------------------------------
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PlanNodeExecRes: ImmObject
	{
		  private const int TYPE_HASH = 1355179748;
		  private int hash;

		
			// static const part:

			private static readonly PlanNodeExecRes CONST_CONNECTIONERROR = new PlanNodeExecRes(0);

			// dynamic part:

			private readonly int variant;
			/// <summary>
			/// Payload: SqlErrorInfo for variant 1, RowsetWithPlanNode for variant 2, and null for
			/// variant 0 (connectionError).
			/// </summary>
			private readonly Object value;

		/// <summary>
		/// Used only for the variant without a payload. The other constructor rejects a null
		/// payload.
		/// </summary>
		private PlanNodeExecRes(int variant)
		{
			hash = 0;
			 this.variant = variant;
			value = null;
		}

		private PlanNodeExecRes(int variant,Object value)
		{
			hash = 0;
			  SchemaException.ensure(value!=null);
			 this.variant = variant;
			 this.value = value;
		}

		public static PlanNodeExecRes createConnectionError()
		{
			// Returns the shared static instance rather than building a new one.
			PlanNodeExecRes _b = CONST_CONNECTIONERROR;
			return _b;
		}

		public static PlanNodeExecRes createSqlError(SqlErrorInfo value)
		{
			// Variant numbers are 0 for connection error, 1 for SQL error and 2 for data. A null
			// value fails ensure in the constructor.
			PlanNodeExecRes _b = new PlanNodeExecRes(1,value);
			return _b;
		}

		public static PlanNodeExecRes createData(RowsetWithPlanNode value)
		{
			PlanNodeExecRes _b = new PlanNodeExecRes(2,value);
			return _b;
		}

		public static PlanNodeExecRes mkData(SqlRowsetDict rowset,PlanNode planNode)
		{
			PlanNodeExecRes _b = createData(RowsetWithPlanNode.create(rowset,planNode));
			return _b;
		} //mkData

		/// <summary>
		/// Is "connectionError" variant?
		/// </summary>
		public virtual bool isConnectionError()
		{
			int _t0;
			if (variant != 0)
			{
				_t0 = 0;
			}
			else
			{
				_t0 = 1;
			}
			bool _b = _t0 != 0;
			return _b;
		} //isConnectionError

		/// <summary>
		/// Is "sqlError" variant?
		/// </summary>
		public virtual bool isSqlError()
		{
			  bool _b = (variant == 1);
			  return _b;
		}

		/// <summary>
		/// As "sqlError" variant.
		/// </summary>
		public virtual SqlErrorInfo asSqlError()
		{
			// Called on another variant, this fails ensure instead of attempting the cast.
			SchemaException.ensure(isSqlError());
			SqlErrorInfo _b = (SqlErrorInfo)value;
			return _b;
		} //asSqlError

		/// <summary>
		/// Is "data" variant?
		/// </summary>
		public virtual bool isData()
		{
			  bool _b = (variant == 2);
			  return _b;
		}

		/// <summary>
		/// As "data" variant.
		/// </summary>
		public virtual RowsetWithPlanNode asData()
		{
			SchemaException.ensure(isData());
			RowsetWithPlanNode _b = (RowsetWithPlanNode)value;
			return _b;
		} //asData

		public virtual void match()
		{
			if (isConnectionError())
			{
			}
			else if (isSqlError())
			{
			}
			else if (isData())
			{
			}
			else
			{
				// Reached only for a variant outside 0..2, which no factory here produces.
				throw Err.errM(this);
			} //if
		} //match

		public virtual void matchUnpack()
		{
			if (isConnectionError())
			{
			}
			else if (isSqlError())
			{
				SqlErrorInfo _l1 = asSqlError();
			}
			else if (isData())
			{
				RowsetWithPlanNode _l2 = asData();
			}
			else
			{
				throw Err.errM(this);
			} //if
		} //matchUnpack

		/// <summary>
		/// Returns a string representation of this.
		/// </summary>
		public override String ToString()
		{
			String _b;
			if (isConnectionError())
			{
				_b = "connectionError";
			}
			else if (isSqlError())
			{
				_b = "sqlError(" + asSqlError() + ")";
			}
			else if (isData())
			{
				_b = "data(" + asData() + ")";
			}
			else
			{
				throw SchemaException.err();
			} //if
			return _b;
		} //toString

		/// <summary>
		/// Compares this with specified object.
		/// </summary>
		public virtual bool eq(PlanNodeExecRes obj)
		{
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
				int _t2;
				// Equal when the variants match and the payloads are equal. Two results without a
				// payload are equal.
				if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
				{
					_t2 = 1;
				}
				else
				{
					_t2 = 0;
				}
				_b = _t2 != 0;
			}
			return _b;
		} //eq

		/// <summary>
		/// Compares this with specified object.
		/// </summary>
		public override bool Equals(Object obj)
		{

			int _t3;
			if (!(obj is PlanNodeExecRes) || !eq((PlanNodeExecRes) obj))
			{
				_t3 = 0;
			}
			else
			{
				_t3 = 1;
			}
			bool _b = _t3 != 0;
			return _b;
		} //Equals

		/// <summary>
		/// Returns hash code for this.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Per-variant seed: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, 2 gives
				// 2*(2-79)+1601 = 1447. A payload then XORs in its own hash; no payload XORs in
				// TYPE_HASH.
				int _ihash = variant * (variant - 79) + 1601;
				if (value != null)
				{
					_ihash = _ihash ^ ((value is String)?  com.ms.vjsharp.lang.StringImpl.hashCode((String)value): value.GetHashCode());
				}
				else
				{
					_ihash ^= TYPE_HASH;
				}
				// 0 is reserved for "not yet computed", so a zero result is stored as TYPE_HASH.
				hash = _ihash != 0 ? _ihash : TYPE_HASH;
			}
			int _b = hash;
			return _b;
		} //hashCode

		public virtual Object MemberwiseClone()
		  {
 			  com.ms.vjsharp.lang.ObjectImpl.clone(this);
			  object _b = base.MemberwiseClone();
			  return _b;
		  }
	} //PlanNodeExecRes
} //namespace
