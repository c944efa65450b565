/*
 * Immutable command value that carries one non-null ReposedReportPath. create and setPath both
 * check the path and then build a new instance, so no method changes an existing object. Equality
 * compares paths with their eq method. The hash code is worked out on first use and kept in the
 * hash field.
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
public class SetOpenedReportCmd : ImmObject
{
  /// <summary>
  /// Seed for the hash, so that instances of this class start from their own value before the path
  /// is mixed in.
  /// </summary>
  private const int TYPE_HASH = 1165696091;
  /// <summary>
  /// Cache for GetHashCode, where 0 means "not yet computed". The field cannot be readonly because
  /// it is filled in on first use.
  /// </summary>
  private int hash;

  ///----------------------------------
  /// Fields...
  ///----------------------------------
  private readonly elmevio.reportschema.document.ReposedReportPath path;

  ///----------------------------------
  /// Constructor...
  ///----------------------------------
  private SetOpenedReportCmd(elmevio.reportschema.document.ReposedReportPath path) {
    hash = 0;
    this.path = path;
  }

  public static SetOpenedReportCmd create(elmevio.reportschema.document.ReposedReportPath path) {
    // The private constructor is reached only through create and setPath, and both reject null, so
    // path is never null once an instance exists.
    schema.runtime.err.SchemaException.ensure(path != null);
    SetOpenedReportCmd ret = new SetOpenedReportCmd(path);
    return ret;
  }

  public virtual elmevio.reportschema.document.ReposedReportPath getPath() {
    elmevio.reportschema.document.ReposedReportPath result = path;
    return result;
  }

  /// <summary>
  /// Ignores the current path and returns a new instance holding the given path. The receiver is
  /// left unchanged.
  /// </summary>
  public virtual SetOpenedReportCmd setPath(elmevio.reportschema.document.ReposedReportPath path) {
    schema.runtime.err.SchemaException.ensure(path != null);
    SetOpenedReportCmd result = new SetOpenedReportCmd(path);
    return result;
  }

    /// Class methods...

  public override bool Equals(Object obj) {
    // A null argument or one of another type gives false before eq is reached, so eq receives only
    // a SetOpenedReportCmd.
    bool /* primitive */ result = obj is SetOpenedReportCmd && eq((SetOpenedReportCmd)obj);
    return result;
  }

  /// For equals and cloneable
  public virtual bool eq(SetOpenedReportCmd obj) {
    bool /* primitive */ result;
    // Null gives false and the same reference gives true. Otherwise the paths decide.
    if (obj == null) {
      result = false;
    } else if (this == (Object)obj) {
      result = true;
    } else
      result = eqPath(this, obj);

    return result;
  }

  private static bool eqPath(SetOpenedReportCmd o1, SetOpenedReportCmd o2) {
    // Both null counts as equal, and exactly one null counts as unequal. Otherwise the result is
    // the path's own eq, so GetHashCode stays consistent only if ReposedReportPath hashes agree
    // with its eq.
    bool /* primitive */ result = o1.getPath() == null? o2.getPath() == null: o2.getPath() != null && o1.getPath().eq(o2.getPath());
    return result;
  }

  /// For printing
  public override String ToString() {
    StringBuffer buf = new StringBuffer();
    buf . append("{");
    buf . append("path=");
    buf . append((Object)getPath());
    buf . append("}");
    String result = buf . ToString();
    return result;
  }

  /// For hashtable keys
  public override int GetHashCode() {
    int /* primitive */ result;
    // Computes only while the cache is still at its zero marker. Later calls return the stored
    // value.
    if (hash == 0) {
      int /* primitive */ h = TYPE_HASH;
      h ^= path.GetHashCode() + -605765259;
      // If the mix comes out as exactly 0, TYPE_HASH is stored instead. A stored 0 would look
      // uncomputed and force a recompute on every call.
      hash = h != 0? h: TYPE_HASH;
    }
    result = hash;
    return result;
  }
  public virtual Object MemberwiseClone() {
    // Called before the base copy is made. The copy keeps the cached hash, which still matches
    // because the path is the same.
    ObjectImpl.clone(this);
    Object result = base.MemberwiseClone();
    return result;
  }
}

} // End namespace
