/*
 * Represents a three-way choice identified by a variant number. Variant 0 is a normal case
 * carrying one int, and variants 1 and 2 are first page and last page, which carry nothing. The
 * constructors are private, so the static factories are the only way to build one. The two
 * payload-free cases reuse shared singletons, while each createNormal call boxes its int into a
 * new object. Instances never change, so equality compares variant and payload and the hash is
 * computed once and cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
namespace elmevio.reportschema.selAndPtrs {
/*
 * elmevio.reportschema.selAndPtrs.HeadersPtr
 *
 * package-info:
 *   namespace = elmevio.reportschema.selAndPtrs
 */


/*N-ary data type*/[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class HeadersPtr:
   schema.runtime.datatypes.ImmObject
{
   /// <summary>
   /// Only the two singleton fields call this, so value stays null for variants 1 and 2.
   /// </summary>
   private HeadersPtr(int variant)
   {
      this.variant=variant;
      value=null;
   }
   /// <summary>
   /// A payload variant must carry a non-null value; ensure rejects null before any field is
   /// assigned.
   /// </summary>
   private HeadersPtr(int variant, object value)
   {
      schema.runtime.err.SchemaException.ensure(value!=null);
      this.variant=variant;
      this.value=value;
   }
   /// <summary>
   /// Any int is accepted, zero and negatives included; there is no range check.
   /// </summary>
   public static HeadersPtr createNormal(/*int*/int value)
   {
      HeadersPtr obj=new HeadersPtr(0, (object)new java.lang.Integer(value));
      return obj;
   }
   public static HeadersPtr createFirstPage()
   {
      HeadersPtr obj=CONST_FIRSTPAGE;
      return obj;
   }
   public static HeadersPtr createLastPage()
   {
      HeadersPtr obj=CONST_LASTPAGE;
      return obj;
   }
   public virtual bool isNormal()
   {
      bool result=(variant==0);
      return result;
   }
   /// <summary>
   /// Fails through ensure unless the variant is 0, then unboxes the stored Integer.
   /// </summary>
   public virtual /*int*/int asNormal()
   {
      schema.runtime.err.SchemaException.ensure(isNormal());
      /*int*/int result=((java.lang.Integer)value).intValue();
      return result;
   }
   public virtual bool isFirstPage()
   {
      bool result=(variant==1);
      return result;
   }
   public virtual bool isLastPage()
   {
      bool result=(variant==2);
      return result;
   }
   public virtual void match()
   {
      if(isNormal()) {}
      else if(isFirstPage()){}
      else if(isLastPage()){}
      else {throw ocean.common.Err.errM(this);}
   }
   /// <summary>
   /// Walks the same variant chain as match, but the normal branch also reads its payload through
   /// asNormal.
   /// </summary>
   public virtual void matchUnpack()
   {
      if(isNormal())
      {
         int normal=asNormal();
      }
      else if(isFirstPage()){}
      else if(isLastPage()){}
      else {throw ocean.common.Err.errM(this);}
   }
   /// <summary>
   /// For example, createNormal(3) prints "normal(3)" and the first-page singleton prints
   /// "firstPage".
   /// </summary>
   public override String ToString()
   {
      String result;
      if(isNormal())
      {
         result="normal("+asNormal()+")";
      }
      else if(isFirstPage()) {result="firstPage";}
      else if(isLastPage()) {result="lastPage";}
      else {throw schema.runtime.err.SchemaException.err();}
      return result;
   }
   public virtual bool eq(HeadersPtr obj)
   {
      if(obj==null) {return false;}
      if(this==obj) {return true;}
      // The variants must match first; the payloads are then compared with Equals, and null
      // payloads match only each other.
      if(variant!=obj.variant||(value==null?obj.value!=null:(obj.value==null||!(value.Equals(obj.value))))) {return false;}
      return true;
   }
   public override bool Equals(Object obj)
   {
      if(obj is HeadersPtr&&eq((HeadersPtr)obj)) {return true;}
      return false;
   }
   public override int GetHashCode()
   {
      // A hash of 0 marks "not yet computed". The seed variant*(variant-79)+1601 gives 1601, 1523
      // and 1447 for variants 0, 1 and 2. The payload's hash is XORed into the seed, or TYPE_HASH
      // when there is no payload. A zero result is swapped for TYPE_HASH so the cache keeps its
      // nonzero meaning.
      if(hash==0)
      {
         int h=variant*(variant - 79)+1601;
         if(value!=null) {h^=(value is String?StringImpl.hashCode((String)value):value.GetHashCode());}
         else
         {
            h^= /* -323079768*/TYPE_HASH;
         }
         this.hash=h!=0?h:/* -323079768*/TYPE_HASH;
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
   private const int TYPE_HASH = -323079768;
   private /*int*/ int hash;
   /// <summary>
   /// Shared instance, so eq usually settles on the identity check for this case.
   /// </summary>
   private /*constfinal ReportSchema.selAndPtrs.HeadersPtr*/ static readonly HeadersPtr CONST_FIRSTPAGE = new HeadersPtr(1);
   private /*constfinal ReportSchema.selAndPtrs.HeadersPtr*/ static readonly HeadersPtr CONST_LASTPAGE = new HeadersPtr(2);
   private /*final int*/ readonly int variant;
   private /*final Object*/ readonly object value;
}
}
