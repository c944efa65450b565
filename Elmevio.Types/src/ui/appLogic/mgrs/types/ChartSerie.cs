/*
 * Holds an immutable pair of an integer id and a label, with value equality, a text form and a
 * cached hash. Instances come only from create or from setId and setLabel, which build a new
 * object instead of changing this one, so the label of every instance has passed a null check.
 * Equals routes to eq, which compares id first and label second. GetHashCode mixes the same two
 * fields, so objects that are eq also hash alike.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.ui.appLogic.mgrs.types
{
	using schema.runtime.datatypes;
	
	public class ChartSerie : ImmObject
	{/* Creation of a ChartSerie.
	   */
		private ChartSerie(int id, System.String label)
		{
			// Zero marks the hash as not yet computed; GetHashCode fills it on first use.
			hash = 0;
			this.id = id;
			this.label = label;
		}
		public static ChartSerie create(int id, System.String label)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(label != null);
			ChartSerie result = new ChartSerie(id, label);
			return result;
		}
		public virtual int getId()
		{
			int result = id;
			return result;
		}
		public virtual System.String getLabel()
		{
			System.String result = label;
			return result;
		}
		/// <summary>
		/// Returns a new instance with the given id and the current label; this instance is left
		/// unchanged.
		/// </summary>
		public virtual ChartSerie setId(int id)
		{
			SchemaException.ensure(true);
			ChartSerie result = new ChartSerie(id, label);
			return result;
		}
		public virtual ChartSerie setLabel(System.String label)
		{
			SchemaException.ensure(label != null);
			ChartSerie result = new ChartSerie(id, label);
			return result;
		}
		public override bool Equals(System.Object obj)
		{
			bool result = (obj is ChartSerie && eq((ChartSerie) obj));
			return result;
		}
		// Structure equality on all immutable objects
		public virtual bool eq(ChartSerie obj)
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
				result = (ChartSerie.eqId(this, obj)
					&& ChartSerie.eqLabel(this, obj));
			return result;
		}
		private static bool eqId(ChartSerie o1, ChartSerie o2)
		{
			int id1 = o1.getId();
			int id2 = o2.getId();
			bool result = (id1==id2);
			return result;
		}
		private static bool eqLabel(ChartSerie o1, ChartSerie o2)
		{
			System.String label1 = o1.getLabel();
			System.String label2 = o2.getLabel();
			bool result;
			// create and setLabel reject null, so in practice both labels are set and the result
			// comes from OperationMethods.eq.
			if (label1 == null)
				result = (label2 == null);
			else
				result = (label2 != null
					&& OperationMethods.eq(label1, label2));
			return result;
		}
		//  General ToString
		public override System.String ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("id=");
			buffer.append(getId());
			buffer.append(", ");
			buffer.append("label=");
			buffer.append(getLabel());
			buffer.append("}");
			System.String result = buffer.ToString();
			return result;
		}
		public override int GetHashCode()
		{
			if (hash == 0) {
				int h = TYPE_HASH;
				h = h ^ (id + -1345880469);
				h = h ^ (OperationMethods.hashCode(label) + -1602565212);
				// A mix that comes out as 0 is stored as TYPE_HASH instead, so the zero marker
				// never sticks and the hash is not recomputed on every call.
				hash = h!=0 ? h: TYPE_HASH;
			}
			int result = hash;
			return result;
		}
		//  General CLONE
		public virtual object MemberwiseClone()
		{
			ChartSerie copy = (ChartSerie) base.MemberwiseClone();
			return copy;
		}
		
		private static readonly int TYPE_HASH = -527335330;
		private int hash;
		
		private readonly int id;
		private readonly System.String label;
	}
}
