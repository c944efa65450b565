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
	/// Immutable list of PosToken. add returns a new list and never changes this one.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PosTokens : ImmObject
	{
		public static readonly PosTokens EMPTY = new PosTokens();
		public PosTokens() : this(ListObjectArray.ZERO)
		{
		}

		public virtual bool eq(PosTokens obj)
		{
			bool OceanTmpVar__43;
			if ((!((obj == null))))
			{
				if ((!(System.Object.ReferenceEquals(this, obj))))
				{
					// Identical references skip the element comparison. Otherwise equality is
					// whatever ListObjectArray.Equals decides.
					OceanTmpVar__43 = this.arr.Equals(obj.arr);
				}
				else
					OceanTmpVar__43 = true;
			}
			else
				OceanTmpVar__43 = false;
			return OceanTmpVar__43;
		}

		public override bool Equals(Object obj)
		{
			bool OceanTmpVar__44 = ((obj is PosTokens) && this.eq(((PosTokens)(obj))));
			return OceanTmpVar__44;
		}

		public virtual int size()
		{
			int OceanTmpVar__47 = this.arr.size();
			return OceanTmpVar__47;
		}

		public virtual PosTokens add(PosToken elem)
		{
			// Null elements are rejected, so get never yields null for a list built through add.
			SchemaException.ensure(!(elem == null));
			PosTokens OceanTmpVar__50 = new PosTokens(this.arr.add(elem));
			return OceanTmpVar__50;
		}

		public virtual PosToken get(int ix)
		{
			PosToken OceanTmpVar__54 = ((PosToken)(this.arr.get(ix)));
			PosToken OceanTmpVar__53 = OceanTmpVar__54;
			return OceanTmpVar__53;
		}

		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append(("["));
			for (int i = 0;((i) < (this.size()));(i)++)
			{
				{
					sb.append(this.get(i));
					// The separator goes only between elements. Two tokens print as [a, b] and an
					// empty list as [].
					if (((i) < ((((this.size()) - (1)))))){
						sb.append((", "));
					}
				}
			}
			sb.append(("]"));
			String OceanTmpVar__55 = sb.ToString();
			return OceanTmpVar__55;
		}

		public override int GetHashCode()
		{
			// The hash comes from the same array that eq compares, so equal lists get equal
			// hashes.
			int OceanTmpVar__57 = this.arr.GetHashCode();
			return OceanTmpVar__57;
		}

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object OceanTmpVar__59 = (base.MemberwiseClone());
			return OceanTmpVar__59;
		}

		private readonly ListObjectArray arr;
		private PosTokens(ListObjectArray arr)
		{
			this.arr = arr;
		}
	}
}
