/*
 * Carries the result of a font check as an immutable two-case value. The ok case has no payload
 * and is a shared singleton. The wrong case holds a non-null PDFFontDescs with the offending
 * fonts. Callers branch on isOk and isWrong, and read the list only through asWrong, which checks
 * the variant first. Equality compares the variant and then the list through its Equals. The hash
 * code is computed once and cached in the hash field.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ocean.common;
namespace elmevio.pdfgenerator.errors{
    /*
    A check result of the fonts of a text. Possible outcomes:
    - Ok, meaning that the fonts are correct
    - Wrong(val), meaning that the fonts are incorrect and val is a vector of PDFFontDesc containing the dirty fonts
    */
    public class PDFFontsCheckRes: schema.runtime.datatypes.ImmObject{
        //PDFFontsCheckRes variants!
        static readonly PDFFontsCheckRes CONST_OK=new PDFFontsCheckRes(OK_VARIANT);
        /// <summary>
        /// Every call returns the same CONST_OK instance.
        /// </summary>
        public static PDFFontsCheckRes createOk(){
            PDFFontsCheckRes res=CONST_OK;
            return (res);
        }
        public static PDFFontsCheckRes createWrong(
            elmevio.pdfgenerator.errors.PDFFontDescs value){
            PDFFontsCheckRes res=new PDFFontsCheckRes(WRONG_VARIANT,value);
            return (res);
        }
    
        //Constructors.
        PDFFontsCheckRes(int variant){
            hash=0;
            this.variant=variant;
            this.value=null;
        }
        /// <summary>
        /// Used only by createWrong, and rejects a null font list, so a wrong result always has a
        /// list, possibly an empty one.
        /// </summary>
        PDFFontsCheckRes(int variant,Object value){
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
        public virtual bool isWrong(){
            bool res=(variant==WRONG_VARIANT ? true : false);
            return (res);
        }
        /// <summary>
        /// Calling this on an ok result fails the ensure check instead of returning null.
        /// </summary>
        public virtual elmevio.pdfgenerator.errors.PDFFontDescs asWrong(){
            SchemaException.ensure(this.isWrong());
            elmevio.pdfgenerator.errors.PDFFontDescs res=(elmevio.pdfgenerator.errors.PDFFontDescs)value;
            return (res);
        }
        //match method
        public virtual void match(){
            if(this.isOk()){
            }else if(this.isWrong()){
            }else{
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// For wrong it also reads the payload through asWrong. It throws Err.errM only for a
        /// variant code other than 0 or 1.
        /// </summary>
        public virtual void matchUnpack(){
            if(this.isOk()){
            }else if(this.isWrong()){
                this.asWrong();
            }else{
                throw Err.errM(this);
            }
        }
        //toString method
        public override String ToString(){
            String res=null;
            if(this.isOk()){
                res="ok";
        
        
        
            }else if(this.isWrong()){
                res="wrong("+this.asWrong()+")";
        
        
        
            }else{
                throw SchemaException.err();
            }
            return (res);
        }
        //eq method
        public virtual bool eq(PDFFontsCheckRes obj){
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
            bool res=(obj is PDFFontsCheckRes && this.eq((PDFFontsCheckRes)obj) ? true : false);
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
        const int TYPE_HASH=1377590506;
        int hash;
        readonly int variant;
        readonly Object value;
        //Variants
        const int OK_VARIANT=0;
        const int WRONG_VARIANT=1;
    }
}
