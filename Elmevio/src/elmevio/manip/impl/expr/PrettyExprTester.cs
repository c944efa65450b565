namespace elmevio.manip.impl.expr{

using elmevio.manip.impl.err;


public class PrettyExprTester{

static void info(java.lang.Exception e){
ManipLog.info(e);
return;
}/*info*/

/// <summary>
/// Throws if text is null; a null second argument gives false.
/// </summary>
static bool eq(string text,string text2){
return(text.Equals(text2));
}/*eq*/

/// <summary>
/// The printed text must read back as an expression that prints the same text again; any
/// difference, or text that does not parse, is logged and the text is used all the same.
/// </summary>
public static void checkExprText(string text, elmevio.reportschema.document.ExprKind expr, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.ERSchema er, elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.DataEnv folioEnv, elmevio.manip.impl.types.NewExprDict exprDict){
ExprParser parser=new ExprParser(er, env, folioEnv, ufn, "", exprDict);
elmevio.reportschema.document.Expr parsed=parser.parse(text).getExpr();
if(!parsed.isExprWithId()){
info(new java.lang.Exception("expression text does not parse: "+text));
return;
}
string printed=PrettyExprWriter.printWithoutTest(parsed.asExprWithId().getExpr(), ufn, er, env, folioEnv, exprDict);
if(!eq(text, printed)){
info(new java.lang.Exception("expression text \""+text+"\" reads back as \""+printed+"\""));
}
return;
}/*checkExprText*/

/// <summary>
/// The same check for an iteration expression.
/// </summary>
public static void checkForExprText(string text, elmevio.odl.intf.types.query.ForExpr expr, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.erschema.ERSchema er, elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.NewExprDict exprDict){
ExprParser parser=new ExprParser(er, env, env, ufn, "", exprDict);
elmevio.manip.impl.types.ForExprOption parsed=parser.parseForExpr(text);
if(!parsed.isExpr() || !parsed.asExpr().getForExpr().isForExpr()){
info(new java.lang.Exception("iteration text does not parse: "+text));
return;
}
string printed=PrettyExprWriter.printWithoutTest(parsed.asExpr().getForExpr().asForExpr(), ufn, er, env, exprDict);
if(!eq(text, printed)){
info(new java.lang.Exception("iteration text \""+text+"\" reads back as \""+printed+"\""));
}
return;
}/*checkForExprText*/

public PrettyExprTester() {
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

}
}
