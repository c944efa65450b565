using System;
using System.Text;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ocean.common;
namespace elmevio.pdfgenerator.errors{
//PDFFontDesc: simple expression type.
public class PDFFontDesc: ImmObject{
    //Constructor
    PDFFontDesc(String name,bool isBold,bool isItalic){
        hash=0;
        this.name=name;
        this.isBold=isBold;
        this.isItalic=isItalic;
    }
    /// <summary>
    /// A null name fails here; setName checks it too, and the constructor is private, so name is
    /// always non-null.
    /// </summary>
    public static PDFFontDesc create(String name,bool isBold,bool isItalic){
        SchemaException.ensure(name!=null);
        {
            SchemaException.ensure(true);
            {
                SchemaException.ensure(true);
                {
                    PDFFontDesc res=new PDFFontDesc(name,isBold,isItalic);
                    return (res);
                }
            }
        }
    }
    //Fields of simple expression type.
    public virtual String getName(){
        String res=name;
        return (res);
    }
    public virtual bool getIsBold(){
        bool res=isBold;
        return (res);
    }
    public virtual bool getIsItalic(){
        bool res=isItalic;
        return (res);
    }
    /// <summary>
    /// Setters build a new instance and leave this one unchanged; the cached hash is not carried
    /// over.
    /// </summary>
    public virtual PDFFontDesc setName(String name){
        SchemaException.ensure(name!=null);
        PDFFontDesc res=new PDFFontDesc(name,isBold,isItalic);
        return (res);
    }
    public virtual PDFFontDesc setIsBold(bool isBold){
        SchemaException.ensure(true);
        PDFFontDesc res=new PDFFontDesc(name,isBold,isItalic);
        return (res);
    }
    public virtual PDFFontDesc setIsItalic(bool isItalic){
        SchemaException.ensure(true);
        PDFFontDesc res=new PDFFontDesc(name,isBold,isItalic);
        return (res);
    }
    
    //eq. Note that it is diffrent from equals!!
    //equals has an Object argument always...
    public override bool Equals(Object obj){
        bool res=(obj is PDFFontDesc && this.eq((PDFFontDesc)obj) ? true : false);
        return (res);
    }
    
    /// <summary>
    /// Fields compare by value, so two separately created descriptors with the same name and flags
    /// are eq.
    /// </summary>
    public virtual bool eq(PDFFontDesc obj){
        bool res=false;
        if(obj==null){
            res=false;
        }else if(this==obj){
            res=true;
        }else if(eqName(this,obj) && eqIsBold(this,obj) && eqIsItalic(this,obj)){
            res=true;
        }else{
            res=false;
        }
        return (res);
    }
    static bool eqName(PDFFontDesc o1,PDFFontDesc o2){
        String f1=o1.getName();
        String f2=o2.getName();
        bool res=(f1==null ? f2==null : f2!=null && f1.Equals(f2));
        return (res);
    }
    static bool eqIsBold(PDFFontDesc o1,PDFFontDesc o2){
        bool f1=o1.getIsBold();
        bool f2=o2.getIsBold();
        bool res=((f1==f2) ? true : false);
        return (res);
    }
    static bool eqIsItalic(PDFFontDesc o1,PDFFontDesc o2){
        bool f1=o1.getIsItalic();
        bool f2=o2.getIsItalic();
        bool res=((f1==f2) ? true : false);
        return (res);
    }
    //Print function
    public override String ToString() {
        // Prints e.g. {name=F1, isBold=true, isItalic=false}; the name is neither quoted nor
        // escaped.
        StringBuilder buf=new StringBuilder();
        buf.Append("{");
        buf.Append("name");
        buf.Append("=");
        buf.Append(this.getName());
        
        buf.Append(", ");
        buf.Append("isBold");
        buf.Append("=");
        buf.Append(this.getIsBold() ? "true" : "false");
        
        buf.Append(", ");
        buf.Append("isItalic");
        buf.Append("=");
        buf.Append(this.getIsItalic() ? "true" : "false");
        
        buf.Append("}");
        String res=buf.ToString();
        return (res);
    }
    //hashcode
    //The idea in the calculation of the hash code is quite simple.
    //First we put in a constant TYPE_HASH, which allows us to distinguish 
    //between types that are
    //represented as expression types. In that way, we differentiate between
    //term2 Term2 = new Term2(Term1), and Term2 = Term1.
    //Next, we take a XOR combination of the hashcoded terms.
    //In this way, we in principe preserve bitrandomness.
    //Next, we define a hash that is nonzero: isNonzero. So we can
    //use a lazy evaluation strategy: first check if the value is 0,
    //in which case we recompute the hashkey.
    public override int GetHashCode() {
        int res;
        if(hash==0){
            res=TYPE_HASH;
            res^=com.ms.vjsharp.lang.StringImpl.hashCode(name)+-605825061;
            // ~1789878303 is -1789878304, and the italic pair is complementary too, so toggling
            // either flag inverts every bit of the result.
            res^=(isBold?1789878303:-1789878304);
            //--> ~(isBold)
            res^=(isItalic?-2004131510:2004131509);
            //--> ~(isItalic)
            hash=(res!=0 ? res : TYPE_HASH);
        }
        return (hash);
    }

    /// <summary>
    /// Public shallow copy that shares the name and the cached hash; both remain valid because the
    /// hashed fields are readonly.
    /// </summary>
    public new virtual Object MemberwiseClone()
    {
      Object res=base.MemberwiseClone();
      return (res);
    }

    //fields...
    const int TYPE_HASH=256796274;
    int hash;
    readonly String name;
    readonly bool isBold;
    readonly bool isItalic;
}
}
