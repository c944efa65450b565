/*
 * Rewrites a report's identical ids, using the document's ER schema when one can be found.
 */
using elmevio.manip.impl.fixer;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.fileFormat;

namespace elmevio.manip
{
	public class ReportFixer
	{
		public static ElmevioGrs fixGrs(ElmevioGrs grs)
		{
			ERSchema er = tryGetERSchema(grs);
			return grs.setRpt(impl.fixer.Fixer.fixIdenticalIds(grs.getRpt(), er));
		}

		private static ERSchema tryGetERSchema(ElmevioGrs grs)
		{
			ODDLCompact erGrep = grs.tryGetOddl();
			// A full schema is preferred over the compact form, which is expanded only when no
			// full schema exists; with neither present, null is returned and passed on to the
			// fixer.
			ODDLSchema erSchema = grs.tryGetOddlSchema();
			if (erSchema != null)
				return erSchema.getEr();
			if (erGrep != null)
				return elmevio.odl.ODLFactory.create().expand(erGrep).getEr();
			else
				return null;
		}
	}
}
