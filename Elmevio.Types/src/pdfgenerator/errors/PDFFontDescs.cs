/*
 * Holds an immutable, ordered list of PDFFontDesc values on top of an ObjectArray. Every change,
 * whether add, put, insert, remove or move, wraps whatever the array operation returns in a new
 * PDFFontDescs. The readonly arr field of the receiver is never reassigned. The methods that store
 * elements reject null entries. Equality and hashing are taken from the underlying array.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ocean.common;
namespace elmevio.pdfgenerator.errors{
//PDFFontDescs: sequence type.
//Normally generated code.
public class PDFFontDescs: ImmObject{
    public static readonly  PDFFontDescs EMPTY=new PDFFontDescs();
    PDFFontDescs(ObjectArray arr){
        this.arr=arr;
    }
    public PDFFontDescs():this(ObjectArray.ZERO){
    }
    public virtual bool eq(PDFFontDescs obj){
        bool res=arr.Equals(obj.arr);
        return (res);
    }
    public override bool Equals(Object obj){
        bool res=(obj is PDFFontDescs && this.eq((PDFFontDescs)obj) ? true : false);
        return (res);
    }
    public virtual int size(){
        int res=arr.size();
        return (res);
    }
    public virtual PDFFontDescs add(PDFFontDesc elem){
        SchemaException.ensure(elem!=null);
        PDFFontDescs res=new PDFFontDescs(arr.add(elem));
        return (res);
    }
    public virtual PDFFontDescs put(int i,PDFFontDesc elem){
        SchemaException.ensure(elem!=null);
        PDFFontDescs res=new PDFFontDescs(arr.put(i,elem));
        return (res);
    }
    public virtual PDFFontDescs insert(int pos,PDFFontDesc elem){
        SchemaException.ensure(elem!=null);
        PDFFontDescs res=new PDFFontDescs(arr.insert(pos,elem));
        return (res);
    }
    public virtual PDFFontDescs remove(int index){
        PDFFontDescs res=new PDFFontDescs(arr.remove(index));
        return (res);
    }
    public virtual PDFFontDescs move(int oldpos,int newpos){
        PDFFontDescs res=new PDFFontDescs(arr.move(oldpos,newpos));
        return (res);
    }
    /// <summary>
    /// Appends the other list's elements one at a time, building a new intermediate instance per
    /// element. An empty argument returns this unchanged.
    /// </summary>
    public virtual PDFFontDescs concat(PDFFontDescs obj){
        PDFFontDescs res=this;
        for(int i=0;i<obj.size();i++){
            res=res.add(obj.get(i));
        }
        return (res);
    }
    public virtual PDFFontDesc get(int ix){
        PDFFontDesc res=(PDFFontDesc)arr.get(ix);
        return (res);
    }
    public virtual int find(PDFFontDesc elem){
        int res=arr.find(elem);
        return (res);
    }
    /// <summary>
    /// Joins each element's own ToString with commas. Two fonts print as [{name=A, isBold=true,
    /// isItalic=false}, {...}], and an empty list prints [].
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

    /// <summary>
    /// Public shallow copy; the copy shares the same arr reference.
    /// </summary>
    public new virtual Object MemberwiseClone()
    {
      Object res=base.MemberwiseClone();
      return (res);
    }
    //normal fields
    readonly ObjectArray arr;
}
}
