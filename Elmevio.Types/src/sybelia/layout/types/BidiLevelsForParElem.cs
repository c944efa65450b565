/*
 * Stores a first level number together with a non-null NextLevelsForParElem in one immutable
 * object. It is built like BidiLevels, but its TYPE_HASH and field offset differ, so the two types
 * build their hash codes from different constants. setFirstLevel and setNextLevelsForParElem
 * return a new instance and leave the receiver unchanged. eq compares both fields, and GetHashCode
 * computes its value once and caches it.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
namespace elmevio.sybelia.layout.types
{
	/// BidiLevelsForParElem
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class BidiLevelsForParElem:ImmObject
	{
		private const int TYPE_HASH=1067726050;

		/// <summary>
		/// Lazily filled hash cache; 0 stands for not yet computed.
		/// </summary>
		private int hash = 0;
		private readonly int firstLevel;
		private readonly NextLevelsForParElem nextLevelsForParElem;

		private BidiLevelsForParElem(int firstLevel, NextLevelsForParElem nextLevelsForParElem)
		{
			this.firstLevel = firstLevel;
			this.nextLevelsForParElem = nextLevelsForParElem;
		}

		public static BidiLevelsForParElem create(int firstLevel, NextLevelsForParElem nextLevelsForParElem)
		{
			SchemaException.ensure(true);
			// A null nested value is refused at creation and in setNextLevelsForParElem, which
			// keeps GetHashCode free of null handling.
			SchemaException.ensure(nextLevelsForParElem != null);
			return new BidiLevelsForParElem(firstLevel, nextLevelsForParElem);
		}

		public virtual int getFirstLevel()
		{
			return firstLevel;
		}

		public virtual NextLevelsForParElem getNextLevelsForParElem()
		{
			return nextLevelsForParElem;
		}

		public virtual BidiLevelsForParElem setFirstLevel(int firstLevel)
		{
			SchemaException.ensure(true);
			return new BidiLevelsForParElem(firstLevel, nextLevelsForParElem);
		}

		public virtual BidiLevelsForParElem setNextLevelsForParElem(NextLevelsForParElem nextLevelsForParElem)
		{
			SchemaException.ensure(nextLevelsForParElem != null);
			return new BidiLevelsForParElem(firstLevel, nextLevelsForParElem);
		}

		public override bool Equals(object obj)
		{
			return obj is BidiLevelsForParElem && eq((BidiLevelsForParElem)obj);
		}

		public virtual bool eq(BidiLevelsForParElem obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// The int comparison runs first, so eq on the nested value is called only when the
			// levels already match.
			return eqFirstLevel(this, obj) && eqNextLevelsForParElem(this, obj);
		}

		private static bool eqFirstLevel(BidiLevelsForParElem o1, BidiLevelsForParElem o2)
		{
			int f1 = o1.getFirstLevel();
			int f2 = o2.getFirstLevel();
			return f1 == f2;
		}

		private static bool eqNextLevelsForParElem(BidiLevelsForParElem o1, BidiLevelsForParElem o2)
		{
			NextLevelsForParElem f1 = o1.getNextLevelsForParElem();
			NextLevelsForParElem f2 = o2.getNextLevelsForParElem();
			// Because create and the setter forbid null, both sides are non-null in practice, and
			// this reduces to f1.eq(f2).
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}

		public override string ToString()
		{
			StringBuffer str = new StringBuffer();
			str.append("{");
			str.append("firstLevel=");
			str.append(getFirstLevel());
			str.append(", ");
			str.append("nextLevelsForParElem=");
			// Produces text such as {firstLevel=2, nextLevelsForParElem=X}, where X is whatever
			// the nested value's ToString returns.
			str.append(getNextLevelsForParElem());
			str.append("}");
			return str.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= firstLevel + 2021730308;
				h ^= nextLevelsForParElem.GetHashCode() + 300513273;
				// A zero result is swapped for TYPE_HASH so the cache check at the top still
				// treats it as computed.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(0x408004)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone()
		{
			// Shallow copy: the clone shares the same NextLevelsForParElem reference.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
