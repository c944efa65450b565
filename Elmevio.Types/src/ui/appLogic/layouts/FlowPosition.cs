/*
 * Wraps a single int position as an immutable value. create and setPos accept any int, because
 * their SchemaException.ensure calls are given true. setPos returns a new object rather than
 * changing the receiver. Equality compares the ints, and GetHashCode derives its value from
 * TYPE_HASH and pos once and caches it.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.layouts
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FlowPosition : ImmObject
	{
		private const int TYPE_HASH = -215792489;
		private int hash;
		/// <summary>
		/// Any int is allowed, including zero and negatives.
		/// </summary>
		private readonly int pos;

		private FlowPosition(int pos)
		{
			this.hash = 0;
			this.pos = pos;
		}

		public static FlowPosition create(int pos)
		{
			SchemaException.ensure(true);
			FlowPosition _obj = new FlowPosition(pos);
			return _obj;
		}

		public virtual int getPos()
		{
			int _pos = this.pos;
			return _pos;
		}

		public virtual FlowPosition setPos(int pos)
		{
			SchemaException.ensure(true);
			FlowPosition _obj = new FlowPosition(pos);
			return _obj;
		}

		public override bool Equals(object obj)
		{
			bool result = ((obj is FlowPosition) && this.eq(((FlowPosition) obj)));
			return result;
		}

		public virtual bool eq(FlowPosition obj)
		{
			bool result = (obj == null)?false:((this == obj)?true:(eqPos(this, obj)));
			return result;
		}

		private static bool eqPos(FlowPosition o1, FlowPosition o2)
		{
			int first = o1.getPos();
			int second = o2.getPos();
			// Direct int comparison, so no null case arises.
			bool result = (first == second);
			return result;
		}

		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("pos=");
			sb.append(this.getPos());
			sb.append("}");
			System.String result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// For example, pos 0 gives TYPE_HASH XOR 1227385604. Large pos values wrap on the
				// addition under unchecked arithmetic.
				result ^= (this.pos + 1227385604);
				// For pos -1443178093 the sum equals TYPE_HASH and the XOR is 0, so TYPE_HASH is
				// stored in its place.
				hash = ((result == 0) ? TYPE_HASH : result);
			}

			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
