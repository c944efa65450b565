/*
 * A two-case value that holds either a SelectStmt (variant 0) or the empty case (variant 1), which
 * has no payload and is one shared constant. createStmt and createEmpty are the only ways to build
 * one. Callers check isStmt before calling asStmt, which rejects the empty case through ensure.
 * Equality, the string form and the cached hash all combine the variant with the payload.
 */
namespace elmevio.odl_sql.engine.sqlplan
{
	using System;	/*IMPORT_JAVA*/
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ocean.common;
	using schema.runtime.@internal;
	using SchemaException = schema.runtime.err.SchemaException;
	using SelectStmt = elmevio.odl_sql.sql.types.SelectStmt;
	/// <summary>
	///---------------------------------
	///  PlanSelectStmt
	///  SelectStmt but may also be $empty.
	///---------------------------------
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PlanSelectStmt: ImmObject
	{
		  /// <summary>
		  /// Seed that is XORed in for the empty case, and the value stored when the mix comes out
		  /// as zero.
		  /// </summary>
		  private const int TYPE_HASH = 759686925;
		  /// <summary>
		  /// Hash cache where zero means not yet computed; filled lazily by GetHashCode.
		  /// </summary>
		  private int hash;

		
			// static const part:

			private static readonly PlanSelectStmt CONST_EMPTY = new PlanSelectStmt(1);

			// dynamic part:

			private readonly int variant;
			/// <summary>
			/// Holds the SelectStmt for variant 0; it is null for the empty case.
			/// </summary>
			private readonly Object value;

		private PlanSelectStmt(int variant)
		{
			hash = 0;
			 this.variant = variant;
			value = null;
		}

		private PlanSelectStmt(int variant,Object value)
		{
			hash = 0;
			  SchemaException.ensure(value!=null);
			 this.variant = variant;
			 this.value = value;
		}

		/// <summary>
		/// The statement goes through the constructor that checks for null, so use createEmpty when
		/// there is no statement.
		/// </summary>
		public static PlanSelectStmt createStmt(SelectStmt value)
		{
			PlanSelectStmt result = new PlanSelectStmt(0,value);
			return result;
		}

		/// <summary>
		/// Always returns CONST_EMPTY, so two empty values are the same object and eq returns true
		/// through its identity check.
		/// </summary>
		public static PlanSelectStmt createEmpty()
		{
			PlanSelectStmt result = CONST_EMPTY;
			return result;
		}

		/// <summary>
		/// Is "stmt" variant?
		/// </summary>
		public virtual bool isStmt()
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
		} //isStmt

		/// <summary>
		/// As "stmt" variant.
		/// </summary>
		public virtual SelectStmt asStmt()
		{
			// Calling this on the empty case is rejected by ensure before any cast happens.
			SchemaException.ensure(isStmt());
			SelectStmt result = (SelectStmt)value;
			return result;
		} //asStmt

		/// <summary>
		/// Is "empty" variant?
		/// </summary>
		public virtual bool isEmpty()
		{
			  bool result = (variant == 1);
			  return result;
		}

		/// <summary>
		/// Accepts only variants 0 and 1; the throw is reached only for a variant that neither
		/// factory creates.
		/// </summary>
		public virtual void match()
		{
			if (isStmt())
			{
			}
			else if (isEmpty())
			{
			}
			else
			{
				throw Err.errM(this);
			} //if
		} //match

		public virtual void matchUnpack()
		{
			if (isStmt())
			{
				SelectStmt stmt = asStmt();
			}
			else if (isEmpty())
			{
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
			if (isStmt())
			{
				result = "stmt(" + asStmt() + ")";
			}
			else if (isEmpty())
			{
				result = "empty";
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
		public virtual bool eq(PlanSelectStmt obj)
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
				// Requires the same variant and statements that are equal by Equals; two empty
				// values both have null payloads and match on variant alone.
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
			if (!(obj is PlanSelectStmt) || !eq((PlanSelectStmt) obj))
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
				// Example: the stmt case starts at 1601 and XORs in the statement's hash; the
				// empty case starts at 1*(1-79)+1601 = 1523 and XORs in TYPE_HASH.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h = h ^ ((value is String)?  com.ms.vjsharp.lang.StringImpl.hashCode((String)value): value.GetHashCode());
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A mix of 0 is stored as TYPE_HASH so that the cache does not look empty on the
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
	} //PlanSelectStmt
} //namespace
