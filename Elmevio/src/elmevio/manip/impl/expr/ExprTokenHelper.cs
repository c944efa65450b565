/*
 * Answers single questions about an ExprToken by testing its kind against a fixed set of fourteen
 * kinds. Each method returns a fixed answer for the kinds it does not care about, and its real
 * answer for one kind. A token that matches none of the fourteen falls through to Err.errM and is
 * thrown. Any new token kind therefore has to be added to every method here.
 */
namespace elmevio.manip.impl.expr{

using elmevio.manip.impl.types;
using elmevio.manip.intf.types;
using ocean.common;

public class ExprTokenHelper{
public static ExprErrorDescr tryGetError(ExprToken token){
// All thirteen kinds other than error give null, so a null result means the token is not an error.
if(token.isEof()||token.isVarref()||token.isDomainAll()||token.isLocalref()
    ||token.isOperator()||token.isConst()||token.isConstNumber()||token.isConstBool()
    ||token.isFuncCall()||token.isColon()||token.isComma()||token.isLPar()
    ||token.isRPar()){
    return null;
}
if(token.isError()){
    return(token.asError());
}
// Reached only when the token matches none of the fourteen kinds.
throw Err.errM(token);
}/*tryGetError*/

public static bool isLPar(ExprToken token){
if(token.isEof()||token.isVarref()||token.isDomainAll()||token.isLocalref()
    ||token.isOperator()||token.isConst()||token.isConstBool()||token.isConstNumber()
    ||token.isFuncCall()||token.isColon()||token.isComma()){
    return false;
}
if(token.isLPar()){
    return(true);
}
// An error token is also not a left parenthesis, so it gives false rather than throwing.
if(token.isRPar()||token.isError()){
    return false;
}
throw Err.errM(token);
}/*isLPar*/

public static string tryGetConst(ExprToken token){
if(token.isEof()||token.isVarref()||token.isDomainAll()||token.isLocalref()
    ||token.isOperator()){
    return null;
}
// Only plain constants return text. Number and boolean constants return null below, just like
// non-constants, so a null result does not mean the token holds no constant value.
if(token.isConst()){
    return(token.asConst());
}
if(token.isConstNumber()||token.isConstBool()||token.isFuncCall()||token.isColon()
    ||token.isComma()||token.isLPar()||token.isRPar()||token.isError()){
    return null;
}
throw Err.errM(token);
}/*tryGetConst*/

public static bool isComma(ExprToken token){
if(token.isEof()||token.isVarref()||token.isDomainAll()||token.isLocalref()
    ||token.isOperator()||token.isConst()||token.isConstBool()||token.isConstNumber()
    ||token.isFuncCall()||token.isColon()){
    return false;
}
if(token.isComma()){
    return(true);
}
if(token.isLPar()||token.isRPar()||token.isError()){
    return false;
}
throw Err.errM(token);
}/*isComma*/

public static bool isRPar(ExprToken token){
if(token.isEof()||token.isVarref()||token.isDomainAll()||token.isLocalref()
    ||token.isOperator()||token.isConst()||token.isConstNumber()||token.isConstBool()
    ||token.isFuncCall()||token.isColon()||token.isComma()||token.isLPar()){
    return false;
}
if(token.isRPar()){
    return(true);
}
if(token.isError()){
    return false;
}
throw Err.errM(token);
}/*isRPar*/

public static bool isEof(ExprToken token){
// Eof is tested first, and the other thirteen known kinds give false.
if(token.isEof()){
    return(true);
}
if(token.isVarref()||token.isDomainAll()||token.isLocalref()||token.isOperator()
    ||token.isConst()||token.isConstNumber()||token.isConstBool()||token.isFuncCall()
    ||token.isColon()||token.isComma()||token.isLPar()||token.isRPar()
    ||token.isError()){
    return false;
}
throw Err.errM(token);
}/*isEof*/

public ExprTokenHelper() {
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
