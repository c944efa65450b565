/*
 * Represents an immutable key press made of a SpecialKey together with alt, ctrl and shift flags.
 * create and setKey require a non-null key, while the flags take either value. Every set method
 * returns a new instance with one part replaced. eq compares all four parts, the key through
 * SpecialKey.eq, and GetHashCode caches a value built from the same parts.
 */
namespace elmevio.ui.compLib.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ELSpecialKey : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -2112061715;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0.
		/// </summary>
		private int hash;

		private readonly bool alt;

		private readonly bool ctrl;

		private readonly bool shift;

		private readonly SpecialKey key;

		private ELSpecialKey(bool alt, bool ctrl, bool shift, SpecialKey key)
		{
			this.hash = 0;
			this.alt = alt;
			this.ctrl = ctrl;
			this.shift = shift;
			this.key = key;
		}

		/// <summary>
		/// The three flag checks always pass, and only a null key is refused; for example,
		/// create(false, true, false, k) needs k to be non-null.
		/// </summary>
		public static ELSpecialKey create(bool alt, bool ctrl, bool shift, SpecialKey key)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			int hasKey;
			if (key == null)
			{
				hasKey = 0;
			}
			else
			{
				hasKey = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasKey != 0);
			ELSpecialKey result = new ELSpecialKey(alt, ctrl, shift, key);
			return result;
		}

		public virtual bool getAlt()
		{
			bool result = this.alt;
			return result;
		}

		public virtual bool getCtrl()
		{
			bool result = this.ctrl;
			return result;
		}

		public virtual bool getShift()
		{
			bool result = this.shift;
			return result;
		}

		public virtual SpecialKey getKey()
		{
			SpecialKey result = this.key;
			return result;
		}

		/// <summary>
		/// Copies ctrl, shift and key unchanged into a new instance, and the receiver keeps its old
		/// alt value.
		/// </summary>
		public virtual ELSpecialKey setAlt(bool alt)
		{
			schema.runtime.err.SchemaException.ensure(true);
			ELSpecialKey result = new ELSpecialKey(alt, this.ctrl, this.shift, this.key);
			return result;
		}

		public virtual ELSpecialKey setCtrl(bool ctrl)
		{
			schema.runtime.err.SchemaException.ensure(true);
			ELSpecialKey result = new ELSpecialKey(this.alt, ctrl, this.shift, this.key);
			return result;
		}

		public virtual ELSpecialKey setShift(bool shift)
		{
			schema.runtime.err.SchemaException.ensure(true);
			ELSpecialKey result = new ELSpecialKey(this.alt, this.ctrl, shift, this.key);
			return result;
		}

		public virtual ELSpecialKey setKey(SpecialKey key)
		{
			int hasKey;
			if (key == null)
			{
				hasKey = 0;
			}
			else
			{
				hasKey = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasKey != 0);
			ELSpecialKey result = new ELSpecialKey(this.alt, this.ctrl, this.shift, key);
			return result;
		}

		public override bool Equals(object obj)
		{
			int same;
			if (!(obj is ELSpecialKey) || !this.eq((ELSpecialKey) obj))
			{
				same = 0;
			}
			else
			{
				same = 1;
			}
			bool result = same != 0;
			return result;
		}

		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the flags are compared by
		/// value in the order alt, ctrl, shift and then the key through SpecialKey.eq, and the
		/// first mismatch ends the check.
		/// </summary>
		public virtual bool eq(ELSpecialKey obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					int same;
					if (!ELSpecialKey.eqAlt(this, obj) || !ELSpecialKey.eqCtrl(this, obj) || !ELSpecialKey.eqShift(this, obj) || !ELSpecialKey.eqKey(this, obj))
					{
						same = 0;
					}
					else
					{
						same = 1;
					}
					result = same != 0;
				}
			}
			return result;
		}

		private static bool eqAlt(ELSpecialKey o1, ELSpecialKey o2)
		{
			bool first = o1.getAlt();
			bool second = o2.getAlt();
			bool result = first == second ? true : false;
			return result;
		}

		private static bool eqCtrl(ELSpecialKey o1, ELSpecialKey o2)
		{
			bool first = o1.getCtrl();
			bool second = o2.getCtrl();
			bool result = first == second ? true : false;
			return result;
		}

		private static bool eqShift(ELSpecialKey o1, ELSpecialKey o2)
		{
			bool first = o1.getShift();
			bool second = o2.getShift();
			bool result = first == second ? true : false;
			return result;
		}

		/// <summary>
		/// Two null keys count as equal here, though create and setKey test for null before any
		/// instance is built.
		/// </summary>
		private static bool eqKey(ELSpecialKey o1, ELSpecialKey o2)
		{
			SpecialKey first = o1.getKey();
			SpecialKey second = o2.getKey();
			int same;
			if (first == null)
			{
				if (second != null)
				{
					same = 0;
				}
				else
				{
					same = 1;
				}
			}
			else if (second == null || !first.eq(second))
			{
				same = 0;
			}
			else
			{
				same = 1;
			}
			bool result = same != 0;
			return result;
		}

		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			// Yields text such as {alt=false, ctrl=true, shift=false, key=...}, with the key shown
			// by its own ToString.
			buffer.append("{");
			buffer.append("alt=");
			buffer.append(this.getAlt());
			buffer.append(", ");
			buffer.append("ctrl=");
			buffer.append(this.getCtrl());
			buffer.append(", ");
			buffer.append("shift=");
			buffer.append(this.getShift());
			buffer.append(", ");
			buffer.append("key=");
			buffer.append((object) this.getKey());
			buffer.append("}");
			string text = buffer.ToString();
			return text;
		}

		public override int GetHashCode()
		{
			int hashValue;
			if (this.hash == 0)
			{
				hashValue = TYPE_HASH;
				// For each flag the two terms are bitwise complements (-1227371098 is
				// ~1227371097), so flipping one flag inverts every bit of the raw value. Flipping
				// two flags at once leaves the raw value unchanged, so alt-only and ctrl-only
				// versions of the same key hash alike, though eq still tells them apart.
				hashValue ^= !this.alt ? -1227371098 : 1227371097;
				hashValue ^= !this.ctrl ? 606134340 : -606134341;
				hashValue ^= !this.shift ? 1595885261 : -1595885262;
				// The key is dereferenced with no null test, relying on the null checks in create
				// and setKey.
				hashValue ^= this.key.GetHashCode() + 1227380495;
				// A zero result is replaced by TYPE_HASH so the cache is not taken as empty.
				this.hash = hashValue != 0 ? hashValue : TYPE_HASH;
			}
			int result = this.hash;
			return result;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Returns a shallow copy that shares the key object and carries over the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
