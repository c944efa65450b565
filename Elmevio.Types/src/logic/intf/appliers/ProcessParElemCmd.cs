using System;

namespace elmevio.logic.intf.appliers
{
	using System;
	using StringBuffer = java.lang.StringBuffer;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using elmevio.logic.intf.types;
	
	/// <summary> A Record-based type definition for 'ProcessParElemCmd'.<p>
	/// 
	/// This class has entirely private constructors. 
	/// Instances of this class can only be created via 
	/// calls to the <tt>create(..)</tt> method!
	/// </summary>
	///
	/// <seealso cref='ProcessParElemCmd.create(ParElem)'/>

public class ProcessParElemCmd : ImmObject
	{
		/// <summary>Member variable and method for gaining fast equals() and hashCode() </summary>	
		static private readonly int TYPE_HASH = 795867897;
		private int hash = 0;
		
		private readonly ParElem elem;
		
		/// <summary>Constructor of a new ProcessParElemCmd instance.
		/// To create a new instance, the create method should be used! </summary>
		///
		/// <seealso cref='ProcessParElemCmd.create(ParElem)'/>	
		///
		private ProcessParElemCmd(ParElem elem)
		{
			this.elem = elem;
		}
		
		/// <summary>Factory method for a new ProcessParElemCmd instance.</summary>		
		///
		/// <param name='elem'> a value of type 'ParElem' </param>		
		///
		public static ProcessParElemCmd create(ParElem elem)
		{
			// elem must be non-null here and in setElem. GetHashCode relies on this when it calls
			// elem.GetHashCode directly.
			SchemaException.ensure(elem != null);
			return new ProcessParElemCmd(elem);
		}
		
		
		/// <summary>Reader method for the 'elem' field of this Record.</summary>
		///
		public virtual ParElem getElem()
		{
			return elem;
		}
		
		
		
		/// <summary>Wither method for the 'elem' field of this Record.</summary>
		///
		public virtual ProcessParElemCmd setElem(ParElem elem)
		{
			SchemaException.ensure(elem != null);
			return new ProcessParElemCmd(elem);
		}
		
		
		/// <seealso cref='Object.Equals(object)'/>
		public override bool Equals(Object obj)
		{
			return obj is ProcessParElemCmd && eq((ProcessParElemCmd) obj);
		}
		/// <seealso cref='ImmObject.eq(ImmObject)'/>
		public virtual bool eq(ProcessParElemCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqElem(this, obj);
		}
		
		private static bool eqElem(ProcessParElemCmd o1, ProcessParElemCmd o2)
		{
			ParElem x1 = o1.getElem();
			ParElem x2 = o2.getElem();
			// With the non-null rule in place, only ParElem.eq decides.
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}
		
		/// <seealso cref='Object.ToString()'/>
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("elem").append("=").append(getElem());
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
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The sum can exceed int range; under the default unchecked context it wraps
				// before the XOR.
				h ^= elem.GetHashCode() + - 606082849;
				// Zero stays reserved as the "not computed" marker. Two threads on a first call
				// may both compute, and both store the same value as long as elem's hash code is
				// stable.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
	}
}
