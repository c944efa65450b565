/*
 * Pairs a required table expression with an optional alias as an immutable value. New objects come
 * only from create, setTable and setAlias, and each builds a new instance rather than changing
 * this one. create and setTable reject a null table, while every path accepts a null alias.
 * Equality compares the table through TableExpr.eq and the alias by string content, treating two
 * null aliases as equal. The hash code is computed once and cached.
 */
using System;
using java.lang;
using schema.runtime;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using elmevio.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace elmevio.odl_sql.sql.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class TableAliasExpr
	 : ImmObject {
	private const int TYPE_HASH = 1990931543;
	/// <summary>
	/// Cached hash code, where zero means not yet computed; GetHashCode therefore never stores zero
	/// here.
	/// </summary>
	private int hash;
	private readonly elmevio.odl_sql.sql.types.TableExpr table;
	private readonly String alias;
	private TableAliasExpr(elmevio.odl_sql.sql.types.TableExpr table, String alias)
	{hash = 0;this.table = table;this.alias = alias;}
	public static elmevio.odl_sql.sql.types.TableAliasExpr create(elmevio.odl_sql.sql.types
		.TableExpr table, String aliasOrNull)
	{{SchemaException.ensure(table != null);elmevio.odl_sql.sql.types.TableAliasExpr
			 matchExpr0;matchExpr0 = new elmevio.odl_sql.sql.types.TableAliasExpr(table, aliasOrNull
			);return matchExpr0;}
	}
	public virtual elmevio.odl_sql.sql.types.TableExpr getTable()
	{elmevio.odl_sql.sql.types.TableExpr matchExpr0;matchExpr0 = table;return matchExpr0
			;}
	public virtual String tryGetAlias()
	{String matchExpr0;matchExpr0 = alias;return matchExpr0;}
	public virtual elmevio.odl_sql.sql.types.TableAliasExpr setTable(elmevio.odl_sql.sql.types
		.TableExpr table)
	{{SchemaException.ensure(table != null);elmevio.odl_sql.sql.types.TableAliasExpr
			 matchExpr0;matchExpr0 = new elmevio.odl_sql.sql.types.TableAliasExpr(table, alias
			);return matchExpr0;}
	}
	/// <summary>
	/// There is no null check, so passing null gives a copy with no alias.
	/// </summary>
	public virtual elmevio.odl_sql.sql.types.TableAliasExpr setAlias(String aliasOrNull
		){elmevio.odl_sql.sql.types.TableAliasExpr matchExpr0;matchExpr0 = new elmevio.odl_sql.sql.types.TableAliasExpr
		(table, aliasOrNull);return matchExpr0;}
	public override bool Equals(Object obj)
	{{
			return obj is elmevio.odl_sql.sql.types.TableAliasExpr&&eq((elmevio
				.odl_sql.sql.types.TableAliasExpr)obj);
		}
	}
	public virtual bool eq(elmevio.odl_sql.sql.types.TableAliasExpr obj)
	{{
			if(obj == null)
			{
				return false;
			}
			if((object)this == (object)obj)
			{
				return true;
			}
			return eqTable(this, obj) && eqAlias(this, obj);
		}
	}
	private static bool eqTable(elmevio.odl_sql.sql.types.TableAliasExpr o1, elmevio.odl_sql.sql.types
		.TableAliasExpr o2)
	{{
			elmevio.odl_sql.sql.types.TableExpr t1 = o1.getTable();
			elmevio.odl_sql.sql.types.TableExpr t2 = o2.getTable();
			// Two null tables count as equal and exactly one null counts as unequal; otherwise the
			// table's own eq decides.
			return t1 == null?t2 == null:t2 != null && t1.eq(t2);
		}
	}
	private static bool eqAlias(elmevio.odl_sql.sql.types.TableAliasExpr o1, elmevio.odl_sql.sql.types
		.TableAliasExpr o2)
	{{
			String t1 = o1.tryGetAlias();
			String t2 = o2.tryGetAlias();
			// The alias gets the same null handling, with string content deciding when both
			// aliases are present.
			return t1 == null?t2 == null:t2 != null && StringImpl.equals(t1, t2);
		}
	}
	public override String ToString()
	{{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("table=");
			sb.append(getTable());
			sb.append(", ");
			sb.append("alias=");
			sb.append(tryGetAlias());
			sb.append("}");
			return sb.ToString();
		}
	}
	public override int GetHashCode()
	{{
			if(hash == 0)
			{
				// This local shadows the field, and its result is written back only at the end.
				int hash = TYPE_HASH;
				// table cannot be null here because create and setTable both ensure it.
				hash = hash ^ (table.GetHashCode() + (-1595176834) );
				// A null alias contributes only the fixed offset, which fits eqAlias treating two
				// null aliases as equal.
				hash = hash ^ (alias != null?StringImpl.hashCode(alias) + (-1612389632) :-1612389632);
				// A computed zero is replaced by TYPE_HASH, so the zero test above keeps meaning
				// "not computed" and the work is not repeated on every call.
				this.hash = (hash!=0)?hash:TYPE_HASH;
			}
			return hash;
		}
	}
	[JavaFlags(0x408004),JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")
		]public virtual Object MemberwiseClone(){ObjectImpl.clone(this);return base
			.MemberwiseClone();}
}
}
