/*
 * Holds an immutable snapshot of a full view: a context, parameters, two entity node sets,
 * function nodes, user-defined relations and a retrieving flag. Instances come only from create or
 * from the set methods, each of which checks its reference arguments with ensure and then calls
 * the private constructor, so every readonly field is set once at construction. A set method
 * leaves the receiver untouched and returns a fresh copy with one field replaced. Equality,
 * hashing and text output all walk the seven fields in the same fixed order.
 */
namespace elmevio.ui.appLogic.ufscomp.types {
using schema.runtime.datatypes;
using schema.runtime.err;
using static schema.runtime.err.SchemaException;
using java.lang;
using java.util;


using System.Windows.Forms;
using schema.runtime.@internal.datatypes;
using elmevio.ui.appLogic.ufscomp.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;


/// <summary>
/// class UFSFullView
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFSFullView:ImmObject {
    private const int TYPE_HASH = -1587176490;
    /// <summary>
    /// Cache for GetHashCode, where zero means not yet computed; it is the only field that is not
    /// readonly.
    /// </summary>
    int hash;
    private readonly UFTCtx contentContext;
    private readonly UFTParams @params;
    private readonly UFTEntityNds ents;
    private readonly UFTEntityNds procEnts;
    private readonly UFTFunNds functions;
    private readonly UFTUserDefRelArray userDefsRel;
    private readonly bool retrieving;

/// <summary>
/// Does no checking of its own; create and each set method validate the arguments before calling
/// it.
/// </summary>
private UFSFullView(UFTCtx contentContext, UFTParams @params, UFTEntityNds ents, UFTEntityNds procEnts, UFTFunNds functions, UFTUserDefRelArray userDefsRel, bool retrieving) {
 this.contentContext = contentContext;
 this.@params = @params;
 this.ents = ents;
 this.procEnts = procEnts;
 this.functions = functions;
 this.userDefsRel = userDefsRel;
 this.retrieving = retrieving;
 }

/// <summary>
/// Each reference argument is checked with ensure before construction, while retrieving may take
/// either value.
/// </summary>
public static UFSFullView create(UFTCtx contentContext, UFTParams @params, UFTEntityNds ents, UFTEntityNds procEnts, UFTFunNds functions, UFTUserDefRelArray userDefsRel, bool retrieving) {
 ensure(contentContext!=null);

 ensure(@params!=null);

 ensure(ents!=null);

 ensure(procEnts!=null);

 ensure(functions!=null);

 ensure(userDefsRel!=null);

 ensure(true);
 return new UFSFullView(contentContext, @params, ents, procEnts, functions, userDefsRel, retrieving);
}


public virtual UFTCtx getContentContext() {
 return contentContext;
}

public virtual UFTParams getParams() {
 return @params;
}

public virtual UFTEntityNds getEnts() {
 return ents;
}

public virtual UFTEntityNds getProcEnts() {
 return procEnts;
}

public virtual UFTFunNds getFunctions() {
 return functions;
}

public virtual UFTUserDefRelArray getUserDefsRel() {
 return userDefsRel;
}

public virtual bool getRetrieving() {
 return retrieving;
}

/// <summary>
/// Returns a copy that differs only in contentContext while the receiver keeps its old value, so
/// callers must use the returned object; the other set methods below follow the same pattern.
/// </summary>
public virtual UFSFullView setContentContext(UFTCtx contentContext) {
 ensure(contentContext!=null);
 return new UFSFullView(contentContext, @params, ents, procEnts, functions, userDefsRel, retrieving);
}

public virtual UFSFullView setParams(UFTParams @params) {
 ensure(@params!=null);
 return new UFSFullView(contentContext, @params, ents, procEnts, functions, userDefsRel, retrieving);
}

public virtual UFSFullView setEnts(UFTEntityNds ents) {
 ensure(ents!=null);
 return new UFSFullView(contentContext, @params, ents, procEnts, functions, userDefsRel, retrieving);
}

public virtual UFSFullView setProcEnts(UFTEntityNds procEnts) {
 ensure(procEnts!=null);
 return new UFSFullView(contentContext, @params, ents, procEnts, functions, userDefsRel, retrieving);
}

public virtual UFSFullView setFunctions(UFTFunNds functions) {
 ensure(functions!=null);
 return new UFSFullView(contentContext, @params, ents, procEnts, functions, userDefsRel, retrieving);
}

public virtual UFSFullView setUserDefsRel(UFTUserDefRelArray userDefsRel) {
 ensure(userDefsRel!=null);
 return new UFSFullView(contentContext, @params, ents, procEnts, functions, userDefsRel, retrieving);
}

/// <summary>
/// The flag has no restriction, so the ensure call here checks nothing.
/// </summary>
public virtual UFSFullView setRetrieving(bool retrieving) {
 ensure(true);
 return new UFSFullView(contentContext, @params, ents, procEnts, functions, userDefsRel, retrieving);
}


public override bool Equals(object obj) {
 return (obj is UFSFullView && eq((UFSFullView)obj));
}

/// <summary>
/// Null gives false and the same reference gives true at once; otherwise the fields are compared in
/// declaration order and the chain stops at the first mismatch.
/// </summary>
public virtual bool eq(UFSFullView obj) {
 if (obj==null) 
 {

 return false;
 }
 if (this==obj) 
 {

 return true;
 }
 return eqContentContext(this, obj) && eqParams(this, obj) && eqEnts(this, obj) && eqProcEnts(this, obj) && eqFunctions(this, obj) && eqUserDefsRel(this, obj) && eqRetrieving(this, obj);
}

/// <summary>
/// Two nulls count as equal and one null as unequal; two references are compared with the field
/// type's own eq rather than Equals.
/// </summary>
private static bool eqContentContext(UFSFullView o1, UFSFullView o2) 
{

 UFTCtx contentContext1 = o1.getContentContext();
 UFTCtx contentContext2 = o2.getContentContext();
 return contentContext1==null?contentContext2==null:contentContext2!=null && contentContext1.eq(contentContext2);
}

private static bool eqParams(UFSFullView o1, UFSFullView o2) 
{

 UFTParams params1 = o1.getParams();
 UFTParams params2 = o2.getParams();
 return params1==null?params2==null:params2!=null && params1.eq(params2);
}

private static bool eqEnts(UFSFullView o1, UFSFullView o2) 
{

 UFTEntityNds ents1 = o1.getEnts();
 UFTEntityNds ents2 = o2.getEnts();
 return ents1==null?ents2==null:ents2!=null && ents1.eq(ents2);
}

private static bool eqProcEnts(UFSFullView o1, UFSFullView o2) 
{

 UFTEntityNds procEnts1 = o1.getProcEnts();
 UFTEntityNds procEnts2 = o2.getProcEnts();
 return procEnts1==null?procEnts2==null:procEnts2!=null && procEnts1.eq(procEnts2);
}

private static bool eqFunctions(UFSFullView o1, UFSFullView o2) 
{

 UFTFunNds functions1 = o1.getFunctions();
 UFTFunNds functions2 = o2.getFunctions();
 return functions1==null?functions2==null:functions2!=null && functions1.eq(functions2);
}

private static bool eqUserDefsRel(UFSFullView o1, UFSFullView o2) 
{

 UFTUserDefRelArray userDefsRel1 = o1.getUserDefsRel();
 UFTUserDefRelArray userDefsRel2 = o2.getUserDefsRel();
 return userDefsRel1==null?userDefsRel2==null:userDefsRel2!=null && userDefsRel1.eq(userDefsRel2);
}

private static bool eqRetrieving(UFSFullView o1, UFSFullView o2) 
{

 bool retrieving1 = o1.getRetrieving();
 bool retrieving2 = o2.getRetrieving();
 return retrieving1==retrieving2;
}


/// <summary>
/// Produces text such as {contentContext=..., params=..., ents=..., procEnts=..., functions=...,
/// userDefsRel=..., retrieving=true}, with each nested field rendered by its own ToString.
/// </summary>
public override string ToString() {
 StringBuffer sb = new StringBuffer();
 sb.append("{");
 sb.append("contentContext=");
 sb.append((object)getContentContext());
 sb.append(", ");
 sb.append("params=");
 sb.append((object)getParams());
 sb.append(", ");
 sb.append("ents=");
 sb.append((object)getEnts());
 sb.append(", ");
 sb.append("procEnts=");
 sb.append((object)getProcEnts());
 sb.append(", ");
 sb.append("functions=");
 sb.append((object)getFunctions());
 sb.append(", ");
 sb.append("userDefsRel=");
 sb.append((object)getUserDefsRel());
 sb.append(", ");
 sb.append("retrieving=");
 sb.append(getRetrieving());
 sb.append("}");
 return sb.ToString();
}

/// <summary>
/// Computed once and stored in hash: each field's hash plus its own constant is XORed into
/// TYPE_HASH, and retrieving adds one of two fixed values. A result of zero is replaced by
/// TYPE_HASH, so the stored value is never zero and the zero check does not cause a second
/// computation.
/// </summary>
public override int GetHashCode() {
 if (hash==0) 
 {
 int result = TYPE_HASH;
 result^=contentContext.GetHashCode()+-369342394;
 result^=@params.GetHashCode()+1975075542;
 result^=ents.GetHashCode()+-606080456;
 result^=procEnts.GetHashCode()+1789478574;
 result^=functions.GetHashCode()+623148107;
 result^=userDefsRel.GetHashCode()+739797776;
 result^=retrieving?610230089:-610230090;
 hash = result==0?TYPE_HASH:result;
 }
 return hash;
}

[JavaFlags(4227076)]

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual object MemberwiseClone() {
 ObjectImpl.clone(this);
 return base.MemberwiseClone();
}

}
}
