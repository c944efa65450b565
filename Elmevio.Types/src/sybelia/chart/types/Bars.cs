/*
 * Wraps an ObjectArray of BarWithDepth elements behind a list-like interface. Every change returns
 * a new Bars around the array that the matching ObjectArray call returns. add, put and insert pass
 * a non-null test on the element to ensure, while remove and move pass indexes straight through.
 */
namespace elmevio.sybelia.chart.types
{
	//Title Bars
	public class Bars : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Reads obj.arr directly, so obj must not be null. Equals screens null out through its
		/// type test.
		/// </summary>
		virtual public bool eq(Bars obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is Bars && eq((Bars)obj);
		}

		virtual public int size()
		{
			return arr.size();
		}
			
		virtual public Bars add(BarWithDepth elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new Bars(arr.add(elem));
		}

		virtual public Bars put(int i, BarWithDepth elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new Bars(arr.put(i, elem));
		}
		
		virtual public Bars insert(int pos, BarWithDepth elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new Bars(arr.insert(pos, elem));
		}


		virtual public Bars remove(int index)
		{
			return new Bars(arr.remove(index));
		}

		virtual public Bars move(int oldpos, int newpos)
		{
			return new Bars(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Hands each element of obj, from index 0 up, to add, so one intermediate Bars is built
		/// per element. An empty obj returns this itself.
		/// </summary>
		virtual public Bars concat(Bars obj)
		{
			Bars result = this;
			for (int i = 0; i < obj.size(); i ++)
				result = result.add(obj.get(i));
			return result;
		}

		virtual public BarWithDepth get(int ix)
		{
			return ((BarWithDepth)(arr.get(ix)));
		}

		virtual public int find(BarWithDepth elem)
		{
			return arr.find(elem);
		}
		/// <summary>
		/// An empty list prints [], and the separator is skipped after the last element.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < size(); i ++)
			{
				buf.Append(get(i));
				if (i < size() - 1)
					buf.Append(", ");
			}
			buf.Append("]");
			return buf.ToString();
		}
		public static readonly Bars EMPTY = new Bars();
		public Bars():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();

		}
		virtual public System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			
			return base.MemberwiseClone();
		}
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private Bars(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
	}
}
