/*
 * Holds a paragraph position and a paragraph element pointer as one immutable pair. The int
 * position is taken as given. The element pointer must be non-null in create and in setParElemPtr.
 * Setters build a new instance, and equality compares the ints directly and the pointers through
 * RSParElemPtr.eq. RSCaretParPtr.mkInside builds one of these to wrap in its inside variant, and
 * the hash mixes both fields and is cached on first use.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
namespace elmevio.reportschema.selAndPtrs {
/*
 * elmevio.reportschema.selAndPtrs.RSCaretElemPar
 *
 * package-info:
 *   namespace = elmevio.reportschema.selAndPtrs
 */


/*Product(struct) data type*/[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSCaretElemPar:
   schema.runtime.datatypes.ImmObject
{
   private RSCaretElemPar(int parPos, RSParElemPtr parElemPtr)
   {
      this.parPos=parPos;
      this.parElemPtr=parElemPtr;
   }
   /// <summary>
   /// parPos may be any int, zero or negative included; only parElemPtr is checked.
   /// </summary>
   public static RSCaretElemPar create(/*int*/int parPos, RSParElemPtr parElemPtr)
   {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(parElemPtr!=null);
      RSCaretElemPar result=new RSCaretElemPar(parPos, parElemPtr);
      return result;
   }
   public virtual /*int*/int getParPos()
   {
      /*int*/int result=this.parPos;
      return result;
   }
   public virtual RSParElemPtr getParElemPtr()
   {
      RSParElemPtr result=this.parElemPtr;
      return result;
   }
   /// <summary>
   /// Returns a copy with the new position and the same element pointer.
   /// </summary>
   public virtual RSCaretElemPar setParPos(/*int*/int parPos)
   {
      schema.runtime.err.SchemaException.ensure(true);
      RSCaretElemPar result=new RSCaretElemPar(parPos, this.parElemPtr);
      return result;
   }
   public virtual RSCaretElemPar setParElemPtr(RSParElemPtr parElemPtr)
   {
      schema.runtime.err.SchemaException.ensure(parElemPtr!=null);
      RSCaretElemPar result=new RSCaretElemPar(this.parPos, parElemPtr);
      return result;
   }
   public override bool Equals(Object obj)
   {
      if(obj is RSCaretElemPar&&eq((RSCaretElemPar)obj)) {return true;}
      return false;
   }
   public virtual bool eq(RSCaretElemPar obj)
   {
      if(obj==null) {return false;}
      if(this==obj) {return true;}
      // Positions are compared first as plain ints, and only when they are equal is the element
      // pointer compared.
      if(!(eqParPos(this, obj))||!(eqParElemPtr(this, obj))) {return false;}
      return true;
   }
   private static bool eqParPos(RSCaretElemPar o1, RSCaretElemPar o2)
   {
      /*int*/int p1=o1.getParPos();
      /*int*/int p2=o2.getParPos();
      bool result=(p1==p2);
      return result;
   }
   private static bool eqParElemPtr(RSCaretElemPar o1, RSCaretElemPar o2)
   {
      RSParElemPtr p1=o1.getParElemPtr();
      RSParElemPtr p2=o2.getParElemPtr();
      bool result=(p1==null?p2==null:(p2!=null&&p1.eq(p2)));
      return result;
   }
   public override String ToString()
   {
      java.lang.StringBuffer sb=new java.lang.StringBuffer();
      sb.append("{");
      sb.append("parPos=");
      // The output looks like "{parPos=4, parElemPtr=...}", with the pointer written in its own
      // string form.
      sb.append(getParPos());
      sb.append(", ");
      sb.append("parElemPtr=");
      sb.append(getParElemPtr());
      sb.append("}");
      String result=sb.ToString();
      return result;
   }
   public override int GetHashCode()
   {
      // TYPE_HASH is XORed with parPos plus one offset and with the element pointer's hash plus
      // another. The pointer is never null here, because create and setParElemPtr reject null. A
      // zero outcome is replaced by TYPE_HASH so 0 can stay the "uncomputed" mark.
      if(hash==0)
      {
         int h= /* 1971559024*/TYPE_HASH;
         h^=parPos+1975059267;
         h^=parElemPtr.GetHashCode()+ -744877490;
         this.hash=h!=0?h:/* 1971559024*/TYPE_HASH;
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
   private const int TYPE_HASH = 1971559024;
   /// <summary>
   /// Cache for GetHashCode; 0 means not yet computed.
   /// </summary>
   private /*int*/ int hash;
   private /*final int*/ readonly int parPos;
   private /*final ReportSchema.selAndPtrs.RSParElemPtr*/ readonly RSParElemPtr parElemPtr;
}
}
