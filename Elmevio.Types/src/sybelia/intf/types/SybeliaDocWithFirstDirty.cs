/*
 * Pairs a SybeliaDocWithBreaks with a FirstDirtyPageNr in an immutable record. The constructor is
 * private, so instances come only from create or the two copying setters. Each of these rejects
 * null, so doc and firstDirty are never null. Equality compares doc with its own eq and then
 * firstDirty, and GetHashCode caches a hash mixed from both fields.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;

namespace elmevio.sybelia.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SybeliaDocWithFirstDirty : schema.runtime.datatypes.ImmObject {
  
  private const int TYPE_HASH = -1229242428;
  
  private int hash;
  
  private readonly SybeliaDocWithBreaks doc;
  
  private readonly elmevio.reportschema.FirstDirtyPageNr firstDirty;
  
  /// <summary>
  /// hash starts at 0, which means not yet computed. Every setter builds a fresh instance through
  /// here, so a changed copy never carries the old hash.
  /// </summary>
  private SybeliaDocWithFirstDirty(SybeliaDocWithBreaks doc, elmevio.reportschema.FirstDirtyPageNr firstDirty) {
    hash = 0;
    this.doc = doc;
    this.firstDirty = firstDirty;
  }
  
  public static SybeliaDocWithFirstDirty create(SybeliaDocWithBreaks doc, elmevio.reportschema.FirstDirtyPageNr firstDirty) {
    SchemaException.ensure(doc!=null);
    SchemaException.ensure(firstDirty!=null);
    return new SybeliaDocWithFirstDirty(doc, firstDirty);
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual SybeliaDocWithBreaks getDoc() {
    return this.doc;
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual elmevio.reportschema.FirstDirtyPageNr getFirstDirty() {
    return this.firstDirty;
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDocWithFirstDirty setDoc(SybeliaDocWithBreaks doc) {
    SchemaException.ensure(doc!=null);
    return new SybeliaDocWithFirstDirty(doc, this.firstDirty);
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDocWithFirstDirty setFirstDirty(elmevio.reportschema.FirstDirtyPageNr firstDirty) {
    SchemaException.ensure(firstDirty!=null);
    return new SybeliaDocWithFirstDirty(this.doc, firstDirty);
  }
  
  public override bool Equals(object obj) {
    return obj is SybeliaDocWithFirstDirty && eq((SybeliaDocWithFirstDirty)obj);
  }
  
  /// <summary>
  /// A null argument is unequal, and the same reference is equal without any field checks.
  /// Otherwise firstDirty is compared only when doc matches.
  /// </summary>
  public virtual bool eq(SybeliaDocWithFirstDirty obj) {
    if (obj==null) return false;
    if (((object)this)==((object)obj)) return true;
    return eqDoc(this,obj) && eqFirstDirty(this,obj);
  }
  
  private static bool eqDoc(SybeliaDocWithFirstDirty o1, SybeliaDocWithFirstDirty o2) {
    SybeliaDocWithBreaks val1 = o1.getDoc();
    SybeliaDocWithBreaks val2 = o2.getDoc();
    // The null branches cannot be reached for instances built through create or the setters, since
    // both fields are non-null.
    return ((val1==null)?(val2==null):(val2!=null && val1.eq(val2)));
  }
  
  private static bool eqFirstDirty(SybeliaDocWithFirstDirty o1, SybeliaDocWithFirstDirty o2) {
    elmevio.reportschema.FirstDirtyPageNr val1 = o1.getFirstDirty();
    elmevio.reportschema.FirstDirtyPageNr val2 = o2.getFirstDirty();
    return ((val1==null)?(val2==null):(val2!=null && val1.eq(val2)));
  }
  
  /** 
   * Print a human-readable text representation of this object to a string buffer.
   */
  public override string ToString() {
    StringBuffer buf = new StringBuffer();
    buf.append("{");
    buf.append("doc=");
    buf.append((object)getDoc());
    buf.append(", ");
    buf.append("firstDirty=");
    buf.append((object)getFirstDirty());
    buf.append("}");
    string repr = buf.ToString();
    return repr;
  }
  
  public override int GetHashCode() {
    // Zero marks that no hash is cached yet. If the XOR of the seeded parts comes out 0, TYPE_HASH
    // is stored instead, so the next call still hits the cache rather than recomputing.
    if (hash==0) {
      int i = TYPE_HASH;
      i ^= doc.GetHashCode() + 1227374056;
      i ^= firstDirty.GetHashCode() + 2014457938;
      hash = ((i!=0)?(i):(TYPE_HASH));
    }
    return hash;
  }
  
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(0x408004)]
  public virtual object MemberwiseClone() {
    // The runtime clone call runs first. The shallow copy then shares doc and firstDirty and keeps
    // the cached hash.
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }

}
} // namespace
