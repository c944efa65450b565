/*
 * Reports the outcome of a PDF operation as an immutable two-case value. The ok case is a shared
 * singleton without payload. The error case wraps a non-null PDFError describing what went wrong.
 * Callers test isOk or isError and fetch the error only through asError. Equality, printing and
 * the cached hash code work from the variant code and the wrapped error, so they nest into
 * PDFError's own methods.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ocean.common;
namespace elmevio.pdfgenerator.errors{
public class PDFReturnCode: ImmObject{
    //PDFReturnCode variants!
    static readonly  PDFReturnCode CONST_OK=new PDFReturnCode(OK_VARIANT);
    public static PDFReturnCode createOk(){
        PDFReturnCode res=CONST_OK;
        return (res);
    }
    /// <summary>
    /// Allocates a new instance per call; the constructor rejects a null PDFError.
    /// </summary>
    public static PDFReturnCode createError(
        PDFError value){
        PDFReturnCode res=new PDFReturnCode(ERROR_VARIANT,value);
        return (res);
    }

    //Constructors.
    PDFReturnCode(int variant){
        hash=0;
        this.variant=variant;
        this.value=null;
    }
    PDFReturnCode(int variant,Object value){
        hash=0;
        SchemaException.ensure(value!=null);
        this.variant=variant;
        this.value=value;
    }
    //isXXX methods
    public virtual bool isOk(){
        bool res=(variant==OK_VARIANT ? true : false);
        return (res);
    }
    public virtual bool isError(){
        bool res=(variant==ERROR_VARIANT ? true : false);
        return (res);
    }
    /// <summary>
    /// The ensure guard makes a call on an ok result fail instead of casting null.
    /// </summary>
    public virtual PDFError asError(){
        SchemaException.ensure(this.isError());
        PDFError res=(PDFError)value;
        return (res);
    }
    //match method
    public virtual void match(){
        if(this.isOk()){
        }else if(this.isError()){
        }else{
            throw Err.errM(this);
        }
    }
    public virtual void matchUnpack(){
        if(this.isOk()){
        }else if(this.isError()){
            this.asError();
        }else{
            throw Err.errM(this);
        }
    }
    //toString method
    public override String ToString(){
        String res=null;
        if(this.isOk()){
            res="ok";
    
    
    
        }else if(this.isError()){
            res="error("+this.asError()+")";
    
    
    
        }else{
            throw SchemaException.err();
        }
        return (res);
    }
    //eq method
    public virtual bool eq(PDFReturnCode obj){
        bool res=false;
        if(obj==null){
            res=false;
        }else if(this==obj){
            res=true;
        }else if(variant==obj.variant &&
            (value==null ? obj.value==null
            : obj.value!=null && value.Equals(obj.value))){
    
            res=true;
        }else{
            res=false;
        }
        return (res);
    }
    public override bool Equals(Object obj){
        bool res=(obj is PDFReturnCode && this.eq((PDFReturnCode)obj) ? true : false);
        return (res);
    }
    //hashCode
    public override int GetHashCode(){
        int res=0;
        if(hash==0){
            res=variant*(variant-79)+1601;
            if(value!=null){
                res^=(value is String ?
                    com.ms.vjsharp.lang.StringImpl.hashCode((String)value):
                    value.GetHashCode());
            }else{
                res^=TYPE_HASH;
            }
            hash=(res!=0 ? res : TYPE_HASH);
        }
        return (hash);
    }

    public new virtual Object MemberwiseClone()
    {
      Object res=base.MemberwiseClone();
      return (res);
    }
    //Fields...
    const int TYPE_HASH=287898031;
    int hash;
    readonly int variant;
    readonly Object value;
    //Variants
    const int OK_VARIANT=0;
    const int ERROR_VARIANT=1;
}
}
