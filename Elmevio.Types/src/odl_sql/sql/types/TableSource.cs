/*
 * Represents a FROM-clause table source as a tagged union of three cases: a single aliased table
 * held as a TableAliasExpr, a joined table with a search condition and a join kind, or a cross
 * join. The create* factories store tag 0, 1 or 2 together with a non-null payload, and the mk*
 * helpers build that payload from its parts first. Joined and cross-joined payloads are built from
 * two TableSource values, so nested joins form a tree. Callers check the case with is* and unpack
 * it with the matching as*. Equality compares tag and payload, and the hash is cached after the
 * first call.
 */
using System;
using java.lang;
using schema.runtime;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace elmevio.odl_sql.sql.types
{
/*
Table sources in `FROM` clauses.
*/
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class TableSource
	 : ImmObject {
	private const int TYPE_HASH = 1926931817;
	private int hash;
	/// <summary>
	/// Tag values: 0 is a single table, 1 a joined table, 2 a cross join.
	/// </summary>
	private readonly int variant;
	private readonly Object value;
	/// <summary>
	/// The null check comes first, so no instance can exist without a payload.
	/// </summary>
	private TableSource(int variant, Object value)
	{hash = 0;SchemaException.ensure(value != null);this.variant = variant;this.
		value = value;}
	public static elmevio.odl_sql.sql.types.TableSource createTable(elmevio.odl_sql.sql.types
		.TableAliasExpr value){elmevio.odl_sql.sql.types.TableSource matchExpr0;matchExpr0
			 = new elmevio.odl_sql.sql.types.TableSource(0, value);return matchExpr0;}
	public static elmevio.odl_sql.sql.types.TableSource createJoinedTable(elmevio.odl_sql.sql.types
		.JoinedTable value){elmevio.odl_sql.sql.types.TableSource matchExpr0;matchExpr0
			 = new elmevio.odl_sql.sql.types.TableSource(1, value);return matchExpr0;}
	public static elmevio.odl_sql.sql.types.TableSource createCrossJoin(elmevio.odl_sql.sql.types
		.CrossJoinedTable value){elmevio.odl_sql.sql.types.TableSource matchExpr0;matchExpr0
			 = new elmevio.odl_sql.sql.types.TableSource(2, value);return matchExpr0;}
	/// <summary>
	/// Wraps the table expression and its optional alias in a TableAliasExpr. A null table is
	/// rejected inside TableAliasExpr.create.
	/// </summary>
	public static elmevio.odl_sql.sql.types.TableSource mkTable(elmevio.odl_sql.sql.types
		.TableExpr table, String aliasOrNull){elmevio.odl_sql.sql.types.TableSource matchExpr0;
		matchExpr0 = createTable(TableAliasExpr.create(table, aliasOrNull));return matchExpr0
			;}
	/// <summary>
	/// Builds a JoinedTable from the left and right sources, the join condition and the join kind,
	/// then stores it with tag 1.
	/// </summary>
	public static elmevio.odl_sql.sql.types.TableSource mkJoinedTable(elmevio.odl_sql.sql.types
		.TableSource left, elmevio.odl_sql.sql.types.TableSource right, elmevio.odl_sql.sql.types
		.Predicate searchCondition, elmevio.odl_sql.sql.types.JoinKind joinKind){elmevio.odl_sql.sql.types.TableSource
		 matchExpr0;matchExpr0 = createJoinedTable(JoinedTable.create(left, right, searchCondition
		, joinKind));return matchExpr0;}
	/// <summary>
	/// A cross join needs no condition; the two sources alone make the payload, stored with tag 2.
	/// </summary>
	public static elmevio.odl_sql.sql.types.TableSource mkCrossJoin(elmevio.odl_sql.sql.types
		.TableSource left, elmevio.odl_sql.sql.types.TableSource right){elmevio.odl_sql.sql.types.TableSource
		 matchExpr0;matchExpr0 = createCrossJoin(CrossJoinedTable.create(left, right));
		return matchExpr0;}
	public virtual bool isTable()
	{bool matchExpr0;matchExpr0 = variant == 0;return matchExpr0;}
	/// <summary>
	/// The ensure check rejects this call when the case is not a single table, before the cast is
	/// attempted.
	/// </summary>
	public virtual TableAliasExpr asTable()
	{TableAliasExpr matchExpr0=null;SchemaException.ensure(isTable());matchExpr0 = (
			TableAliasExpr)value;return matchExpr0;}
	public virtual bool isJoinedTable()
	{bool matchExpr0;matchExpr0 = variant == 1;return matchExpr0;}
	public virtual JoinedTable asJoinedTable()
	{JoinedTable matchExpr0=null;SchemaException.ensure(isJoinedTable());matchExpr0
			 = (JoinedTable)value;return matchExpr0;}
	public virtual bool isCrossJoin()
	{bool matchExpr0;matchExpr0 = variant == 2;return matchExpr0;}
	public virtual CrossJoinedTable asCrossJoin()
	{CrossJoinedTable matchExpr0=null;SchemaException.ensure(isCrossJoin());matchExpr0
			 = (CrossJoinedTable)value;return matchExpr0;}
	/* Checks which constructor was used to create this object. Useful for
	exhaustive matching of all variants.
	*/
	public virtual void match()
	{
		// Returns normally for tags 0..2. The throw is reached only for any other tag, which no
		// factory creates.
		while(true)
		{
			if(isTable())
			{
				break;
			}
			if(isJoinedTable())
			{
				break;
			}
			if(isCrossJoin())
			{
				break;
			}
			throw Err.errM(this);
		}
	}
	/// <summary>
	/// Unpacks the current case through its accessor and discards the result.
	/// </summary>
	public virtual void matchUnpack()
	{{
			if(isTable())
			{
				asTable();
			}
			else
				if(isJoinedTable())
			{
				asJoinedTable();
			}
			else
				if(isCrossJoin())
			{
				asCrossJoin();
			}
			else
			{
				throw Err.errM(this);
			}
		}
	}
	public override String ToString()
	{String matchExpr0=null;{
			if(isTable())
			{
				matchExpr0 = "table(" + asTable() + ")";
			}
			else if(isJoinedTable())
			{
				matchExpr0 = "joinedTable(" + asJoinedTable() + ")";
			}
			else if(isCrossJoin())
			{
				matchExpr0 = "crossJoin(" + asCrossJoin() + ")";
			}
			else throw SchemaException.err();
		}
		return matchExpr0;}
	public virtual bool eq(elmevio.odl_sql.sql.types.TableSource obj)
	{{
			if(obj == null)
			{
				return false;
			}
			if((object)this == (object)obj)
			{
				return true;
			}
			// Sources with different tags are never equal; with the same tag, the payload's Equals
			// decides.
			return variant == obj.variant && (value == null?obj.value == null:value.Equals
				(obj.value));
		}
	}
	public override bool Equals(Object obj)
	{{
			return obj is elmevio.odl_sql.sql.types.TableSource&&eq((elmevio
				.odl_sql.sql.types.TableSource)obj);
		}
	}
	public override int GetHashCode()
	{
		if(hash == 0)
		{
			// Tag seeds are 0 -> 1601, 1 -> 1*(1-79)+1601 = 1523 and 2 -> 1447, so the cases start
			// from different values.
			int hash = variant*(variant - 79) + 1601;
			if(value != null)
			{
				hash = hash ^ ((value is String)?StringImpl.hashCode((String)value):value.GetHashCode
					());
			}
			else
			{
				hash = hash ^ TYPE_HASH;
			}
			// Zero is swapped for TYPE_HASH, so the zero test keeps marking "not yet computed".
			this.hash = (hash!=0)?hash:TYPE_HASH;
		}
		return hash;
	}
	[JavaFlags(0x408004),JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")
		]public virtual Object MemberwiseClone(){ObjectImpl.clone(this);return base
			.MemberwiseClone();}
}
}
