/*
 * Holds the SQL text that reads Oracle's data dictionary for the connected user's schema: columns,
 * primary, unique and foreign constraints, their columns, and the constraints each foreign key
 * references. The schema is selected through Oracle's user function, because the user_* views are
 * implicitly limited to it.
 */
using com.ms.vjsharp.cor;
using ocean.common;

namespace elmevio.odl_sql.metadata.oracle
{
	public class OracleMetadataQueries
	{
		/// <summary>
		/// Oracle reports nullable as 'Y' or 'N', and data_precision is null for types without a
		/// precision.
		/// </summary>
		public const string LIST_COLUMNS_SQL =
		"SELECT table_name, user, column_name, nullable, data_type, data_precision\n" +
		" FROM user_tab_columns";

		/// <summary>
		/// Every constraint reports the owner of its own table as table_owner, foreign keys
		/// included.
		/// </summary>
		public const string LIST_CONSTRAINTS_SQL = 	

		"SELECT constraint_name, user u, constraint_type, table_name, \n" +
		" owner table_owner\n" +
		" FROM user_constraints\n" +
		" WHERE constraint_type in ('P', 'U', 'R')\n" +
		" ORDER BY constraint_name, u";


		  
		/// <summary>
		/// r_constraint_name and r_owner identify the primary or unique constraint that each
		/// foreign key references.
		/// </summary>
		public const string LIST_FOREIGN_KEYS_SQL = 	
		"SELECT constraint_name fk_name, user fk_sch,\n" +
		" r_constraint_name uq_name, r_owner uq_sch\n" +
		"  FROM user_constraints                  \n" +
		"  WHERE constraint_type = 'R' \n"+
		" ORDER BY constraint_name, fk_sch";

		/// <summary>
		/// The ordering groups rows by constraint, then lists each key's columns by position, in
		/// declared key order.
		/// </summary>
		public const string LIST_FK_COLUMNS_SQL =
"SELECT cc.constraint_name c_name, user c_own, \n" +
" cc.position lp, cc.column_name colname, cs.constraint_type c_type\n" +
" FROM user_cons_columns cc JOIN user_constraints cs ON\n" +
" (cc.constraint_name = cs.constraint_name\n" +
" AND cc.owner= cs.owner)                      \n" +
" WHERE cs.constraint_type = 'R'        \n" +
" ORDER BY cc.constraint_name, c_own, cc.position"; 


		/// <summary>
		/// Same shape and ordering as the foreign-key column query, but for primary and unique
		/// constraints.
		/// </summary>
		public const string LIST_PK_COLUMNS_SQL =
"\n SELECT cc.constraint_name c_name, user c_own, \n" +
" cc.position lp, cc.column_name colname, cs.constraint_type c_type\n" +
" FROM user_cons_columns cc JOIN user_constraints cs ON\n" +
" (cc.constraint_name = cs.constraint_name\n" +
" AND cc.owner= cs.owner)                     \n" +
" WHERE cs.constraint_type in ('P', 'U')\n" +
" ORDER BY cc.constraint_name, c_own, cc.position"; 


		public static readonly string LIST_ROUTINES_SQL;
		public static readonly string LIST_PARAMETERS_SQL;
		public static readonly string LIST_RESULT_TABLES_SQL;

		/// <summary>
		/// A SELECT prefix that ends in a comma, so further select items must be appended before it
		/// forms a query.
		/// </summary>
		const string SCHAMA_FUNCTION_SQL_PART = 
"SELECT\n"+
" ua.object_name as function_name,\n"+
" u.username, ua.package_name,";

	}
}
