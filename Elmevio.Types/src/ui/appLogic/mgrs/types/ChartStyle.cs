/*
 * Pairs a non-null name with a non-null ChartDesc into an immutable value. create validates both
 * arguments and each setter validates the one it replaces, then returns a new ChartStyle built by
 * the private constructor with the other field carried over. Equality compares name through
 * OperationMethods.eq and desc through ChartDesc.eq, stopping at the first mismatch. GetHashCode
 * combines the same two fields into a hash that it caches after the first call.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.ui.appLogic.mgrs.types
{
	using schema.runtime.datatypes;
	
	public class ChartStyle : ImmObject
	{/* Creation of a ChartStyle .
		 */
		private ChartStyle(System.String name, elmevio.reportschema.document.ChartDesc desc)
		{
			// Zero is the marker for a hash not yet computed.
			hash = 0;
			this.name = name;
			this.desc = desc;
		}
		public static ChartStyle create(System.String name, elmevio.reportschema.document.ChartDesc desc)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(desc != null);
			ChartStyle result = new ChartStyle(name, desc);
			return result;
		}
		public virtual System.String getName()
		{
			System.String result = name;
			return result;
		}
		public virtual elmevio.reportschema.document.ChartDesc getDesc()
		{
			elmevio.reportschema.document.ChartDesc result = desc;
			return result;
		}
		public virtual ChartStyle setName(System.String name)
		{
			SchemaException.ensure(name != null);
			ChartStyle result = new ChartStyle(name, desc);
			return result;
		}
		/// <summary>
		/// Returns a copy with only desc replaced; the name is kept, so name and description can be
		/// changed independently.
		/// </summary>
		public virtual ChartStyle setDesc(elmevio.reportschema.document.ChartDesc desc)
		{
			SchemaException.ensure(desc != null);
			ChartStyle result = new ChartStyle(name, desc);
			return result;
		}
		public override bool Equals(System.Object obj)
		{
			bool result = (obj is ChartStyle && eq((ChartStyle) obj));
			return result;
		}
		// Structure equality on all immutable objects
		public virtual bool eq(ChartStyle obj)
		{
			// obj is constant - no postconditions
			bool result;
			// The object instance itself
			// All members are equal
			if (obj == null)
				result = false;
			else if (this == obj)
				result = true;
			else
				result = (ChartStyle.eqName(this, obj)
					&& ChartStyle.eqDesc(this, obj));
			return result;
		}
		private static bool eqName(ChartStyle o1, ChartStyle o2)
		{
			System.String name1 = o1.getName();
			System.String name2 = o2.getName();
			bool result;
			if (name1 == null)
				result = (name2 == null);
			else
				result = (name2 != null
					&& OperationMethods.eq(name1, name2));
			return result;
		}
		private static bool eqDesc(ChartStyle o1, ChartStyle o2)
		{
			elmevio.reportschema.document.ChartDesc desc1 = o1.getDesc();
			elmevio.reportschema.document.ChartDesc desc2 = o2.getDesc();
			bool result;
			// Both descs are non-null for any instance built by create or the setters, so this
			// resolves to desc1.eq(desc2).
			if (desc1 == null)
				result = (desc2 == null);
			else
				result = (desc2 != null
					&& desc1.eq(desc2));
			return result;
		}
		//  General ToString
		public override System.String ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("name=");
			buffer.append(getName());
			buffer.append(", ");
			buffer.append("desc=");
			buffer.append(getDesc());
			buffer.append("}");
			System.String result = buffer.ToString();
			return result;
		}
		public override int GetHashCode()
		{
			if (hash == 0) {
				int h = TYPE_HASH;
				// The name goes through OperationMethods.hashCode while desc uses its own
				// GetHashCode; each term is shifted by a fixed constant before the XOR.
				h = h ^ (OperationMethods.hashCode(name) + -605825061);
				h = h ^ (desc.GetHashCode() + -606118943);
				// A zero result is swapped for TYPE_HASH so it cannot be mistaken for the
				// not-yet-computed marker.
				hash = h!=0 ? h: TYPE_HASH;
			}
			int result = hash;
			return result;
		}
		//  General CLONE
		public virtual object MemberwiseClone()
		{
			ChartStyle copy = (ChartStyle) base.MemberwiseClone();
			return copy;
		}
		
		private static readonly int TYPE_HASH = -526881645;
		private int hash;
		
		private readonly System.String name;
		private readonly elmevio.reportschema.document.ChartDesc desc;
	}
}
