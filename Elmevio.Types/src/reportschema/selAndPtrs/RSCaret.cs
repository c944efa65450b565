/*
 * Pairs a report-content pointer prefix with a caret pointer suffix as one immutable value. create
 * and both setters reject null through ensure. The setters return a fresh RSCaret instead of
 * altering this one, so holders of the original still see the old value. Equality and hashing are
 * structural: eq hands each field to that field type's own eq, and GetHashCode folds both field
 * hashes into a value that is cached after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
namespace elmevio.reportschema.selAndPtrs {
/*
 * elmevio.reportschema.selAndPtrs.RSCaret
 *
 * package-info:
 *   namespace = elmevio.reportschema.selAndPtrs
 */


/*Product(struct) data type*/[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSCaret:
   schema.runtime.datatypes.ImmObject
{
   /// <summary>
   /// Makes no checks itself; every caller in this class has already ensured both arguments are
   /// non-null.
   /// </summary>
   private RSCaret(RSReportContPtr prefix, RSCaretPtr sufix)
   {
      this.prefix=prefix;
      this.sufix=sufix;
   }
   public static RSCaret create(RSReportContPtr prefix, RSCaretPtr sufix)
   {
      schema.runtime.err.SchemaException.ensure(prefix!=null);
      schema.runtime.err.SchemaException.ensure(sufix!=null);
      RSCaret result=new RSCaret(prefix, sufix);
      return result;
   }
   public virtual RSReportContPtr getPrefix()
   {
      RSReportContPtr result=this.prefix;
      return result;
   }
   public virtual RSCaretPtr getSufix()
   {
      RSCaretPtr result=this.sufix;
      return result;
   }
   /// <summary>
   /// Returns a new caret with the given prefix and the current suffix.
   /// </summary>
   public virtual RSCaret setPrefix(RSReportContPtr prefix)
   {
      schema.runtime.err.SchemaException.ensure(prefix!=null);
      RSCaret result=new RSCaret(prefix, this.sufix);
      return result;
   }
   public virtual RSCaret setSufix(RSCaretPtr sufix)
   {
      schema.runtime.err.SchemaException.ensure(sufix!=null);
      RSCaret result=new RSCaret(this.prefix, sufix);
      return result;
   }
   public override bool Equals(Object obj)
   {
      if(obj is RSCaret&&eq((RSCaret)obj)) {return true;}
      return false;
   }
   public virtual bool eq(RSCaret obj)
   {
      if(obj==null) {return false;}
      if(this==obj) {return true;}
      // Both fields must match; a prefix mismatch skips the suffix comparison.
      if(!(eqPrefix(this, obj))||!(eqSufix(this, obj))) {return false;}
      return true;
   }
   private static bool eqPrefix(RSCaret o1, RSCaret o2)
   {
      RSReportContPtr p1=o1.getPrefix();
      RSReportContPtr p2=o2.getPrefix();
      // Tolerates null on either side, although create and the setters never store null.
      bool result=(p1==null?p2==null:(p2!=null&&p1.eq(p2)));
      return result;
   }
   private static bool eqSufix(RSCaret o1, RSCaret o2)
   {
      RSCaretPtr s1=o1.getSufix();
      RSCaretPtr s2=o2.getSufix();
      bool result=(s1==null?s2==null:(s2!=null&&s1.eq(s2)));
      return result;
   }
   public override String ToString()
   {
      java.lang.StringBuffer sb=new java.lang.StringBuffer();
      sb.append("{");
      sb.append("prefix=");
      // The append calls use each pointer's own string form, so nested pointer values print inside
      // the braces.
      sb.append(getPrefix());
      sb.append(", ");
      sb.append("sufix=");
      sb.append(getSufix());
      sb.append("}");
      String result=sb.ToString();
      return result;
   }
   public override int GetHashCode()
   {
      // Starts from TYPE_HASH and XORs in each field's hash, each offset by its own constant.
      // prefix and sufix are dereferenced directly, relying on the null checks in create and the
      // setters. A zero result becomes TYPE_HASH so that 0 keeps meaning "not computed".
      if(hash==0)
      {
         int h= /* -2093011518*/TYPE_HASH;
         h^=prefix.GetHashCode()+1990392802;
         h^=sufix.GetHashCode()+ -1595500765;
         this.hash=h!=0?h:/* -2093011518*/TYPE_HASH;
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
   private const int TYPE_HASH = -2093011518;
   /// <summary>
   /// Filled lazily by GetHashCode; 0 means not yet computed.
   /// </summary>
   private /*int*/ int hash;
   private /*final ReportSchema.selAndPtrs.RSReportContPtr*/ readonly RSReportContPtr prefix;
   private /*final ReportSchema.selAndPtrs.RSCaretPtr*/ readonly RSCaretPtr sufix;
}
}
