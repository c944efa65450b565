/*
 * Answers JDBC database-metadata requests for one connection in two ways: capability and limit
 * questions return fixed values, while catalog questions build SQL against the server's catalog
 * views such as all_objects, all_arguments and all_tab_columns, bind the caller's patterns and
 * return the live result set. The constructor resolves the physical connection once into the
 * connection field, and every instance method then uses it for tracing, version and option flags,
 * and creating statements. Optional clauses are appended only when a flag or argument calls for
 * them, and placeholders are bound in the order their clauses appear in the text, so clause order
 * and bind order must change together. Each returned result set is told to close its own
 * statement, and the three foreign-key lookups share keys_query. The static LOB-precision switch
 * is shared by every instance and read by getTypeInfo.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using vjcor = com.ms.vjsharp.cor;

namespace oracle.jdbc
{
	[vjcor.JavaInterfaces("1;java/sql/DatabaseMetaData;")]
	public partial class OracleDatabaseMetaData : java.sql.DatabaseMetaData
	{
		// Value lost; no caller determines it.
		private static string DRIVER_NAME;

		// Value lost; no caller determines it.
		private static string DRIVER_VERSION;

		// Value lost; no caller determines it.
		private static int DRIVER_MAJOR_VERSION;

		// Value lost; no caller determines it.
		private static int DRIVER_MINOR_VERSION;

		// Value lost; no caller determines it.
		private static string LOB_MAXSIZE;

		// Value lost; no caller determines it.
		private static string GET_LOB_PRECISION;

		/// <summary>
		/// Set once by the constructor to the physical connection and read by every instance method
		/// for tracing, option flags and statement creation. It is public and not readonly, so
		/// reassigning it redirects every later query and what getConnection returns.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public oracle.jdbc.@internal.OracleConnection connection;

		/// <summary>
		/// Static, so one setting is shared by every instance. It stays null until
		/// setGetLobPrecision is first called, and getGetLobPrecision reads null as false.
		/// </summary>
		[vjcor.JavaFlags(8)]
		public static java.lang.Boolean s_getLobPrecision;

		/// <summary>
		/// These public int fields hold the same-named java.sql.DatabaseMetaData values, one copy
		/// per instance rather than as constants. The constructor assigns only the nonzero ones, so
		/// this field and the other zero-valued fields keep the default 0.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public int procedureResultUnknown;

		[vjcor.JavaFlags(0)]
		public int procedureNoResult;

		[vjcor.JavaFlags(0)]
		public int procedureReturnsResult;

		/// <summary>
		/// procedureColumnUnknown stays 0, the column_type getProcedureColumns reports when in_out
		/// is none of IN, OUT or IN/OUT.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public int procedureColumnUnknown;

		/// <summary>
		/// procedureColumnIn, procedureColumnInOut and procedureColumnOut are set to 1, 2 and 4 in
		/// the constructor, the same codes the column_type DECODE in getProcedureColumns produces,
		/// so changing one side without the other breaks that match.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public int procedureColumnIn;

		[vjcor.JavaFlags(0)]
		public int procedureColumnInOut;

		[vjcor.JavaFlags(0)]
		public int procedureColumnOut;

		/// <summary>
		/// procedureColumnReturn is set to 5, the column_type getProcedureColumns gives argument
		/// rows at position 0.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public int procedureColumnReturn;

		[vjcor.JavaFlags(0)]
		public int procedureColumnResult;

		/// <summary>
		/// procedureNoNulls keeps 0; getProcedureColumns always reports nullable as 1, the value
		/// given to procedureNullable.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public int procedureNoNulls;

		[vjcor.JavaFlags(0)]
		public int procedureNullable;

		[vjcor.JavaFlags(0)]
		public int procedureNullableUnknown;

		/// <summary>
		/// columnNoNulls keeps 0 and columnNullable is set to 1, matching the DECODE of t.nullable
		/// in getColumns, where 'N' gives 0 and anything else gives 1.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public int columnNoNulls;

		[vjcor.JavaFlags(0)]
		public int columnNullable;

		[vjcor.JavaFlags(0)]
		public int columnNullableUnknown;

		/// <summary>
		/// Unlike the instance fields above, the best-row values are const: shared by all instances
		/// and fixed at compile time into any code that reads them.
		/// </summary>
		[vjcor.JavaFlags(24)]
		public const int bestRowTemporary = 0;

		/// <summary>
		/// Scope values: the ROWID row of getBestRowIdentifier reports scope 1, bestRowTransaction,
		/// and its indexed-column rows report scope 2, bestRowSession.
		/// </summary>
		[vjcor.JavaFlags(24)]
		public const int bestRowTransaction = 1;

		[vjcor.JavaFlags(24)]
		public const int bestRowSession = 2;

		/// <summary>
		/// The pseudo-column values reuse 0, 1 and 2 apart from the scope values;
		/// getBestRowIdentifier reports 2 (bestRowPseudo) for ROWID and 1 (bestRowNotPseudo) for
		/// real columns.
		/// </summary>
		[vjcor.JavaFlags(24)]
		public const int bestRowUnknown = 0;

		[vjcor.JavaFlags(24)]
		public const int bestRowNotPseudo = 1;

		[vjcor.JavaFlags(24)]
		public const int bestRowPseudo = 2;

		/// <summary>
		/// versionColumnUnknown keeps 0, the pseudo_column value getVersionColumns reports for
		/// every trigger column it returns.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public int versionColumnUnknown;

		[vjcor.JavaFlags(0)]
		public int versionColumnNotPseudo;

		[vjcor.JavaFlags(0)]
		public int versionColumnPseudo;

		/// <summary>
		/// importedKeyCascade keeps 0, and importedKeyRestrict and importedKeySetNull are set to 1
		/// and 2. keys_query decodes delete_rule to exactly these codes, reporting any rule other
		/// than CASCADE or SET NULL as 1.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public int importedKeyCascade;

		[vjcor.JavaFlags(0)]
		public int importedKeyRestrict;

		[vjcor.JavaFlags(0)]
		public int importedKeySetNull;

		/// <summary>
		/// typeNoNulls keeps 0 and typeNullable is set to 1, the nullable value every getTypeInfo
		/// row reports.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public int typeNoNulls;

		[vjcor.JavaFlags(0)]
		public int typeNullable;

		[vjcor.JavaFlags(0)]
		public int typeNullableUnknown;

		/// <summary>
		/// typePredNone keeps 0 and typeSearchable is set to 3. getTypeInfo reports 0 for BLOB,
		/// CLOB, LONG, LONG RAW, REF, ARRAY and STRUCT and 3 for every other type.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public int typePredNone;

		[vjcor.JavaFlags(0)]
		public int typePredChar;

		[vjcor.JavaFlags(0)]
		public int typePredBasic;

		[vjcor.JavaFlags(0)]
		public int typeSearchable;

		/// <summary>
		/// The index-type fields are short, unlike the int fields. tableIndexStatistic keeps 0, the
		/// type getIndexInfo gives its table-statistics row, and tableIndexClustered is set to 1,
		/// the type given to every index row.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public short tableIndexStatistic;

		[vjcor.JavaFlags(0)]
		public short tableIndexClustered;

		[vjcor.JavaFlags(0)]
		public short tableIndexHashed;

		[vjcor.JavaFlags(0)]
		public short tableIndexOther;

		[vjcor.JavaFlags(0)]
		public short attributeNoNulls;

		[vjcor.JavaFlags(0)]
		public short attributeNullable;

		[vjcor.JavaFlags(0)]
		public short attributeNullableUnknown;

		/// <summary>
		/// sqlStateXOpen and sqlStateSQL99 are set to 1 and 2, but getSQLStateType throws before it
		/// can report either.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public int sqlStateXOpen;

		[vjcor.JavaFlags(0)]
		public int sqlStateSQL99;

		/// <summary>
		/// MethodImplOptions.Synchronized locks this instance for the whole call, so it cannot
		/// overlap another synchronized method on the same object. getExportedKeys and
		/// getCrossReference lack this attribute.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getImportedKeys(string param0, string param1, string param2)
		{
			connection.trace("getImportedKeys");
			// Imported keys are those of the given table acting as the foreign-key side, so the
			// table and schema fill the fk slots and the pk side stays open. The catalog argument
			// is ignored throughout, since catalogs are not supported.
			return keys_query(
				(string)null, (string)null, param1, param2, "ORDER BY pktable_schem, pktable_name, key_seq");
		}

		/// <summary>
		/// Not synchronized, so it may run alongside other calls on the same instance; keys_query
		/// builds and runs a new prepared statement each time. Sorting by the foreign side groups
		/// the rows of each referencing table.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getExportedKeys(string param0, string param1, string param2)
		{
			connection.trace("getExportedKeys");
			// Exported keys put the given table on the primary-key side and leave the fk side
			// unfiltered.
			return keys_query(
				param1, param2, (string)null, (string)null, "ORDER BY fktable_schem, fktable_name, key_seq");
		}

		/// <summary>
		/// Catalogs param0 and param3 are ignored. For example, getCrossReference(null, "HR",
		/// "DEPT", null, "HR", "EMP") makes keys_query bind p.table_name = DEPT as 1, f.table_name
		/// = EMP as 2, p.owner = HR as 3 and f.owner = HR as 4.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getCrossReference(string param0, string param1, string param2, string param3, string param4, string param5)
		{
			connection.trace("getCrossReference");
			// keys_query compares table names and owners with =, not LIKE, so a % in any of these
			// arguments is matched literally.
			return keys_query(param1, param2, param4, param5, "ORDER BY fktable_schem, fktable_name, key_seq");
		}

		/// <summary>
		/// Builds one SELECT ... FROM dual for each type and joins them into a single query, so the
		/// type list comes back from the server as an ordinary result set although every value is a
		/// literal written here.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getTypeInfo()
		{
			connection.trace("getTypeInfo");
			// This plain Statement is not closed in this method; it is released through
			// closeStatementOnClose once the caller closes the result.
			java.sql.Statement statement = this.connection.createStatement();
			// Read once and used both for the CHAR, VARCHAR2 and RAW sizes and for whether the
			// object types are added. For example, 8100 gives CHAR 2000 and VARCHAR2 4000 plus the
			// LOB and object rows, while 8099 gives 255 and 2000 and none of them.
			int versionNumber = this.connection.getVersionNumber();

			// Each type fragment starts with union select so it can follow the leading NUMBER
			// select; only that first row starts with a bare select.
			System.Text.StringBuilder sb = new System.Text.StringBuilder("union select\n 'CHAR' as type_name, 1 as data_type, ");
			// Before server version 8100 CHAR and RAW report 255 and VARCHAR2 2000; from then on
			// 2000 and 4000.
			sb.Append(versionNumber < 8100 ? 255 : 2000);
			sb.Append(" as precision,\n");
			// In SQL '''' is a literal holding one quote character, so the character types, CLOB,
			// LONG, LONG RAW and the object types report a single quote as literal prefix and
			// suffix.
			sb.Append(" '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n");
			// searchable 3 is the typeSearchable value. case_sensitive is 1 for CHAR, VARCHAR2,
			// CLOB and LONG and 0 for RAW, BLOB and LONG RAW.
			sb.Append(" 1 as nullable, 1 as case_sensitive, 3 as searchable,\n");
			sb.Append(" 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n");
			sb.Append(" 'CHAR' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n");
			sb.Append(" NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\n");
			sb.Append("from dual\n");
			// Fragments are kept as strings and appended later, so where they sit in the final
			// text is decided below, not here.
			string charType = sb.ToString();

			sb = new System.Text.StringBuilder("union select\n 'VARCHAR2' as type_name, 12 as data_type, ");
			sb.Append(versionNumber < 8100 ? 2000 : 4000);
			sb.Append(" as precision,\n");
			sb.Append(" '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n");
			sb.Append(" 1 as nullable, 1 as case_sensitive, 3 as searchable,\n");
			sb.Append(" 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n");
			sb.Append(" 'VARCHAR2' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n");
			sb.Append(" NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\n");
			sb.Append("from dual\n");
			string varcharType = sb.ToString();

			sb = new System.Text.StringBuilder("union select\n 'RAW' as type_name, -3 as data_type, ");
			sb.Append(versionNumber < 8100 ? 255 : 2000);
			sb.Append(" as precision,\n");
			sb.Append(" '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n");
			sb.Append(" 1 as nullable, 0 as case_sensitive, 3 as searchable,\n");
			sb.Append(" 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n");
			sb.Append(" 'RAW' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n");
			sb.Append(" NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\n");
			sb.Append("from dual\n");
			string rawType = sb.ToString();

			// LOB precision is LOB_MAXSIZE only when getGetLobPrecision() is set; otherwise -1 is
			// reported.
			string lobPrecision = !getGetLobPrecision() ? "-1" : LOB_MAXSIZE;

			sb = new System.Text.StringBuilder("union select\n 'BLOB' as type_name, 2004 as data_type, ");
			sb.Append(lobPrecision);
			sb.Append(" as precision,\n");
			// BLOB has null literal prefix and suffix, unlike CLOB's quotes, and searchable 0 like
			// the other large types.
			sb.Append(" null as literal_prefix, null as literal_suffix, NULL as create_params,\n");
			sb.Append(" 1 as nullable, 0 as case_sensitive, 0 as searchable,\n");
			sb.Append(" 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n");
			sb.Append(" 'BLOB' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n");
			sb.Append(" NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\n");
			sb.Append("from dual\n");
			string blobType = sb.ToString();

			sb = new System.Text.StringBuilder("union select\n 'CLOB' as type_name, 2005 as data_type, ");
			sb.Append(lobPrecision);
			sb.Append(" as precision,\n");
			sb.Append(" '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n");
			sb.Append(" 1 as nullable, 1 as case_sensitive, 0 as searchable,\n");
			sb.Append(" 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n");
			sb.Append(" 'CLOB' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n");
			sb.Append(" NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\n");
			sb.Append("from dual\n");
			string clobType = sb.ToString();

			// The NUMBER row must come first because it is the only fragment without a leading
			// union. Its scale range of -84 to 127 is repeated on every NUMBER, FLOAT and REAL row
			// below.
			System.Text.StringBuilder query = new System.Text.StringBuilder("select\n 'NUMBER' as type_name, 2 as data_type, 38 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n 'NUMBER' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			// The order of these appends shapes only the SQL text; the final ORDER BY data_type
			// decides the row order of the result.
			query.Append(charType);
			query.Append(varcharType);
			// DATE appears twice, mapped to both type codes 91 and 92, so a lookup by either code
			// finds it.
			query.Append("union select\n 'DATE' as type_name, 91 as data_type, 7 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'DATE' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			query.Append("union select\n 'DATE' as type_name, 92 as data_type, 7 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'DATE' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			// TIMESTAMP, TIMESTAMP WITH TIME ZONE and TIMESTAMP WITH LOCAL TIME ZONE use 93, -101
			// and -102, the codes getColumns maps from the TIMESTAMP(6) column type names.
			query.Append("union select\n 'TIMESTAMP' as type_name, 93 as data_type, 11 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'TIMESTAMP' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			query.Append("union select\n 'TIMESTAMP WITH TIME ZONE' as type_name, -101 as data_type, 13 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'TIMESTAMP WITH TIME ZONE' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			query.Append("union select\n 'TIMESTAMP WITH LOCAL TIME ZONE' as type_name, -102 as data_type, 11 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'TIMESTAMP WITH LOCAL TIME ZONE' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			// INTERVALYM and INTERVALDS take -103 and -104, the codes getColumns gives INTERVAL
			// YEAR(2) TO MONTH and INTERVAL DAY(2) TO SECOND(6) columns.
			query.Append("union select\n 'INTERVALYM' as type_name, -103 as data_type, 5 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'INTERVALYM' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			query.Append("union select\n 'INTERVALDS' as type_name, -104 as data_type, 4 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'INTERVALDS' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			query.Append(rawType);
			// LONG and LONG RAW report precision 2147483647, which is int.MaxValue, and searchable
			// 0.
			query.Append("union select\n 'LONG' as type_name, -1 as data_type, 2147483647 as precision,\n '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n 1 as nullable, 1 as case_sensitive, 0 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'LONG' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			query.Append("union select\n 'LONG RAW' as type_name, -4 as data_type, 2147483647 as precision,\n '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 0 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'LONG RAW' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			// These NUMBER rows give fixed precisions for the small integer type codes;
			// create_params shows the precision to use, such as NUMBER(3).
			query.Append("union select 'NUMBER' as type_name, -7 as data_type, 1 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \n'(1)' as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'NUMBER' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			query.Append("union select 'NUMBER' as type_name, -6 as data_type, 3 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \n'(3)' as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'NUMBER' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			query.Append("union select 'NUMBER' as type_name, 5 as data_type, 5 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \n'(5)' as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'NUMBER' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			query.Append("union select 'NUMBER' as type_name, 4 as data_type, 10 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \n'(10)' as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'NUMBER' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			// The -5 row, BIGINT in java.sql.Types, keeps the full precision 38 and has no
			// create_params, unlike the narrower -7, -6, 5 and 4 rows.
			query.Append("union select 'NUMBER' as type_name, -5 as data_type, 38 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \nNULL as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'NUMBER' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			// FLOAT and REAL both report precision 63, under codes 6 and 7; getColumns maps a
			// FLOAT column to 6.
			query.Append("union select 'FLOAT' as type_name, 6 as data_type, 63 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \nNULL as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'FLOAT' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
			query.Append("union select 'REAL' as type_name, 7 as data_type, 63 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \nNULL as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'REAL' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");

			// Holds either the object-type rows or an empty string. It is appended unconditionally
			// below, so in the empty case the query ends after the REAL row, just before ORDER BY.
			string objectTypes;
			// LOB, REF, ARRAY and STRUCT rows are added only for servers at version 8100 or later;
			// older servers get none of them.
			if (versionNumber >= 8100)
			{
				// The object-type block begins with the BLOB and CLOB rows built above, so both
				// carry the lobPrecision chosen from the static switch.
				sb = new System.Text.StringBuilder(!(blobType == null) ? blobType : "null");
				sb.Append(clobType);
				// REF, ARRAY and STRUCT use codes 2006, 2003 and 2002 with precision 0; 2002 is
				// the code getUDTs looks for in its type list.
				sb.Append("union select\n 'REF' as type_name, 2006 as data_type, 0 as precision,\n '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n 1 as nullable, 1 as case_sensitive, 0 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'REF' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
				sb.Append("union select\n 'ARRAY' as type_name, 2003 as data_type, 0 as precision,\n '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n 1 as nullable, 1 as case_sensitive, 0 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'ARRAY' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
				sb.Append("union select\n 'STRUCT' as type_name, 2002 as data_type, 0 as precision,\n '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n 1 as nullable, 1 as case_sensitive, 0 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'STRUCT' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n");
				objectTypes = sb.ToString();
			}
			else
			{
				objectTypes = "";
			}
			// The rows are joined with UNION, which removes duplicates, and then sorted by
			// data_type.
			string typeInfoSql = query.Append(objectTypes).Append("order by data_type\n").ToString();
			// The cast to the internal result-set type is needed to reach closeStatementOnClose.
			// The query text has no placeholders, so a plain Statement is enough.
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)statement.executeQuery(typeInfoSql);
			// Closing the returned result set also closes the statement; the same holds in the
			// other query methods.
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		/// <summary>
		/// Assigns only the fields listed below; any field not assigned here keeps 0. The field
		/// values must stay in step with the codes the query methods write into their SQL.
		/// </summary>
		public OracleDatabaseMetaData(OracleConnection param0)
		{
			this.procedureNoResult = 1;
			this.procedureReturnsResult = 2;
			this.procedureColumnIn = 1;
			this.procedureColumnInOut = 2;
			this.procedureColumnOut = 4;
			this.procedureColumnReturn = 5;
			this.procedureColumnResult = 3;
			this.procedureNullable = 1;
			this.procedureNullableUnknown = 2;
			this.columnNullable = 1;
			this.columnNullableUnknown = 2;
			this.versionColumnNotPseudo = 1;
			this.versionColumnPseudo = 2;
			this.importedKeyRestrict = 1;
			this.importedKeySetNull = 2;
			this.typeNullable = 1;
			this.typeNullableUnknown = 2;
			this.typePredChar = 1;
			this.typePredBasic = 2;
			this.typeSearchable = 3;
			// The short casts are needed because the index-type and attribute fields are declared
			// short.
			this.tableIndexClustered = (short)(1);
			this.tableIndexHashed = (short)(2);
			this.tableIndexOther = (short)(3);
			this.attributeNullable = (short)(1);
			this.attributeNullableUnknown = (short)(2);
			this.sqlStateXOpen = 1;
			this.sqlStateSQL99 = 2;
			// Metadata queries run on the physical connection resolved from the one passed in;
			// getConnection returns its wrapper.
			this.connection = (oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(param0));
		}

		/// <summary>
		/// Returns false without querying. The fixed-answer methods that follow work the same way,
		/// and most pass their own name to connection.trace first.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool allProceduresAreCallable()
		{
			connection.trace("allProceduresAreCallable");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool allTablesAreSelectable()
		{
			connection.trace("allTablesAreSelectable");
			return false;
		}

		/// <summary>
		/// Unlike most of its neighbours this does not trace; it delegates straight to the
		/// connection.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getURL()
		{
			return connection.getURL();
		}

		/// <summary>
		/// The internal connection is cast to the OracleConnection type of this namespace to reach
		/// getUserName. getProcedures and getProcedureColumns call this method when they are given
		/// an empty schema.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getUserName()
		{
			connection.trace("getUserName");
			return ((OracleConnection)connection).getUserName();
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isReadOnly()
		{
			connection.trace("isReadOnly");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool nullsAreSortedHigh()
		{
			connection.trace("nullsAreSortedHigh");
			return false;
		}

		/// <summary>
		/// nullsAreSortedLow is the only one of the four null-ordering answers that returns true.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool nullsAreSortedLow()
		{
			connection.trace("nullsAreSortedLow");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool nullsAreSortedAtStart()
		{
			connection.trace("nullsAreSortedAtStart");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool nullsAreSortedAtEnd()
		{
			connection.trace("nullsAreSortedAtEnd");
			return false;
		}

		/// <summary>
		/// Returns a fixed name with no trace and no server call, while getDatabaseProductVersion
		/// asks the connection.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getDatabaseProductName()
		{
			return "Oracle";
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getDatabaseProductVersion()
		{
			connection.trace("getDatabaseProductVersion");
			return connection.getDatabaseProductVersion();
		}

		/// <summary>
		/// Returns the static DRIVER_NAME that getDriverNameInfo also reads, so the instance getter
		/// and the static getter always agree. The version getters below share their statics in the
		/// same way.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getDriverName()
		{
			connection.trace("getDriverName");
			return DRIVER_NAME;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getDriverVersion()
		{
			connection.trace("getDriverVersion");
			return DRIVER_VERSION;
		}

		public virtual int getDriverMajorVersion()
		{
			connection.trace("getDriverMajorVersion");
			return OracleDatabaseMetaData.DRIVER_MAJOR_VERSION;
		}

		public virtual int getDriverMinorVersion()
		{
			connection.trace("getDriverMinorVersion");
			return OracleDatabaseMetaData.DRIVER_MINOR_VERSION;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool usesLocalFiles()
		{
			connection.trace("usesLocalFiles");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool usesLocalFilePerTable()
		{
			connection.trace("usesLocalFilePerTable");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsMixedCaseIdentifiers()
		{
			connection.trace("supportsMixedCaseIdentifiers");
			return false;
		}

		/// <summary>
		/// Upper-case storage is why getProcedures and getProcedureColumns upper-case the user name
		/// before using it as a schema pattern.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool storesUpperCaseIdentifiers()
		{
			connection.trace("storesUpperCaseIdentifiers");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool storesLowerCaseIdentifiers()
		{
			connection.trace("storesLowerCaseIdentifiers");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool storesMixedCaseIdentifiers()
		{
			connection.trace("storesMixedCaseIdentifiers");
			return false;
		}

		/// <summary>
		/// Quoted identifiers keep their case; quoteIdentifier produces such quoted names for any
		/// name holding characters outside its allowed set.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsMixedCaseQuotedIdentifiers()
		{
			connection.trace("supportsMixedCaseQuotedIdentifiers");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool storesUpperCaseQuotedIdentifiers()
		{
			connection.trace("storesUpperCaseQuotedIdentifiers");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool storesLowerCaseQuotedIdentifiers()
		{
			connection.trace("storesLowerCaseQuotedIdentifiers");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool storesMixedCaseQuotedIdentifiers()
		{
			connection.trace("storesMixedCaseQuotedIdentifiers");
			return true;
		}

		/// <summary>
		/// The double quote returned here is the character quoteIdentifier wraps names in and
		/// doubles when one appears inside a name.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getIdentifierQuoteString()
		{
			connection.trace("getIdentifierQuoteString");
			return "\"";
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getSQLKeywords()
		{
			connection.trace("getSQLKeywords");
			return "ACCESS, ADD, ALTER, AUDIT, CLUSTER, COLUMN, COMMENT, COMPRESS, CONNECT, DATE, DROP, EXCLUSIVE, FILE, IDENTIFIED, IMMEDIATE, INCREMENT, INDEX, INITIAL, INTERSECT, LEVEL, LOCK, LONG, MAXEXTENTS, MINUS, MODE, NOAUDIT, NOCOMPRESS, NOWAIT, NUMBER, OFFLINE, ONLINE, PCTFREE, PRIOR, all_PL_SQL_reserved_ words";
		}

		/// <summary>
		/// The function lists are comma-separated with no spaces, unlike the keyword list above,
		/// which separates its entries with a comma and a space.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getNumericFunctions()
		{
			connection.trace("getNumericFunctions");
			return "ABS,ACOS,ASIN,ATAN,ATAN2,CEILING,COS,EXP,FLOOR,LOG,LOG10,MOD,PI,POWER,ROUND,SIGN,SIN,SQRT,TAN,TRUNCATE";
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getStringFunctions()
		{
			connection.trace("getStringFunctions");
			return "ASCII,CHAR,CONCAT,LCASE,LENGTH,LTRIM,REPLACE,RTRIM,SOUNDEX,SUBSTRING,UCASE";
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getSystemFunctions()
		{
			connection.trace("getSystemFunctions");
			return "USER";
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getTimeDateFunctions()
		{
			connection.trace("getTimeDateFunctions");
			return "CURDATE,CURTIME,DAYOFMONTH,HOUR,MINUTE,MONTH,NOW,SECOND,YEAR";
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getSearchStringEscape()
		{
			connection.trace("getSearchStringEscape");
			return "//";
		}

		/// <summary>
		/// $ and # are the two characters, besides letters, digits and '_', that quoteIdentifier
		/// accepts without quoting.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getExtraNameCharacters()
		{
			connection.trace("getExtraNameCharacters");
			return "$#";
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsAlterTableWithAddColumn()
		{
			connection.trace("supportsAlterTableWithAddColumn");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsAlterTableWithDropColumn()
		{
			connection.trace("supportsAlterTableWithDropColumn");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsColumnAliasing()
		{
			connection.trace("supportsColumnAliasing");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool nullPlusNonNullIsNull()
		{
			connection.trace("nullPlusNonNullIsNull");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsConvert()
		{
			connection.trace("supportsConvert");
			return false;
		}

		/// <summary>
		/// Both supportsConvert overloads answer false, the two-argument one for every pair of type
		/// codes.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsConvert(int param0, int param1)
		{
			connection.trace("supportsConvert");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsTableCorrelationNames()
		{
			connection.trace("supportsTableCorrelationNames");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsDifferentTableCorrelationNames()
		{
			connection.trace("supportsDifferentTableCorrelationNames");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsExpressionsInOrderBy()
		{
			connection.trace("supportsExpressionsInOrderBy");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsOrderByUnrelated()
		{
			connection.trace("supportsOrderByUnrelated");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsGroupBy()
		{
			connection.trace("supportsGroupBy");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsGroupByUnrelated()
		{
			connection.trace("supportsGroupByUnrelated");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsGroupByBeyondSelect()
		{
			connection.trace("supportsGroupByBeyondSelect");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsLikeEscapeClause()
		{
			connection.trace("supportsLikeEscapeClause");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsMultipleResultSets()
		{
			connection.trace("supportsMultipleResultSets");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsMultipleTransactions()
		{
			connection.trace("supportsMultipleTransactions");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsNonNullableColumns()
		{
			connection.trace("supportsNonNullableColumns");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsMinimumSQLGrammar()
		{
			connection.trace("supportsMinimumSQLGrammar");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsCoreSQLGrammar()
		{
			connection.trace("supportsCoreSQLGrammar");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsExtendedSQLGrammar()
		{
			connection.trace("supportsExtendedSQLGrammar");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsANSI92EntryLevelSQL()
		{
			connection.trace("supportsANSI92EntryLevelSQL");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsANSI92IntermediateSQL()
		{
			connection.trace("supportsANSI92IntermediateSQL");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsANSI92FullSQL()
		{
			connection.trace("supportsANSI92FullSQL");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsIntegrityEnhancementFacility()
		{
			connection.trace("supportsIntegrityEnhancementFacility");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsOuterJoins()
		{
			connection.trace("supportsOuterJoins");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsFullOuterJoins()
		{
			connection.trace("supportsFullOuterJoins");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsLimitedOuterJoins()
		{
			connection.trace("supportsLimitedOuterJoins");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getSchemaTerm()
		{
			connection.trace("getSchemaTerm");
			return "schema";
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getProcedureTerm()
		{
			connection.trace("getProcedureTerm");
			return "procedure";
		}

		/// <summary>
		/// Catalogs are not used: the catalog term and separator are empty, isCatalogAtStart is
		/// false and the catalog-support checks below all return false, matching the NULL catalog
		/// column that every query reports.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getCatalogTerm()
		{
			connection.trace("getCatalogTerm");
			return "";
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isCatalogAtStart()
		{
			connection.trace("isCatalogAtStart");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getCatalogSeparator()
		{
			connection.trace("getCatalogSeparator");
			return "";
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsSchemasInDataManipulation()
		{
			connection.trace("supportsSchemasInDataManipulation");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsSchemasInProcedureCalls()
		{
			connection.trace("supportsSchemasInProcedureCalls");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsSchemasInTableDefinitions()
		{
			connection.trace("supportsSchemasInTableDefinitions");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsSchemasInIndexDefinitions()
		{
			connection.trace("supportsSchemasInIndexDefinitions");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsSchemasInPrivilegeDefinitions()
		{
			connection.trace("supportsSchemasInPrivilegeDefinitions");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsCatalogsInDataManipulation()
		{
			connection.trace("supportsCatalogsInDataManipulation");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsCatalogsInProcedureCalls()
		{
			connection.trace("supportsCatalogsInProcedureCalls");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsCatalogsInTableDefinitions()
		{
			connection.trace("supportsCatalogsInTableDefinitions");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsCatalogsInIndexDefinitions()
		{
			connection.trace("supportsCatalogsInIndexDefinitions");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsCatalogsInPrivilegeDefinitions()
		{
			connection.trace("supportsCatalogsInPrivilegeDefinitions");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsPositionedDelete()
		{
			connection.trace("supportsPositionedDelete");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsPositionedUpdate()
		{
			connection.trace("supportsPositionedUpdate");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsSelectForUpdate()
		{
			connection.trace("supportsSelectForUpdate");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsStoredProcedures()
		{
			connection.trace("supportsStoredProcedures");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsSubqueriesInComparisons()
		{
			connection.trace("supportsSubqueriesInComparisons");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsSubqueriesInExists()
		{
			connection.trace("supportsSubqueriesInExists");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsSubqueriesInIns()
		{
			connection.trace("supportsSubqueriesInIns");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsSubqueriesInQuantifieds()
		{
			connection.trace("supportsSubqueriesInQuantifieds");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsCorrelatedSubqueries()
		{
			connection.trace("supportsCorrelatedSubqueries");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsUnion()
		{
			connection.trace("supportsUnion");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsUnionAll()
		{
			connection.trace("supportsUnionAll");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsOpenCursorsAcrossCommit()
		{
			connection.trace("supportsOpenCursorsAcrossCommit");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsOpenCursorsAcrossRollback()
		{
			connection.trace("supportsOpenCursorsAcrossRollback");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsOpenStatementsAcrossCommit()
		{
			connection.trace("supportsOpenStatementsAcrossCommit");
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsOpenStatementsAcrossRollback()
		{
			connection.trace("supportsOpenStatementsAcrossRollback");
			return false;
		}

		/// <summary>
		/// The limits below are fixed values; none of them queries the server.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxBinaryLiteralLength()
		{
			connection.trace("getMaxBinaryLiteralLength");
			return 1000;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxCharLiteralLength()
		{
			connection.trace("getMaxCharLiteralLength");
			return 2000;
		}

		/// <summary>
		/// 30 is the limit given for column, schema, procedure, table and user names alike.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxColumnNameLength()
		{
			connection.trace("getMaxColumnNameLength");
			return 30;
		}

		/// <summary>
		/// 0 is reported for columns in GROUP BY, ORDER BY and SELECT, connections, cursor name
		/// length, index length, catalog name length, statements and tables in a SELECT.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxColumnsInGroupBy()
		{
			connection.trace("getMaxColumnsInGroupBy");
			return 0;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxColumnsInIndex()
		{
			connection.trace("getMaxColumnsInIndex");
			return 32;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxColumnsInOrderBy()
		{
			connection.trace("getMaxColumnsInOrderBy");
			return 0;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxColumnsInSelect()
		{
			connection.trace("getMaxColumnsInSelect");
			return 0;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxColumnsInTable()
		{
			connection.trace("getMaxColumnsInTable");
			return 1000;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxConnections()
		{
			connection.trace("getMaxConnections");
			return 0;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxCursorNameLength()
		{
			connection.trace("getMaxCursorNameLength");
			return 0;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxIndexLength()
		{
			connection.trace("getMaxIndexLength");
			return 0;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxSchemaNameLength()
		{
			connection.trace("getMaxSchemaNameLength");
			return 30;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxProcedureNameLength()
		{
			connection.trace("getMaxProcedureNameLength");
			return 30;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxCatalogNameLength()
		{
			connection.trace("getMaxCatalogNameLength");
			return 0;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxRowSize()
		{
			connection.trace("getMaxRowSize");
			return 2000;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool doesMaxRowSizeIncludeBlobs()
		{
			connection.trace("doesMaxRowSizeIncludeBlobs");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxStatementLength()
		{
			connection.trace("getMaxStatementLength");
			return 65535;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxStatements()
		{
			connection.trace("getMaxStatements");
			return 0;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxTableNameLength()
		{
			connection.trace("getMaxTableNameLength");
			return 30;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxTablesInSelect()
		{
			connection.trace("getMaxTablesInSelect");
			return 0;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxUserNameLength()
		{
			connection.trace("getMaxUserNameLength");
			return 30;
		}

		/// <summary>
		/// Returns 2 without reading the isolation level currently set on the connection.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getDefaultTransactionIsolation()
		{
			connection.trace("getDefaultTransactionIsolation");
			return 2;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsTransactions()
		{
			connection.trace("supportsTransactions");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsTransactionIsolationLevel(int param0)
		{
			connection.trace("supportsTransactionIsolationLevel");
			switch (param0)
			{
			// Only isolation levels 2 (READ_COMMITTED) and 8 (SERIALIZABLE) are supported; 2 is
			// also the default reported above.
			case 2:
			case 8:
				return true;
			}
			// Every other level code, such as 1 or 4, returns false.
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsDataDefinitionAndDataManipulationTransactions()
		{
			connection.trace("supportsDataDefinitionAndDataManipulationTransactions");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsDataManipulationTransactionsOnly()
		{
			connection.trace("supportsDataManipulationTransactionsOnly");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool dataDefinitionCausesTransactionCommit()
		{
			connection.trace("dataDefinitionCausesTransactionCommit");
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool dataDefinitionIgnoredInTransactions()
		{
			connection.trace("dataDefinitionIgnoredInTransactions");
			return false;
		}

		/// <summary>
		/// Synchronized like the other pattern-driven lookups. The schema and procedure patterns
		/// are resolved first, and then the catalog argument chooses one of three SQL texts, each
		/// with its own bind list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getProcedures(string param0, string param1, string param2)
		{
			// Starts as the caller's pattern; the branches below replace only null and the empty
			// string.
			string schemaPattern = param1;
			// A null schema matches every schema, while an empty schema means the current user's.
			// The name is upper-cased because stored identifiers are upper case.
			if (param1 == null)
			{
				schemaPattern = "%";
			}
			else
			{
				if (com.ms.vjsharp.lang.StringImpl.equals(param1, ""))
				{
					// getUserName is this class's own method, so this path also traces; its result
					// is upper-cased with the Java-compatible string helper before use as a LIKE
					// pattern.
					schemaPattern = com.ms.vjsharp.lang.StringImpl.toUpperCase(getUserName());
				}
			}
			// Null means every procedure; any other non-empty value passes through as a LIKE
			// pattern, where '/' escapes % and _.
			string procedurePattern = param2;
			if (param2 == null)
			{
				procedurePattern = "%";
			}
			else
			{
				// An empty procedure name is rejected rather than treated as "match all".
				if (com.ms.vjsharp.lang.StringImpl.equals(param2, ""))
				{
					// The empty name is rejected with error 74 before any SQL is built;
					// getProcedureColumns hands the same error code for empty procedure and column
					// patterns.
					oracle.jdbc.dbaccess.DBError.throwSqlException(74, null);
				}
			}
			string sql;
			java.sql.PreparedStatement preparedStatement;
			// A null catalog searches standalone and packaged routines alike; an empty catalog
			// restricts to standalone ones; any other value is a package-name pattern. Each UNION
			// branch repeats its own placeholders, so patterns are bound once per branch: 8 values
			// in the first case, 2 in the second, and 9 in the third.
			if (param0 == null)
			{
				// Standalone routines come from all_objects, with DECODE giving 1 for PROCEDURE
				// and 2 for FUNCTION. The packaged routines come from all_arguments in three
				// branches: a row with no argument name and no data type, a first-argument row
				// where position and sequence are both 1, and an unnamed OUT row reported as a
				// function. UNION ALL keeps every row that the branches produce.
				sql = "SELECT\n  -- Standalone procedures and functions\n  NULL AS procedure_cat,\n  owner AS procedure_schem,\n  object_name AS procedure_name,\n  NULL,\n  NULL,\n  NULL,\n  'Standalone procedure or function' AS remarks,\n  DECODE(object_type, 'PROCEDURE', 1,\n                      'FUNCTION', 2,\n                      0) AS procedure_type\nFROM all_objects\nWHERE (object_type = 'PROCEDURE' OR object_type = 'FUNCTION')\n  AND owner LIKE ? ESCAPE '/'\n  AND object_name LIKE ? ESCAPE '/'\nUNION ALL SELECT\n  -- Packaged procedures with no arguments\n  package_name AS procedure_cat,\n  owner AS procedure_schem,\n  object_name AS procedure_name,\n  NULL,\n  NULL,\n  NULL,\n  'Packaged procedure' AS remarks,\n  1 AS procedure_type\nFROM all_arguments\nWHERE argument_name IS NULL\n  AND data_type IS NULL\n  AND package_name IS NOT NULL\n  AND owner LIKE ? ESCAPE '/'\n  AND object_name LIKE ? ESCAPE '/'\nUNION ALL SELECT\n  -- Packaged procedures with arguments\n  package_name AS procedure_cat,\n  owner AS procedure_schem,\n  object_name AS procedure_name,\n  NULL,\n  NULL,\n  NULL,\n  'Packaged procedure' AS remarks,\n  1 AS procedure_type\nFROM all_arguments\nWHERE argument_name IS NOT NULL\n  AND position = 1\n  AND position = sequence\n  AND package_name IS NOT NULL\n  AND owner LIKE ? ESCAPE '/'\n  AND object_name LIKE ? ESCAPE '/'\nUNION ALL SELECT\n  -- Packaged functions\n  package_name AS procedure_cat,\n  owner AS procedure_schem,\n  object_name AS procedure_name,\n  NULL,\n  NULL,\n  NULL,\n  'Packaged function' AS remarks,\n  2 AS procedure_type\nFROM all_arguments\nWHERE argument_name IS NULL\n  AND in_out = 'OUT'\n  AND package_name IS NOT NULL\n  AND owner LIKE ? ESCAPE '/'\n  AND object_name LIKE ? ESCAPE '/'\nORDER BY procedure_schem, procedure_name\n";
				oracle.jdbc.@internal.OracleConnection oracleConnection = this.connection;
				// The full SQL text is traced before it is prepared, in each of the three
				// branches.
				var message = new System.Text.StringBuilder("getProcedures Final SQL statement:\n");
				oracleConnection.trace(message.Append(sql).ToString());
				preparedStatement = this.connection.prepareStatement(sql);
				preparedStatement.setString(1, schemaPattern);
				preparedStatement.setString(2, procedurePattern);
				preparedStatement.setString(3, schemaPattern);
				preparedStatement.setString(4, procedurePattern);
				preparedStatement.setString(5, schemaPattern);
				// Placeholders alternate owner then object name across the four UNION branches.
				preparedStatement.setString(6, procedurePattern);
				preparedStatement.setString(7, schemaPattern);
				preparedStatement.setString(8, procedurePattern);
			}
			else
			{
				// Empty catalog: only the standalone branch is used, so packaged routines never
				// appear and only two binds are needed.
				if (com.ms.vjsharp.lang.StringImpl.equals(param0, ""))
				{
					sql = "SELECT\n  -- Standalone procedures and functions\n  NULL AS procedure_cat,\n  owner AS procedure_schem,\n  object_name AS procedure_name,\n  NULL,\n  NULL,\n  NULL,\n  'Standalone procedure or function' AS remarks,\n  DECODE(object_type, 'PROCEDURE', 1,\n                      'FUNCTION', 2,\n                      0) AS procedure_type\nFROM all_objects\nWHERE (object_type = 'PROCEDURE' OR object_type = 'FUNCTION')\n  AND owner LIKE ? ESCAPE '/'\n  AND object_name LIKE ? ESCAPE '/'\n";
					oracle.jdbc.@internal.OracleConnection oracleConnection2 = this.connection;
					var message = new System.Text.StringBuilder("getProcedures Final SQL statement:\n");
					oracleConnection2.trace(message.Append(sql).ToString());
					preparedStatement = this.connection.prepareStatement(sql);
					preparedStatement.setString(1, schemaPattern);
					preparedStatement.setString(2, procedurePattern);
				}
				else
				{
					// Standalone routines are absent from this text, so a catalog pattern returns
					// only packaged procedures and functions whose package name matches it.
					sql = "SELECT\n  -- Packaged procedures with no arguments\n  package_name AS procedure_cat,\n  owner AS procedure_schem,\n  object_name AS procedure_name,\n  NULL,\n  NULL,\n  NULL,\n  'Packaged procedure' AS remarks,\n  1 AS procedure_type\nFROM all_arguments\nWHERE argument_name IS NULL\n  AND data_type IS NULL\n  AND package_name LIKE ? ESCAPE '/'\n  AND owner LIKE ? ESCAPE '/'\n  AND object_name LIKE ? ESCAPE '/'\nUNION ALL SELECT\n  -- Packaged procedures with arguments\n  package_name AS procedure_cat,\n  owner AS procedure_schem,\n  object_name AS procedure_name,\n  NULL,\n  NULL,\n  NULL,\n  'Packaged procedure' AS remarks,\n  1 AS procedure_type\nFROM all_arguments\nWHERE argument_name IS NOT NULL\n  AND position = 1\n  AND position = sequence\n  AND package_name LIKE ? ESCAPE '/'\n  AND owner LIKE ? ESCAPE '/'\n  AND object_name LIKE ? ESCAPE '/'\nUNION ALL SELECT\n  -- Packaged functions\n  package_name AS procedure_cat,\n  owner AS procedure_schem,\n  object_name AS procedure_name,\n  NULL,\n  NULL,\n  NULL,\n  'Packaged function' AS remarks,\n  2 AS procedure_type\nFROM all_arguments\nWHERE argument_name IS NULL\n  AND in_out = 'OUT'\n  AND package_name LIKE ? ESCAPE '/'\n  AND owner LIKE ? ESCAPE '/'\n  AND object_name LIKE ? ESCAPE '/'\nORDER BY procedure_schem, procedure_name\n";
					oracle.jdbc.@internal.OracleConnection oracleConnection3 = this.connection;
					var message = new System.Text.StringBuilder("getProcedures Final SQL statement:\n");
					oracleConnection3.trace(message.Append(sql).ToString());
					preparedStatement = this.connection.prepareStatement(sql);
					// The catalog is bound unchanged with no % default, since here it is neither
					// null nor empty; each branch binds package, owner, then name, matching the
					// order of its WHERE conditions.
					preparedStatement.setString(1, param0);
					preparedStatement.setString(2, schemaPattern);
					preparedStatement.setString(3, procedurePattern);
					preparedStatement.setString(4, param0);
					preparedStatement.setString(5, schemaPattern);
					preparedStatement.setString(6, procedurePattern);
					preparedStatement.setString(7, param0);
					preparedStatement.setString(8, schemaPattern);
					preparedStatement.setString(9, procedurePattern);
				}
			}
			// Every branch leaves preparedStatement assigned, so the query runs whichever text was
			// chosen.
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)preparedStatement.executeQuery();
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		/// <summary>
		/// Handles schema and procedure the same way as getProcedures. The column pattern then
		/// picks the argument filter, and the catalog picks one of three base queries, each ending
		/// in that filter and the same ORDER BY.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getProcedureColumns(string param0, string param1, string param2, string param3)
		{
			// Stays null only on the path that rejects an empty column pattern; every other path
			// assigns one of the two filter texts.
			string argumentFilter = null;
			string schemaPattern = param1;
			if (param1 == null)
			{
				schemaPattern = "%";
			}
			else
			{
				if (com.ms.vjsharp.lang.StringImpl.equals(param1, ""))
				{
					schemaPattern = com.ms.vjsharp.lang.StringImpl.toUpperCase(getUserName());
				}
			}
			string procedurePattern = param2;
			if (param2 == null)
			{
				procedurePattern = "%";
			}
			else
			{
				if (com.ms.vjsharp.lang.StringImpl.equals(param2, ""))
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(74, null);
				}
			}
			string columnPattern = param3;
			// With a null or "%" column pattern, rows with no argument name but a data type are
			// kept too; those are function return values, reported as column_type 5 since position
			// is 0.
			if (param3 == null || com.ms.vjsharp.lang.StringImpl.equals(param3, "%"))
			{
				columnPattern = "%";
				argumentFilter = "  AND (argument_name LIKE ? ESCAPE '/'\n       OR (argument_name IS NULL\n           AND data_type IS NOT NULL))\n";
			}
			else
			{
				// An empty column pattern is rejected with error 74, like an empty procedure name.
				if (com.ms.vjsharp.lang.StringImpl.equals(param3, ""))
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(74, null);
				}
				else
				{
					// A specific pattern such as P_% keeps only named arguments, so the unnamed
					// return-value rows are left out.
					argumentFilter = "  AND argument_name LIKE ? ESCAPE \'/\'\n";
				}
			}
			string sql;
			java.sql.PreparedStatement preparedStatement;
			if (param0 == null)
			{
				// The column and procedure patterns are the same for all three forms; only the
				// package condition and its extra bind, 3 in the last form, differ.
				var sb = new System.Text.StringBuilder("SELECT package_name AS procedure_cat,\n       owner AS procedure_schem,\n       object_name AS procedure_name,\n       argument_name AS column_name,\n       DECODE(position, 0, 5,\n                        DECODE(in_out, 'IN', 1,\n                                       'OUT', 4,\n                                       'IN/OUT', 2,\n                                       0)) AS column_type,\n       DECODE (data_type, 'CHAR', 1,\n                          'VARCHAR2', 12,\n                          'NUMBER', 3,\n                          'LONG', -1,\n                          'DATE', 93,\n                          'RAW', -3,\n                          'LONG RAW', -4,\n                          1111) AS data_type,\n       data_type AS type_name,\n       DECODE (data_precision, NULL, data_length,\n                               data_precision) AS precision,\n       data_length AS length,\n       data_scale AS scale,\n       10 AS radix,\n       1 AS nullable,\n       NULL AS remarks,\n       sequence,\n       overload,\n       default_value\n FROM all_arguments\nWHERE owner LIKE ? ESCAPE \'/\'\n  AND object_name LIKE ? ESCAPE \'/\'\n");
				// The filter must come before ORDER BY because it holds the last placeholder. The
				// ORDER BY keeps the arguments of each overload together in sequence order.
				sql = sb.Append(argumentFilter).Append("ORDER BY procedure_schem, procedure_name, overload, sequence\n").ToString();
				oracle.jdbc.@internal.OracleConnection oracleConnection = this.connection;
				var message = new System.Text.StringBuilder("getProcedureColumns Final SQL statement:\n");
				oracleConnection.trace(message.Append(sql).ToString());
				preparedStatement = this.connection.prepareStatement(sql);
				preparedStatement.setString(1, schemaPattern);
				preparedStatement.setString(2, procedurePattern);
				// The column pattern binds to the filter's argument_name LIKE ?, which is the
				// third placeholder whichever filter text was chosen.
				preparedStatement.setString(3, columnPattern);
			}
			else
			{
				if (com.ms.vjsharp.lang.StringImpl.equals(param0, ""))
				{
					// package_name IS NULL adds no placeholder, so the binds are the same three as
					// in the null-catalog form.
					var sb = new System.Text.StringBuilder("SELECT package_name AS procedure_cat,\n       owner AS procedure_schem,\n       object_name AS procedure_name,\n       argument_name AS column_name,\n       DECODE(position, 0, 5,\n                        DECODE(in_out, 'IN', 1,\n                                       'OUT', 4,\n                                       'IN/OUT', 2,\n                                       0)) AS column_type,\n       DECODE (data_type, 'CHAR', 1,\n                          'VARCHAR2', 12,\n                          'NUMBER', 3,\n                          'LONG', -1,\n                          'DATE', 93,\n                          'RAW', -3,\n                          'LONG RAW', -4,\n                          1111) AS data_type,\n       data_type AS type_name,\n       DECODE (data_precision, NULL, data_length,\n                               data_precision) AS precision,\n       data_length AS length,\n       data_scale AS scale,\n       10 AS radix,\n       1 AS nullable,\n       NULL AS remarks,\n       sequence,\n       overload,\n       default_value\n FROM all_arguments\nWHERE owner LIKE ? ESCAPE \'/\'\n  AND object_name LIKE ? ESCAPE \'/\'\n  AND package_name IS NULL\n");
					sql = sb.Append(argumentFilter).Append("ORDER BY procedure_schem, procedure_name, overload, sequence\n").ToString();
					oracle.jdbc.@internal.OracleConnection oracleConnection2 = this.connection;
					var message = new System.Text.StringBuilder("getProcedureColumns Final SQL statement:\n");
					oracleConnection2.trace(message.Append(sql).ToString());
					preparedStatement = this.connection.prepareStatement(sql);
					preparedStatement.setString(1, schemaPattern);
					preparedStatement.setString(2, procedurePattern);
					preparedStatement.setString(3, columnPattern);
				}
				else
				{
					var sb = new System.Text.StringBuilder("SELECT package_name AS procedure_cat,\n       owner AS procedure_schem,\n       object_name AS procedure_name,\n       argument_name AS column_name,\n       DECODE(position, 0, 5,\n                        DECODE(in_out, 'IN', 1,\n                                       'OUT', 4,\n                                       'IN/OUT', 2,\n                                       0)) AS column_type,\n       DECODE (data_type, 'CHAR', 1,\n                          'VARCHAR2', 12,\n                          'NUMBER', 3,\n                          'LONG', -1,\n                          'DATE', 93,\n                          'RAW', -3,\n                          'LONG RAW', -4,\n                          1111) AS data_type,\n       data_type AS type_name,\n       DECODE (data_precision, NULL, data_length,\n                               data_precision) AS precision,\n       data_length AS length,\n       data_scale AS scale,\n       10 AS radix,\n       1 AS nullable,\n       NULL AS remarks,\n       sequence,\n       overload,\n       default_value\n FROM all_arguments\nWHERE owner LIKE ? ESCAPE \'/\'\n  AND object_name LIKE ? ESCAPE \'/\'\n  AND package_name LIKE ? ESCAPE \'/\'\n");
					sql = sb.Append(argumentFilter).Append("ORDER BY procedure_schem, procedure_name, overload, sequence\n").ToString();
					oracle.jdbc.@internal.OracleConnection oracleConnection3 = this.connection;
					var message = new System.Text.StringBuilder("getProcedureColumns Final SQL statement:\n");
					oracleConnection3.trace(message.Append(sql).ToString());
					preparedStatement = this.connection.prepareStatement(sql);
					// Here the package LIKE comes before the filter, so the column pattern moves
					// to bind 4. For example, catalog PKG, schema HR, procedure P% and column %
					// bind HR, P%, PKG and %.
					preparedStatement.setString(1, schemaPattern);
					preparedStatement.setString(2, procedurePattern);
					preparedStatement.setString(3, param0);
					preparedStatement.setString(4, columnPattern);
				}
			}
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)preparedStatement.executeQuery();
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getTables(string param0, string param1, string param2, string[] param3)
		{
			// When the caller names no types, TABLE, SYNONYM and VIEW are all listed. A type list
			// that leaves out SYNONYM also switches off the extra synonym branch below.
			int includeSynonyms = 0;
			// Two IN lists are built side by side: objectTypes may contain SYNONYM, while
			// tableAndViewTypes never does.
			string objectTypes = "";
			string tableAndViewTypes = "";
			System.Text.StringBuilder sb;
			if (param3 != null)
			{
				// The placeholder 'xxx' lets every later entry start with a comma; since no object
				// type has that name it matches nothing. An empty type array therefore filters out
				// every row.
				objectTypes = "    AND o.object_type IN ('xxx'";
				tableAndViewTypes = "    AND o.object_type IN ('xxx'";
				// For example, types TABLE and SYNONYM give objectTypes IN ('xxx', 'TABLE',
				// 'SYNONYM') and tableAndViewTypes IN ('xxx', 'TABLE'), with includeSynonyms set
				// to 1.
				for (int i = 0; i < param3.Length; i++)
				{
					// Only the exact string SYNONYM is recognised; an entry with other casing goes
					// to the else branch and is added to both lists without setting
					// includeSynonyms.
					if (com.ms.vjsharp.lang.StringImpl.equals(param3[i], "SYNONYM"))
					{
						sb = new System.Text.StringBuilder(!(objectTypes == null) ? objectTypes : "null");
						objectTypes = sb.Append(", '").Append(param3[i]).Append("'").ToString();
						includeSynonyms = 1;
					}
					else
					{
						// Single quotes are doubled because type names are put into the SQL as
						// literals, not as bind values; SYNONYM needs no escaping, being a known
						// constant.
						string typeLiteral = (param3[i] == null) ? "null" : param3[i].Replace("'", "''");
						// A null entry becomes the quoted text 'null', which matches no object
						// type.
						sb = new System.Text.StringBuilder(!(objectTypes == null) ? objectTypes : "null");
						objectTypes = sb.Append(", '").Append(typeLiteral).Append("'").ToString();
						sb = new System.Text.StringBuilder(!(tableAndViewTypes == null) ? tableAndViewTypes : "null");
						tableAndViewTypes = sb.Append(", '").Append(typeLiteral).Append("'").ToString();
					}
				}
				// Both lists are closed only after the loop, so each ends with a parenthesis and a
				// newline, ready for the next clause.
				sb = new System.Text.StringBuilder(!(objectTypes == null) ? objectTypes : "null");
				objectTypes = sb.Append(")\n").ToString();
				sb = new System.Text.StringBuilder(!(tableAndViewTypes == null) ? tableAndViewTypes : "null");
				tableAndViewTypes = sb.Append(")\n").ToString();
			}
			else
			{
				// With no type list synonyms are wanted, so restricted mode below also adds the
				// synonym branch.
				includeSynonyms = 1;
				objectTypes = "    AND o.object_type IN ('TABLE', 'SYNONYM', 'VIEW')\n";
				tableAndViewTypes = "    AND o.object_type IN ('TABLE', 'VIEW')\n";
			}
			string sql = "";
			sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
			// table_cat is always NULL. This first SELECT names the columns for the whole UNION.
			sql = sb.Append("SELECT NULL AS table_cat,\n       o.owner AS table_schem,\n       o.object_name AS table_name,\n       o.object_type AS table_type,\n").ToString();
			if (this.connection.getRemarksReporting())
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				// all_tab_comments is joined with a comma; the outer-join conditions that tie it
				// to each object are appended after the type filter.
				sql = sb.Append("       c.comments AS remarks\n  FROM all_objects o, all_tab_comments c\n").ToString();
			}
			else
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				sql = sb.Append("       NULL AS remarks\n  FROM all_objects o\n").ToString();
			}
			sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
			// Owner and name are placeholders 1 and 2 in every form of the query.
			sql = sb.Append("  WHERE o.owner LIKE ? ESCAPE '/'\n    AND o.object_name LIKE ? ESCAPE '/'\n").ToString();
			// In restricted mode only tables and views come from all_objects, and synonyms are
			// added by the UNION below only when they point at a table or view. Otherwise synonyms
			// come straight from all_objects whatever they point to.
			if (this.connection.getRestrictGetTables())
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				sql = sb.Append(tableAndViewTypes).ToString();
			}
			else
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				sql = sb.Append(objectTypes).ToString();
			}
			if (this.connection.getRemarksReporting())
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				// Outer joins keep objects that have no comment row; remarks come back null for
				// them.
				sql = sb.Append("    AND o.owner = c.owner (+)\n    AND o.object_name = c.table_name (+)\n").ToString();
			}
			// The synonym branch is added only in restricted mode, since outside it synonyms
			// already come from all_objects through objectTypes.
			if (includeSynonyms != 0 && this.connection.getRestrictGetTables())
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				// The alias table_table_type differs from table_type, but a UNION takes its column
				// names from the first SELECT, so the result and the ORDER BY still use
				// table_type.
				sql = sb.Append("UNION\nSELECT NULL AS table_cat,\n       s.owner AS table_schem,\n       s.synonym_name AS table_name,\n       'SYNONYM' AS table_table_type,\n").ToString();
				if (this.connection.getRemarksReporting())
				{
					sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
					sql = sb.Append("       c.comments AS remarks\n  FROM all_synonyms s, all_objects o, all_tab_comments c\n").ToString();
				}
				else
				{
					sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
					sql = sb.Append("       NULL AS remarks\n  FROM all_synonyms s, all_objects o\n").ToString();
				}
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				// Synonyms are matched by their own owner and name, joined to the object they
				// point to, and kept only when that object is a table or view.
				sql = sb.Append("  WHERE s.owner LIKE ? ESCAPE '/'\n    AND s.synonym_name LIKE ? ESCAPE '/'\n    AND s.table_owner = o.owner\n    AND s.table_name = o.object_name\n    AND o.object_type IN ('TABLE', 'VIEW')\n").ToString();
				if (this.connection.getRemarksReporting())
				{
					sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
					sql = sb.Append("    AND o.owner = c.owner (+)\n    AND o.object_name = c.table_name (+)\n").ToString();
				}
			}
			sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
			// The ORDER BY follows the last branch and so sorts the combined rows.
			sql = sb.Append("  ORDER BY table_type, table_schem, table_name\n").ToString();
			oracle.jdbc.@internal.OracleConnection oracleConnection = this.connection;
			var message = new System.Text.StringBuilder("getTables final SQL statement is:\n");
			oracleConnection.trace(message.Append(sql).ToString());
			java.sql.PreparedStatement preparedStatement = this.connection.prepareStatement(sql);
			// A null schema or name pattern binds as %, matching everything.
			preparedStatement.setString(1, (param1 != null) ? param1 : "%");
			preparedStatement.setString(2, (param2 != null) ? param2 : "%");
			// The synonym branch adds its own owner and name placeholders, 3 and 4, so they are
			// bound only when that branch was appended under the same condition.
			if (includeSynonyms != 0 && this.connection.getRestrictGetTables())
			{
				preparedStatement.setString(3, (param1 != null) ? param1 : "%");
				preparedStatement.setString(4, (param2 != null) ? param2 : "%");
			}
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)preparedStatement.executeQuery();
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		/// <summary>
		/// Lists every user name as a schema, with no trace and no filter.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getSchemas()
		{
			java.sql.Statement statement = this.connection.createStatement();
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)statement.executeQuery("SELECT username AS table_schem FROM all_users ORDER BY table_schem");
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getCatalogs()
		{
			connection.trace("getCatalogs");
			java.sql.Statement statement = connection.createStatement();
			// No catalogs exist, so this query returns the right column and no rows.
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)statement.executeQuery("select 'nothing' as table_cat from dual where 1 = 2");
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getTableTypes()
		{
			java.sql.Statement statement = this.connection.createStatement();
			// Returns the same three types that getTables lists when it is given no type array.
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)statement.executeQuery("select 'TABLE' as table_type from dual\nunion select 'VIEW' as table_type from dual\nunion select 'SYNONYM' as table_type from dual\n");
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		/// <summary>
		/// Synchronized. The include-synonyms flag changes the select list, the FROM list, the
		/// WHERE clause, an extra join tail and the binds, so all five places must agree; remarks
		/// reporting adds a comment column, a join and outer-join conditions.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getColumns(string param0, string param1, string param2, string param3)
		{
			string sql = "SELECT NULL AS table_cat,\n";
			System.Text.StringBuilder sb;
			if (this.connection.getIncludeSynonyms())
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				// With synonyms, schema and name come from the matched synonym's table owner and
				// synonym name, falling back to the table's own owner and name when the outer join
				// found no synonym.
				sql = sb.Append("       DECODE(s.table_owner, NULL, t.owner, s.table_owner)\n              AS table_schem,\n       DECODE(s.synonym_name, NULL, t.table_name, s.synonym_name)\n              AS table_name,\n").ToString();
			}
			else
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				sql = sb.Append("       t.owner AS table_schem,\n       t.table_name AS table_name,\n").ToString();
			}
			sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
			// DECODE matches whole type names exactly, so a TIMESTAMP(3) column, not being listed,
			// gets 1111. column_size falls back to data_length when data_precision is null, and
			// nullable is 0 only for 'N'.
			sql = sb.Append("       t.column_name AS column_name,\n       DECODE (t.data_type, 'CHAR', 1, 'VARCHAR2', 12, 'NUMBER', 3,\n               'LONG', -1, 'DATE', 91, 'RAW', -3, 'LONG RAW', -4,  \n               'BLOB', 2004, 'CLOB', 2005, 'BFILE', -13, 'FLOAT', 6, \n               'TIMESTAMP(6)', 93, 'TIMESTAMP(6) WITH TIME ZONE', -101, \n               'TIMESTAMP(6) WITH LOCAL TIME ZONE', -102, \n               'INTERVAL YEAR(2) TO MONTH', -103, \n               'INTERVAL DAY(2) TO SECOND(6)', -104, \n               'BINARY_FLOAT', 100, 'BINARY_DOUBLE', 101, \n               1111)\n              AS data_type,\n       t.data_type AS type_name,\n       DECODE (t.data_precision, null, t.data_length, t.data_precision)\n              AS column_size,\n       0 AS buffer_length,\n       t.data_scale AS decimal_digits,\n       10 AS num_prec_radix,\n       DECODE (t.nullable, 'N', 0, 1) AS nullable,\n").ToString();
			if (this.connection.getRemarksReporting())
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				sql = sb.Append("       c.comments AS remarks,\n").ToString();
			}
			else
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				sql = sb.Append("       NULL AS remarks,\n").ToString();
			}
			sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
			// The FROM clause ends without a newline, so the optional comment and synonym tables
			// are added on the same line; the WHERE text then starts with a newline.
			sql = sb.Append("       t.data_default AS column_def,\n       0 AS sql_data_type,\n       0 AS sql_datetime_sub,\n       t.data_length AS char_octet_length,\n       t.column_id AS ordinal_position,\n       DECODE (t.nullable, 'N', 'NO', 'YES') AS is_nullable\nFROM all_tab_columns t").ToString();
			if (this.connection.getRemarksReporting())
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				sql = sb.Append(", all_col_comments c").ToString();
			}
			if (this.connection.getIncludeSynonyms())
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				sql = sb.Append(", all_synonyms s").ToString();
			}
			if (this.connection.getIncludeSynonyms())
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				// With synonyms included, a column matches through its own table or through a
				// synonym naming it, which is why owner and table patterns each appear twice.
				sql = sb.Append("\nWHERE (t.owner LIKE ? ESCAPE '/' OR\n       (s.owner LIKE ? ESCAPE '/' AND t.owner = s.table_owner))\n  AND (t.table_name LIKE ? ESCAPE '/' OR\n       s.synonym_name LIKE ? ESCAPE '/')\n  AND t.column_name LIKE ? ESCAPE '/'\n").ToString();
			}
			else
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				sql = sb.Append("\nWHERE t.owner LIKE ? ESCAPE '/'\n  AND t.table_name LIKE ? ESCAPE '/'\n  AND t.column_name LIKE ? ESCAPE '/'\n").ToString();
			}
			if (this.connection.getRemarksReporting())
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				// Three outer-join conditions tie each column to its comment, so columns without
				// one still appear, with NULL remarks.
				sql = sb.Append("  AND t.owner = c.owner (+)\n  AND t.table_name = c.table_name (+)\n  AND t.column_name = c.column_name (+)\n").ToString();
			}
			if (this.connection.getIncludeSynonyms())
			{
				sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
				// This extra owner placeholder is the sixth bind and takes the schema pattern
				// again. The DECODE keeps synonyms owned by the table owner or PUBLIC, and rows
				// with no synonym at all.
				sql = sb.Append("  AND s.table_name (+) = t.table_name\n  AND ((DECODE(s.owner, t.owner, 'OK',\n                       'PUBLIC', 'OK',\n                       NULL, 'OK',\n                       'NOT OK') = 'OK') OR\n       (s.owner LIKE ? AND t.owner = s.table_owner))").ToString();
			}
			// The synonym tail appended just before has no trailing newline; this ORDER BY text
			// begins with one.
			sb = new System.Text.StringBuilder(!(sql == null) ? sql : "null");
			sql = sb.Append("\nORDER BY table_schem, table_name, ordinal_position\n").ToString();
			oracle.jdbc.@internal.OracleConnection oracleConnection = this.connection;
			var message = new System.Text.StringBuilder("getColumns final SQL statement is:\n");
			oracleConnection.trace(message.Append(sql).ToString());
			java.sql.PreparedStatement preparedStatement = this.connection.prepareStatement(sql);
			// Bind order follows the placeholders: owner, owner, table, table, column, owner. Null
			// patterns become "%".
			if (this.connection.getIncludeSynonyms())
			{
				preparedStatement.setString(1, (param1 != null) ? param1 : "%");
				preparedStatement.setString(2, (param1 != null) ? param1 : "%");
				preparedStatement.setString(3, (param2 != null) ? param2 : "%");
				preparedStatement.setString(4, (param2 != null) ? param2 : "%");
				preparedStatement.setString(5, (param3 != null) ? param3 : "%");
				preparedStatement.setString(6, (param1 != null) ? param1 : "%");
			}
			else
			{
				// Without synonyms only three placeholders exist: owner, table and column.
				preparedStatement.setString(1, (param1 != null) ? param1 : "%");
				preparedStatement.setString(2, (param2 != null) ? param2 : "%");
				preparedStatement.setString(3, (param3 != null) ? param3 : "%");
			}
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)preparedStatement.executeQuery();
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		/// <summary>
		/// The catalog is ignored and null patterns become %. Rows are ordered by column and then
		/// privilege, not by schema or table.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getColumnPrivileges(string param0, string param1, string param2, string param3)
		{
			java.sql.PreparedStatement preparedStatement = this.connection.prepareStatement("SELECT NULL AS table_cat,\n       table_schema AS table_schem,\n       table_name,\n       column_name,\n       grantor,\n       grantee,\n       privilege,\n       grantable AS is_grantable\nFROM all_col_privs\nWHERE table_schema LIKE ? ESCAPE '/'\n  AND table_name LIKE ? ESCAPE '/'\n  AND column_name LIKE ? ESCAPE '/'\nORDER BY column_name, privilege\n");
			preparedStatement.setString(1, (param1 != null) ? param1 : "%");
			preparedStatement.setString(2, (param2 != null) ? param2 : "%");
			preparedStatement.setString(3, (param3 != null) ? param3 : "%");
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)preparedStatement.executeQuery();
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		/// <summary>
		/// Same pattern handling as getColumnPrivileges, over table-level grants, ordered by
		/// schema, table and privilege.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getTablePrivileges(string param0, string param1, string param2)
		{
			java.sql.PreparedStatement preparedStatement = this.connection.prepareStatement("SELECT NULL AS table_cat,\n       table_schema AS table_schem,\n       table_name,\n       grantor,\n       grantee,\n       privilege,\n       grantable AS is_grantable\nFROM all_tab_privs\nWHERE table_schema LIKE ? ESCAPE '/'\n  AND table_name LIKE ? ESCAPE '/'\nORDER BY table_schem, table_name, privilege\n");
			preparedStatement.setString(1, (param1 != null) ? param1 : "%");
			preparedStatement.setString(2, (param2 != null) ? param2 : "%");
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)preparedStatement.executeQuery();
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		/// <summary>
		/// Shared by the three key lookups: param0 and param1 are the primary side's owner and
		/// table, param2 and param3 the foreign side's, and param4 is ORDER BY text appended as it
		/// is at the end.
		/// </summary>
		[vjcor.JavaFlags(0)]
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet keys_query(string param0, string param1, string param2, string param3, string param4)
		{
			// Placeholders are numbered in the order their clauses are appended below: pk table,
			// fk table, pk owner, fk owner. A zero index means that clause and its bind are both
			// left out, so the numbering stays dense. With only an fk table and fk owner given,
			// they get indexes 1 and 2.
			int parameterIndex = 1;
			int pkTableIndex;
			// A null table name adds no condition; any other value, even an empty one, is compared
			// with =, so wildcards are not expanded.
			if (param1 != null)
			{
				pkTableIndex = parameterIndex;
				parameterIndex++;
			}
			else
			{
				pkTableIndex = 0;
			}
			int fkTableIndex;
			if (param3 != null)
			{
				fkTableIndex = parameterIndex;
				parameterIndex++;
			}
			else
			{
				fkTableIndex = 0;
			}
			int pkOwnerIndex;
			// An owner counts only when it is non-empty; an empty string adds no owner filter at
			// all, whereas an empty table name still binds as an exact match.
			if (param0 != null && com.ms.vjsharp.lang.StringImpl.length(param0) > 0)
			{
				pkOwnerIndex = parameterIndex;
				parameterIndex++;
			}
			else
			{
				pkOwnerIndex = 0;
			}
			int fkOwnerIndex;
			if (param2 != null && com.ms.vjsharp.lang.StringImpl.length(param2) > 0)
			{
				fkOwnerIndex = parameterIndex;
				parameterIndex++;
			}
			else
			{
				fkOwnerIndex = 0;
			}
			oracle.jdbc.@internal.OracleConnection oracleConnection = this.connection;
			// The 5, 7 and 6 appended below are the deferrability codes returned for DEFERRABLE,
			// NOT DEFERRABLE and DEFERRED.
			var sb = new System.Text.StringBuilder("SELECT NULL AS pktable_cat,\n       p.owner as pktable_schem,\n       p.table_name as pktable_name,\n       pc.column_name as pkcolumn_name,\n       NULL as fktable_cat,\n       f.owner as fktable_schem,\n       f.table_name as fktable_name,\n       fc.column_name as fkcolumn_name,\n       fc.position as key_seq,\n       NULL as update_rule,\n       decode (f.delete_rule, 'CASCADE', 0, 'SET NULL', 2, 1) as delete_rule,\n       f.constraint_name as fk_name,\n       p.constraint_name as pk_name,\n       decode(f.deferrable,       'DEFERRABLE',");
			// WHERE 1 = 1 lets every optional clause begin with AND whether or not earlier ones
			// were added. The join keeps only foreign-key constraints (type R) whose referenced
			// constraint is a primary key (type P), pairing their columns by position; update_rule
			// is always NULL and delete_rule uses the importedKey codes.
			java.sql.PreparedStatement preparedStatement = oracleConnection.prepareStatement(sb.Append(5).Append("      ,'NOT DEFERRABLE',").Append(7).Append("      , 'DEFERRED', ").Append(6).Append("      ) deferrability \n")
				.Append("      FROM all_cons_columns pc, all_constraints p,\n")
				.Append("      all_cons_columns fc, all_constraints f\n")
				.Append("WHERE 1 = 1\n")
				.Append((pkTableIndex == 0) ? "" : "  AND p.table_name = ?\n")
				.Append((fkTableIndex == 0) ? "" : "  AND f.table_name = ?\n")
				.Append((pkOwnerIndex == 0) ? "" : "  AND p.owner = ?\n")
				.Append((fkOwnerIndex == 0) ? "" : "  AND f.owner = ?\n")
				.Append("  AND f.constraint_type = 'R'\n")
				.Append("  AND p.owner = f.r_owner\n")
				.Append("  AND p.constraint_name = f.r_constraint_name\n")
				.Append("  AND p.constraint_type = 'P'\n")
				.Append("  AND pc.owner = p.owner\n")
				.Append("  AND pc.constraint_name = p.constraint_name\n")
				.Append("  AND pc.table_name = p.table_name\n")
				.Append("  AND fc.owner = f.owner\n")
				.Append("  AND fc.constraint_name = f.constraint_name\n")
				.Append("  AND fc.table_name = f.table_name\n")
				.Append("  AND fc.position = pc.position\n")
				.Append(param4)
				.ToString());
			// Each bind runs only when its clause was appended, using the index computed above, so
			// every placeholder in the text gets exactly one value.
			if (pkTableIndex != 0)
			{
				preparedStatement.setString(pkTableIndex, param1);
			}
			if (fkTableIndex != 0)
			{
				preparedStatement.setString(fkTableIndex, param3);
			}
			if (pkOwnerIndex != 0)
			{
				preparedStatement.setString(pkOwnerIndex, param0);
			}
			if (fkOwnerIndex != 0)
			{
				preparedStatement.setString(fkOwnerIndex, param2);
			}
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)preparedStatement.executeQuery();
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		/// <summary>
		/// The catalog is ignored, the table name is matched with = and the schema with LIKE. The
		/// second half lists every column of every index on the table, not only unique ones, and
		/// UNION removes the repeats when a column appears in several indexes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getBestRowIdentifier(string param0, string param1, string param2, int param3, bool param4)
		{
			connection.trace("getBestRowIdentifier");
			// Placeholders 1 and 2 are the half switches, 3 the table, 4 the owner pattern and 5
			// the nullable value to exclude.
			java.sql.PreparedStatement preparedStatement = connection.prepareStatement("SELECT 1 AS scope, 'ROWID' AS column_name, -8 AS data_type,\n       'ROWID' AS type_name, 0 AS column_size, 0 AS buffer_length,\n       0 AS decimal_digits, 2 AS pseudo_column\nFROM DUAL\nWHERE ? = 1\nUNION\nSELECT 2 AS scope,\n       t.column_name,\n       DECODE (t.data_type, 'CHAR', 1, 'VARCHAR2', 12, 'NUMBER', 3,\n               'LONG', -1, 'DATE', 93, 'RAW', -3, 'LONG RAW', -4, 1111)\n              AS data_type,\n       t.data_type AS type_name,\n       DECODE (t.data_precision, null, t.data_length, t.data_precision)\n              AS column_size,\n       0 AS buffer_length,\n       t.data_scale AS decimal_digits,\n       1 AS pseudo_column\nFROM all_tab_columns t, all_ind_columns i\nWHERE ? = 1\n  AND t.table_name = ?\n  AND t.owner like ? escape '/'\n  AND t.nullable != ?\n  AND t.owner = i.table_owner\n  AND t.table_name = i.table_name\n  AND t.column_name = i.column_name\n");
			// The two flags switch the UNION halves: half 1 is the ROWID row (scope 1) and half 2
			// the indexed-column rows (scope 2). Scope 0 turns both off, 1 turns both on and 2
			// keeps only the columns. For any other scope the flags stay unbound.
			switch (param3)
			{
			case 0:
				preparedStatement.setInt(1, 0);
				preparedStatement.setInt(2, 0);
				break;
			case 1:
				preparedStatement.setInt(1, 1);
				preparedStatement.setInt(2, 1);
				break;
			case 2:
				preparedStatement.setInt(1, 0);
				preparedStatement.setInt(2, 1);
				break;
			}
			// The table name is bound as given, with no % default, unlike the schema.
			preparedStatement.setString(3, param2);
			preparedStatement.setString(4, (param1 != null) ? param1 : "%");
			// When nullable columns are not wanted, nullable != 'Y' drops them; 'X' never matches
			// a stored flag, so all columns are kept.
			preparedStatement.setString(5, (!param4) ? "Y" : "X");
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)preparedStatement.executeQuery();
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		/// <summary>
		/// Reports the columns referenced by triggers on the table, each with scope 0 and
		/// pseudo_column 0; the catalog is ignored and the table name must match exactly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getVersionColumns(string param0, string param1, string param2)
		{
			java.sql.PreparedStatement preparedStatement = this.connection.prepareStatement("SELECT 0 AS scope,\n       t.column_name,\n       DECODE (c.data_type, 'CHAR', 1, 'VARCHAR2', 12, 'NUMBER', 3,\n               'LONG', -1, 'DATE', 93, 'RAW', -3, 'LONG RAW', -4, 1111)\n              AS data_type,\n       c.data_type AS type_name,\n       DECODE (c.data_precision, null, c.data_length, c.data_precision)\n              AS column_size,\n       0 as buffer_length,\n       c.data_scale as decimal_digits,\n       0 as pseudo_column\nFROM all_trigger_cols t, all_tab_columns c\nWHERE t.table_name = ?\n  AND c.owner like ? escape '/'\n  AND t.table_owner = c.owner\n  AND t.table_name = c.table_name\n  AND t.column_name = c.column_name\n");
			preparedStatement.setString(1, param2);
			preparedStatement.setString(2, (param1 != null) ? param1 : "%");
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)preparedStatement.executeQuery();
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		/// <summary>
		/// Not synchronized. Finds the table's primary-key constraint and its columns; key_seq
		/// carries each column's position, while the rows come back ordered by column name.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getPrimaryKeys(string param0, string param1, string param2)
		{
			java.sql.PreparedStatement preparedStatement = this.connection.prepareStatement("SELECT NULL AS table_cat,\n       c.owner AS table_schem,\n       c.table_name,\n       c.column_name,\n       c.position AS key_seq,\n       c.constraint_name AS pk_name\nFROM all_cons_columns c, all_constraints k\nWHERE k.constraint_type = 'P'\n  AND k.table_name = ?\n  AND k.owner like ? escape '/'\n  AND k.constraint_name = c.constraint_name \n  AND k.table_name = c.table_name \n  AND k.owner = c.owner \nORDER BY column_name\n");
			// The table name binds unchanged for an exact = match; the schema defaults to %.
			preparedStatement.setString(1, param2);
			preparedStatement.setString(2, (param1 != null) ? param1 : "%");
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)preparedStatement.executeQuery();
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		/// <summary>
		/// Synchronized. Analyzes the table first, then runs one query that unions a statistics row
		/// for the table with one row per indexed column.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getIndexInfo(string param0, string param1, string param2, bool param3, bool param4)
		{
			connection.trace("getIndexInfo");
			// This Statement serves only the analyze step and is closed right after it; the
			// metadata query uses a separate prepared statement.
			java.sql.Statement statement = this.connection.createStatement();
			// An empty schema is treated like null: no prefix in the analyze text and no owner
			// filters or binds.
			bool hasSchema = param1 != null && com.ms.vjsharp.lang.StringImpl.length(param1) > 0;
			string schemaPrefix;
			if (!hasSchema)
			{
				schemaPrefix = "";
			}
			else
			{
				// Schema and table names are spliced into the analyze statement as text rather
				// than bound, so each goes through quoteIdentifier first.
				schemaPrefix = quoteIdentifier(param1) + ".";
			}
			var sb = new System.Text.StringBuilder("analyze table ");
			// The table is analyzed first so that num_rows, blocks, distinct_keys and leaf_blocks
			// read below hold current statistics; param4 true estimates them, false computes them
			// fully. This runs DDL on the server and may commit any open transaction, since
			// dataDefinitionCausesTransactionCommit reports true.
			string analyzeSql = sb.Append(schemaPrefix).Append(quoteIdentifier(param2)).Append(!param4 ? " compute statistics" : " estimate statistics").ToString();
			// The analyze text is traced before it runs.
			connection.trace(analyzeSql);
			statement.executeUpdate(analyzeSql);
			statement.close();

			// The table row reports type 0, the tableIndexStatistic value, with cardinality from
			// num_rows and pages from blocks.
			string tableQuery = "select null as table_cat,\n       owner as table_schem,\n       table_name,\n       0 as NON_UNIQUE,\n       null as index_qualifier,\n       null as index_name, 0 as type,\n       0 as ordinal_position, null as column_name,\n       null as asc_or_desc,\n       num_rows as cardinality,\n       blocks as pages,\n       null as filter_condition\nfrom all_tables\nwhere table_name = ?\n";
			string tableOwnerFilter = "";
			if (hasSchema)
			{
				tableOwnerFilter = "  and owner = ?\n";
			}
			// Index rows use type 1 and give NON_UNIQUE 0 for UNIQUE and 1 otherwise; cardinality
			// and pages come from distinct_keys and leaf_blocks.
			string indexQuery = "select null as table_cat,\n       i.owner as table_schem,\n       i.table_name,\n       decode (i.uniqueness, 'UNIQUE', 0, 1),\n       null as index_qualifier,\n       i.index_name,\n       1 as type,\n       c.column_position as ordinal_position,\n       c.column_name,\n       null as asc_or_desc,\n       i.distinct_keys as cardinality,\n       i.leaf_blocks as pages,\n       null as filter_condition\nfrom all_indexes i, all_ind_columns c\nwhere i.table_name = ?\n";
			string indexOwnerFilter = "";
			if (hasSchema)
			{
				indexOwnerFilter = "  and i.owner = ?\n";
			}
			string uniqueFilter = "";
			// The unique filter applies only to the index part; the table row is returned either
			// way.
			if (param3)
			{
				uniqueFilter = "  and i.uniqueness = 'UNIQUE'\n";
			}
			sb = new System.Text.StringBuilder(tableQuery);
			// The table row and index rows share one result; the table row has type 0 and
			// NON_UNIQUE 0, so ordering by non_unique then type puts it ahead of unique index rows
			// (type 1), with non-unique indexes after them.
			string sql = sb.Append(tableOwnerFilter).Append("union\n").Append(indexQuery).Append(indexOwnerFilter).Append(uniqueFilter).Append("  and i.index_name = c.index_name\n  and i.table_owner = c.table_owner\n  and i.table_name = c.table_name\n  and i.owner = c.index_owner\n").Append("order by non_unique, type, index_name, ordinal_position\n").ToString();
			java.sql.PreparedStatement preparedStatement = this.connection.prepareStatement(sql);
			// Bind order must follow the placeholder order in the text: table name, optional owner
			// for the table part, then table name and optional owner for the index part. With a
			// schema there are four parameters, without one only two.
			int parameterIndex = 1;
			// For example, schema HR and table EMP bind EMP, HR, EMP, HR; with no schema the binds
			// are EMP, EMP.
			preparedStatement.setString(parameterIndex++, param2);
			if (hasSchema)
			{
				preparedStatement.setString(parameterIndex++, param1);
			}
			preparedStatement.setString(parameterIndex++, param2);
			if (hasSchema)
			{
				preparedStatement.setString(parameterIndex++, param1);
			}
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)preparedStatement.executeQuery();
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		/// <summary>
		/// Returns the name unchanged when every character is a letter, digit, '_', '$' or '#';
		/// otherwise wraps it in double quotes and doubles any embedded quote, e.g. my"tab becomes
		/// "my""tab". A null name yields the literal text null.
		/// </summary>
		private static string quoteIdentifier(string name)
		{
			if (name == null)
			{
				return "null";
			}
			for (int i = 0; i < name.Length; i++)
			{
				char ch = name[i];
				// char.IsLetterOrDigit accepts Unicode letters and digits as well, so accented
				// names pass unquoted; a space, dot or quote forces quoting, so order items comes
				// back wrapped in double quotes. An empty name has no characters to test and comes
				// back empty.
				if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != '$' && ch != '#')
				{
					return "\"" + name.Replace("\"", "\"\"") + "\"";
				}
			}
			return name;
		}

		/// <summary>
		/// Builds the exception without throwing it; a caller has to throw the returned value
		/// itself.
		/// </summary>
		[vjcor.JavaFlags(0)]
		public virtual java.sql.SQLException fail()
		{
			java.sql.SQLException exception = new java.sql.SQLException("Not implemented yet");
			return exception;
		}

		/// <summary>
		/// Answers true for any result-set type code, including unknown ones;
		/// supportsResultSetConcurrency does the same for any pair.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsResultSetType(int param0)
		{
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsResultSetConcurrency(int param0, int param1)
		{
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool ownUpdatesAreVisible(int param0)
		{
			// 1003 is TYPE_FORWARD_ONLY; forward-only result sets do not show their own updates or
			// deletes, but every other type does.
			if (param0 == 1003)
			{
				return false;
			}
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool ownDeletesAreVisible(int param0)
		{
			if (param0 == 1003)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Own inserts are reported invisible for every type, while own updates and deletes depend
		/// only on whether the type is forward-only.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool ownInsertsAreVisible(int param0)
		{
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool othersUpdatesAreVisible(int param0)
		{
			// Changes made by others are visible only for result type 1005, TYPE_SCROLL_SENSITIVE.
			if (param0 == 1005)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only others' updates can be visible; others' deletes and inserts, and all three
		/// change-detection answers, are false for every type.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool othersDeletesAreVisible(int param0)
		{
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool othersInsertsAreVisible(int param0)
		{
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool updatesAreDetected(int param0)
		{
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool deletesAreDetected(int param0)
		{
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool insertsAreDetected(int param0)
		{
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsBatchUpdates()
		{
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getUDTs(string param0, string param1, string param2, int[] param3)
		{
			int includeObjectTypes = 0;
			// Only a non-empty type name pattern can give rows. Then a null type list, or one
			// containing 2002 (STRUCT), enables the object type query; any other case runs the
			// WHERE 1 = 2 query, which returns an empty result.
			if (param2 == null || com.ms.vjsharp.lang.StringImpl.length(param2) == 0)
			{
				includeObjectTypes = 0;
			}
			else
			{
				if (param3 == null)
				{
					includeObjectTypes = 1;
				}
				else
				{
					// The scan stops at the first 2002; the other codes in the array make no
					// difference.
					for (int i = 0; i < param3.Length; i++)
					{
						if (param3[i] == 2002)
						{
							includeObjectTypes = 1;
							break;
						}
					}
				}
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The select list is the same in both forms, with DATA_TYPE always the text STRUCT;
			// only the WHERE clause and the binds change.
			sb.Append("SELECT NULL AS TYPE_CAT, owner AS TYPE_SCHEM, type_name, NULL AS CLASS_NAME, 'STRUCT' AS DATA_TYPE, NULL AS REMARKS FROM all_types ");
			if (includeObjectTypes != 0)
			{
				// typecode 'OBJECT' keeps only object types; owner and name are both LIKE patterns
				// escaped with '/'.
				sb.Append("WHERE typecode = 'OBJECT' AND owner LIKE ? ESCAPE '/' AND type_name LIKE ? ESCAPE '/'");
			}
			else
			{
				sb.Append("WHERE 1 = 2");
			}
			// The WHERE 1 = 2 form has no placeholders, so nothing is bound before it executes.
			java.sql.PreparedStatement preparedStatement = this.connection.prepareStatement(sb.ToString());
			if (includeObjectTypes != 0)
			{
				// One-element arrays act as out parameters: after parse returns true, slot 0 of
				// each is bound as schema and type name.
				string[] schemaName = new string[1];
				string[] typeName = new string[1];
				// A name that SQLName.parse can split gives both schema and type from itself.
				// Otherwise the schema pattern is used; a null schema binds NULL, and since LIKE
				// NULL never matches, nothing is returned.
				if (oracle.sql.SQLName.parse(param2, schemaName, typeName))
				{
					preparedStatement.setString(1, schemaName[0]);
					preparedStatement.setString(2, typeName[0]);
				}
				else
				{
					if (param1 != null)
					{
						preparedStatement.setString(1, param1);
					}
					else
					{
						// 12 is the VARCHAR code, the same data_type the VARCHAR2 row of
						// getTypeInfo reports.
						preparedStatement.setNull(1, 12);
					}
					preparedStatement.setString(2, param2);
				}
			}
			oracle.jdbc.@internal.OracleResultSet oracleResultSet = (oracle.jdbc.@internal.OracleResultSet)preparedStatement.executeQuery();
			oracleResultSet.closeStatementOnClose();
			return oracleResultSet;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Connection getConnection()
		{
			// Returns the connection's wrapper rather than the physical connection this object
			// runs its queries through.
			return this.connection.getWrapper();
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsSavepoints()
		{
			return true;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsNamedParameters()
		{
			// Throws before returning, so callers never get this false; the same holds for the
			// other methods that throw error 23.
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsMultipleOpenResults()
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsGetGeneratedKeys()
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getSuperTypes(string param0, string param1, string param2)
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return null;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getSuperTables(string param0, string param1, string param2)
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return null;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getAttributes(string param0, string param1, string param2, string param3)
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return null;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool supportsResultSetHoldability(int param0)
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return false;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getResultSetHoldability()
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return 0;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getDatabaseMajorVersion()
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return 9;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getDatabaseMinorVersion()
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return 0;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getJDBCMajorVersion()
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return OracleDatabaseMetaData.DRIVER_MAJOR_VERSION;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getJDBCMinorVersion()
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return OracleDatabaseMetaData.DRIVER_MINOR_VERSION;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getSQLStateType()
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return 0;
		}

		/// <summary>
		/// Static counterparts of the driver getters: they need no instance or connection and do
		/// not trace, but return the same static fields.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public static string getDriverNameInfo()
		{
			return OracleDatabaseMetaData.DRIVER_NAME;
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public static string getDriverVersionInfo()
		{
			return OracleDatabaseMetaData.DRIVER_VERSION;
		}

		public static int getDriverMajorVersionInfo()
		{
			return OracleDatabaseMetaData.DRIVER_MAJOR_VERSION;
		}

		public static int getDriverMinorVersionInfo()
		{
			return OracleDatabaseMetaData.DRIVER_MINOR_VERSION;
		}

		/// <summary>
		/// Whether LOB columns report LOB_MAXSIZE as their precision; off until
		/// setGetLobPrecision turns it on.
		/// </summary>
		public static bool getGetLobPrecision()
		{
			java.lang.Boolean value = OracleDatabaseMetaData.s_getLobPrecision;
			// A null Boolean, the state before any set call, counts as false.
			return value != null && value.booleanValue();
		}

		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void setGetLobPrecision(bool param0)
		{
			java.lang.Boolean value = new java.lang.Boolean(param0);
			OracleDatabaseMetaData.s_getLobPrecision = value;
		}

		/// <summary>
		/// Returns text rather than a number so it can be placed straight into SQL, the same choice
		/// getTypeInfo makes inline.
		/// </summary>
		[vjcor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public static string getLobPrecision()
		{
			if (oracle.jdbc.OracleDatabaseMetaData.getGetLobPrecision())
			{
				return OracleDatabaseMetaData.LOB_MAXSIZE;
			}
			return "-1";
		}

		/// <summary>
		/// Delegates to the Java-compatible toString helper instead of the .NET default.
		/// </summary>
		[vjcor.JavaFlags(4227072)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString((object)this);
		}

		/// <summary>
		/// Declared virtual with the same name as object.MemberwiseClone, so it hides the inherited
		/// method. base.MemberwiseClone makes a shallow copy, so a clone shares the same connection
		/// object as the original.
		/// </summary>
		[vjcor.JavaFlags(4227076)]
		[vjcor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The object clone check runs first and may throw CloneNotSupportedException before
			// any copy is made.
			com.ms.vjsharp.lang.ObjectImpl.clone((object)this);
			return base.MemberwiseClone();
		}
	}
}
