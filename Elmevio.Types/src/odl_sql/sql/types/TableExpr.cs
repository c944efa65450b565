/*
 * Represents one FROM-clause table expression as a tagged union of four cases: a plain table name
 * string, a WhereTable, a derived table held as a SelectStmt, or a UserFunction. The private
 * constructor stores an integer tag from 0 to 3 and a non-null payload. The create* factories
 * choose the tag, and the mk* helpers first build the payload from its parts and then call the
 * matching create*. Callers test the case with an is* method and read the payload with the
 * matching as* method, which fails on any other case. Equality and hashing use the tag and the
 * payload, and the hash is cached after first use.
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
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.datatypes;
namespace elmevio.odl_sql.sql.types
{
/*
Table expressions in `FROM` clauses.
*/
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class TableExpr
	 : ImmObject {
	private const int TYPE_HASH = 15004355;
	private int hash;
	/// <summary>
	/// Tag that selects the case: 0 is table name, 1 where table, 2 derived table, 3 user function.
	/// Only the create* factories set it.
	/// </summary>
	private readonly int variant;
	/// <summary>
	/// Payload whose runtime type is fixed by variant; the as* accessors cast it to that type.
	/// </summary>
	private readonly Object value;
	private TableExpr(int variant, Object value)
	{hash = 0;SchemaException.ensure(value != null);this.variant = variant;
		this.value = value;}
	public static elmevio.odl_sql.sql.types.TableExpr createTableName(String value
		){elmevio.odl_sql.sql.types.TableExpr matchExpr0;matchExpr0 = new elmevio.odl_sql.sql.types.TableExpr
		(0, value);return matchExpr0;}
	public static elmevio.odl_sql.sql.types.TableExpr createWhereTable(WhereTable value
		){elmevio.odl_sql.sql.types.TableExpr matchExpr0;matchExpr0 = new elmevio.odl_sql.sql.types.TableExpr
		(1, value);return matchExpr0;}
	public static elmevio.odl_sql.sql.types.TableExpr createDerivedTable(SelectStmt 
		value){elmevio.odl_sql.sql.types.TableExpr matchExpr0;matchExpr0 = new elmevio.odl_sql.sql.types.TableExpr
		(2, value);return matchExpr0;}
	public static elmevio.odl_sql.sql.types.TableExpr createUserFunction(elmevio.odl_sql.sql.types.UserFunction
		 value){elmevio.odl_sql.sql.types.TableExpr matchExpr0;matchExpr0 = new elmevio.odl_sql.sql.types.TableExpr
		(3, value);return matchExpr0;}
	/// <summary>
	/// Builds the WhereTable from a table name and a condition, then stores it with tag 1.
	/// </summary>
	public static elmevio.odl_sql.sql.types.TableExpr mkWhereTable(String tableName, elmevio.odl_sql.sql.types
		.SqlExpr condition){elmevio.odl_sql.sql.types.TableExpr matchExpr0;matchExpr0 = 
		createWhereTable(WhereTable.create(tableName, condition));return matchExpr0;
		}
	/// <summary>
	/// Wraps a SelectStmt, built from the query and an optional ORDER BY clause, as a derived table
	/// with tag 2.
	/// </summary>
	public static elmevio.odl_sql.sql.types.TableExpr mkDerivedTable(elmevio.odl_sql.sql.types
		.QueryExpr queryExpr, elmevio.odl_sql.sql.types.OrderByClause orderByClauseOrNull
		){elmevio.odl_sql.sql.types.TableExpr matchExpr0;matchExpr0 = createDerivedTable
		(SelectStmt.create(queryExpr, orderByClauseOrNull));return matchExpr0;}
	/// <summary>
	/// Builds the UserFunction from its name, typed arguments and kind, then stores it with tag 3.
	/// </summary>
	public static elmevio.odl_sql.sql.types.TableExpr mkUserFunction(String name, elmevio.odl_sql.sql.types
		.TypedSqlExprs args, elmevio.odl_sql.sql.types.SQLFunctKind kind){elmevio.odl_sql.sql.types.TableExpr
		 matchExpr0;matchExpr0 = createUserFunction(UserFunction.create(name, args, kind
		));return matchExpr0;}
	public virtual bool isTableName()
	{bool matchExpr0;matchExpr0 = variant == 0;return matchExpr0;}
	/// <summary>
	/// On any other case the ensure check fails before the cast is attempted; the other as*
	/// accessors follow the same rule.
	/// </summary>
	public virtual String asTableName()
	{String matchExpr0=null;SchemaException.ensure(isTableName());matchExpr0 = (String
			)value;return matchExpr0;}
	public virtual bool isWhereTable()
	{bool matchExpr0;matchExpr0 = variant == 1;return matchExpr0;}
	public virtual elmevio.odl_sql.sql.types.WhereTable asWhereTable()
	{elmevio.odl_sql.sql.types.WhereTable matchExpr0=null;SchemaException.ensure(
			isWhereTable());matchExpr0 = (elmevio.odl_sql.sql.types.WhereTable)value;return
			 matchExpr0;}
	public virtual bool isDerivedTable()
	{bool matchExpr0;matchExpr0 = variant == 2;return matchExpr0;}
	public virtual SelectStmt asDerivedTable()
	{SelectStmt matchExpr0=null;SchemaException.ensure(isDerivedTable());matchExpr0
			 = (SelectStmt)value;return matchExpr0;}
	public virtual bool isUserFunction()
	{bool matchExpr0;matchExpr0 = variant == 3;return matchExpr0;}
	public virtual elmevio.odl_sql.sql.types.UserFunction asUserFunction()
	{elmevio.odl_sql.sql.types.UserFunction matchExpr0=null;SchemaException.ensure(
			isUserFunction());matchExpr0 = (elmevio.odl_sql.sql.types.UserFunction)value;return
			 matchExpr0;}
	/* Checks which constructor was used to create this object. Useful for
	exhaustive matching of all variants.
	*/
	public virtual void match()
	{
		// Each case leaves the loop at once. The throw is reached only for a tag outside 0..3,
		// which the factories never produce.
		while(true)
		{
			if(isTableName())
			{
				break;
			}
			if(isWhereTable())
			{
				break;
			}
			if(isDerivedTable())
			{
				break;
			}
			if(isUserFunction())
			{
				break;
			}
			throw Err.errM(this);
		}
	}
	/// <summary>
	/// Reads the payload through the accessor for the current case and discards it, which exercises
	/// both the tag test and the cast.
	/// </summary>
	public virtual void matchUnpack()
	{{
			if(isTableName())
			{
				asTableName();
			}
			else
				if(isWhereTable())
			{
				asWhereTable();
			}
			else
				if(isDerivedTable())
			{
				asDerivedTable();
			}
			else
				if(isUserFunction())
			{
				asUserFunction();
			}
			else
			{
				throw Err.errM(this);
			}
		}
	}
	/// <summary>
	/// Produces the case name followed by the payload's text in parentheses, for example
	/// tableName(...) for tag 0.
	/// </summary>
	public override String ToString()
	{String matchExpr0=null;{
			if(isTableName())
			{
				matchExpr0 = "tableName(" + asTableName() + ")";
			}
			else if(isWhereTable())
			{
				matchExpr0 = "whereTable(" + asWhereTable() + ")";
			}
			else if(isDerivedTable())
			{
				matchExpr0 = "derivedTable(" + asDerivedTable() + ")";
			}
			else if(isUserFunction())
			{
				matchExpr0 = "userFunction(" + asUserFunction() + ")";
			}
			else throw SchemaException.err();
		}
		return matchExpr0;}
	public virtual bool eq(elmevio.odl_sql.sql.types.TableExpr obj)
	{{
			if(obj == null)
			{
				return false;
			}
			if((object)this == (object)obj)
			{
				return true;
			}
			// Objects of different cases are never equal, even when their payloads compare equal;
			// within one case the payload's Equals decides.
			return variant == obj.variant && (value == null?obj.value == null:value.Equals
				(obj.value));
		}
	}
	public override bool Equals(Object obj)
	{{
			return obj is elmevio.odl_sql.sql.types.TableExpr&&eq((elmevio
				.odl_sql.sql.types.TableExpr)obj);
		}
	}
	public override int GetHashCode()
	{
		if(hash == 0)
		{
			// Seeds the hash from the tag so that the cases start apart. Tag 0 gives 1601, tag 1
			// gives 1*(1-79)+1601 = 1523, tag 2 gives 1447 and tag 3 gives 1373.
			int hash = variant*(variant - 79) + 1601;
			if(value != null)
			{
				// String payloads are hashed with StringImpl.hashCode; every other payload uses
				// its own GetHashCode.
				hash = hash ^ ((value is String)?StringImpl.hashCode((String)value):value.GetHashCode
					());
			}
			else
			{
				hash = hash ^ TYPE_HASH;
			}
			// Zero is replaced by TYPE_HASH so that the cache test above never mistakes a computed
			// value for a missing one.
			this.hash = (hash!=0)?hash:TYPE_HASH;
		}
		return hash;
	}
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),JavaFlags
		(0x408004)]public virtual Object MemberwiseClone(){ObjectImpl.clone(this
		);return base.MemberwiseClone();
	}
}
}
