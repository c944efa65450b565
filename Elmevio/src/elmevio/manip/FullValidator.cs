/*
 * Runs the report, schema, query-argument and function validators on loaded report or function
 * documents and folds their outcomes into one boolean. Each private check turns any exception from
 * its validator into false, and the public methods join them with &&, so once one fails the later
 * ones are not run.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.fileFormat;

namespace elmevio.manip
{
	public partial class FullValidator
	{
		/// <summary>
		/// 	1. Validates Rpt.
		/// 	2. Expands Er.
		/// 	3. Validates Er and its mapping to Sql.
		/// 	4. Validates Rpt with respect to Er.
		/// </summary>
		public static bool validate(ElmevioGrs grs)
		{
			bool success = true;
			success = success && FullValidator.validate(grs.getRpt());
			// A compact schema takes priority and is expanded before validation; otherwise a full
			// schema stored in the document is used.
			ODDLCompact grep = grs.tryGetOddl();
			ODDLSchema odc;
			if (grep != null)
			{
				odc = elmevio.odl.ODLFactory.create().expand(grep);
				success = success && FullValidator.validate(odc);
			}
			else
			{
				odc = grs.tryGetOddlSchema();
				// With neither form present, an empty ER schema with an empty SQL mapping is built
				// so the argument check still receives a schema; this empty schema is not
				// validated itself.
				if (odc == null)
					odc = ODDLSchema.create(ERSchema.create(EntityDefs.EMPTY
						, RelationshipDefs.EMPTY, FunctionDefs.EMPTY)
						, Mapping.createSql(elmevio.odl.intf.types.erschema.SQLMapping.create(EntitiesSQLMapping.EMPTY, RelsSQLMapping.EMPTY

							, FunctionMapping.EMPTY)));
				else
					success = success && FullValidator.validate(odc);
			}
			// Arguments are checked against the entity parameters converted to query parameters,
			// the value parameters, and whichever schema was chosen above.
			success = success && FullValidator.validate(grs.getArgs()
				, grs.getRpt(), odc);
			return success;
		}

		public static bool validate(ElmevioUfn ufn)
		{
			// The stored function data is first uncompactified into a UFSchema; only its
			// expressions are validated.
			elmevio.ufn.intf.types.UFSchema ufn2 = elmevio.ufn.UFNFactory.create().uncompactify(ufn.getUfn());

			bool success = FullValidator.validate(ufn2);
			return success;
		}

		/// <summary>
		/// Each check below passes when the validator it runs raises nothing.
		/// </summary>
		private static bool validate(ReportSchema rpt)
		{
			try
			{
				elmevio.manip.impl.validator.Validator.validate(rpt);
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		private static bool validate(ODDLSchema oddl)
		{
			try
			{
				elmevio.odl.impl.validator.ODDLValidator.validateOddl(oddl);
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// The query arguments must fit the report's entity and value parameters and the schema.
		/// </summary>
		private static bool validate(elmevio.odl.intf.types.query.RSQueryArgs args, ReportSchema rpt, ODDLSchema oddl)
		{
			try
			{
				elmevio.odl.impl.validator.RSQueryArgsValidator.validateArgs(args, extractQueryParamFromEntityParams(rpt.getEntityParams()), rpt.getValueParams(), oddl);
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		private static bool validate(elmevio.ufn.intf.types.UFSchema ufn)
		{
			try
			{
				elmevio.manip.impl.validator.Validator.validate(ufn.getExprs());
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		private static elmevio.odl.intf.types.query.RSQueryParams extractQueryParamFromEntityParams
			(RSEntityParams @params)
		{
			// Each entry maps its key to the reference held by its value; with no entries the
			// result is RSQueryParams.EMPTY.
			RSEntityParams.Entry[] entries = @params.getAll();
			elmevio.odl.intf.types.query.RSQueryParams qparams = elmevio.odl.intf.types.query.RSQueryParams.EMPTY;
			for (int i = 0; i < entries.Length; i++)
			{
				RSEntityParams.Entry ei = entries[i];
				qparams = qparams.put(ei.key, ei.value.getRef());
			}
			return qparams;
		}
	}
}
