/*
 * Immutable pair of a string value and a DoubleInputBody. create rejects a null for either part.
 * setStringValue and setBody each return a new DoubleInput with one part replaced and the other
 * reused, leaving the receiver unchanged. Equality compares both parts, and the hash is computed
 * once and cached.
 */
#region Using directives

using System;

using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

#endregion

namespace elmevio.ui.appLogic.dialog.types
{
  using odl = elmevio.odl.intf.types;
  
/*$T imm getters */
public class DoubleInput : schema.runtime.datatypes.ImmObject
{

  private static readonly int TYPE_HASH = 29642329;
private readonly string stringValue;
private readonly DoubleInputBody body;
/// <summary>
/// Cached hash; 0 marks it as not yet computed.
/// </summary>
private int hash; 
  
  /** Ctors, factories, end of DoubleInput */
  private DoubleInput(
    string stringValue,
	DoubleInputBody body
  ) {
    hash = 0;
    this.stringValue = stringValue;
    this.body = body;
  }
  
  
  
  public static DoubleInput create(
    string stringValue,
	DoubleInputBody body
  ) {
    SchemaException.ensure(
      stringValue != null
    );
    SchemaException.ensure(
			body != null
		);
      DoubleInput _result = new DoubleInput(
      stringValue,
      body
      );
    return _result;
  }
  
  /*$T getters */
  public virtual string getStringValue() {
    string _result = stringValue;
		return _result;
  }      
  public virtual DoubleInputBody getBody() {
    DoubleInputBody _result = body;
		return _result;
  }      
  
  /** setters */
  
  public virtual DoubleInput setStringValue(string stringValue) {
    SchemaException.ensure(
			stringValue != null
		); 
      // The parameter shadows the field, so the new object gets the new string and this object's
      // body.
      DoubleInput _result = new DoubleInput(
      stringValue,
      body
      );
    return _result;
  }
  
  public virtual DoubleInput setBody(DoubleInputBody body) {
    SchemaException.ensure(
			body != null
		); 
      DoubleInput _result = new DoubleInput(
      stringValue,
      body
      );
    return _result;
  }



  /*$T Object methods */
  public override bool Equals(
    object obj
  ) {
    bool _result = obj is DoubleInput && 
                                    eq((DoubleInput)obj);
    return _result;
  }
  public virtual bool eq(
    DoubleInput obj
  ) {
    bool _result;
    // Null is never equal and the same reference always is. Otherwise the strings must match
    // through the J# helper and the bodies through DoubleInputBody.eq.
    if(obj == null) { 
      _result = false;
    } else if((object)this == (object)obj) { 
      _result = true; 
    } else if(
          eqStringValue(this, obj) &&
          eqBody(this, obj)) { 
      _result = true;
    } else {
      _result = false;
    }
    return _result;
  }
  private static bool eqStringValue(
    DoubleInput o1,
    DoubleInput o2
  ) {
    string val1 = o1.getStringValue();
    string val2 = o2.getStringValue();
    bool _result =
      val1 == null ? val2 == null :
      val2 != null && com.ms.vjsharp.lang.StringImpl.equals(val1, (object)val2);
    return _result;
  }
  private static bool eqBody(
    DoubleInput o1,
    DoubleInput o2
  ) {
    DoubleInputBody val1 = o1.getBody();
    DoubleInputBody val2 = o2.getBody();
    bool _result =
      val1 == null ? val2 == null :
      val2 != null && val1.eq(val2);
    return _result;
  }
  public override string ToString() {
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("stringValue=");
    // Output looks like {stringValue=s, body=b}, with the body in its own string form.
    sb.append(getStringValue());
    sb.append(", ");
    sb.append("body=");
    sb.append((object)getBody());
    sb.append("}");
    string _result = sb.ToString();
    return _result;
  }
  public override int GetHashCode() {
    int r;
    if(hash == 0) {
      // TYPE_HASH is XORed with each part's hash plus a fixed offset. Both parts are non-null in
      // every instance, because create and the setters refuse null. A result of 0 is stored as
      // TYPE_HASH.
      r = TYPE_HASH;  
      r ^= com.ms.vjsharp.lang.StringImpl.hashCode(stringValue) +-2022855536;
      r ^= body.GetHashCode() +-606169358;
      hash = (r != 0 ? r : TYPE_HASH);
    }
    return hash;
  }
}
}
