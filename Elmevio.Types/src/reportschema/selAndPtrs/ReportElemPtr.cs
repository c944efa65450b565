/*
 * Selects a region of a report. The main content (variant 0) is a shared singleton with no
 * payload. A footer (variant 1) and a header (variant 2) both carry a HeadersPtr. Since footer and
 * header share a payload type, only the variant tells them apart, so a header and a footer over
 * equal HeadersPtr values are unequal. Callers test with the is methods and then read through
 * asFooter or asHeader, each guarded by ensure. Instances are immutable, equal by variant and
 * payload, and cache their hash.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
namespace elmevio.reportschema.selAndPtrs {
/*
 * elmevio.reportschema.selAndPtrs.ReportElemPtr
 *
 * package-info:
 *   namespace = elmevio.reportschema.selAndPtrs
 */


/*N-ary data type*/[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ReportElemPtr:
   schema.runtime.datatypes.ImmObject
{
   private ReportElemPtr(int variant)
   {
      this.variant=variant;
      value=null;
   }
   private ReportElemPtr(int variant, object value)
   {
      schema.runtime.err.SchemaException.ensure(value!=null);
      this.variant=variant;
      this.value=value;
   }
   public static ReportElemPtr createMainContent()
   {
      ReportElemPtr obj=CONST_MAINCONTENT;
      return obj;
   }
   /// <summary>
   /// A null HeadersPtr fails the ensure in the two-argument constructor; createHeader behaves the
   /// same way.
   /// </summary>
   public static ReportElemPtr createFooter(HeadersPtr value)
   {
      ReportElemPtr obj=new ReportElemPtr(1, (object)value);
      return obj;
   }
   public static ReportElemPtr createHeader(HeadersPtr value)
   {
      ReportElemPtr obj=new ReportElemPtr(2, (object)value);
      return obj;
   }
   public virtual bool isMainContent()
   {
      bool result=(variant==0);
      return result;
   }
   public virtual bool isFooter()
   {
      bool result=(variant==1);
      return result;
   }
   /// <summary>
   /// The guard matters because a header holds the same payload type, so without ensure a header's
   /// value would come back as a footer unnoticed.
   /// </summary>
   public virtual HeadersPtr asFooter()
   {
      schema.runtime.err.SchemaException.ensure(isFooter());
      HeadersPtr result=(HeadersPtr)value;
      return result;
   }
   public virtual bool isHeader()
   {
      bool result=(variant==2);
      return result;
   }
   public virtual HeadersPtr asHeader()
   {
      schema.runtime.err.SchemaException.ensure(isHeader());
      HeadersPtr result=(HeadersPtr)value;
      return result;
   }
   public virtual void match()
   {
      if(isMainContent()) {}
      else if(isFooter()){}
      else if(isHeader()){}
      else {throw ocean.common.Err.errM(this);}
   }
   /// <summary>
   /// Same variant chain as match, but the footer and header branches also read their payloads
   /// through the guarded accessors.
   /// </summary>
   public virtual void matchUnpack()
   {
      if(isMainContent()){}
      else if(isFooter())
      {
         HeadersPtr footer=asFooter();
      }
      else if(isHeader())
      {
         HeadersPtr header=asHeader();
      }
      else {throw ocean.common.Err.errM(this);}
   }
   public override String ToString()
   {
      String result;
      if(isMainContent()) {result="mainContent";}
      else if(isFooter()) {result="footer("+asFooter() + ")";}
      else if(isHeader()) {result="header("+asHeader() + ")";}
      else {throw schema.runtime.err.SchemaException.err();}
      return result;
   }
   public virtual bool eq(ReportElemPtr obj)
   {
      if(obj==null) {return false;}
      if(this==obj) {return true;}
      // Payloads are compared through HeadersPtr.Equals, which defers to HeadersPtr.eq, so two
      // separately built footers are equal whenever their HeadersPtr values are.
      if(variant!=obj.variant||(value==null?obj.value!=null:(obj.value==null||!(value.Equals(obj.value))))) {return false;}
      return true;
   }
   public override bool Equals(Object obj)
   {
      if(obj is ReportElemPtr&&eq((ReportElemPtr)obj)) {return true;}
      return false;
   }
   public override int GetHashCode()
   {
      if(hash==0)
      {
         // The seeds are 1601, 1523 and 1447 for variants 0, 1 and 2. mainContent XORs in
         // TYPE_HASH. A footer and a header over the same HeadersPtr XOR in the same payload hash,
         // so their hashes differ only through the seeds 1523 and 1447. A zero result becomes
         // TYPE_HASH so the cache keeps its meaning.
         int h=variant*(variant - 79)+1601;
         if(value!=null) {h^=(value is String?StringImpl.hashCode((String)value):value.GetHashCode());}
         else
         {
            h^= /* -1752055573*/TYPE_HASH;
         }
         this.hash=h!=0?h:/* -1752055573*/TYPE_HASH;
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
   private const int TYPE_HASH = -1752055573;
   private /*int*/ int hash;
   /// <summary>
   /// Shared mainContent instance, which both createMainContent and the identity check in eq rely
   /// on.
   /// </summary>
   private /*constfinal ReportSchema.selAndPtrs.ReportElemPtr*/ static readonly ReportElemPtr CONST_MAINCONTENT = new ReportElemPtr(0);
   private /*final int*/ readonly int variant;
   private /*final Object*/ readonly object value;
}
}
