/*
 * Holds an immutable command value that pairs a user id with an ExprFormat, both required non-null
 * by create and by each setter. Setters return new instances rather than changing this one.
 * Equality checks userId and then format. The hash is built once from both fields and kept in a
 * cache field that treats 0 as empty.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;
using elmevio.sybelia.intf.types;

namespace elmevio.logic.intf.types {
  /// <summary>
  /// The attribute lists ImmObject as the Java-side interface of the class, matching the C# base
  /// type.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChangeExprFormatCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value for the hash, which keeps this type apart from other commands whose userId
    /// term is identical.
    /// </summary>
    private const int TYPE_HASH = 611525982;

    /// <summary>
    /// Hash cache, where 0 means not computed yet; it is the only field that changes after
    /// construction.
    /// </summary>
    private int hash;

    private readonly string userId;

    /// <summary>
    /// Fully qualified, which keeps ExprFormat tied to the reportschema.document type among the
    /// many namespaces imported above.
    /// </summary>
    private readonly elmevio.reportschema.document.ExprFormat format;

    /// <summary>
    /// Private, so construction always goes through create or a setter, where the null checks live.
    /// </summary>
    private ChangeExprFormatCmd(string userId, elmevio.reportschema.document.ExprFormat format) {
      hash = 0;
      this.userId = userId;
      this.format = format;
    }

    public static elmevio.logic.intf.types.ChangeExprFormatCmd create(string userId, elmevio.reportschema.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(format != null);
      return new ChangeExprFormatCmd(userId, format);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual elmevio.reportschema.document.ExprFormat getFormat() {
      return format;
    }

    public virtual elmevio.logic.intf.types.ChangeExprFormatCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new ChangeExprFormatCmd(userId, format);
    }

    /// <summary>
    /// Returns a copy with a new format; the copy computes its own hash on demand.
    /// </summary>
    public virtual elmevio.logic.intf.types.ChangeExprFormatCmd setFormat(elmevio.reportschema.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(format != null);
      return new ChangeExprFormatCmd(userId, format);
    }

    public override bool Equals(object obj) {
      return obj is ChangeExprFormatCmd && eq((ChangeExprFormatCmd) obj);
    }

    public virtual bool eq(ChangeExprFormatCmd obj) {
      if (obj == null) {
        return false;
      }
      // The object casts force a reference check, so an instance equals itself before any field is
      // compared.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqUserId(this, obj) && eqFormat(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.ChangeExprFormatCmd o1, elmevio.logic.intf.types.ChangeExprFormatCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqFormat(elmevio.logic.intf.types.ChangeExprFormatCmd o1, elmevio.logic.intf.types.ChangeExprFormatCmd o2) {
      elmevio.reportschema.document.ExprFormat format1 = o1.getFormat();
      elmevio.reportschema.document.ExprFormat format2 = o2.getFormat();
      if (format1 == null) {
        return format2 == null;
      }
      // Uses ExprFormat.eq, so two distinct but equal formats make the commands equal.
      return format2 != null && format1.eq(format2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("format=");
      buffer.append((object) getFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// h starts at TYPE_HASH, and the userId and format hashes, each plus its constant, are XORed
    /// in. Equal commands hash alike only if ExprFormat.GetHashCode agrees with ExprFormat.eq.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        h ^= format.GetHashCode() + 1701724487;
        // If the result is exactly 0, TYPE_HASH is stored instead, so the cache never keeps the
        // not-computed marker and the work is not repeated.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
