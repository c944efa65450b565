/*
 * Pairs two integer indices, firstElemIx and lastElemIx, with a required LinkData in an object
 * whose fields cannot change once built. Instances come from create or from the set methods, each
 * of which builds a fresh object through the private constructor and leaves the receiver as it
 * was. eq compares the three fields one by one and hands the LinkData comparison to LinkData.eq.
 * GetHashCode combines the same three fields on first request and caches the result in the one
 * mutable field.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links.types
{
	/// <summary>Instancias imutáveis do tipo de dados.
	/// Quando precisarem de ser modificadas, será entregue uma nova instância. </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ElemsLink : ImmObject
	{
		private const int TYPE_HASH = 1757358270;

		/// <summary>
		/// Cache for GetHashCode; zero means not yet computed, which is why a computed zero is
		/// replaced before it is stored.
		/// </summary>
		private int hash;

		private readonly int firstElemIx;
		private readonly int lastElemIx;
		private readonly LinkData data;

		private ElemsLink(int firstElemIx, int lastElemIx, LinkData data)
		{
			hash = 0;

			this.firstElemIx = firstElemIx;
			this.lastElemIx = lastElemIx;
			this.data = data;
		}

		/// <summary>
		/// Public factory; the two indices are stored as given, and only data is tested with
		/// ensure(data != null).
		/// </summary>
		public static ElemsLink create(int firstElemIx, int lastElemIx, LinkData data)
		{
			SchemaException.ensure(1 != 0);
			SchemaException.ensure(1 != 0);
			SchemaException.ensure(data != null);

			ElemsLink obj = new ElemsLink(firstElemIx, lastElemIx, data);

			return obj;
		}

		public virtual int getFirstElemIx()
		{
			int result = firstElemIx;
			return result;
		}
		public virtual int getLastElemIx()
		{
			int result = lastElemIx;
			return result;
		}
		public virtual LinkData getData()
		{
			LinkData result = data;
			return result;
		}

		/// <summary>
		/// Returns a new instance that differs only in firstElemIx; the parameter shadows the
		/// field, so the constructor receives the new first index with the existing last index and
		/// data.
		/// </summary>
		public virtual ElemsLink setFirstElemIx(int firstElemIx)
		{
			SchemaException.ensure(1 != 0);

			ElemsLink obj = new ElemsLink(firstElemIx, lastElemIx, data);

			return obj;
		}
		public virtual ElemsLink setLastElemIx(int lastElemIx)
		{
			SchemaException.ensure(1 != 0);

			ElemsLink obj = new ElemsLink(firstElemIx, lastElemIx, data);

			return obj;
		}
		/// <summary>
		/// Repeats the non-null check from create; the other paths into the private constructor
		/// pass on the receiver's data, which was tested when that object was built.
		/// </summary>
		public virtual ElemsLink setData(LinkData data)
		{
			SchemaException.ensure(data != null);

			ElemsLink obj = new ElemsLink(firstElemIx, lastElemIx, data);

			return obj;
		}

		public override bool Equals(object obj)
		{
			bool result = (obj is ElemsLink && eq((ElemsLink)obj) ? 1 : 0) != 0;
			return result;
		}
		/// <summary>
		/// Null gives false and the same reference gives true without reading any field; otherwise
		/// the three field comparisons run in order and stop at the first mismatch.
		/// </summary>
		public virtual bool eq(ElemsLink obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
				if ((Object)this == (Object)obj)
				{
					result = true;
				}
				else
				{
					result = ((eqFirstElemIx(this, obj) && eqLastElemIx(this, obj) && eqData(this, obj))?1:0) != 0;
				}
			return result;
		}
		private static bool eqFirstElemIx(ElemsLink o1, ElemsLink o2)
		{
			int v1__ = o1.getFirstElemIx();
			int v2__ = o2.getFirstElemIx();
			bool result = (v1__ == v2__ ? 1 : 0) != 0;
			return result;
		}
		private static bool eqLastElemIx(ElemsLink o1, ElemsLink o2)
		{
			int v1__ = o1.getLastElemIx();
			int v2__ = o2.getLastElemIx();
			bool result = (v1__ == v2__ ? 1 : 0) != 0;
			return result;
		}
		/// <summary>
		/// Two nulls count as equal and a single null as unequal; two non-null values are compared
		/// with LinkData.eq rather than Equals.
		/// </summary>
		private static bool eqData(ElemsLink o1, ElemsLink o2)
		{
			LinkData v1__ = o1.getData();
			LinkData v2__ = o2.getData();
			bool result;
			if (v1__ == null)
			{
				result = ((v2__ == null ? 1 : 0)) != 0;
			}
			else
			{
				result = ((v2__ != null && v1__.eq(v2__) ? 1 : 0)) != 0;
			}
			return result;
		}

		public override System.String ToString()
		{
			java.lang.StringBuffer s__ = new java.lang.StringBuffer();
			s__.append("{");
			s__.append("firstElemIx=");
			s__.append(getFirstElemIx());
			s__.append(", ");
			s__.append("lastElemIx=");
			s__.append(getLastElemIx());
			s__.append(", ");
			s__.append("data=");
			s__.append((object)getData());
			s__.append("}");
			System.String result = s__.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			// Zero is the "not computed" marker. If the XOR of TYPE_HASH with the three offset
			// field hashes came out as 0, TYPE_HASH is stored instead, so the next call still
			// finds a non-zero cache and skips the work.
			if (hash == 0)
			{
				// The local shadows the field, so no partial value reaches this.hash before the
				// final assignment.
				int hash = TYPE_HASH;
				hash ^= firstElemIx + (-1945309026);
				hash ^= lastElemIx + (-563297116);
				// data is dereferenced with no null test; this relies on the checks in create and
				// setData.
				hash ^= data.GetHashCode() + (-606122758);
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}

			int result = this.hash;
			return result;
		}
	}
}
