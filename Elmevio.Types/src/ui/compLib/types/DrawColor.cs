/*
 * Holds an immutable drawing color: a required RGBColor base plus an optional Integer alpha
 * channel, where null means no alpha is given. Instances come only from create, and the set
 * methods return new instances rather than changing this one. Equality compares both parts, and
 * GetHashCode caches its result in the one mutable field.
 */
namespace elmevio.ui.compLib.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DrawColor : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 2124733535;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so once
		/// filled it stays fixed for the life of the instance.
		/// </summary>
		private int hash;

		private readonly RGBColor @base;

		private readonly java.lang.Integer alphaChannel;

		private DrawColor(RGBColor @base, java.lang.Integer alphaChannel)
		{
			this.hash = 0;
			this.@base = @base;
			this.alphaChannel = alphaChannel;
		}

		/// <summary>
		/// A null base fails the SchemaException.ensure check, but a null alpha is accepted; for
		/// example, create(c, null) gives a color with no alpha.
		/// </summary>
		public static DrawColor create(RGBColor @base, java.lang.Integer alphaChannelOrNull)
		{
			int hasBase;
			if (@base == null)
			{
				hasBase = 0;
			}
			else
			{
				hasBase = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasBase != 0);
			DrawColor result = new DrawColor(@base, alphaChannelOrNull);
			return result;
		}

		public virtual RGBColor getBase()
		{
			RGBColor result = this.@base;
			return result;
		}

		public virtual java.lang.Integer tryGetAlphaChannel()
		{
			java.lang.Integer result = this.alphaChannel;
			return result;
		}

		public virtual DrawColor setBase(RGBColor @base)
		{
			int hasBase;
			if (@base == null)
			{
				hasBase = 0;
			}
			else
			{
				hasBase = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasBase != 0);
			DrawColor result = new DrawColor(@base, this.alphaChannel);
			return result;
		}

		/// <summary>
		/// Passing null clears the alpha. The base is carried over unchanged, and the new instance
		/// starts with an empty hash cache.
		/// </summary>
		public virtual DrawColor setAlphaChannel(java.lang.Integer alphaChannelOrNull)
		{
			DrawColor result = new DrawColor(this.@base, alphaChannelOrNull);
			return result;
		}

		public override bool Equals(object obj)
		{
			int same;
			if (!(obj is DrawColor) || !this.eq((DrawColor) obj))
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
		/// Null gives false and the same reference gives true. Otherwise the base is compared with
		/// RGBColor.eq and the alpha with Integer.Equals, and the first mismatch ends the check.
		/// </summary>
		public virtual bool eq(DrawColor obj)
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
					if (!DrawColor.eqBase(this, obj) || !DrawColor.eqAlphaChannel(this, obj))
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

		private static bool eqBase(DrawColor o1, DrawColor o2)
		{
			RGBColor first = o1.getBase();
			RGBColor second = o2.getBase();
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

		private static bool eqAlphaChannel(DrawColor o1, DrawColor o2)
		{
			// Two null alphas count as equal, and a null alpha never equals a non-null one.
			java.lang.Integer first = o1.tryGetAlphaChannel();
			java.lang.Integer second = o2.tryGetAlphaChannel();
			int same;
			if ((object) first == null)
			{
				if ((object) second != null)
				{
					same = 0;
				}
				else
				{
					same = 1;
				}
			}
			else if ((object) second == null || !first.Equals((object) second))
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
			// Builds text such as {base=..., alphaChannel=null}, where the buffer writes a missing
			// alpha as null.
			buffer.append("{");
			buffer.append("base=");
			buffer.append((object) this.getBase());
			buffer.append(", ");
			buffer.append("alphaChannel=");
			buffer.append((object) this.tryGetAlphaChannel());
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
				// Dereferences base without a null test, relying on create and setBase having
				// passed the non-null test to ensure.
				hashValue ^= this.@base.GetHashCode() + -606182367;
				// A null alpha contributes the bare constant, so it hashes the same as an Integer
				// whose hash is 0, though eq keeps the two apart.
				hashValue ^= (object) this.alphaChannel != null ? this.alphaChannel.GetHashCode() + 532007701 : 532007701;
				// If the mix comes out 0, TYPE_HASH is stored instead, so the cache is not
				// mistaken for empty and recomputed on every call.
				this.hash = hashValue != 0 ? hashValue : TYPE_HASH;
			}
			int result = this.hash;
			return result;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Returns a shallow copy, so the copy shares the base and alpha objects and carries
			// over the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
