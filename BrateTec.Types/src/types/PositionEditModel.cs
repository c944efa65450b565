/*
 * Holds an immutable Pozycje collection together with a selected id, built by create and replaced
 * one field at a time through setters that return new instances. Equality compares positions first
 * and selId second, and the hash mixes both into a value cached after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using BrateTec.ds;
using java.lang;
using BrateTec.types;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

namespace BrateTec.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PositionEditModel : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// 0 means the hash has not been computed yet.
		/// </summary>
		private int hash;
		private readonly Pozycje positions;
		private readonly int selId;

		private const int TYPE_HASH = -838215690;

		private PositionEditModel(Pozycje positions, int selId)
		{
			this.hash = 0;
			this.positions = positions;
			this.selId = selId;
		}

		/// <summary>
		/// Positions must be non-null, checked through SchemaException.ensure; selId takes any int.
		/// </summary>
		public static PositionEditModel create(Pozycje positions, int selId)
		{
			SchemaException.ensure(positions != null);
			SchemaException.ensure(true);
			PositionEditModel obj;
			obj = new PositionEditModel(positions, selId);
			return obj;
		}

		public virtual Pozycje getPositions()
		{
			Pozycje result;
			result = this.positions;
			return result;
		}

		public virtual int getSelId()
		{
			int result;
			result = this.selId;
			return result;
		}

		/// <summary>
		/// The non-null check from create is repeated here, so the shown paths never store null
		/// positions.
		/// </summary>
		public virtual PositionEditModel setPositions(Pozycje positions)
		{
			SchemaException.ensure(positions != null);
			PositionEditModel res;
			res = new PositionEditModel(positions, this.selId);
			return res;
		}

		/// <summary>
		/// Keeps the same positions reference and changes only selId; the receiver is left as it
		/// was.
		/// </summary>
		public virtual PositionEditModel setSelId(int selId)
		{
			SchemaException.ensure(true);
			PositionEditModel res;
			res = new PositionEditModel(this.positions, selId);
			return res;
		}

		public override bool Equals(object obj)
		{
			bool result;
			result = obj is PositionEditModel && this.eq((PositionEditModel) obj);

			return result;
		}

		public virtual bool eq(PositionEditModel obj)
		{
			bool result;
			// Null is unequal and the same reference is equal; otherwise Pozycje.eq runs before
			// the int compare, which is skipped when the positions differ.
			result = (obj == null) ? false : ReferenceEquals(this, obj) ? true : (eqPositions(this, obj) && eqSelId(this, obj) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqPositions(PositionEditModel o1, PositionEditModel o2)
		{
			Pozycje v1;
			Pozycje v2;
			v1 = o1.getPositions();
			v2 = o2.getPositions();
			bool result;
			// Both null counts as equal and one null as unequal.
			result = v1 == null ? v2 == null : v2 == null ? false : (v1.eq(v2) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqSelId(PositionEditModel o1, PositionEditModel o2)
		{
			int v1;
			int v2;
			v1 = o1.getSelId();
			v2 = o2.getSelId();
			bool result;
			result = v1 == v2;
			return result;
		}

		/// <summary>
		/// Gives {positions=..., selId=2}, with the collection printed by its own ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer b;
			b = new StringBuffer();
			b.append("{");
			b.append("positions=");
			b.append(this.getPositions());
			b.append(", ");
			b.append("selId=");
			b.append(this.getSelId());
			b.append("}");
			string result;
			result = b.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			int result;
			if (this.hash == 0)
			{
				int h;
				h = TYPE_HASH;
				h ^= this.positions.GetHashCode() + -1824128742;
				h ^= this.selId + -1595972667;
				// A mixed value of 0 falls back to TYPE_HASH so the cache is not recomputed on
				// every call; the additions above wrap on overflow.
				this.hash = (h != 0) ? h : TYPE_HASH;
			}

			result = this.hash;
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result;
			result = base.MemberwiseClone();
			return result;
		}
	}
}
