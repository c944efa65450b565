/*
 * Represents one of five fixed paragraph element kinds as an integer variant from 0 to 4, each
 * held in a single shared instance handed out by a create method. All behaviour reads only that
 * integer: the is-methods, match, ToString, eq and GetHashCode. The private constructor keeps any
 * other variant from being created.
 */
using schema.runtime;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types {
  public class ParElem : ImmObject {

    private readonly int variant;

    private ParElem(int variant) {
      this.variant = variant;
    }

    private const int TYPE_HASH=870322096;

    private static readonly ParElem CONST_NEWLINE = new ParElem(0);
    private static readonly ParElem CONST_BR = new ParElem(1);
    private static readonly ParElem CONST_PAGEBR = new ParElem(2);
    private static readonly ParElem CONST_NBSP = new ParElem(3);
    private static readonly ParElem CONST_HTAB = new ParElem(4);

    public static ParElem createNewLine(){
      return CONST_NEWLINE;
    }

    public static ParElem createBr(){
      return CONST_BR;
    }

    public static ParElem createPageBr(){
      return CONST_PAGEBR;
    }

    public static ParElem createNbsp(){
      return CONST_NBSP;
    }

    public static ParElem createHTab(){
      return CONST_HTAB;
    }

    /// <summary>
    /// Checks the variant against all five kinds in order and throws the Err.errM error for any
    /// other value; the branches themselves do nothing.
    /// </summary>
    public virtual void match(){
      if(isNewLine()){
      } else if(isBr()){
      } else if(isPageBr()){
      } else if(isNbsp()){
      } else if(isHTab()){
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isNewLine() {
      return variant==0;
    }

    public virtual bool isBr() {
      return variant==1;
    }

    public virtual bool isPageBr() {
      return variant==2;
    }

    public virtual bool isNbsp() {
      return variant==3;
    }

    public virtual bool isHTab() {
      return variant==4;
    }

    public override string ToString(){
      string str;
      if( isNewLine() ){
        str="newLine";
      } else if( isBr() ){
        str="br";
      } else if( isPageBr() ){
        str="pageBr";
      } else if( isNbsp() ){
        str="nbsp";
      } else if( isHTab() ){
        str="hTab";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return str;
    }

    /// <summary>
    /// Compares the variant, so two instances of the same kind are equal even if one is a copy from
    /// MemberwiseClone.
    /// </summary>
    public virtual bool eq(ParElem obj){
      if(obj==null)return false;
      return variant==obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is ParElem && eq((ParElem)obj);
    }

    public override int GetHashCode() {
      // Before the XOR, each variant gives a distinct value: 0→1601, 1→1523, 2→1447, 3→1373,
      // 4→1301.
      int h=this.variant*(this.variant-79)+1601 ^ TYPE_HASH;
      return h;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    public virtual object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
