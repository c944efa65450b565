/*
 * A tagged union holding the outcome of running one plan node. It is either a connection error
 * with no payload, an SQL error with a SqlErrorInfo, or data with a RowsetWithPlanNode. variant
 * selects the case (0, 1 or 2) and value holds the payload. Instances come only from the static
 * factories, and the connection error is a single shared constant. Callers test the case with an
 * is* method before reading it with the matching as*, which rejects the wrong variant through
 * ensure.
 */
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
		  /// <summary>
		  /// Seed that is XORed in when there is no payload, and the value stored when the mix
		  /// comes out as zero.
		  /// </summary>
		  private const int TYPE_HASH = 1355179748;
		  /// <summary>
		  /// Hash cache where zero means not yet computed; filled lazily by GetHashCode.
		  /// </summary>
		  private int hash;

		
			// static const part:

			private static readonly PlanNodeExecRes CONST_CONNECTIONERROR = new PlanNodeExecRes(0);

			// dynamic part:

			private readonly int variant;
			/// <summary>
			/// Payload for variants 1 and 2; it is null only for the connection error.
			/// </summary>
			private readonly Object value;

		/// <summary>
		/// Constructor without a payload; the shown code uses it only for the shared
		/// connection-error constant.
		/// </summary>
		private PlanNodeExecRes(int variant)
		{
			hash = 0;
			 this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Constructor with a payload; a null payload is passed to SchemaException.ensure, so
		/// createSqlError and createData cannot wrap null.
		/// </summary>
		private PlanNodeExecRes(int variant,Object value)
		{
			hash = 0;
			  SchemaException.ensure(value!=null);
			 this.variant = variant;
			 this.value = value;
		}

		/// <summary>
		/// Returns the same shared instance on every call, so eq settles a comparison of two
		/// connection errors through its identity check.
		/// </summary>
		public static PlanNodeExecRes createConnectionError()
		{
			PlanNodeExecRes result = CONST_CONNECTIONERROR;
			return result;
		}

		public static PlanNodeExecRes createSqlError(SqlErrorInfo value)
		{
			PlanNodeExecRes result = new PlanNodeExecRes(1,value);
			return result;
		}

		public static PlanNodeExecRes createData(RowsetWithPlanNode value)
		{
			PlanNodeExecRes result = new PlanNodeExecRes(2,value);
			return result;
		}

		/// <summary>
		/// Combines a rowset and its plan node through RowsetWithPlanNode.create and returns the
		/// data variant.
		/// </summary>
		public static PlanNodeExecRes mkData(SqlRowsetDict rowset,PlanNode planNode)
		{
			PlanNodeExecRes result = createData(RowsetWithPlanNode.create(rowset,planNode));
			return result;
		} //mkData

		/// <summary>
		/// Is "connectionError" variant?
		/// </summary>
		public virtual bool isConnectionError()
		{
			int equal;
			if (variant != 0)
			{
				equal = 0;
			}
			else
			{
				equal = 1;
			}
			bool result = equal != 0;
			return result;
		} //isConnectionError

		/// <summary>
		/// Is "sqlError" variant?
		/// </summary>
		public virtual bool isSqlError()
		{
			  bool result = (variant == 1);
			  return result;
		}

		/// <summary>
		/// As "sqlError" variant.
		/// </summary>
		public virtual SqlErrorInfo asSqlError()
		{
			// Check isSqlError first; on any other variant ensure rejects the call before the
			// payload is cast.
			SchemaException.ensure(isSqlError());
			SqlErrorInfo result = (SqlErrorInfo)value;
			return result;
		} //asSqlError

		/// <summary>
		/// Is "data" variant?
		/// </summary>
		public virtual bool isData()
		{
			  bool result = (variant == 2);
			  return result;
		}

		/// <summary>
		/// As "data" variant.
		/// </summary>
		public virtual RowsetWithPlanNode asData()
		{
			SchemaException.ensure(isData());
			RowsetWithPlanNode result = (RowsetWithPlanNode)value;
			return result;
		} //asData

		/// <summary>
		/// Accepts only the three known variants; the final throw is reached only for a variant
		/// outside 0 to 2, which the factories never create.
		/// </summary>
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
				SqlErrorInfo sqlError = asSqlError();
			}
			else if (isData())
			{
				RowsetWithPlanNode data = asData();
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
			String result;
			if (isConnectionError())
			{
				result = "connectionError";
			}
			else if (isSqlError())
			{
				result = "sqlError(" + asSqlError() + ")";
			}
			else if (isData())
			{
				result = "data(" + asData() + ")";
			}
			else
			{
				throw SchemaException.err();
			} //if
			return result;
		} //toString

		/// <summary>
		/// Compares this with specified object.
		/// </summary>
		public virtual bool eq(PlanNodeExecRes obj)
		{
			  bool result;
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
				// Requires the same variant and payloads that are equal by Equals; connection
				// errors have a null payload on both sides, so they match on variant alone.
				if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
				{
					equal = 1;
				}
				else
				{
					equal = 0;
				}
				result = equal != 0;
			}
			return result;
		} //eq

		/// <summary>
		/// Compares this with specified object.
		/// </summary>
		public override bool Equals(Object obj)
		{

			int equal;
			if (!(obj is PlanNodeExecRes) || !eq((PlanNodeExecRes) obj))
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
		/// Returns hash code for this.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Example: variant 0 gives 0*(0-79)+1601 = 1601, variant 1 gives 1523 and variant
				// 2 gives 1447, so each case starts from a different seed.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// A String payload is hashed through StringImpl.hashCode; any other payload
					// uses its own GetHashCode.
					h = h ^ ((value is String)?  com.ms.vjsharp.lang.StringImpl.hashCode((String)value): value.GetHashCode());
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A mix of 0 is replaced by TYPE_HASH so that the cache does not look empty on the
				// next call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			int result = hash;
			return result;
		} //hashCode

		public virtual Object MemberwiseClone()
		  {
 			  com.ms.vjsharp.lang.ObjectImpl.clone(this);
			  object result = base.MemberwiseClone();
			  return result;
		  }
	} //PlanNodeExecRes
} //namespace
