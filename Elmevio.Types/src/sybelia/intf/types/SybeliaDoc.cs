using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using java.lang;

namespace elmevio.sybelia.intf.types {
/// <summary>
/// Immutable page record. Every field is readonly, and each set method returns a new instance, so
/// the receiver is never changed.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SybeliaDoc : schema.runtime.datatypes.ImmObject {
  
  private const int TYPE_HASH = 0x5e82b03c;
  
  private int hash;
  
  private readonly long pageWidth;
  
  private readonly long pageHeight;
  
  private readonly LPage page;
  
  private readonly int pagesCount;
  
  private readonly int pageNumber;
  
  private SybeliaDoc(long pageWidth, long pageHeight, LPage page, int pagesCount, int pageNumber) {
    hash = 0;
    this.pageWidth = pageWidth;
    this.pageHeight = pageHeight;
    this.page = page;
    this.pagesCount = pagesCount;
    this.pageNumber = pageNumber;
  }
  
  /// <summary>
  /// Only page is checked. Width, height, page count and page number accept any value, including
  /// zero and negatives.
  /// </summary>
  public static SybeliaDoc create(long pageWidth, long pageHeight, LPage page, int pagesCount, int pageNumber) {
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(page!=null);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    return new SybeliaDoc(pageWidth, pageHeight, page, pagesCount, pageNumber);
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual long getPageWidth() {
    return this.pageWidth;
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual long getPageHeight() {
    return this.pageHeight;
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual LPage getPage() {
    return this.page;
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual int getPagesCount() {
    return this.pagesCount;
  }
  
  /** 
   * @return the property of this structure.
   */
  public virtual int getPageNumber() {
    return this.pageNumber;
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDoc setPageWidth(long pageWidth) {
    SchemaException.ensure(true);
    return new SybeliaDoc(pageWidth, this.pageHeight, this.page, this.pagesCount, this.pageNumber);
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDoc setPageHeight(long pageHeight) {
    SchemaException.ensure(true);
    return new SybeliaDoc(this.pageWidth, pageHeight, this.page, this.pagesCount, this.pageNumber);
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDoc setPage(LPage page) {
    // Same rule as create: the page must not be null. The other four fields are copied from this
    // instance unchanged.
    SchemaException.ensure(page!=null);
    return new SybeliaDoc(this.pageWidth, this.pageHeight, page, this.pagesCount, this.pageNumber);
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDoc setPagesCount(int pagesCount) {
    SchemaException.ensure(true);
    return new SybeliaDoc(this.pageWidth, this.pageHeight, this.page, pagesCount, this.pageNumber);
  }
  
  /** 
   * Copying "setter" for the property of this structure.
   * And according to the internal voodoo set the hash code
   * to zero.
   */
  public virtual SybeliaDoc setPageNumber(int pageNumber) {
    SchemaException.ensure(true);
    return new SybeliaDoc(this.pageWidth, this.pageHeight, this.page, this.pagesCount, pageNumber);
  }
  
  /// <summary>
  /// Any object that is not a SybeliaDoc, null included, is unequal. Otherwise the decision is
  /// delegated to eq.
  /// </summary>
  public override bool Equals(object obj) {
    return obj is SybeliaDoc && eq((SybeliaDoc)obj);
  }
  
  public virtual bool eq(SybeliaDoc obj) {
    if (obj==null) return false;
    // The same reference is equal without comparing any fields.
    if (((object)this)==((object)obj)) return true;
    // Fields are compared in declaration order, stopping at the first difference. The page is
    // compared with its own eq, the numeric fields by value.
    return eqPageWidth(this,obj) && eqPageHeight(this,obj) && eqPage(this,obj) && eqPagesCount(this,obj) && eqPageNumber(this,obj);
  }
  
  private static bool eqPageWidth(SybeliaDoc o1, SybeliaDoc o2) {
    long val1 = o1.getPageWidth();
    long val2 = o2.getPageWidth();
    return val1==val2;
  }
  
  private static bool eqPageHeight(SybeliaDoc o1, SybeliaDoc o2) {
    long val1 = o1.getPageHeight();
    long val2 = o2.getPageHeight();
    return val1==val2;
  }
  
  private static bool eqPage(SybeliaDoc o1, SybeliaDoc o2) {
    LPage val1 = o1.getPage();
    LPage val2 = o2.getPage();
    // Two null pages count as equal; a null against a non-null counts as unequal.
    return ((val1==null)?(val2==null):(val2!=null && val1.eq(val2)));
  }
  
  private static bool eqPagesCount(SybeliaDoc o1, SybeliaDoc o2) {
    int val1 = o1.getPagesCount();
    int val2 = o2.getPagesCount();
    return val1==val2;
  }
  
  private static bool eqPageNumber(SybeliaDoc o1, SybeliaDoc o2) {
    int val1 = o1.getPageNumber();
    int val2 = o2.getPageNumber();
    return val1==val2;
  }
  
  /** 
   * Print a human-readable text representation of this object to a string buffer.
   */
  public override string ToString() {
    StringBuffer buf = new StringBuffer();
    buf.append("{");
    buf.append("pageWidth=");
    buf.append(getPageWidth());
    buf.append(", ");
    buf.append("pageHeight=");
    buf.append(getPageHeight());
    buf.append(", ");
    buf.append("page=");
    // The cast selects the object overload, so the page's own text representation is appended.
    buf.append((object)getPage());
    buf.append(", ");
    buf.append("pagesCount=");
    buf.append(getPagesCount());
    buf.append(", ");
    buf.append("pageNumber=");
    buf.append(getPageNumber());
    buf.append("}");
    string repr = buf.ToString();
    return repr;
  }
  
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(0x408004)]
  public virtual object MemberwiseClone() {
    // The runtime clone call runs first, so if it throws, no copy is made.
    ObjectImpl.clone(this);
    // Shallow copy: the page reference is shared with the original.
    return base.MemberwiseClone();
  }

}
} // namespace
