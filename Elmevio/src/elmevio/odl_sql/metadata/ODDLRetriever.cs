/*
 * Reads database metadata through a driver and turns it into schema and result-type descriptions.
 * Each retrieval first obtains raw metadata, either from the information schema or from Oracle's
 * dictionary retriever, and returns null at once if that fails; otherwise a matching preparer
 * converts it. Stored procedure results are typed column by column, and ad hoc query metadata is
 * logged before it is fetched.
 */
namespace elmevio.odl_sql.metadata
{
	using System;
	using com.ms.vjsharp.cor;
	using ocean.common;
	using elmevio.log.fact;
	using elmevio.log.types;
	using elmevio.odl.intf.types;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl_sql.metadata.impl;
	using elmevio.odl_sql.metadata.types;

	public class ODDLRetriever
	{
		// Constructors
		public ODDLRetriever()
		{
		}

		// Methods
		/// <summary>
		/// The data source schema read from the database's information schema; null when the
		/// metadata cannot be read.
		/// </summary>
		public static ODDLSchema tryRetrieveODDL(elmevio.odl_sql.sql.connection.SQLDriver driver) {
			InformationSchema infoSchema = elmevio.odl_sql.metadata.impl.MetadataRetriever.tryRetrieveMetadata(driver);
			// Null from the retriever is passed on unchanged, so callers see unreadable metadata
			// as null instead of a partial schema.
			if (infoSchema == null) {
				return null;
			}
			ODDLSchema oddl = ODDLPreparer.prepareODDL(infoSchema);
			return oddl;
		}

		/// <summary>
		/// The same from Oracle's own dictionary views.
		/// </summary>
		public static ODDLSchema tryRetrieveODDLFromOracle(elmevio.odl_sql.sql.connection.OracleDriverIntf driver) {
			InformationSchema infoSchema = elmevio.odl_sql.metadata.oracle.OracleMetadataRetriever.tryRetrieveMetadata(driver);
			if (infoSchema == null) {
				return null;
			}
			ODDLSchema oddl = elmevio.odl_sql.metadata.oracle.OracleODDLPreparer.prepareODDL(infoSchema);
			return oddl;
		}

		/// <summary>
		/// The result columns of a stored procedure; null when they cannot be read or a column has
		/// no known type.
		/// </summary>
		public static SPResultDef tryRetrieveProcReturnType(ODDLSchema schema, elmevio.odl_sql.sql.connection.SQLDriver driver, elmevio.odl_sql.sql.types.SqlProc proc) {
			ISColumns retColumns = elmevio.odl_sql.metadata.impl.MetadataRetriever.tryRetrieveProcMetadata(driver, proc);
			if (retColumns == null) {
				return null;
			}
			return tryCreateProcReturnType(retColumns);
		}

		public static elmevio.odl.intf.types.misc.QueryMetaRes tryRetrieveQueryMetadata(ODDLSchema schema, elmevio.odl_sql.sql.connection.SQLDriver driver, String query) {
			// The query text is logged before retrieval, so it is recorded even when retrieval
			// returns null.
			logQuery(query);
			return elmevio.odl_sql.metadata.impl.MetadataRetriever.tryRetrieveQueryMetadata(driver, query);
		}

		/// <summary>
		/// Builds the result definition in column order; a single column whose type cannot be
		/// mapped makes the whole result null rather than a partial definition.
		/// </summary>
		private static SPResultDef tryCreateProcReturnType(ISColumns retColumns) {
  			SPResultColArray resultArray = SPResultColArray.EMPTY;
  			for (int i = 0, l = retColumns.size(); i < l; i++) {
  				ISColumn col = retColumns.get(i);
  				FieldAttrType type = ODDLPreparer.tryMkType(col);
  				if (type == null) {
  					return null;
  				}
  				resultArray = resultArray.add(SPResultCol.create(col.getName(), type, false));
  			}
  			SPResultDef retSPDef = SPResultDef.create(resultArray);
  			return retSPDef;
		}
		
		private static String tryGetSqlName(ODDLSchema schema, String procName) {
  			Mapping mapping = schema.getMapping();
  			String sqlName;
  			// Only SQL mappings can resolve a name: a missing function gives null, while an XML
  			// mapping or any other mapping kind raises an error.
  			if (mapping.isSql()) {
  				SQLFunction f = mapping.asSql().getFunctions().tryGet(procName);
  				if (f == null) {
  					sqlName = null;
  				}
  				else {
  					sqlName = f.getName();
  				}
			} else if (mapping.isXml()) {
				throw ocean.common.Err.err();
			} else {
				throw ocean.common.Err.errM(mapping);
  			}
  			return sqlName;
		}
		
		private static void logQuery(String s) {
			// Logged through the shared log factory instance and tagged as a query message.
			ElmevioLogFact.getInstance().log(InfoMsgType.createQuery(), s);
		}
	}
}
