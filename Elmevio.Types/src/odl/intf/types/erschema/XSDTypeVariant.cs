/*
 * Holds a tagged union with four cases: a simple XMLType, a sequence of XSDElems, or a choice or
 * all group held in an XSDComplexGroup. Factories set the integer tag, and the constructor rejects
 * a null payload. Each is method tests the tag, and each as method runs an ensure on that tag
 * before casting, so reading the wrong case fails through SchemaException rather than an invalid
 * cast. Equality needs the same tag and an Equals-equal payload, and the cached hash mixes a
 * tag-derived seed with the payload hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDTypeVariant : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// XOR-ed in when the payload is null, and used instead of a zero result.
    /// </summary>
    private const int TYPE_HASH = -1597611134;

    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// Tag values as the factories set them: 0 for simple, 1 for sequence, 2 for choice and 3 for
    /// all.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Checks the payload for null, so a call such as createSimple(null) fails here for every
    /// factory.
    /// </summary>
    private XSDTypeVariant(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.XSDTypeVariant createSimple(elmevio.odl.intf.types.erschema.XMLType value) {
      return new XSDTypeVariant(0, value);
    }

    public static elmevio.odl.intf.types.erschema.XSDTypeVariant createSequence(elmevio.odl.intf.types.erschema.XSDElems value) {
      return new XSDTypeVariant(1, value);
    }

    public static elmevio.odl.intf.types.erschema.XSDTypeVariant createChoice(elmevio.odl.intf.types.erschema.XSDComplexGroup value) {
      return new XSDTypeVariant(2, value);
    }

    public static elmevio.odl.intf.types.erschema.XSDTypeVariant createAll(elmevio.odl.intf.types.erschema.XSDComplexGroup value) {
      return new XSDTypeVariant(3, value);
    }

    /// <summary>
    /// Wraps qty and elems in a new XSDComplexGroup and tags it as a choice. mkAll does the same
    /// with tag 3.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.XSDTypeVariant mkChoice(elmevio.odl.intf.types.erschema.ElemQty qty, elmevio.odl.intf.types.erschema.XSDElemMap elems) {
      return createChoice(elmevio.odl.intf.types.erschema.XSDComplexGroup.create(qty, elems));
    }

    public static elmevio.odl.intf.types.erschema.XSDTypeVariant mkAll(elmevio.odl.intf.types.erschema.ElemQty qty, elmevio.odl.intf.types.erschema.XSDElemMap elems) {
      return createAll(elmevio.odl.intf.types.erschema.XSDComplexGroup.create(qty, elems));
    }

    public virtual bool isSimple() {
      return variant == 0;
    }

    /// <summary>
    /// Ensures tag 0 before casting, so calling asSimple on a sequence fails at the ensure.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XMLType asSimple() {
      schema.runtime.err.SchemaException.ensure(isSimple());
      return (elmevio.odl.intf.types.erschema.XMLType) value;
    }

    public virtual bool isSequence() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.erschema.XSDElems asSequence() {
      schema.runtime.err.SchemaException.ensure(isSequence());
      return (elmevio.odl.intf.types.erschema.XSDElems) value;
    }

    public virtual bool isChoice() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.erschema.XSDComplexGroup asChoice() {
      schema.runtime.err.SchemaException.ensure(isChoice());
      return (elmevio.odl.intf.types.erschema.XSDComplexGroup) value;
    }

    public virtual bool isAll() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.erschema.XSDComplexGroup asAll() {
      schema.runtime.err.SchemaException.ensure(isAll());
      return (elmevio.odl.intf.types.erschema.XSDComplexGroup) value;
    }

    /// <summary>
    /// Throws through Err.errM when the tag is none of 0 to 3, and otherwise returns without doing
    /// anything.
    /// </summary>
    public virtual void match() {
      if (!isSimple() && !isSequence() && !isChoice() && !isAll()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Dispatches on the tag the same way as match, but also calls the matching accessor, so that
    /// accessor's ensure and cast run for the case that was found.
    /// </summary>
    public virtual void matchUnpack() {
      if (isSimple()) {
        asSimple();
      } else if (isSequence()) {
        asSequence();
      } else if (isChoice()) {
        asChoice();
      } else if (isAll()) {
        asAll();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Wraps the payload's text in the case name, so a sequence prints as sequence([...]). A tag
    /// outside 0 to 3 throws SchemaException.err.
    /// </summary>
    public override string ToString() {
      string name;
      if (isSimple()) {
        name = new java.lang.StringBuffer().append("simple(").append((object) asSimple()).append(")").ToString();
      } else if (isSequence()) {
        name = new java.lang.StringBuffer().append("sequence(").append((object) asSequence()).append(")").ToString();
      } else if (isChoice()) {
        name = new java.lang.StringBuffer().append("choice(").append((object) asChoice()).append(")").ToString();
      } else if (isAll()) {
        name = new java.lang.StringBuffer().append("all(").append((object) asAll()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Tags must be equal, and payloads are compared with their own Equals rather than eq. For an
    /// XSDElems payload, Equals routes back to eq.
    /// </summary>
    public virtual bool eq(XSDTypeVariant obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XSDTypeVariant && eq((XSDTypeVariant) obj);
    }

    /// <summary>
    /// The seed depends only on the tag: variant*(variant-79)+1601 gives 1601, 1523, 1447 and 1373
    /// for tags 0 to 3, which keeps equal payloads under different tags apart. The payload hash is
    /// XOR-ed in, and a zero result is stored as TYPE_HASH so zero keeps meaning not yet computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
