/*
 * Produces a new report schema by walking the report's data with a visitor that turns expressions
 * into text. print first extracts an expression dictionary from the report, then gives the visitor
 * an ExprPrinter holding the user-function names, the schema and that dictionary.
 * ExprPrinter.print passes these three values unchanged to PrettyExprWriter.print.
 */
namespace elmevio.manip.impl.expr{

using elmevio.manip.impl.common;
using elmevio.manip.impl.common.visitors;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.ufn.intf.types;

public class ExprPrettyPrinter{
public static ReportSchema print(ReportSchema report,ERSchema schema,UFNames ufn){
DataWalker walker=new DataWalker(schema);
// The dictionary is built from the report as it stands before the walk, and this one instance is
// shared by every print call made during it.
NewExprDict dict=ExpressionExtractor.extract(report,schema);
ExprPrettyPrinterVisitor vis=new ExprPrettyPrinterVisitor(new ExprPrettyPrinter.ExprPrinter(ufn,schema,dict));
// The walk starts from an empty environment stack with no query or value parameters. The walked
// report is what gets returned, so callers must use the result rather than their own argument.
report=walker.walk(DataEnv.create(
QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY)
 ),report,vis);
return report;
}/*print*/

public ExprPrettyPrinter() {
}/*<init>*/

public new virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		object result=base.MemberwiseClone();
		return result;
	}//MemberwiseClone

public override string ToString()
	{
		string result=com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		return result;
	}//ToString

public class ExprPrinter : ExprPrettyPrinterVisitor.Printer
{
	//~ Methods ...
	public virtual string print(ExprKind expr,DataEnv env,DataEnv folioEnv)
	{
	    // Both the current environment and the folio environment go through, so the writer can
	    // resolve references against either.
	    string res=PrettyExprWriter.print(
	expr,
	ufn,
	schema,
	env,folioEnv,
	exprDict);
	    return res;
	}//print


	//~ Constructors ...
	public ExprPrinter(UFNames ufn,ERSchema schema,NewExprDict exprDict)
	{
		// The three fields are readonly and set only here, so every print call on one printer sees
		// the same dictionary and schema.
		this.ufn=ufn;
		this.schema=schema;
		this.exprDict=exprDict;
	}//<init>


	//~ Fields ...
	public readonly NewExprDict exprDict;
	public readonly ERSchema schema;
	public readonly UFNames ufn;
	//~ Methods ...
	public new virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		object result=base.MemberwiseClone();
		return result;
	}//MemberwiseClone

	public override string ToString()
	{
		string result=com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		return result;
	}//ToString

}//ExprPrinter
}

}
