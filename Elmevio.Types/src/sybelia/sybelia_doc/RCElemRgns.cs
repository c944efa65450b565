using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.err;
using ocean.common;





using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace elmevio.sybelia.sybelia_doc
{
	/// <summary>
	/// Immutable list of RCElemRgn. add returns a new list and leaves this one unchanged.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RCElemRgns : ImmObject
	{
		public static readonly RCElemRgns EMPTY = new RCElemRgns();
		public RCElemRgns() : this(ListObjectArray.ZERO)
		{
		}

		public virtual bool eq(RCElemRgns obj)
		{
			bool OceanTmpVar__109;
			if ((!((obj == null))))
			{
				if ((!(System.Object.ReferenceEquals(this, obj))))
				{
					// A null argument gives false and the same reference gives true before the
					// arrays are compared.
					OceanTmpVar__109 = this.arr.Equals(obj.arr);
				}
				else
					OceanTmpVar__109 = true;
			}
			else
				OceanTmpVar__109 = false;
			return OceanTmpVar__109;
		}

		public override bool Equals(Object obj)
		{
			bool OceanTmpVar__110 = ((obj is RCElemRgns) && this.eq(((RCElemRgns)(obj))));
			return OceanTmpVar__110;
		}

		public virtual int size()
		{
			int OceanTmpVar__113 = this.arr.size();
			return OceanTmpVar__113;
		}

		public virtual RCElemRgns add(RCElemRgn elem)
		{
			// Null elements are rejected, so get never yields null for lists built through add.
			SchemaException.ensure(!(elem == null));
			RCElemRgns OceanTmpVar__116 = new RCElemRgns(this.arr.add(elem));
			return OceanTmpVar__116;
		}

		public virtual RCElemRgn get(int ix)
		{
			RCElemRgn OceanTmpVar__120 = ((RCElemRgn)(this.arr.get(ix)));
			RCElemRgn OceanTmpVar__119 = OceanTmpVar__120;
			return OceanTmpVar__119;
		}

		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append(("["));
			for (int i = 0;((i) < (this.size()));(i)++)
			{
				{
					sb.append(this.get(i));
					// The separator goes only between elements. One region prints as [r] and none
					// as [].
					if (((i) < ((((this.size()) - (1)))))){
						sb.append((", "));
					}
				}
			}
			sb.append(("]"));
			String OceanTmpVar__121 = sb.ToString();
			return OceanTmpVar__121;
		}

		public override int GetHashCode()
		{
			// The hash is taken from the same array that eq compares, so equal lists hash alike.
			int OceanTmpVar__123 = this.arr.GetHashCode();
			return OceanTmpVar__123;
		}

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object OceanTmpVar__125 = (base.MemberwiseClone());
			return OceanTmpVar__125;
		}

		private readonly ListObjectArray arr;
		private RCElemRgns(ListObjectArray arr)
		{
			this.arr = arr;
		}
	}
}
