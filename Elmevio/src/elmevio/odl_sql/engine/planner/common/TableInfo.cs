/*
 * Resolves one table of a planner Core, picked by tblRef, into the names SQL generation needs: its
 * alias, column aliases, primary-key columns and used columns. The constructor finds the CTable
 * and derives once from its source whether it is a subcore, plus its alias, marks and subcore
 * reference; later calls branch on those fields. A subcore source takes its names from the core's
 * subcore alias list. Other sources use their own alias and marks, and column aliases go through
 * the core's hierarchy extension when there is one. Primary-key and attribute columns are read
 * through the ODDL wrapper on each call.
 */
namespace elmevio.odl_sql.engine.planner.common
{

	public class TableInfo
	{
		private readonly ODDL oddl;
		private readonly elmevio.odl_sql.engine.planner.types.Core core;
		private readonly string tblRef;
		private readonly elmevio.odl_sql.engine.planner.types.CTable ct;
		private readonly bool subcored;
		private readonly string tableAlias;
		private readonly elmevio.odl_sql.engine.planner.types.Columns marks;
		private readonly string subTblRef;

		public TableInfo(ODDL oddl, elmevio.odl_sql.engine.planner.types.Core core, string tblRef)
		{
			this.oddl = oddl;
			this.core = core;
			// ct must be found before the alias, subcore flag, marks and subcore reference are
			// derived from its source below.
			ct = CoreHelpers.findTable(core.getTables(), tblRef);
			this.tblRef = tblRef;
			tableAlias = this.tryGetTableAlias(ct.getSource());
			subcored = TableInfo.isSubcored(ct.getSource(), core.getTables());
			marks = this.tryGetMarks(ct.getSource());
			subTblRef = TableInfo.tryAsSubcore(ct.getSource());
		}

		/// <summary>
		/// Database tables and functions carry their own mark columns, subcore and
		/// aggregate-extension sources give null, and any other kind throws through Err.errM.
		/// </summary>
		private elmevio.odl_sql.engine.planner.types.Columns tryGetMarks(elmevio.odl_sql.engine.planner.types.CTableSource source)
		{
			elmevio.odl_sql.engine.planner.types.Columns columns;
			if (source.isDbTable())
			{
				columns = source.asDbTable().getMarks();
			}
			else if (source.isSubcore() || source.isAggrExt())
			{
				columns = null;
			}
			else if (source.isFunction())
			{
				columns = source.asFunction().getMarks();
			}
			else
			{
				throw ocean.common.Err.errM(source);
			}
			return columns;
		}

		/// <summary>
		/// Splits sources the same way as tryGetMarks: the table or function alias, or null for
		/// subcore and aggregate-extension sources.
		/// </summary>
		private string tryGetTableAlias(elmevio.odl_sql.engine.planner.types.CTableSource source)
		{
			string alias;
			if (source.isDbTable())
			{
				alias = source.asDbTable().getTableAlias();
			}
			else if (source.isSubcore() || source.isAggrExt())
			{
				alias = null;
			}
			else if (source.isFunction())
			{
				alias = source.asFunction().getFunctionAlias();
			}
			else
			{
				throw ocean.common.Err.errM(source);
			}
			return alias;
		}

		/// <summary>
		/// Only a subcore source yields a reference, the value of asSubcore, which later serves as
		/// the table key in the subcore's alias list; the other known kinds give null.
		/// </summary>
		private static string tryAsSubcore(elmevio.odl_sql.engine.planner.types.CTableSource cts)
		{
			string subcoreRef;
			if (cts.isDbTable() || cts.isFunction() || cts.isAggrExt())
			{
				subcoreRef = null;
			}
			else if (cts.isSubcore())
			{
				subcoreRef = cts.asSubcore();
			}
			else
			{
				throw ocean.common.Err.errM(cts);
			}
			return subcoreRef;
		}

		private static bool isSubcored(elmevio.odl_sql.engine.planner.types.CTableSource cts, elmevio.odl_sql.engine.planner.types.CTables tables)
		{
			bool result;
			if (cts.isDbTable() || cts.isFunction() || cts.isAggrExt())
			{
				result = false;
			}
			else if (cts.isSubcore())
			{
				result = true;
			}
			else
			{
				throw ocean.common.Err.errM(cts);
			}
			return result;
		}

		/// <summary>
		/// A subcored table takes the alias of the core's subcore; otherwise the alias captured at
		/// construction is returned, which is null for aggregate-extension sources.
		/// </summary>
		public virtual string getTableAlias()
		{
			string alias;
			if (subcored)
			{
				alias = core.tryGetSubcore().getTableAlias();
			}
			else
			{
				alias = tableAlias;
			}
			return alias;
		}

		/// <summary>
		/// Maps the attribute to the SQL column of this table's entity through ODDL, then maps that
		/// column to its alias through getColAlias.
		/// </summary>
		public virtual string getAttrAlias(elmevio.odl.intf.types.erschema.AttrRef attr)
		{
			string alias = getColAlias(oddl.getSqlAttrColumn(getEntity(), attr));
			return alias;
		}

		private static bool eq(string s1, string s2)
		{
			bool result = com.ms.vjsharp.lang.StringImpl.equals(s1, s2);
			return result;
		}

		public virtual elmevio.odl.intf.types.erschema.EntityRef getEntity()
		{
			elmevio.odl.intf.types.erschema.EntityRef entity = ct.getEnt();
			return entity;
		}

		/// <summary>
		/// pkIx indexes the entity's PKColumns list, for example 0 for its first entry; that column
		/// name then goes through getColAlias.
		/// </summary>
		public virtual string getPkAlias(int pkIx)
		{
			string alias = getColAlias(this.getPkCols().get(pkIx).getSqlColumn());
			return alias;
		}

		public virtual string getPKColumn(int pkIx)
		{
			string column = this.getPkCols().get(pkIx).getSqlColumn();
			return column;
		}

		public virtual int getPkSize()
		{
			int i = this.getPkCols().size();
			return i;
		}

		private elmevio.odl.intf.types.erschema.PKColumns getPkCols()
		{
			elmevio.odl.intf.types.erschema.PKColumns pkCols = oddl.getSqlEntPk(ct.getEnt());
			return pkCols;
		}

		/// <summary>
		/// There are three cases. A subcored table looks the column up under subTblRef in the
		/// subcore's aliases. Otherwise, a hierarchy extension registered for this table's key
		/// looks it up under the extension's own table. Otherwise the column name is its own alias.
		/// A failed lookup in the first two cases throws from findColAlias.
		/// </summary>
		public virtual string getColAlias(string column)
		{
			elmevio.odl_sql.engine.planner.types.Subcore subcore;
			string alias;
			if (subcored)
			{
				subcore = core.tryGetSubcore();
				alias = TableInfo.findColAlias(subcore.getAliases(), subTblRef, column);
			}
			else
			{
				elmevio.odl_sql.engine.planner.types.CoreHierarchyExt hierarchyExt = CoreHelpers.tryGetHierarchyExt(core, ct.getKey());
				if (hierarchyExt != null)
				{
					alias = TableInfo.findColAlias(hierarchyExt.getAliases(), hierarchyExt.getTbl(), column);
				}
				else
				{
					alias = column;
				}
			}
			return alias;
		}

		/// <summary>
		/// Throws ODLSqlErr when CoreHelpers finds no alias, so callers never receive null from
		/// here.
		/// </summary>
		private static string findColAlias(elmevio.odl_sql.engine.planner.types.TblColAliases @as, string tblRef, string column)
		{
			string found = CoreHelpers.tryFindColAlias(@as, tblRef, column);
			if (found == null)
			{
				throw elmevio.odl_sql.common.ODLSqlErr.err();
			}
			return found;
		}

		private elmevio.odl_sql.engine.planner.types.Columns getMarkedColumns()
		{
			elmevio.odl_sql.engine.planner.types.Subcore subcore;
			elmevio.odl_sql.engine.planner.types.Columns columns;
			if (subcored)
			{
				subcore = core.tryGetSubcore();
				columns = TableInfo.getColumns(subcore, subTblRef);
			}
			else
			{
				columns = marks;
			}
			return columns;
		}

		/// <summary>
		/// Starting from Columns.EMPTY, collects in alias-list order the column of every alias
		/// whose table equals tblRef; the result of add is assigned back each time.
		/// </summary>
		private static elmevio.odl_sql.engine.planner.types.Columns getColumns(elmevio.odl_sql.engine.planner.types.Subcore sc, string tblRef)
		{
			elmevio.odl_sql.engine.planner.types.TblColAliases aliases = sc.getAliases();
			elmevio.odl_sql.engine.planner.types.Columns columns = elmevio.odl_sql.engine.planner.types.Columns.EMPTY;
			int i;
			elmevio.odl_sql.engine.planner.types.TblColAlias alias;
			for (i = 0; i < aliases.size(); i++)
			{
				alias = aliases.get(i);
				if (TableInfo.eq(alias.getTbl(), tblRef))
				{
					columns = columns.add(alias.getCol());
				}
			}
			return columns;
		}

		/// <summary>
		/// Starts from the marked columns and adds each primary-key column, so keys are included
		/// even when unmarked; for example, marks NAME with key ID yield both NAME and ID.
		/// </summary>
		public virtual elmevio.odl_sql.engine.planner.types.Columns getUsedColumns()
		{
			elmevio.odl_sql.engine.planner.types.Columns columns = this.getMarkedColumns();
			elmevio.odl.intf.types.erschema.PKColumns pKColumns = this.getPkCols();
			int i;
			for (i = 0; i < pKColumns.size(); i++)
			{
				columns = columns.add(pKColumns.get(i).getSqlColumn());
			}
			return columns;
		}

		/// <summary>
		/// Integer, boolean and decimal count as non-string, while string, datetime and error count
		/// as string; any other kind throws through Err.errM.
		/// </summary>
		private bool isString(elmevio.odl.intf.types.datatypes.DataType type)
		{
			bool result;
			if (type.isInteger() || type.isBoolean() || type.isDecimal())
			{
				result = false;
			}
			else if (type.isString() || type.isDatetime() || type.isError())
			{
				result = true;
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
			return result;
		}

		/// <summary>
		/// Scans the entity's attribute mappings in turn and returns the key of the first one whose
		/// SQL column equals col exactly, or null when none matches.
		/// </summary>
		private elmevio.odl.intf.types.erschema.AttrRef tryFindAttrRef(elmevio.odl.intf.types.erschema.EntitySQLMapping sqlEnt, string col)
		{
			foreach (elmevio.odl.intf.types.erschema.AttrsSQLMapping.Entry entry in sqlEnt.getAttrs().getAll())
			{
				ocean.common.Err.errN(entry);
				if (com.ms.vjsharp.lang.StringImpl.equals(entry.value.getSqlColumn(), col))
				{
					return elmevio.odl.intf.types.erschema.AttrRef.create(entry.key);
				}
			}
			return null;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return text;
		}
	}
}
