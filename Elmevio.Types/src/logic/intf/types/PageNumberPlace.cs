/*
 * Represents one of two fixed choices as an integer variant (0 or 1), each held in a shared
 * instance returned by createHeader or createFooter. The constructor is private, so those two
 * factories are the only way to get a value. The is-methods, match, ToString, equality and hashing
 * all branch on that integer alone.
 */
using schema.runtime;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types {
  public class PageNumberPlace : ImmObject {

    private readonly int variant;

    private PageNumberPlace(int variant) {
      this.variant = variant;
    }

    private const int TYPE_HASH=938856719;

    private static readonly PageNumberPlace CONST_HEADER = new PageNumberPlace(0);
    private static readonly PageNumberPlace CONST_FOOTER = new PageNumberPlace(1);

    public static PageNumberPlace createHeader(){
      return CONST_HEADER;
    }

    public static PageNumberPlace createFooter(){
      return CONST_FOOTER;
    }

    public virtual void match(){
      if(isHeader()){
      } else if(isFooter()){
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isHeader() {
      return variant==0;
    }

    public virtual bool isFooter() {
      return variant==1;
    }

    public override string ToString(){
      string str;
      if( isHeader() ){
        str="header";
      } else if( isFooter() ){
        str="footer";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return str;
    }

    /// <summary>
    /// Compares variants rather than references, so a copy made by MemberwiseClone still equals its
    /// source; null gives false.
    /// </summary>
    public virtual bool eq(PageNumberPlace obj){
      if(obj==null)return false;
      return variant==obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is PageNumberPlace && eq((PageNumberPlace)obj);
    }

    public override int GetHashCode() {
      // Addition binds tighter than ^, so header gives 1601 ^ TYPE_HASH and footer gives
      // (1*(1-79)+1601) = 1523 ^ TYPE_HASH.
      int h=this.variant*(this.variant-79)+1601 ^ TYPE_HASH;
      return h;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
