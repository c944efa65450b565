using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;

namespace elmevio.sybelia.intf.types {
/// <summary>
/// Immutable pairing of a page record with its page breaks and a caret flag. sybeliaDoc and pbreaks
/// are never null, because create and their setters reject null.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SybeliaDocWithBreaks : schema.runtime.datatypes.ImmObject {
  
  private const int TYPE_HASH = -1607620330;
  
  private int hash;
  
  private readonly SybeliaDoc sybeliaDoc;
  
  private readonly PageBreaks pbreaks;
  
  private readonly bool hasCaret;
  
  /// <summary>
  /// A hash of zero means not yet computed. Setters build through this constructor, so every copy
  /// recomputes its own hash.
  /// </summary>
  private SybeliaDocWithBreaks(SybeliaDoc sybeliaDoc, PageBreaks pbreaks, bool hasCaret) {
    hash = 0;
    this.sybeliaDoc = sybeliaDoc;
    this.pbreaks = pbreaks;
    this.hasCaret = hasCaret;
  }
  
  public static SybeliaDocWithBreaks create(SybeliaDoc sybeliaDoc, PageBreaks pbreaks, bool hasCaret) {
    SchemaException.ensure(sybeliaDoc!=null);
    SchemaException.ensure(pbreaks!=null);
    SchemaException.ensure(true);
    return new SybeliaDocWithBreaks(sybeliaDoc, pbreaks, hasCaret);
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual SybeliaDoc getSybeliaDoc() {
    return this.sybeliaDoc;
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual PageBreaks getPbreaks() {
    return this.pbreaks;
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual bool getHasCaret() {
    return this.hasCaret;
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDocWithBreaks setSybeliaDoc(SybeliaDoc sybeliaDoc) {
    SchemaException.ensure(sybeliaDoc!=null);
    return new SybeliaDocWithBreaks(sybeliaDoc, this.pbreaks, this.hasCaret);
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDocWithBreaks setPbreaks(PageBreaks pbreaks) {
    SchemaException.ensure(pbreaks!=null);
    return new SybeliaDocWithBreaks(this.sybeliaDoc, pbreaks, this.hasCaret);
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDocWithBreaks setHasCaret(bool hasCaret) {
    SchemaException.ensure(true);
    return new SybeliaDocWithBreaks(this.sybeliaDoc, this.pbreaks, hasCaret);
  }
  
  public override bool Equals(object obj) {
    return obj is SybeliaDocWithBreaks && eq((SybeliaDocWithBreaks)obj);
  }
  
  public virtual bool eq(SybeliaDocWithBreaks obj) {
    if (obj==null) return false;
    if (((object)this)==((object)obj)) return true;
    // sybeliaDoc is compared with its own eq, which covers all five SybeliaDoc fields. pbreaks is
    // compared only when those match.
    return eqSybeliaDoc(this,obj) && eqPbreaks(this,obj) && eqHasCaret(this,obj);
  }
  
  private static bool eqSybeliaDoc(SybeliaDocWithBreaks o1, SybeliaDocWithBreaks o2) {
    SybeliaDoc val1 = o1.getSybeliaDoc();
    SybeliaDoc val2 = o2.getSybeliaDoc();
    return ((val1==null)?(val2==null):(val2!=null && val1.eq(val2)));
  }
  
  private static bool eqPbreaks(SybeliaDocWithBreaks o1, SybeliaDocWithBreaks o2) {
    PageBreaks val1 = o1.getPbreaks();
    PageBreaks val2 = o2.getPbreaks();
    return ((val1==null)?(val2==null):(val2!=null && val1.eq(val2)));
  }
  
  private static bool eqHasCaret(SybeliaDocWithBreaks o1, SybeliaDocWithBreaks o2) {
    bool val1 = o1.getHasCaret();
    bool val2 = o2.getHasCaret();
    return val1==val2;
  }
  
  /** 
   * Print a human-readable text representation of this object to a string buffer.
   */
  public override string ToString() {
    StringBuffer buf = new StringBuffer();
    buf.append("{");
    buf.append("sybeliaDoc=");
    buf.append((object)getSybeliaDoc());
    buf.append(", ");
    buf.append("pbreaks=");
    buf.append((object)getPbreaks());
    buf.append(", ");
    buf.append("hasCaret=");
    buf.append(getHasCaret());
    buf.append("}");
    string repr = buf.ToString();
    return repr;
  }
  
  public override int GetHashCode() {
    // The hash is computed once and cached. sybeliaDoc and pbreaks can be dereferenced because they
    // are never null.
    if (hash==0) {
      int i = TYPE_HASH;
      i ^= sybeliaDoc.GetHashCode() + 1812265228;
      i ^= pbreaks.GetHashCode() + 1126536308;
      // The two constants are bitwise complements (~1384961446 is -1384961447), so flipping
      // hasCaret flips every bit of its contribution.
      i ^= !hasCaret?1384961446:-1384961447;
      // A zero result is replaced by TYPE_HASH so that it is not taken for "uncomputed" and
      // recalculated on each call.
      hash = ((i!=0)?(i):(TYPE_HASH));
    }
    return hash;
  }
  
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(0x408004)]
  public virtual object MemberwiseClone() {
    // The runtime clone call runs before the shallow copy. The copy shares sybeliaDoc and pbreaks and
    // keeps the cached hash.
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }

}
} // namespace
