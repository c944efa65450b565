/*
 * Holds an immutable, ordered list of int glyph indexes on top of an ObjectArray. Each int is
 * boxed as a java.lang.Integer on the way in and unboxed on the way out. Every change wraps the
 * array operation's result in a new GlyphIndexes, and the receiver's readonly arr is never
 * reassigned. Equality and hashing are taken from the underlying array.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.pdfgenerator.errors;
using schema.runtime.@internal.datatypes;
using ocean.common;
namespace elmevio.pdfgenerator.fonts.types{
//GlyphIndexes: sequence type.
//Normally generated code.
public class GlyphIndexes: ImmObject{
    public static readonly  GlyphIndexes EMPTY=new GlyphIndexes();
    GlyphIndexes(ObjectArray arr){
        this.arr=arr;
    }
    public GlyphIndexes():this(ObjectArray.ZERO){
    }
    public virtual bool eq(GlyphIndexes obj){
        bool res=arr.Equals(obj.arr);
        return (res);
    }
    public override bool Equals(Object obj){
        bool res=(obj is GlyphIndexes && this.eq((GlyphIndexes)obj) ? true : false);
        return (res);
    }
    public virtual int size(){
        int res=arr.size();
        return (res);
    }
    /// <summary>
    /// The ensure(true) check always passes, since any int is accepted.
    /// </summary>
    public virtual GlyphIndexes add(int elem){
        SchemaException.ensure(true);
        GlyphIndexes res=new GlyphIndexes(arr.add(new java.lang.Integer(elem)));
        return (res);
    }
    public virtual GlyphIndexes put(int i,int elem){
        SchemaException.ensure(true);
        GlyphIndexes res=new GlyphIndexes(arr.put(i,new java.lang.Integer(elem)));
        return (res);
    }
    public virtual GlyphIndexes insert(int pos,int elem){
        SchemaException.ensure(true);
        GlyphIndexes res=new GlyphIndexes(arr.insert(pos,new java.lang.Integer(elem)));
        return (res);
    }
    public virtual GlyphIndexes remove(int index){
        GlyphIndexes res=new GlyphIndexes(arr.remove(index));
        return (res);
    }
    public virtual GlyphIndexes move(int oldpos,int newpos){
        GlyphIndexes res=new GlyphIndexes(arr.move(oldpos,newpos));
        return (res);
    }
    /// <summary>
    /// Concatenation re-adds each int of the argument one at a time. An empty argument returns this
    /// unchanged.
    /// </summary>
    public virtual GlyphIndexes concat(GlyphIndexes obj){
        GlyphIndexes res=this;
        for(int i=0;i<obj.size();i++){
            res=res.add(obj.get(i));
        }
        return (res);
    }
    /// <summary>
    /// Casts the stored object back to Integer and unboxes it.
    /// </summary>
    public virtual int get(int ix){
        java.lang.Integer val=(java.lang.Integer)arr.get(ix);
        int res=val.intValue();
        return (res);
    }
    /// <summary>
    /// Boxes elem into a fresh Integer before searching, so a match can only be found if
    /// ObjectArray.find compares elements by value rather than by reference.
    /// </summary>
    public virtual int find(int elem){
        int res=arr.find(new java.lang.Integer(elem));
        return (res);
    }
    /// <summary>
    /// Prints the raw numbers; the indexes 3 and 7 give [3, 7], and an empty list gives [].
    /// </summary>
    public override String ToString(){
        StringBuilder buf=new StringBuilder();
        buf.Append("[");
        for(int i=0;i<this.size();i++){
            buf.Append(this.get(i));
            if(i<this.size()-1){
                buf.Append(", ");
            }
        }
        buf.Append("]");
        String str = buf.ToString();
        return str;
    }
    public override int GetHashCode(){
        int res=arr.GetHashCode();
        return (res);
    }

    public new virtual Object MemberwiseClone()
    {
      Object res=base.MemberwiseClone();
      return (res);
    }
    //normal fields
    readonly ObjectArray arr;
}
}
