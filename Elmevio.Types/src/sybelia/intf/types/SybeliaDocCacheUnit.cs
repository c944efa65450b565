using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using java.lang;

namespace elmevio.sybelia.intf.types {
/// <summary>
/// Immutable cache entry. Key and page are never null, because the constructor is private and
/// create, setKey and setPage all reject null.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SybeliaDocCacheUnit : schema.runtime.datatypes.ImmObject {
  
  private const int TYPE_HASH = -382902454;
  
  private int hash;
  
  private readonly elmevio.reportschema.RSLinePtr key;
  
  private readonly int pageNo;
  
  private readonly PageWithNextBreak page;
  
  private readonly int pagesCount;
  
  private SybeliaDocCacheUnit(elmevio.reportschema.RSLinePtr key, int pageNo, PageWithNextBreak page, int pagesCount) {
    // Zero marks the hash as not yet computed. Every new instance, including those returned by
    // setters, starts uncomputed.
    hash = 0;
    this.key = key;
    this.pageNo = pageNo;
    this.page = page;
    this.pagesCount = pagesCount;
  }
  
  public static SybeliaDocCacheUnit create(elmevio.reportschema.RSLinePtr key, int pageNo, PageWithNextBreak page, int pagesCount) {
    SchemaException.ensure(key!=null);
    SchemaException.ensure(true);
    SchemaException.ensure(page!=null);
    SchemaException.ensure(true);
    return new SybeliaDocCacheUnit(key, pageNo, page, pagesCount);
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual elmevio.reportschema.RSLinePtr getKey() {
    return this.key;
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual int getPageNo() {
    return this.pageNo;
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual PageWithNextBreak getPage() {
    return this.page;
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual int getPagesCount() {
    return this.pagesCount;
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDocCacheUnit setKey(elmevio.reportschema.RSLinePtr key) {
    SchemaException.ensure(key!=null);
    return new SybeliaDocCacheUnit(key, this.pageNo, this.page, this.pagesCount);
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDocCacheUnit setPageNo(int pageNo) {
    SchemaException.ensure(true);
    return new SybeliaDocCacheUnit(this.key, pageNo, this.page, this.pagesCount);
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDocCacheUnit setPage(PageWithNextBreak page) {
    SchemaException.ensure(page!=null);
    return new SybeliaDocCacheUnit(this.key, this.pageNo, page, this.pagesCount);
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDocCacheUnit setPagesCount(int pagesCount) {
    SchemaException.ensure(true);
    return new SybeliaDocCacheUnit(this.key, this.pageNo, this.page, pagesCount);
  }
  
  public override bool Equals(object obj) {
    return obj is SybeliaDocCacheUnit && eq((SybeliaDocCacheUnit)obj);
  }
  
  public virtual bool eq(SybeliaDocCacheUnit obj) {
    if (obj==null) return false;
    if (((object)this)==((object)obj)) return true;
    // Keys are compared first with their own eq, then page number, page and count. Evaluation
    // stops at the first mismatch.
    return eqKey(this,obj) && eqPageNo(this,obj) && eqPage(this,obj) && eqPagesCount(this,obj);
  }
  
  private static bool eqKey(SybeliaDocCacheUnit o1, SybeliaDocCacheUnit o2) {
    elmevio.reportschema.RSLinePtr val1 = o1.getKey();
    elmevio.reportschema.RSLinePtr val2 = o2.getKey();
    return ((val1==null)?(val2==null):(val2!=null && val1.eq(val2)));
  }
  
  private static bool eqPageNo(SybeliaDocCacheUnit o1, SybeliaDocCacheUnit o2) {
    int val1 = o1.getPageNo();
    int val2 = o2.getPageNo();
    return val1==val2;
  }
  
  private static bool eqPage(SybeliaDocCacheUnit o1, SybeliaDocCacheUnit o2) {
    PageWithNextBreak val1 = o1.getPage();
    PageWithNextBreak val2 = o2.getPage();
    return ((val1==null)?(val2==null):(val2!=null && val1.eq(val2)));
  }
  
  private static bool eqPagesCount(SybeliaDocCacheUnit o1, SybeliaDocCacheUnit o2) {
    int val1 = o1.getPagesCount();
    int val2 = o2.getPagesCount();
    return val1==val2;
  }
  
  /** 
   * Print a human-readable text representation of this object to a string buffer.
   */
  public override string ToString() {
    StringBuffer buf = new StringBuffer();
    buf.append("{");
    buf.append("key=");
    buf.append((object)getKey());
    buf.append(", ");
    buf.append("pageNo=");
    buf.append(getPageNo());
    buf.append(", ");
    buf.append("page=");
    buf.append((object)getPage());
    buf.append(", ");
    buf.append("pagesCount=");
    buf.append(getPagesCount());
    buf.append("}");
    string repr = buf.ToString();
    return repr;
  }
  
  /// <summary>
  /// The hash is computed once and cached. Key and page can be dereferenced here because they are
  /// never null.
  /// </summary>
  public override int GetHashCode() {
    if (hash==0) {
      int i = TYPE_HASH;
      // Each field is offset by its own constant before being XORed into the running value, which
      // starts from TYPE_HASH.
      i ^= key.GetHashCode() + 1227380495;
      i ^= pageNo + 1974750720;
      i ^= page.GetHashCode() + -605765665;
      i ^= pagesCount + 63491323;
      // A result of 0 would look uncomputed and be recalculated on every call, so it is replaced
      // by TYPE_HASH. For example, if the XORs come to 0, the stored hash is -382902454.
      hash = ((i!=0)?(i):(TYPE_HASH));
    }
    return hash;
  }
  
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(0x408004)]
  public virtual object MemberwiseClone() {
    // The shallow copy carries the cached hash along. It stays valid because all fields are the
    // same references and values.
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }

}
} // namespace
