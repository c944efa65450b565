/*
 * Holds the SQL text that MetadataRetriever sends in one batch to read the catalog.
 * MetadataRetriever reads each statement's columns by position, so a SELECT list can't be
 * reordered without changing the matching parser there. Most statements read information_schema
 * views, while the routine query and the key column subquery also use SQL Server system tables and
 * functions. LIST_PK_COLUMNS_SQL is built in the static constructor from a private subquery, and
 * the other statements are constants.
 */
namespace elmevio.odl_sql.metadata.impl
{
	public class MetadataSqlStmts
	{
		/// <summary>
		/// Excludes three named objects by table name. Rows come ordered by table and then schema,
		/// but addTables groups columns by qualified name through its index whatever the order.
		/// </summary>
		public const System.String LIST_COLUMNS_SQL = 
			"SELECT   table_name, table_schema, column_name, is_nullable, data_type " + 
			"\n" + "  FROM information_schema.columns" + 
			"\n" + " WHERE table_name NOT IN ('dtproperties', 'sysconstraints', 'syssegments')" + "\n" + 
			" ORDER BY table_name, table_schema";
		/// <summary>
		/// CHECK constraints are filtered out here, and any other type that tryMkKind doesn't know
		/// is dropped there.
		/// </summary>
		public const System.String LIST_CONSTRAINTS_SQL = 
			"\t SELECT   tc.constraint_name tc_name, tc.constraint_schema tc_sch," + 
			"\n" + " tc.constraint_type tc_type, tc.table_name t_name," + 
			"\n" + " tc.table_schema t_sch" + "\n" + 
			" FROM information_schema.table_constraints tc" + "\n" + 
			" WHERE tc.constraint_type <> 'CHECK'" + "\n" + " ORDER BY tc.constraint_name, tc.constraint_schema";
		/// <summary>
		/// The inner join keeps only foreign keys that have a referential_constraints row. uq_name
		/// and uq_sch name the unique or primary key that the foreign key refers to.
		/// </summary>
		public const System.String LIST_FOREIGN_KEYS_SQL = 
			"SELECT   tc.constraint_name fk_name, tc.constraint_schema fk_sch," + 
			"\n" + " rc.unique_constraint_name uq_name," + "\n" + " rc.unique_constraint_schema uq_sch" + 
			"\n" + " FROM information_schema.table_constraints tc" + "\n" + 
			" JOIN information_schema.referential_constraints rc" + "\n" + " ON tc.constraint_name = rc.constraint_name" + 
			"\n" + " AND tc.constraint_schema = rc.constraint_schema" + "\n" + 
			" WHERE constraint_type = 'FOREIGN KEY'" + "\n" + " ORDER BY tc.constraint_name, tc.constraint_schema";
		/// <summary>
		/// lp is the column's position within its key, and ordering by it last makes each key's
		/// columns arrive in key order.
		/// </summary>
		public const System.String LIST_FK_COLUMNS_SQL = 
			"SELECT   tc.constraint_name fk_name, tc.constraint_schema fk_sch," + 
			"\n" + "  kcu.ordinal_position lp, kcu.column_name colname" + "\n" + 
			" FROM information_schema.table_constraints tc" + "\n" + 
			" JOIN information_schema.key_column_usage kcu" + "\n" + " ON tc.constraint_name = kcu.constraint_name" + 
			"\n" + " AND tc.constraint_schema = kcu.constraint_schema" + "\n" + 
			" WHERE constraint_type = 'FOREIGN KEY'" + "\n" + 
			" ORDER BY tc.constraint_name, tc.constraint_schema, lp";
		/// <summary>
		/// Lists the primary and unique key columns straight from the system tables rather than
		/// through information_schema.key_column_usage. Its column order, constraint then table
		/// then column and position, differs from the foreign key column query, so it is wrapped to
		/// match that layout and order before use. Rows are limited to user tables the caller has permission on, and
		/// key positions run from 1 to the index key count.
		/// </summary>
		private const System.String BUGFIXED_KEY_COLUMN_USAGE = 
			" select" + 
			"\n" + "\t db_name()\t\t\t\tas CONSTRAINT_CATALOG" + 
			"\n" + "\t ,user_name(c_obj.uid)\tas CONSTRAINT_SCHEMA" + 
			"\n" + "\t ,i.name\t\t\t\t\tas CONSTRAINT_NAME" + 
			"\n" + "\t ,db_name()\t\t\t\tas TABLE_CATALOG" + 
			"\n" + "\t ,user_name(t_obj.uid)\tas TABLE_SCHEMA" + 
			"\n" + "\t ,t_obj.name\t\t\t\tas TABLE_NAME" + "\n" + 
			"\t ,col.name\t\t\t\tas COLUMN_NAME" + "\n" + "\t ,v.number\t\t\t\tas ORDINAL_POSITION" + 
			"\n" + " from                                                              " + "\n" + 
			"\t sysobjects\t\tc_obj                                    " + "\n" + 
			"\t ,sysobjects\t\tt_obj                                     " + "\n" + 
			"\t ,syscolumns\t\tcol                                    " + "\n" + 
			"\t ,master.dbo.spt_values \tv                           " + "\n" + 
			"\t ,sysindexes\t\ti                                             " + "\n" + 
			" where                                                              " + "\n" + 
			"\t permissions(t_obj.id) != 0                  " + "\n" + "\t and c_obj.xtype\tin ('UQ' ,'PK')  " + 
			"\n" + "\t and t_obj.id\t= c_obj.parent_obj                  " + 
			"\n" + "\t and t_obj.xtype  = 'U'                                 " + 
			"\n" + "\t and t_obj.id\t= col.id                                   " + 
			"\n" + "\t and (col.name = index_col(" + "\n" + "\t quotename(user_name(t_obj.uid))" + 
			"\n" + "\t + '.' + quotename(t_obj.name),i.indid,v.number))" + "\n" + 
			"\t and t_obj.id\t= i.id                                      " + 
			"\n" + "\t and c_obj.name  = i.name                         " + 
			"\n" + "\t and v.number \t> 0                                     " + "\n" + 
			"\t and v.number \t<= i.keycnt                         " + "\n" + "\t and v.type \t= 'P'";
		/// <summary>
		/// Because it is readonly rather than const, its value is read from this class at run time.
		/// The static constructor sets it before any static member of the class is first used.
		/// </summary>
		public static readonly System.String LIST_PK_COLUMNS_SQL;
		/// <summary>
		/// Matches each routine to its sysobjects row through OBJECT_ID of schema.name, and keeps
		/// rows whose category isn't 2. There is no ORDER BY, and createFunctions indexes routines
		/// by row position whatever order they come in.
		/// </summary>
		public const System.String LIST_ROUTINES_SQL = 
			" SELECT " + "\n" + " routine_schema, routine_name, data_type" + "\n" + 
			" FROM information_schema.routines JOIN sysobjects so ON" + "\n" + 
			" (OBJECT_ID(routine_schema+'.'+routine_name) = so.id)" + "\n" + 
			" WHERE so.category<>2";
		/// <summary>
		/// Rows with is_result YES are left out. Ordering by ordinal_position within each routine
		/// is what makes addParameters build parameter lists in declared order.
		/// </summary>
		public const System.String LIST_PARAMETERS_SQL = 
			"SELECT " + "\n" + " specific_schema, specific_name, " + "\n" + 
			" parameter_mode, parameter_name, data_type " + "\n" + 
			" FROM information_schema.parameters" + "\n" + " WHERE is_result <> 'YES' " + 
			"\n" + " ORDER BY specific_schema, specific_name, ordinal_position";
		/// <summary>
		/// Selects the same five columns in the same order as LIST_COLUMNS_SQL, so asColumnsRowset
		/// parses both; getTables adds these rows as return tables.
		/// </summary>
		public const System.String LIST_RESULT_TABLES_SQL = 
			"SELECT " + "\n" + " table_name, table_schema, column_name, " + 
			"\n" + " is_nullable, data_type " + "\n" + 
			" FROM information_schema.routine_columns" + "\n" + " ORDER By table_schema, table_name";
		static MetadataSqlStmts()
		{
			// Wraps the system-table subquery as kcu and renames its columns to fk_name, fk_sch,
			// lp and colname, the layout of LIST_FK_COLUMNS_SQL, so asKeyColumnsRowset parses
			// both. Despite the fk names, these rows are primary and unique key columns.
			LIST_PK_COLUMNS_SQL = 
				"SELECT   kcu.CONSTRAINT_NAME fk_name, kcu.CONSTRAINT_SCHEMA fk_sch," + 
				"\n" + "  kcu.ORDINAL_POSITION lp, kcu.COLUMN_NAME colname" + "\n" + 
				" FROM (" + BUGFIXED_KEY_COLUMN_USAGE + "\n" + " ) kcu" + "\n" + 
				" ORDER BY fk_name, fk_sch, lp";
		}
	}
}
