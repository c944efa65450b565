/*
 * Describes where a caret sits relative to an element: before it (variant 0), after it (variant
 * 1), or in a paragraph (variant 2). Only the paragraph case carries a payload, an RSCaretParPtr.
 * The two positional cases are shared singletons. createPar wraps its argument in a new instance,
 * and the private constructor rejects null. Callers test the variant with the is methods and only
 * then read the payload with asPar, which fails otherwise. Instances are immutable, compare by
 * variant and payload, and cache their hash after the first computation.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
namespace elmevio.reportschema.selAndPtrs {
/*
 * elmevio.reportschema.selAndPtrs.RSCaretElemPtr
 *
 * package-info:
 *   namespace = elmevio.reportschema.selAndPtrs
 */


/*N-ary data type*/[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSCaretElemPtr:
   schema.runtime.datatypes.ImmObject
{
   /// <summary>
   /// Only the two singleton fields call this, leaving value null.
   /// </summary>
   private RSCaretElemPtr(int variant)
   {
      this.variant=variant;
      value=null;
   }
   private RSCaretElemPtr(int variant, object value)
   {
      schema.runtime.err.SchemaException.ensure(value!=null);
      this.variant=variant;
      this.value=value;
   }
   public static RSCaretElemPtr createBeforeElem()
   {
      RSCaretElemPtr result=CONST_BEFOREELEM;
      return result;
   }
   public static RSCaretElemPtr createAfterElem()
   {
      RSCaretElemPtr result=CONST_AFTERELEM;
      return result;
   }
   /// <summary>
   /// A null argument fails the ensure in the two-argument constructor.
   /// </summary>
   public static RSCaretElemPtr createPar(RSCaretParPtr value)
   {
      RSCaretElemPtr obj=new RSCaretElemPtr(2, (object)value);
      return obj;
   }
   public virtual bool isBeforeElem()
   {
      bool result=(variant==0);
      return result;
   }
   public virtual bool isAfterElem()
   {
      bool result=(variant==1);
      return result;
   }
   public virtual bool isPar()
   {
      bool result=(variant==2);
      return result;
   }
   /// <summary>
   /// The ensure stops a caller on the wrong variant from receiving the null payload of a
   /// singleton.
   /// </summary>
   public virtual RSCaretParPtr asPar()
   {
      schema.runtime.err.SchemaException.ensure(isPar());
      RSCaretParPtr result=(RSCaretParPtr)value;
      return result;
   }
   public virtual void match()
   {
      if(isBeforeElem()) {}
      else if(isAfterElem()){}
      else if(isPar()){}
      else {throw ocean.common.Err.errM(this);}
   }
   /// <summary>
   /// Same variant chain as match, except that the paragraph branch also reads its payload through
   /// asPar.
   /// </summary>
   public virtual void matchUnpack()
   {
      if(isBeforeElem()){}
      else if(isAfterElem()){}
      else if(isPar())
      {
         RSCaretParPtr par=asPar();
      }
      else {throw ocean.common.Err.errM(this);}
   }
   public override String ToString()
   {
      String result;
      if(isBeforeElem()) {result="beforeElem";}
      else if(isAfterElem()) {result="afterElem";}
      else if(isPar()) {result="par("+asPar() + ")";}
      else {throw schema.runtime.err.SchemaException.err();}
      return result;
   }
   public virtual bool eq(RSCaretElemPtr obj)
   {
      if(obj==null) {return false;}
      if(this==obj) {return true;}
      // Payloads are compared with Equals, which for an RSCaretParPtr defers to RSCaretParPtr.eq,
      // so nested pointers compare structurally all the way down.
      if(variant!=obj.variant||(value==null?obj.value!=null:(obj.value==null||!(value.Equals(obj.value))))) {return false;}
      return true;
   }
   public override bool Equals(Object obj)
   {
      if(obj is RSCaretElemPtr&&eq((RSCaretElemPtr)obj)) {return true;}
      return false;
   }
   public override int GetHashCode()
   {
      if(hash==0)
      {
         // The seeds are 1601, 1523 and 1447 for variants 0, 1 and 2. The payload-free singletons
         // XOR in TYPE_HASH, and the paragraph case XORs in its payload's hash. A zero result is
         // replaced by TYPE_HASH to keep 0 as the "uncomputed" mark.
         int h=variant*(variant - 79)+1601;
         if(value!=null) {h^=(value is String?StringImpl.hashCode((String)value):value.GetHashCode());}
         else
         {
            h^= /*1971559613*/TYPE_HASH;
         }
         this.hash=h!=0?h:/*1971559613*/TYPE_HASH;
      }
      int result=hash;
      return result;
   }
   [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
   [JavaFlags(0x408004)]
   public virtual Object MemberwiseClone()
   {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
   }
   private const int TYPE_HASH = 1971559613;
   private /*int*/ int hash;
   private /*constfinal ReportSchema.selAndPtrs.RSCaretElemPtr*/ static readonly RSCaretElemPtr CONST_BEFOREELEM = new RSCaretElemPtr(0);
   private /*constfinal ReportSchema.selAndPtrs.RSCaretElemPtr*/ static readonly RSCaretElemPtr CONST_AFTERELEM = new RSCaretElemPtr(1);
   private /*final int*/ readonly int variant;
   private /*final Object*/ readonly object value;
}
}
