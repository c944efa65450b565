/*
 * Holds three integers, pos, parPos and cPos, as an immutable value. create and each setter build
 * a new instance instead of changing the receiver, so instances can be shared without copying.
 * Equality compares all three fields, and GetHashCode mixes the same three fields and caches the
 * result, so equal instances always hash alike. ToString renders the fields in a fixed brace
 * format.
 */
using java.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SplitTextInParAction : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1364310219;

		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode
		/// never stores zero here.
		/// </summary>
		private int hash;

		private readonly int pos;

		private readonly int parPos;

		private readonly int cPos;

		////  Constructors  ////
		
		private SplitTextInParAction(int pos, int parPos, int cPos)
		{
			this.hash = 0;
			this.pos = pos;
			this.parPos = parPos;
			this.cPos = cPos;
		}

		////  Creators  ////
		
		public static elmevio.manip.impl.types.SplitTextInParAction create(int pos, int parPos, int cPos)
		{
			// Each ensure call receives a constant true, so any int is accepted, including
			// negatives, and no order between the three values is checked.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			elmevio.manip.impl.types.SplitTextInParAction en = new elmevio.manip.impl.types.SplitTextInParAction(pos, parPos, cPos);
			return en;
		}

		////  Methods  ////
		
		public virtual int getPos()
		{
			int r = this.pos;
			return r;
		}

		public virtual int getParPos()
		{
			int r = this.parPos;
			return r;
		}

		public virtual int getCPos()
		{
			int r = this.cPos;
			return r;
		}

		/// <summary>
		/// Copies parPos and cPos unchanged into a fresh instance with the new pos. The receiver
		/// keeps its old value and its cached hash, and the copy starts with hash zero. The other
		/// two setters follow the same pattern.
		/// </summary>
		public virtual elmevio.manip.impl.types.SplitTextInParAction setPos(int pos)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.SplitTextInParAction en = new elmevio.manip.impl.types.SplitTextInParAction(pos, this.parPos, this.cPos);
			return en;
		}

		public virtual elmevio.manip.impl.types.SplitTextInParAction setParPos(int parPos)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.SplitTextInParAction en = new elmevio.manip.impl.types.SplitTextInParAction(this.pos, parPos, this.cPos);
			return en;
		}

		public virtual elmevio.manip.impl.types.SplitTextInParAction setCPos(int cPos)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.SplitTextInParAction en = new elmevio.manip.impl.types.SplitTextInParAction(this.pos, this.parPos, cPos);
			return en;
		}

		public override bool Equals(object obj)
		{
			bool r;
			int flag;
			// The type test also fails for null, so eq is only reached with a non-null argument.
			// Instances of subclasses pass the test too.
			if ((!(obj is elmevio.manip.impl.types.SplitTextInParAction)) || (!this.eq((elmevio.manip.impl.types.SplitTextInParAction)obj)))
			{
				flag = 0;
			}
			else
			{
				flag = 1;
			}
			r = (flag != 0);
			return r;
		}

		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise it returns true only
		/// when pos, parPos and cPos all match, and the || chain stops at the first field that
		/// differs.
		/// </summary>
		public virtual bool eq(elmevio.manip.impl.types.SplitTextInParAction obj)
		{
			bool r;
			if (obj == null)
			{
				r = false;
			}
			else if ((object)this == (object)obj)
			{
				r = true;
			}
			else
			{
				int flag;
				if ((!SplitTextInParAction.eqPos(this, obj)) || ((!SplitTextInParAction.eqParPos(this, obj)) || (!SplitTextInParAction.eqCPos(this, obj))))
				{
					flag = 0;
				}
				else
				{
					flag = 1;
				}
				r = (flag != 0);
			}
			return r;
		}

		/// <summary>
		/// eqPos, eqParPos and eqCPos each compare one field by plain int equality.
		/// </summary>
		private static bool eqPos(elmevio.manip.impl.types.SplitTextInParAction o1, elmevio.manip.impl.types.SplitTextInParAction o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		private static bool eqParPos(elmevio.manip.impl.types.SplitTextInParAction o1, elmevio.manip.impl.types.SplitTextInParAction o2)
		{
			int v1 = o1.getParPos();
			int v2 = o2.getParPos();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		private static bool eqCPos(elmevio.manip.impl.types.SplitTextInParAction o1, elmevio.manip.impl.types.SplitTextInParAction o2)
		{
			int v1 = o1.getCPos();
			int v2 = o2.getCPos();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		public override string ToString()
		{
			// For pos 3, parPos 1 and cPos 7 the result is {pos=3, parPos=1, cPos=7}.
			StringBuffer v = new StringBuffer();
			v.append("{");
			v.append("pos=");
			v.append(this.getPos());
			v.append(", ");
			v.append("parPos=");
			v.append(this.getParPos());
			v.append(", ");
			v.append("cPos=");
			v.append(this.getCPos());
			v.append("}");
			string r = v.ToString();
			return r;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// TYPE_HASH is XORed with each field plus its own fixed offset. Because the
				// offsets differ, two fields holding the same value do not cancel out the way a
				// plain XOR of equal numbers would.
				int v = TYPE_HASH;
				v = v ^ (this.pos + 1227385604);
				v = v ^ (this.parPos + 1975059267);
				v = v ^ (this.cPos - 606169023);
				// A zero XOR result is stored as TYPE_HASH, so the zero check above keeps meaning
				// "not computed" and the work is not repeated on every call.
				this.hash = ((v != 0) ? v : TYPE_HASH);
			}
			return this.hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone(this) and then returns base.MemberwiseClone, a shallow copy that
		/// carries every field, including the cached hash.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
