/*
 * Immutable list of VCLabel values backed by an ObjectArray. Each change method (add, put, insert,
 * remove, move) wraps the array returned by the matching ObjectArray call in a new VCLabels. add,
 * put and insert first pass the element to SchemaException.ensure. Equality and hashing are left
 * to the backing array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.sybelia.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class VCLabels : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Shared empty list to build from with add or concat.
		/// </summary>
		public static readonly VCLabels EMPTY = new VCLabels();
		
		private readonly ObjectArray arr;
		
		private VCLabels(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public VCLabels() : this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// obj must not be null, because its arr field is read directly. Equals screens out null
		/// through its type test.
		/// </summary>
		public virtual bool eq(VCLabels obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(Object obj)
		{
			return obj is VCLabels && eq((VCLabels)obj);
		}
		
		public virtual int size()
		{
			int num = this.arr.size();
			return num;
		}
		
		public virtual VCLabels add(VCLabel elem)
		{
			
			SchemaException.ensure(elem != null);
			
			VCLabels vclabels = new VCLabels(this.arr.add(elem));
			return vclabels;
		}
		
		public virtual VCLabels put(int i, VCLabel elem)
		{
			
			SchemaException.ensure(elem != null);
			
			VCLabels vclabels = new VCLabels(this.arr.put(i, elem));
			return vclabels;
		}
		
		public virtual VCLabels insert(int pos, VCLabel elem)
		{
			
			SchemaException.ensure(elem != null);
			
			VCLabels vclabels = new VCLabels(this.arr.insert(pos, elem));
			return vclabels;
		}
		
		public virtual VCLabels remove(int index)
		{
			VCLabels vclabels = new VCLabels(this.arr.remove(index));
			return vclabels;
		}
		
		public virtual VCLabels move(int oldpos, int newpos)
		{
			VCLabels vclabels = new VCLabels(this.arr.move(oldpos, newpos));
			return vclabels;
		}
		
		/// <summary>
		/// Adds the labels of obj one by one to the end, making a new instance for each add:
		/// joining 2 labels with 3 gives 5 labels after 3 adds. If obj is empty the loop does not
		/// run and this instance itself is returned.
		/// </summary>
		public virtual VCLabels concat(VCLabels obj)
		{
			VCLabels vclabels = this;
			int i;
			for (i = 0; i < obj.size(); i++)
			{
				vclabels = vclabels.add(obj.get(i));
			}
			return vclabels;
		}
		
		public virtual VCLabel get(int ix)
		{
			VCLabel vclabel = (VCLabel)this.arr.get(ix);
			VCLabel vclabel2 = vclabel;
			return vclabel2;
		}
		
		public virtual int find(VCLabel elem)
		{
			int num = this.arr.find(elem);
			return num;
		}
		
		public override String ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("[");
			int i;
			for (i = 0; i < this.size(); i++)
			{
				stringBuffer.append(get(i));
				// The separator goes only between items: three labels give [a, b, c] and an empty
				// list gives [].
				if (i < size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			String s = stringBuffer.ToString();
			return s;
		}
		
		public override int GetHashCode()
		{
			int num = this.arr.GetHashCode();
			return num;
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
	}
}
