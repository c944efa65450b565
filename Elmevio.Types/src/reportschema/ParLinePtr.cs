/*
 * Pairs an int paragraph position with a non-null ParLineElemPtr into an immutable pointer. create
 * and the two set methods each return a new instance, so a caller changes a pointer by keeping the
 * returned value. Equality compares both parts field by field, and the hash combines them and is
 * cached on first use.
 */
using System;

namespace elmevio.reportschema
{
	
	using StringBuffer = java.lang.StringBuffer;
	
	using SchemaException = schema.runtime.err.SchemaException;
	
	public class ParLinePtr : schema.runtime.datatypes.ImmObject
	{
		// -- BEGIN fields & constructors ----------------------------------
		
		private const int TYPE_HASH = 887820953;
		
		// Fields:
		private int hash;
		private readonly int parPos;
		/// <summary>
		/// Never null for instances made by create or setElemPos, since both of them check it.
		/// </summary>
		private readonly ParLineElemPtr elemPos;
		
		// Constructors:
		private ParLinePtr(int parPos, ParLineElemPtr elemPos)
		{
			this.hash = 0;
			this.parPos = parPos;
			this.elemPos = elemPos;
		}
		// -- END   fields & constructors ----------------------------------
		
		// -- CREATE ---------------------------------------------------------
		public static ParLinePtr create(int parPos, ParLineElemPtr elemPos)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(elemPos != null);
			ParLinePtr result = new ParLinePtr(parPos, elemPos);
			return result;
		}
		
		// -- ACCESS ---------------------------------------------------------
		public virtual int getParPos()
		{
			int result = this.parPos;
			return result;
		}
		
		public virtual ParLineElemPtr getElemPos()
		{
			ParLineElemPtr result = this.elemPos;
			return result;
		}
		
		// -- MODIFY ---------------------------------------------------------
		public virtual ParLinePtr setParPos(int parPos)
		{
			SchemaException.ensure(true);
			// Leaves this instance untouched and copies elemPos into the new one, so callers must
			// use the returned pointer.
			ParLinePtr result = new ParLinePtr(parPos, this.elemPos);
			return result;
		}
		
		public virtual ParLinePtr setElemPos(ParLineElemPtr elemPos)
		{
			SchemaException.ensure(elemPos != null);
			ParLinePtr result = new ParLinePtr(this.parPos, elemPos);
			return result;
		}
		
		// -- COMPARE --------------------------------------------------------
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is ParLinePtr && eq(((ParLinePtr) obj));
			return result;
		}
		
		public virtual bool eq(ParLinePtr obj)
		{
			bool result;
			if (obj == null)
				result = false;
			else if ((System.Object) this == (System.Object) obj)
				result = true;
			else 
				result = (eqParPos(this, obj) && eqElemPos(this, obj));
			return result;
		}
		
		private static bool eqParPos(ParLinePtr o1, ParLinePtr o2)
		{
			int p1 = o1.getParPos();
			int p2 = o2.getParPos();
			bool result = (p1 == p2);
			return result;
		}
		
		private static bool eqElemPos(ParLinePtr o1, ParLinePtr o2)
		{
			ParLineElemPtr p1 = o1.getElemPos();
			ParLineElemPtr p2 = o2.getElemPos();
			// The null branch matters only for a null elemPos, which the factory and setter
			// reject; otherwise the comparison goes through ParLineElemPtr.eq, that is, tag and
			// int.
			bool result = (p1 == null?p2 == null:p1.eq(p2));
			return result;
		}
		
		// -- OUTPUT ---------------------------------------------------------
		public  override System.String ToString()
		{
			StringBuffer result = new StringBuffer();
			result.append("{");
			result.append("parPos=");
			result.append(this.getParPos());
			result.append(", ");
			result.append("elemPos=");
			// The output has the form {parPos=3, elemPos=text(5)}, with the element printed
			// through its own ToString.
			result.append((System.Object) this.getElemPos());
			result.append("}");
			return result.ToString();
		}
		
		// -- HASH -----------------------------------------------------------
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int tmp = TYPE_HASH;
				// Each field is offset by its own constant before the XOR, starting from
				// TYPE_HASH; elemPos is dereferenced on the next line, which relies on it being
				// non-null.
				tmp ^= (this.parPos + 1975059267);
				tmp ^= (this.elemPos.GetHashCode() + 228438261);
				// A result of 0 is swapped for TYPE_HASH because 0 marks an empty cache.
				this.hash = (tmp != 0 ? tmp : TYPE_HASH);
			}
			return this.hash;
		}

        #region Java-Compatibility

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            // The result of ObjectImpl.clone is discarded; the returned copy comes from
            // base.MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        #endregion Java-Compatibility
	}
	
}
