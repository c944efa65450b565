/*
 * Immutable pair of a DataType and a label string that describes a single parameter. Instances
 * come only from create or from the setType/setLabel copies, and each of these requires a non-null
 * argument through SchemaException.ensure. Equality compares the type by DataType.eq and the label
 * by string content. GetHashCode mixes the same two fields into a seed and caches the result on
 * the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DialogParam : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed. It is also stored in place of a computed hash of 0, so that 0 can keep meaning
    /// "not yet computed".
    /// </summary>
    private const int TYPE_HASH = 1677189125;

    /// <summary>
    /// Lazily filled hash cache, where 0 means not computed yet. Caching holds because both fields
    /// are readonly and no method replaces them.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    private readonly string label;

    private DialogParam(elmevio.odl.intf.types.datatypes.DataType type, string label) {
      hash = 0;
      this.type = type;
      this.label = label;
    }

    /// <summary>
    /// The only public way to build one. A null type or label fails the ensure checks before the
    /// private constructor runs.
    /// </summary>
    public static elmevio.odl.intf.types.query.DialogParam create(elmevio.odl.intf.types.datatypes.DataType type, string label) {
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(label != null);
      return new DialogParam(type, label);
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    public virtual string getLabel() {
      return label;
    }

    /// <summary>
    /// Returns a new instance with the given type and the current label, leaving this instance as
    /// it was. setLabel works the same way for the label.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.DialogParam setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new DialogParam(type, label);
    }

    public virtual elmevio.odl.intf.types.query.DialogParam setLabel(string label) {
      schema.runtime.err.SchemaException.ensure(label != null);
      return new DialogParam(type, label);
    }

    public override bool Equals(object obj) {
      return obj is DialogParam && eq((DialogParam) obj);
    }

    /// <summary>
    /// A same-reference call returns true at once; otherwise both fields must match. Equals reaches
    /// this method only with DialogParam instances, because the is test is false for null and for
    /// other types.
    /// </summary>
    public virtual bool eq(DialogParam obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqType(this, obj) && eqLabel(this, obj);
    }

    private static bool eqType(elmevio.odl.intf.types.query.DialogParam o1, elmevio.odl.intf.types.query.DialogParam o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqLabel(elmevio.odl.intf.types.query.DialogParam o1, elmevio.odl.intf.types.query.DialogParam o2) {
      string label1 = o1.getLabel();
      string label2 = o2.getLabel();
      if (label1 == null) {
        return label2 == null;
      }
      return label2 != null && com.ms.vjsharp.lang.StringImpl.equals(label1, (object) label2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("label=");
      buffer.append(getLabel());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The seed is XORed with each field hash plus a fixed offset. If the result came out as 0,
    /// TYPE_HASH is cached instead, so the next call returns the cache rather than recomputing.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= type.GetHashCode() + -605623158;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(label) + -1602565212;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
