/*
 * Represents an immutable zoom setting with three cases. The normal case (variant 0) carries a
 * double factor, while page width (variant 1) and all page (variant 2) carry nothing. The two
 * empty cases are shared singletons returned by their factories. createNormal boxes the factor in
 * a java.lang.Double and builds a new instance each time. Callers test the case with the is
 * methods and read the factor only through asNormal, and equality and the cached hash combine the
 * tag with the boxed factor.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.types;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.convertschema;
using elmevio.config;
using elmevio.reportschema;
using elmevio.odl.intf.types.server;
using elmevio.reportschema.fileFormat;
using elmevio.sybelia.intf.types;
using elmevio.registration.types;
using elmevio.renderschema;
using elmevio.reportschema.repository;

namespace elmevio.logic.intf.appliers {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Zoom : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2791411;

    private int hash;

    /// <summary>
    /// Shared instances for the cases without a payload. They are built with the one-argument
    /// constructor, so their value stays null.
    /// </summary>
    private static readonly Zoom CONST_PAGEWIDTH = new Zoom(1);

    private static readonly Zoom CONST_ALLPAGE = new Zoom(2);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Used only for the cases without a payload. It leaves value null, and eq and GetHashCode both
    /// handle that null explicitly.
    /// </summary>
    private Zoom(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Requires a non-null payload, checked through SchemaException.ensure.
    /// </summary>
    private Zoom(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Boxes the factor so it fits the shared object field. Two normal zooms with the same factor
    /// are therefore different objects that compare equal through the box's Equals.
    /// </summary>
    public static elmevio.logic.intf.appliers.Zoom createNormal(double value) {
      return new Zoom(0, new java.lang.Double(value));
    }

    public static elmevio.logic.intf.appliers.Zoom createPageWidth() {
      return CONST_PAGEWIDTH;
    }

    public static elmevio.logic.intf.appliers.Zoom createAllPage() {
      return CONST_ALLPAGE;
    }

    public virtual bool isNormal() {
      return variant == 0;
    }

    public virtual double asNormal() {
      schema.runtime.err.SchemaException.ensure(isNormal());
      // Unboxes the stored java.lang.Double, but only after the tag check passes.
      return ((java.lang.Double) value).doubleValue();
    }

    public virtual bool isPageWidth() {
      return variant == 1;
    }

    public virtual bool isAllPage() {
      return variant == 2;
    }

    public virtual void match() {
      if (!isNormal() && !isPageWidth() && !isAllPage()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Only the normal case has a payload to unpack. The two empty branches accept the other known
    /// cases without doing anything.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNormal()) {
        asNormal();
      } else if (isPageWidth()) {
      } else if (isAllPage()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNormal()) {
        name = new java.lang.StringBuffer().append("normal(").append(asNormal()).append(")").ToString();
      } else if (isPageWidth()) {
        name = "pageWidth";
      } else if (isAllPage()) {
        name = "allPage";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Zoom obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The singleton cases already matched by the reference check above. For two normal zooms,
      // the boxed factors are compared with Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Zoom && eq((Zoom) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // For pageWidth the seed is 1*(1-79)+1601 = 1523, and with no payload it is XORed with
        // TYPE_HASH. For allPage the seed is 2*(2-79)+1601 = 1447, and for normal it is 1601 XORed
        // with the boxed factor's hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed zero is swapped for TYPE_HASH so the cache check still counts it as filled.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
