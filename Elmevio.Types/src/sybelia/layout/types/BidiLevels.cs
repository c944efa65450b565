/*
 * Holds one immutable pair: a first level number and a non-null NextLevels value. New instances
 * come only from create or from the set methods, and each set method builds a fresh object instead
 * of changing the receiver. Equality compares both fields, with NextLevels compared through its
 * own eq. The hash code is worked out once and then kept in a field.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
namespace elmevio.sybelia.layout.types
{
	/// BidiLevels
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class BidiLevels:ImmObject
	{
		private const int TYPE_HASH=-1730459717;

		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet, so GetHashCode never stores 0 as
		/// a finished value.
		/// </summary>
		private int hash = 0;
		private readonly int firstLevel;
		private readonly NextLevels nextLevels;

		private BidiLevels(int firstLevel, NextLevels nextLevels)
		{
			this.firstLevel = firstLevel;
			this.nextLevels = nextLevels;
		}

		public static BidiLevels create(int firstLevel, NextLevels nextLevels)
		{
			SchemaException.ensure(true);
			// Null is rejected here and in setNextLevels, so GetHashCode can call
			// nextLevels.GetHashCode without a null check.
			SchemaException.ensure(nextLevels != null);
			return new BidiLevels(firstLevel, nextLevels);
		}

		public virtual int getFirstLevel()
		{
			return firstLevel;
		}

		public virtual NextLevels getNextLevels()
		{
			return nextLevels;
		}

		public virtual BidiLevels setFirstLevel(int firstLevel)
		{
			SchemaException.ensure(true);
			return new BidiLevels(firstLevel, nextLevels);
		}

		public virtual BidiLevels setNextLevels(NextLevels nextLevels)
		{
			SchemaException.ensure(nextLevels != null);
			return new BidiLevels(firstLevel, nextLevels);
		}

		public override bool Equals(object obj)
		{
			return obj is BidiLevels && eq((BidiLevels)obj);
		}

		public virtual bool eq(BidiLevels obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return eqFirstLevel(this, obj) && eqNextLevels(this, obj);
		}

		private static bool eqFirstLevel(BidiLevels o1, BidiLevels o2)
		{
			int f1 = o1.getFirstLevel();
			int f2 = o2.getFirstLevel();
			return f1 == f2;
		}

		private static bool eqNextLevels(BidiLevels o1, BidiLevels o2)
		{
			NextLevels f1 = o1.getNextLevels();
			NextLevels f2 = o2.getNextLevels();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}

		public override string ToString()
		{
			StringBuffer str = new StringBuffer();
			str.append("{");
			str.append("firstLevel=");
			str.append(getFirstLevel());
			str.append(", ");
			str.append("nextLevels=");
			str.append(getNextLevels());
			str.append("}");
			return str.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= firstLevel + 2021730308;
				h ^= nextLevels.GetHashCode() + 722348946;
				// If the combined value comes out as exactly 0, TYPE_HASH is stored instead, so
				// the test on entry does not mistake a computed hash for a missing one.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x408004)]
		public virtual new object MemberwiseClone()
		{
			// The returned object comes from base.MemberwiseClone, which is a shallow copy that
			// shares the same NextLevels reference; the attribute above declares that
			// CloneNotSupportedException may be thrown.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
