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
