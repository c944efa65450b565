/*
 * Immutable record of a name, a param string, a DataType and an isList flag. create checks that
 * the three references are non-null before it builds. Each set method checks its argument and
 * returns a new ValueParam that takes the argument in place of the matching field and reuses the
 * other three from the receiver. Equality compares all four fields, and GetHashCode caches a hash
 * built from all four in the hash field.
 */
#region Using directives


using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

#endregion

namespace elmevio.ui.appLogic.ctrls.exprcreator.types
{
  using odl = elmevio.odl.intf.types;
  
/*$T imm getters */
public class ValueParam : schema.runtime.datatypes.ImmObject
{

  private static readonly int TYPE_HASH = -272584260;
private readonly string name;
private readonly string param;
private readonly elmevio.odl.intf.types.datatypes.DataType type;
private readonly bool isList;
/// <summary>
/// Hash cache; 0 means not computed. Every new instance, including those from the setters, starts
/// at 0.
/// </summary>
private int hash; 
  
  /** Ctors, factories, end of ValueParam */
  private ValueParam(
    string name,
    string param,
    elmevio.odl.intf.types.datatypes.DataType type,
    bool isList
  ) {
    hash = 0;
    this.name = name;
    this.param = param;
    this.type = type;
    this.isList = isList;
  }
  
  
  
  public static ValueParam create(
    string name,
    string param,
    elmevio.odl.intf.types.datatypes.DataType type,
    bool isList
  ) {
    SchemaException.ensure(
      name != null
    );
    SchemaException.ensure(
      param != null
    );
    SchemaException.ensure(
			type != null
		);
      // isList needs no check, because a bool cannot be null.
      SchemaException.ensure(
        true
      );
      ValueParam _result = new ValueParam(
      name,
      param,
      type,
      isList
      );
    return _result;
  }
  
  /*$T getters */
  public virtual string getName() {
    string _result = name;
		return _result;
  }      
  public virtual string getParam() {
    string _result = param;
		return _result;
  }      
  public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
    elmevio.odl.intf.types.datatypes.DataType _result = type;
		return _result;
  }      
  public virtual bool getIsList() {
    bool _result = isList;
		return _result;
  }      
  
  /** setters */
  
  public virtual ValueParam setName(string name) {
    SchemaException.ensure(
			name != null
		); 
      // The parameter shadows the field, so the new object gets the new name and this object's
      // param, type and isList; the receiver keeps its old name.
      ValueParam _result = new ValueParam(
      name,
      param,
      type,
      isList
      );
    return _result;
  }
  
  public virtual ValueParam setParam(string param) {
    SchemaException.ensure(
			param != null
		); 
      ValueParam _result = new ValueParam(
      name,
      param,
      type,
      isList
      );
    return _result;
  }
  
  public virtual ValueParam setType(elmevio.odl.intf.types.datatypes.DataType type) {
    SchemaException.ensure(
			type != null
		); 
      ValueParam _result = new ValueParam(
      name,
      param,
      type,
      isList
      );
    return _result;
  }
  
  public virtual ValueParam setIsList(bool isList) {
    SchemaException.ensure(
			true
		); 
      ValueParam _result = new ValueParam(
      name,
      param,
      type,
      isList
      );
    return _result;
  }
  


  /*$T ImmObject methods */
  public override bool Equals(
    object obj
  ) {
    bool _result = obj is ValueParam && 
                                    eq((ValueParam)obj);
    return _result;
  }
  public virtual bool eq(
    ValueParam obj
  ) {
    bool _result;
    // Null is never equal and the same reference always is. Otherwise all four helpers must agree;
    // they are checked in the order name, param, type, isList, and the check stops at the first
    // mismatch.
    if(obj == null) { 
      _result = false;
    } else if((object)this == (object)obj) { 
      _result = true; 
    } else if(
          eqName(this, obj) &&
          eqParam(this, obj) &&
          eqType(this, obj) &&
          eqIsList(this, obj)) { 
      _result = true;
    } else {
      _result = false;
    }
    return _result;
  }
  private static bool eqName(
    ValueParam o1,
    ValueParam o2
  ) {
    string val1 = o1.getName();
    string val2 = o2.getName();
    // Null-tolerant string equality through the J# helper; create and the setters never store a
    // null name.
    bool _result =
      val1 == null ? val2 == null :
      val2 != null && com.ms.vjsharp.lang.StringImpl.equals(val1, (object)val2);
    return _result;
  }
  private static bool eqParam(
    ValueParam o1,
    ValueParam o2
  ) {
    string val1 = o1.getParam();
    string val2 = o2.getParam();
    bool _result =
      val1 == null ? val2 == null :
      val2 != null && com.ms.vjsharp.lang.StringImpl.equals(val1, (object)val2);
    return _result;
  }
  private static bool eqType(
    ValueParam o1,
    ValueParam o2
  ) {
    elmevio.odl.intf.types.datatypes.DataType val1 = o1.getType();
    elmevio.odl.intf.types.datatypes.DataType val2 = o2.getType();
    // The DataType comparison uses its own eq, not Equals.
    bool _result =
      val1 == null ? val2 == null :
      val2 != null && val1.eq(val2);
    return _result;
  }
  private static bool eqIsList(
    ValueParam o1,
    ValueParam o2
  ) {
    bool val1 = o1.getIsList();
    bool val2 = o2.getIsList();
    bool _result = val1 == val2;
    return _result;
  }
  public override string ToString() {
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("name=");
    // Output looks like {name=a, param=b, type=t, isList=false}, with each part in its own string
    // form.
    sb.append(getName());
    sb.append(", ");
    sb.append("param=");
    sb.append(getParam());
    sb.append(", ");
    sb.append("type=");
    sb.append((object)getType());
    sb.append(", ");
    sb.append("isList=");
    sb.append(getIsList());
    sb.append("}");
    string _result = sb.ToString();
    return _result;
  }
  public override int GetHashCode() {
    int r;
    if(hash == 0) {
      // Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field offset, and
      // isList adds one of two constants. name, param and type are non-null in every instance, so
      // these calls never meet null.
      r = TYPE_HASH;  
      r ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) +-605825061;
      r ^= com.ms.vjsharp.lang.StringImpl.hashCode(param) +-1598855875;
      r ^= type.GetHashCode() +-605623158;
      r ^= (isList ? 1790170680 : -1790170681);
      // A result of 0 is stored as TYPE_HASH so that the cache counts as filled.
      hash = (r != 0 ? r : TYPE_HASH);
    }
    return hash;
  }
}
}
