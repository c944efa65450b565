/*
 * Holds an immutable group of four page layout values: page size, margin, header/footer style and
 * special header presence. create rejects any null argument through SchemaException.ensure. Each
 * set-method applies the same check and returns a new instance with one field replaced, leaving
 * the receiver unchanged. Equality compares the four fields pairwise through their own eq methods.
 * GetHashCode mixes their hash codes once and caches the result in the only mutable field.
 */
using schema.runtime;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types {
  public class PageSetup : ImmObject {

    /// <summary>
    /// Cached hash code; 0 means not yet computed, so GetHashCode fills it on the first call.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.PageDim pageSize;
    private readonly elmevio.reportschema.document.RSMargin margin;
    private readonly HeaderFooterStyle hfStyle;
    private readonly SpecialHeadersPresence specialHFPresence;

    /// <summary>
    /// Stores the arguments without checks; create and the set-methods do the null checks before
    /// calling it.
    /// </summary>
    private PageSetup(elmevio.reportschema.document.PageDim pageSize, elmevio.reportschema.document.RSMargin margin, HeaderFooterStyle hfStyle, SpecialHeadersPresence specialHFPresence) {
      hash=0;
      this.pageSize=pageSize;
      this.margin=margin;
      this.hfStyle=hfStyle;
      this.specialHFPresence=specialHFPresence;
    }

    private const int TYPE_HASH=-1418639090;

    public static PageSetup create(elmevio.reportschema.document.PageDim pageSize, elmevio.reportschema.document.RSMargin margin, HeaderFooterStyle hfStyle, SpecialHeadersPresence specialHFPresence){
      schema.runtime.err.SchemaException.ensure(pageSize!=null);
      schema.runtime.err.SchemaException.ensure(margin!=null);
      schema.runtime.err.SchemaException.ensure(hfStyle!=null);
      schema.runtime.err.SchemaException.ensure(specialHFPresence!=null);
      return new PageSetup(pageSize,margin,hfStyle,specialHFPresence);
    }

    public virtual elmevio.reportschema.document.PageDim getPageSize(){
      return this.pageSize;
    }

    public virtual elmevio.reportschema.document.RSMargin getMargin(){
      return this.margin;
    }

    public virtual HeaderFooterStyle getHfStyle(){
      return this.hfStyle;
    }

    public virtual SpecialHeadersPresence getSpecialHFPresence(){
      return this.specialHFPresence;
    }

    /// <summary>
    /// Returns a fresh instance whose hash cache starts at 0, so its hash is computed lazily rather
    /// than copied.
    /// </summary>
    public virtual PageSetup setPageSize(elmevio.reportschema.document.PageDim pageSize){
      schema.runtime.err.SchemaException.ensure(pageSize!=null);
      return new PageSetup(pageSize,this.margin,this.hfStyle,this.specialHFPresence);
    }

    public virtual PageSetup setMargin(elmevio.reportschema.document.RSMargin margin){
      schema.runtime.err.SchemaException.ensure(margin!=null);
      return new PageSetup(this.pageSize,margin,this.hfStyle,this.specialHFPresence);
    }

    public virtual PageSetup setHfStyle(HeaderFooterStyle hfStyle){
      schema.runtime.err.SchemaException.ensure(hfStyle!=null);
      return new PageSetup(this.pageSize,this.margin,hfStyle,this.specialHFPresence);
    }

    public virtual PageSetup setSpecialHFPresence(SpecialHeadersPresence specialHFPresence){
      schema.runtime.err.SchemaException.ensure(specialHFPresence!=null);
      return new PageSetup(this.pageSize,this.margin,this.hfStyle,specialHFPresence);
    }

    public override bool Equals(object obj) {
      return obj is PageSetup && eq((PageSetup)obj);
    }

    public virtual bool eq(PageSetup obj){
      if(obj==null)return false;
      // The reference shortcut skips the four field comparisons when an object is compared with
      // itself.
      if(this==obj)return true;
      return eqPageSize(this,obj) && eqMargin(this,obj) && eqHfStyle(this,obj) && eqSpecialHFPresence(this,obj);
    }

    private static bool eqPageSize(PageSetup o1, PageSetup o2){
      elmevio.reportschema.document.PageDim f1=o1.getPageSize();
      elmevio.reportschema.document.PageDim f2=o2.getPageSize();
      // Two nulls count as equal and one null as unequal. create and the set-methods keep every
      // field non-null, so in practice f1.eq(f2) decides.
      return f1==null ? f2==null : f2!=null && f1.eq(f2);
    }

    private static bool eqMargin(PageSetup o1, PageSetup o2){
      elmevio.reportschema.document.RSMargin f1=o1.getMargin();
      elmevio.reportschema.document.RSMargin f2=o2.getMargin();
      return f1==null ? f2==null : f2!=null && f1.eq(f2);
    }

    private static bool eqHfStyle(PageSetup o1, PageSetup o2){
      HeaderFooterStyle f1=o1.getHfStyle();
      HeaderFooterStyle f2=o2.getHfStyle();
      return f1==null ? f2==null : f2!=null && f1.eq(f2);
    }

    private static bool eqSpecialHFPresence(PageSetup o1, PageSetup o2){
      SpecialHeadersPresence f1=o1.getSpecialHFPresence();
      SpecialHeadersPresence f2=o2.getSpecialHFPresence();
      return f1==null ? f2==null : f2!=null && f1.eq(f2);
    }

    /// <summary>
    /// Builds a brace-wrapped text such as {pageSize=..., margin=..., hfStyle=...,
    /// specialHFPresence=...} from each field's own ToString.
    /// </summary>
    public override string ToString(){
      java.lang.StringBuffer sb=new java.lang.StringBuffer();
      sb.append("{");
      sb.append("pageSize=");
      sb.append((object)getPageSize());
      sb.append(", ");
      sb.append("margin=");
      sb.append((object)getMargin());
      sb.append(", ");
      sb.append("hfStyle=");
      sb.append((object)getHfStyle());
      sb.append(", ");
      sb.append("specialHFPresence=");
      sb.append((object)getSpecialHFPresence());
      sb.append("}");
      return sb.ToString();
    }

    public override int GetHashCode() {
      // Each field's hash is offset by its own constant before being XOR-ed in, so the fields do
      // not contribute identical terms.
      if(this.hash==0){
        int h=TYPE_HASH;
        h ^= getPageSize().GetHashCode()+-639955840;
        h ^= getMargin().GetHashCode()+1889193726;
        h ^= getHfStyle().GetHashCode()+-1592168445;
        h ^= getSpecialHFPresence().GetHashCode()+133979714;
        // A computed 0 is replaced by TYPE_HASH because 0 marks the cache as empty; storing it
        // would force a recomputation on every call. Fields are never null here because create and
        // the set-methods reject null, so no null guards are needed.
        this.hash=h==0 ? TYPE_HASH : h;
      }
      return this.hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
      // Calls ObjectImpl.clone on this first, then returns the shallow field-by-field copy from
      // object.MemberwiseClone, including the cached hash.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
