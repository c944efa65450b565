/*
 * Models six PDF file-error cases as an immutable tagged value: an int variant code plus an
 * optional payload object. The fileAccessDenied and fileWritingError cases carry a non-null string
 * and get a fresh instance on each call. The other four carry no payload and are handed out as
 * shared singletons. Callers test the case with an isXXX method, then read the payload through the
 * matching asXXX accessor, which checks the variant first. Equality, ToString and a lazily cached
 * hash code are all built from the variant code and the payload.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ocean.common;
namespace elmevio.pdfgenerator.errors{
public class PDFError: ImmObject{
    //PDFError variants!
    static readonly  PDFError CONST_FILEEXISTISDIR=
        new PDFError(FILEEXISTISDIR_VARIANT);
    /// <summary>
    /// Returns the same cached instance on every call, so no allocation happens. Because eq also
    /// compares by variant, equality does not depend on getting this exact object.
    /// </summary>
    public static PDFError createFileExistIsDir(){
        PDFError res=CONST_FILEEXISTISDIR;
        return (res);
    }
    static readonly  PDFError CONST_FILEEXISTCANNOTREAD=
        new PDFError(FILEEXISTCANNOTREAD_VARIANT);
    public static PDFError createFileExistCannotRead(){
        PDFError res=CONST_FILEEXISTCANNOTREAD;
        return (res);
    }
    static readonly  PDFError CONST_FILEEXISTCANNOTWRITE=
        new PDFError(FILEEXISTCANNOTWRITE_VARIANT);
    public static PDFError createFileExistCannotWrite(){
        PDFError res=CONST_FILEEXISTCANNOTWRITE;
        return (res);
    }
    /// <summary>
    /// Payload cases are not cached; each call allocates a new instance holding the string. Two
    /// calls with equal strings still compare equal through eq.
    /// </summary>
    public static PDFError createFileAccessDenied(
        string value){
        PDFError res=new PDFError(FILEACCESSDENIED_VARIANT,value);
        return (res);
    }
    static readonly  PDFError CONST_FILENEWCANNOTCREATE=
        new PDFError(FILENEWCANNOTCREATE_VARIANT);
    public static PDFError createFileNewCannotCreate(){
        PDFError res=CONST_FILENEWCANNOTCREATE;
        return (res);
    }
    public static PDFError createFileWritingError(
        string value){
        PDFError res=new PDFError(FILEWRITINGERROR_VARIANT,value);
        return (res);
    }

    //Constructors.
    PDFError(int variant){
        hash=0;
        this.variant=variant;
        this.value=null;
    }
    /// <summary>
    /// Only the payload variants use this constructor, and it rejects a null payload through
    /// SchemaException.ensure. This keeps value non-null for every variant that has one.
    /// </summary>
    PDFError(int variant,Object value){
        hash=0;
        SchemaException.ensure(value!=null);
        this.variant=variant;
        this.value=value;
    }
    //isXXX methods
    public virtual bool isFileExistIsDir(){
        bool res=(variant==FILEEXISTISDIR_VARIANT ? true : false);
        return (res);
    }
    public virtual bool isFileExistCannotRead(){
        bool res=(variant==FILEEXISTCANNOTREAD_VARIANT ? true : false);
        return (res);
    }
    public virtual bool isFileExistCannotWrite(){
        bool res=(variant==FILEEXISTCANNOTWRITE_VARIANT ? true : false);
        return (res);
    }
    public virtual bool isFileAccessDenied(){
        bool res=(variant==FILEACCESSDENIED_VARIANT ? true : false);
        return (res);
    }
    /// <summary>
    /// The ensure guard makes a call on any other variant fail instead of casting an unrelated or
    /// null value.
    /// </summary>
    public virtual String asFileAccessDenied(){
        SchemaException.ensure(this.isFileAccessDenied());
        String res=(String)value;
        return (res);
    }
    public virtual bool isFileNewCannotCreate(){
        bool res=(variant==FILENEWCANNOTCREATE_VARIANT ? true : false);
        return (res);
    }
    public virtual bool isFileWritingError(){
        bool res=(variant==FILEWRITINGERROR_VARIANT ? true : false);
        return (res);
    }
    public virtual String asFileWritingError(){
        SchemaException.ensure(this.isFileWritingError());
        String res=(String)value;
        return (res);
    }
    //match method
    public virtual void match(){
        if(this.isFileExistIsDir()){
        }else if(this.isFileExistCannotRead()){
        }else if(this.isFileExistCannotWrite()){
        }else if(this.isFileAccessDenied()){
        }else if(this.isFileNewCannotCreate()){
        }else if(this.isFileWritingError()){
        }else{
            throw Err.errM(this);
        }
    }
    /// <summary>
    /// Like match, but for the two payload variants it also reads the payload through the as
    /// accessor, which re-checks the variant.
    /// </summary>
    public virtual void matchUnpack(){
        if(this.isFileExistIsDir()){
        }else if(this.isFileExistCannotRead()){
        }else if(this.isFileExistCannotWrite()){
        }else if(this.isFileAccessDenied()){
            this.asFileAccessDenied();
        }else if(this.isFileNewCannotCreate()){
        }else if(this.isFileWritingError()){
            this.asFileWritingError();
        }else{
            throw Err.errM(this);
        }
    }
    //toString method
    public override String ToString(){
        String res=null;
        if(this.isFileExistIsDir()){
            res="fileExistIsDir";
    
    
    
        }else if(this.isFileExistCannotRead()){
            res="fileExistCannotRead";
    
    
    
        }else if(this.isFileExistCannotWrite()){
            res="fileExistCannotWrite";
    
    
    
        }else if(this.isFileAccessDenied()){
            res="fileAccessDenied("+this.asFileAccessDenied()+")";
    
    
    
        }else if(this.isFileNewCannotCreate()){
            res="fileNewCannotCreate";
    
    
    
        }else if(this.isFileWritingError()){
            res="fileWritingError("+this.asFileWritingError()+")";
    
    
    
        }else{
            throw SchemaException.err();
        }
        return (res);
    }
    //eq method
    public virtual bool eq(PDFError obj){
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
        bool res=(obj is PDFError && this.eq((PDFError)obj) ? true : false);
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

    /// <summary>
    /// Hides Object.MemberwiseClone with a public virtual method, so code outside the class can
    /// call a shallow copy.
    /// </summary>
    public new virtual Object MemberwiseClone()
    {
      Object res=base.MemberwiseClone();
      return (res);
    }
    //Fields...
    const int TYPE_HASH=-17113002;
    int hash;
    readonly int variant;
    readonly Object value;
    //Variants
    const int FILEEXISTISDIR_VARIANT=0;
    const int FILEEXISTCANNOTREAD_VARIANT=1;
    const int FILEEXISTCANNOTWRITE_VARIANT=2;
    const int FILEACCESSDENIED_VARIANT=3;
    const int FILENEWCANNOTCREATE_VARIANT=4;
    const int FILEWRITINGERROR_VARIANT=5;
}
}
