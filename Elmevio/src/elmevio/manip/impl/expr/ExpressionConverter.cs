/*
 * Rewrites a report's expressions in four steps, each working on the report the step before
 * returned. First it walks the report with ConvertVisitor. It then extracts the resulting
 * expressions using an ER schema that holds no entities, relationships or functions, and walks
 * again with IdentCorrectVisitor fed those expressions. Last, it inlines user function expressions
 * against the real schema. Each walk starts from a fresh environment built from the report's
 * current entity and value parameters.
 */
using System;

using Math = System.Math;
using StringBuilder = System.Text.StringBuilder;
using StringBuffer = System.Text.StringBuilder;
using StringReader = System.IO.StringReader;
using StringWriter = System.IO.StringWriter;
using Stack = java.util.Stack;
using TreeSet = java.util.TreeSet;
using elmevio.manip.impl.common;
using DataWalker = elmevio.manip.impl.common.DataWalker;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.common.visitors;
using NewExprDict = elmevio.manip.impl.types.NewExprDict;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;
using elmevio.ufn.intf.types;
namespace elmevio.manip.impl.expr
{
	public class ExpressionConverter
	{
		public static ReportSchema convert(ReportSchema report, ERSchema schema, UFExprs ufExprs)
		{
			DataWalker walker = new DataWalker(schema);
			ConvertVisitor convertVisitor = new ConvertVisitor();
			report = walker.walk(DataEnvHelpers.createEmpty(report.getEntityParams(), report.getValueParams()), report, convertVisitor);
			NewExprDict exprs = ExpressionExtractor.extract(report, ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY));
			IdentCorrectVisitor identVisitor = new IdentCorrectVisitor(exprs);
			report = walker.walk(DataEnvHelpers.createEmpty(report.getEntityParams(), report.getValueParams()), report, identVisitor);
			report = UFExprInliner.inline(report, schema, ufExprs);
			return report;
		}
	}
}
