/*
 * A two-case value. The end of a paragraph (variant 0) is a shared singleton with no payload. A
 * position inside a paragraph (variant 1) carries an RSCaretElemPar. createInside wraps an
 * existing pair, while mkInside first builds that pair from a position and an element pointer, so
 * the pair's null check runs before wrapping. Read the payload with asInside only after isInside
 * returns true. Values are immutable, equal by variant and payload, and cache their hash.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
namespace elmevio.reportschema.selAndPtrs {
/*
 * elmevio.reportschema.selAndPtrs.RSCaretParPtr
 *
 * package-info:
 *   namespace = elmevio.reportschema.selAndPtrs
 */


/*N-ary data type*/[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSCaretParPtr:
   schema.runtime.datatypes.ImmObject
{
   private RSCaretParPtr(int variant)
   {
      this.variant=variant;
      value=null;
   }
   private RSCaretParPtr(int variant, object value)
   {
      schema.runtime.err.SchemaException.ensure(value!=null);
      this.variant=variant;
      this.value=value;
   }
   public static RSCaretParPtr createParEnd()
   {
      RSCaretParPtr result=CONST_PAREND;
      return result;
   }
   /// <summary>
   /// A null pair fails the ensure in the two-argument constructor.
   /// </summary>
   public static RSCaretParPtr createInside(RSCaretElemPar value)
   {
      RSCaretParPtr obj=new RSCaretParPtr(1, (object)value);
      return obj;
   }
   /// <summary>
   /// mkInside(3, p) yields the same value as createInside(RSCaretElemPar.create(3, p)); a null p
   /// fails inside RSCaretElemPar.create.
   /// </summary>
   public static RSCaretParPtr mkInside(/*int*/int parPos, RSParElemPtr parElemPtr)
   {
      RSCaretParPtr result=createInside(RSCaretElemPar.create(parPos, parElemPtr));
      return result;
   }
   public virtual bool isParEnd()
   {
      bool result=(variant==0);
      return result;
   }
   public virtual bool isInside()
   {
      bool result=(variant==1);
      return result;
   }
   /// <summary>
   /// The ensure stops parEnd from handing back its null payload as a pair.
   /// </summary>
   public virtual RSCaretElemPar asInside()
   {
      schema.runtime.err.SchemaException.ensure(isInside());
      RSCaretElemPar result=(RSCaretElemPar)value;
      return result;
   }
   public virtual void match()
   {
      if(isParEnd()) {}
      else if(isInside()){}
      else {throw ocean.common.Err.errM(this);}
   }
   public virtual void matchUnpack()
   {
      if(isParEnd()){}
      else if(isInside())
      {
         RSCaretElemPar inside=asInside();
      }
      else {throw ocean.common.Err.errM(this);}
   }
   public override String ToString()
   {
      String result;
      if(isParEnd()) {result="parEnd";}
      else if(isInside()) {result="inside("+asInside() + ")";}
      else {throw schema.runtime.err.SchemaException.err();}
      return result;
   }
   public virtual bool eq(RSCaretParPtr obj)
   {
      if(obj==null) {return false;}
      if(this==obj) {return true;}
      // The payload's Equals defers to RSCaretElemPar.eq, so two inside values are equal when
      // their positions and element pointers match field by field.
      if(variant!=obj.variant||(value==null?obj.value!=null:(obj.value==null||!(value.Equals(obj.value))))) {return false;}
      return true;
   }
   public override bool Equals(Object obj)
   {
      if(obj is RSCaretParPtr&&eq((RSCaretParPtr)obj)) {return true;}
      return false;
   }
   public override int GetHashCode()
   {
      if(hash==0)
      {
         // The seeds are 1601 for parEnd and 1523 for inside. parEnd XORs in TYPE_HASH, and inside
         // XORs in its pair's hash. A zero result is swapped for TYPE_HASH to keep 0 as the
         // "uncomputed" mark.
         int h=variant*(variant - 79)+1601;
         if(value!=null) {h^=(value is String?StringImpl.hashCode((String)value):value.GetHashCode());}
         else
         {
            h^= /* -185468177*/TYPE_HASH;
         }
         this.hash=h!=0?h:/* -185468177*/TYPE_HASH;
      }
      int result=hash;
      return result;
   }
   [JavaFlags(0x408004)]
   [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
   public virtual Object MemberwiseClone()
   {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
   }
   private const int TYPE_HASH = -185468177;
   private /*int*/ int hash;
   /// <summary>
   /// The only parEnd instance, so eq normally settles on the identity check for this case.
   /// </summary>
   private /*constfinal ReportSchema.selAndPtrs.RSCaretParPtr*/ static readonly RSCaretParPtr CONST_PAREND = new RSCaretParPtr(0);
   private /*final int*/ readonly int variant;
   private /*final Object*/ readonly object value;
}
}
