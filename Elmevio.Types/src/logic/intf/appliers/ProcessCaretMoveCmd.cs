using System;

namespace elmevio.logic.intf.appliers
{
	using System;
	using StringBuffer = java.lang.StringBuffer;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using elmevio.logic.intf.types;
	
	/// <summary> A Record-based type definition for 'ProcessCaretMoveCmd'.<p>
	/// 
	/// This class has entirely private constructors. 
	/// Instances of this class can only be created via 
	/// calls to the <tt>create(..)</tt> method!
	/// </summary>
	///
	/// <seealso cref='ProcessCaretMoveCmd.create(CaretMove)'/>

public class ProcessCaretMoveCmd : ImmObject
	{
		/// <summary>Member variable and method for gaining fast equals() and hashCode() </summary>	
		static private readonly int TYPE_HASH = -2020752747;
		private int hash = 0;
		
		private readonly CaretMove cm;
		
		/// <summary>Constructor of a new ProcessCaretMoveCmd instance.
		/// To create a new instance, the create method should be used! </summary>
		///
		/// <seealso cref='ProcessCaretMoveCmd.create(CaretMove)'/>	
		///
		private ProcessCaretMoveCmd(CaretMove cm)
		{
			this.cm = cm;
		}
		
		/// <summary>Factory method for a new ProcessCaretMoveCmd instance.</summary>		
		///
		/// <param name='cm'> a value of type 'CaretMove' </param>		
		///
		public static ProcessCaretMoveCmd create(CaretMove cm)
		{
			// cm must be non-null. setCm repeats the check, so getCm never returns null and
			// GetHashCode can call cm.GetHashCode without a guard.
			SchemaException.ensure(cm != null);
			return new ProcessCaretMoveCmd(cm);
		}
		
		
		/// <summary>Reader method for the 'cm' field of this Record.</summary>
		///
		public virtual CaretMove getCm()
		{
			return cm;
		}
		
		
		
		/// <summary>Wither method for the 'cm' field of this Record.</summary>
		///
		public virtual ProcessCaretMoveCmd setCm(CaretMove cm)
		{
			SchemaException.ensure(cm != null);
			// The only field is replaced, so this gives the same result as create(cm).
			return new ProcessCaretMoveCmd(cm);
		}
		
		
		/// <seealso cref='Object.Equals(object)'/>
		public override bool Equals(Object obj)
		{
			return obj is ProcessCaretMoveCmd && eq((ProcessCaretMoveCmd) obj);
		}
		/// <seealso cref='ImmObject.eq(ImmObject)'/>
		public virtual bool eq(ProcessCaretMoveCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqCm(this, obj);
		}
		
		private static bool eqCm(ProcessCaretMoveCmd o1, ProcessCaretMoveCmd o2)
		{
			CaretMove x1 = o1.getCm();
			CaretMove x2 = o2.getCm();
			// Since every path into the constructor checks cm, only CaretMove.eq decides here.
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}
		
		/// <seealso cref='Object.ToString()'/>
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("cm").append("=").append(getCm());
			buf.append("}");
			return buf.ToString();
		}
		
		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <seealso cref='Object.GetHashCode()'/>
		public override int GetHashCode()
		{
			// Zero marks "not yet computed". Caching is possible because the record never changes
			// after construction.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= cm.GetHashCode() + - 1345880646;
				// A computed value of 0 is stored as TYPE_HASH so that the cache is not recomputed
				// on every call.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
	}
}
