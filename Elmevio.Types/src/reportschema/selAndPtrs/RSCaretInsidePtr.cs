/*
 * Pairs an int position with an RSCaretElemPtr as one immutable value. create and setElemPtr
 * insist on a non-null element pointer, while the position goes unchecked. Each setter returns a
 * new instance and leaves the original intact. Equality compares the position as an int and the
 * element pointer through RSCaretElemPtr.eq, and the hash folds both in and is cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
namespace elmevio.reportschema.selAndPtrs {
/*
 * elmevio.reportschema.selAndPtrs.RSCaretInsidePtr
 *
 * package-info:
 *   namespace = elmevio.reportschema.selAndPtrs
 */


/*Product(struct) data type*/[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSCaretInsidePtr:
   schema.runtime.datatypes.ImmObject
{
   private RSCaretInsidePtr(int pos, RSCaretElemPtr elemPtr)
   {
      this.pos=pos;
      this.elemPtr=elemPtr;
   }
   /// <summary>
   /// pos is accepted as is, zero and negative values included.
   /// </summary>
   public static RSCaretInsidePtr create(/*int*/int pos, RSCaretElemPtr elemPtr)
   {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(elemPtr!=null);
      RSCaretInsidePtr result=new RSCaretInsidePtr(pos, elemPtr);
      return result;
   }
   public virtual /*int*/int getPos()
   {
      /*int*/int result=this.pos;
      return result;
   }
   public virtual RSCaretElemPtr getElemPtr()
   {
      RSCaretElemPtr result=this.elemPtr;
      return result;
   }
   public virtual RSCaretInsidePtr setPos(/*int*/int pos)
   {
      schema.runtime.err.SchemaException.ensure(true);
      RSCaretInsidePtr result=new RSCaretInsidePtr(pos, this.elemPtr);
      return result;
   }
   /// <summary>
   /// The null check is needed here because GetHashCode dereferences elemPtr without testing it.
   /// </summary>
   public virtual RSCaretInsidePtr setElemPtr(RSCaretElemPtr elemPtr)
   {
      schema.runtime.err.SchemaException.ensure(elemPtr!=null);
      RSCaretInsidePtr result=new RSCaretInsidePtr(this.pos, elemPtr);
      return result;
   }
   public override bool Equals(Object obj)
   {
      if(obj is RSCaretInsidePtr&&eq((RSCaretInsidePtr)obj)) {return true;}
      return false;
   }
   public virtual bool eq(RSCaretInsidePtr obj)
   {
      if(obj==null) {return false;}
      if(this==obj) {return true;}
      // The position is checked first, so the element comparison runs only for equal positions.
      if(!(eqPos(this, obj))||!(eqElemPtr(this, obj))) {return false;}
      return true;
   }
   private static bool eqPos(RSCaretInsidePtr o1, RSCaretInsidePtr o2)
   {
      /*int*/int p1=o1.getPos();
      /*int*/int p2=o2.getPos();
      bool result=(p1==p2);
      return result;
   }
   private static bool eqElemPtr(RSCaretInsidePtr o1, RSCaretInsidePtr o2)
   {
      RSCaretElemPtr p1=o1.getElemPtr();
      RSCaretElemPtr p2=o2.getElemPtr();
      bool result=(p1==null?p2==null:(p2!=null&&p1.eq(p2)));
      return result;
   }
   /// <summary>
   /// For example, pos 2 with createBeforeElem() prints "{pos=2, elemPtr=beforeElem}".
   /// </summary>
   public override String ToString()
   {
      java.lang.StringBuffer sb=new java.lang.StringBuffer();
      sb.append("{");
      sb.append("pos=");
      sb.append(getPos());
      sb.append(", ");
      sb.append("elemPtr=");
      sb.append(getElemPtr());
      sb.append("}");
      String result=sb.ToString();
      return result;
   }
   public override int GetHashCode()
   {
      // Computes TYPE_HASH XOR (pos + 1227385604) XOR (elemPtr's hash + 228438415). A zero result
      // becomes TYPE_HASH so the cached field never returns to its "uncomputed" value.
      if(hash==0)
      {
         int h= /*582608304*/TYPE_HASH;
         h^=pos+1227385604;
         h^=elemPtr.GetHashCode()+228438415;
         this.hash=h!=0?h:/*582608304*/TYPE_HASH;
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
   private const int TYPE_HASH = 582608304;
   /// <summary>
   /// Filled lazily by GetHashCode; 0 means not yet computed.
   /// </summary>
   private /*int*/ int hash;
   private /*final int*/ readonly int pos;
   private /*final ReportSchema.selAndPtrs.RSCaretElemPtr*/ readonly RSCaretElemPtr elemPtr;
}
}
