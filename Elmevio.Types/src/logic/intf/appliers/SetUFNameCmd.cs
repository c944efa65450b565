/*
 * Immutable command value bundling four required parts: a UFSchemaElem, a UFName, an ExprFormat
 * and DefaultFields. create checks all four for null. Each setter checks its one argument and
 * builds a new instance, copying the other three fields from the receiver. Equality compares the
 * fields in declaration order with each field's eq method and stops at the first mismatch. The
 * hash code XORs each field's hash, plus a fixed per-field offset, into a per-class seed, and
 * caches the result in hash.
 */
namespace elmevio.logic.intf.appliers {
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using System;
using System.Windows.Forms;

using schema.runtime.datatypes;

// An ImmObject type...
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SetUFNameCmd : ImmObject
{
  /// <summary>
  /// Per-class seed for the hash. The four fields are folded in on top of it.
  /// </summary>
  private const int TYPE_HASH = 1514183900;
  /// <summary>
  /// Cache for GetHashCode, where 0 means "not yet computed". It is not readonly because it is
  /// filled in lazily.
  /// </summary>
  private int hash;

  ///----------------------------------
  /// Fields...
  ///----------------------------------
  private readonly elmevio.ufn.intf.types.UFSchemaElem elem;
  private readonly elmevio.ufn.intf.types.UFName name;
  private readonly elmevio.ufn.intf.types.ExprFormat format;
  private readonly elmevio.ufn.intf.types.DefaultFields fields;

  ///----------------------------------
  /// Constructor...
  ///----------------------------------
  private SetUFNameCmd(elmevio.ufn.intf.types.UFSchemaElem elem, elmevio.ufn.intf.types.UFName name, elmevio.ufn.intf.types.ExprFormat format, elmevio.ufn.intf.types.DefaultFields fields) {
    // The cache starts at the "not computed" marker. The four parts are stored as given, since
    // checking is done by create and the setters.
    hash = 0;
    this.elem = elem;
    this.name = name;
    this.format = format;
    this.fields = fields;
  }

  public static SetUFNameCmd create(elmevio.ufn.intf.types.UFSchemaElem elem, elmevio.ufn.intf.types.UFName name, elmevio.ufn.intf.types.ExprFormat format, elmevio.ufn.intf.types.DefaultFields fields) {
    // The four checks run in parameter order, so the first null argument is the one that fails.
    // All four fields are non-null in any instance.
    schema.runtime.err.SchemaException.ensure(elem != null);
    schema.runtime.err.SchemaException.ensure(name != null);
    schema.runtime.err.SchemaException.ensure(format != null);
    schema.runtime.err.SchemaException.ensure(fields != null);
    SetUFNameCmd ret = new SetUFNameCmd(elem, name, format, fields);
    return ret;
  }

  public virtual elmevio.ufn.intf.types.UFSchemaElem getElem() {
    elmevio.ufn.intf.types.UFSchemaElem result = elem;
    return result;
  }

  public virtual elmevio.ufn.intf.types.UFName getName() {
    elmevio.ufn.intf.types.UFName result = name;
    return result;
  }

  public virtual elmevio.ufn.intf.types.ExprFormat getFormat() {
    elmevio.ufn.intf.types.ExprFormat result = format;
    return result;
  }

  public virtual elmevio.ufn.intf.types.DefaultFields getFields() {
    elmevio.ufn.intf.types.DefaultFields result = fields;
    return result;
  }

  /// <summary>
  /// Returns a new command with the given elem and the current name, format and fields. The
  /// receiver is unchanged.
  /// </summary>
  public virtual SetUFNameCmd setElem(elmevio.ufn.intf.types.UFSchemaElem elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    SetUFNameCmd result = new SetUFNameCmd(elem, name, format, fields);
    return result;
  }

  /// <summary>
  /// Same pattern as setElem: only name is replaced in the new instance.
  /// </summary>
  public virtual SetUFNameCmd setName(elmevio.ufn.intf.types.UFName name) {
    schema.runtime.err.SchemaException.ensure(name != null);
    SetUFNameCmd result = new SetUFNameCmd(elem, name, format, fields);
    return result;
  }

  /// <summary>
  /// Only format is replaced. The other three fields are carried over from the receiver.
  /// </summary>
  public virtual SetUFNameCmd setFormat(elmevio.ufn.intf.types.ExprFormat format) {
    schema.runtime.err.SchemaException.ensure(format != null);
    SetUFNameCmd result = new SetUFNameCmd(elem, name, format, fields);
    return result;
  }

  /// <summary>
  /// Only fields is replaced. The other three parts are copied from this instance.
  /// </summary>
  public virtual SetUFNameCmd setFields(elmevio.ufn.intf.types.DefaultFields fields) {
    schema.runtime.err.SchemaException.ensure(fields != null);
    SetUFNameCmd result = new SetUFNameCmd(elem, name, format, fields);
    return result;
  }

    /// Class methods...

  public override bool Equals(Object obj) {
    // Null and other types give false here, so eq is called only with a SetUFNameCmd.
    bool /* primitive */ result = obj is SetUFNameCmd && eq((SetUFNameCmd)obj);
    return result;
  }

  /// For equals and cloneable
  public virtual bool eq(SetUFNameCmd obj) {
    // After the null and identity checks, eqElem, eqName, eqFormat and eqFields run in that order.
    // The && stops at the first one that returns false.
    bool /* primitive */ result;
    if (obj == null) {
      result = false;
    } else if (this == (Object)obj) {
      result = true;
    } else
      result = eqElem(this, obj) && eqName(this, obj) && eqFormat(this, obj) && eqFields(this, obj);

    return result;
  }

  private static bool eqElem(SetUFNameCmd o1, SetUFNameCmd o2) {
    // Both null counts as equal and one null as unequal. The other eq helpers below follow the
    // same pattern for their own field.
    bool /* primitive */ result = o1.getElem() == null? o2.getElem() == null: o2.getElem() != null && o1.getElem().eq(o2.getElem());
    return result;
  }

  private static bool eqName(SetUFNameCmd o1, SetUFNameCmd o2) {
    bool /* primitive */ result = o1.getName() == null? o2.getName() == null: o2.getName() != null && o1.getName().eq(o2.getName());
    return result;
  }

  private static bool eqFormat(SetUFNameCmd o1, SetUFNameCmd o2) {
    bool /* primitive */ result = o1.getFormat() == null? o2.getFormat() == null: o2.getFormat() != null && o1.getFormat().eq(o2.getFormat());
    return result;
  }

  private static bool eqFields(SetUFNameCmd o1, SetUFNameCmd o2) {
    bool /* primitive */ result = o1.getFields() == null? o2.getFields() == null: o2.getFields() != null && o1.getFields().eq(o2.getFields());
    return result;
  }

  /// For printing
  public override String ToString() {
    // Output looks like {elem=..., name=..., format=..., fields=...}, where each part is that
    // object's own string form.
    StringBuffer buf = new StringBuffer();
    buf . append("{");
    buf . append("elem=");
    buf . append((Object)getElem());
    buf . append(", ");
    buf . append("name=");
    buf . append((Object)getName());
    buf . append(", ");
    buf . append("format=");
    buf . append((Object)getFormat());
    buf . append(", ");
    buf . append("fields=");
    buf . append((Object)getFields());
    buf . append("}");
    String result = buf . ToString();
    return result;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    int /* primitive */ result;
    // Each field adds its own offset before the XOR. Because the offsets differ, swapping the
    // values of two fields usually changes the hash even though XOR is order-free.
    if (hash == 0) {
      int /* primitive */ h = TYPE_HASH;
      h ^= elem.GetHashCode() + -606082849;
      h ^= name.GetHashCode() + -605825061;
      h ^= format.GetHashCode() + 1701724487;
      h ^= fields.GetHashCode() + 1695795209;
      // If the four XORs cancel out to 0, TYPE_HASH is stored instead, so 0 keeps meaning "not
      // computed".
      hash = h != 0? h: TYPE_HASH;
    }
    result = hash;
    return result;
  }
  public virtual Object MemberwiseClone() {
    // The base copy shares all four field references and the cached hash.
    ObjectImpl.clone(this);
    Object result = base.MemberwiseClone();
    return result;
  }
}

} // End namespace
