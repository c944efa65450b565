/*
 * Wraps a single integer style number in an immutable value with structural equality, a text form
 * such as {styleNr=3} and a lazily cached hash. create and setStyleNr accept any int and return a
 * new instance, and eq compares only the number.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.ui.appLogic.mgrs.types
{
	using schema.runtime.datatypes;
	
	public class ChartStylePtr : ImmObject
	{/* Creation of a ChartStylePtr.
	   */
		private ChartStylePtr(int styleNr)
		{
			// Zero marks the hash as not yet computed.
			hash = 0;
			this.styleNr = styleNr;
		}
		public static ChartStylePtr create(int styleNr)
		{
			SchemaException.ensure(true);
			ChartStylePtr result = new ChartStylePtr(styleNr);
			return result;
		}
		public virtual int getStyleNr()
		{
			int result = styleNr;
			return result;
		}
		public virtual ChartStylePtr setStyleNr(int styleNr)
		{
			SchemaException.ensure(true);
			ChartStylePtr result = new ChartStylePtr(styleNr);
			return result;
		}
		public override bool Equals(System.Object obj)
		{
			bool result = (obj is ChartStylePtr && eq((ChartStylePtr) obj));
			return result;
		}
		// Structure equality on all immutable objects
		public virtual bool eq(ChartStylePtr obj)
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
				result = (ChartStylePtr.eqStyleNr(this, obj));
			return result;
		}
		private static bool eqStyleNr(ChartStylePtr o1, ChartStylePtr o2)
		{
			int styleNr1 = o1.getStyleNr();
			int styleNr2 = o2.getStyleNr();
			bool result = (styleNr1==styleNr2);
			return result;
		}
		//  General ToString
		public override System.String ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("styleNr=");
			buffer.append(getStyleNr());
			buffer.append("}");
			System.String result = buffer.ToString();
			return result;
		}
		public override int GetHashCode()
		{
			if (hash == 0) {
				int h = TYPE_HASH;
				// The number is offset by a fixed constant and XORed into TYPE_HASH, so equal
				// styleNr values always give equal hashes.
				h = h ^ (styleNr + 16080901);
				// If the XOR yields 0, TYPE_HASH is stored instead, so the zero marker above keeps
				// meaning not computed.
				hash = h!=0 ? h: TYPE_HASH;
			}
			int result = hash;
			return result;
		}
		//  General CLONE
		public virtual object MemberwiseClone()
		{
			// Shallow copy via base.MemberwiseClone; the styleNr and any cached hash carry over to
			// the copy.
			ChartStylePtr copy = (ChartStylePtr) base.MemberwiseClone();
			return copy;
		}
		
		private static readonly int TYPE_HASH = 1774461275;
		private int hash;
		
		private readonly int styleNr;
	}
}
