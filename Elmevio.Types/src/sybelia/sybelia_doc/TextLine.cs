/*
 * Immutable value describing one line of text: a rectangle in long x, y, w and h plus a required
 * LTokens sequence. create and each setter build a new object through the private constructor, and
 * both create and setTokens check tokens for null. Equality compares the four coordinates and then
 * the tokens with LTokens.eq, and ToString lists all five fields in that order.
 */
namespace elmevio.sybelia.sybelia_doc
{
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using com.ms.vjsharp.lang;
	using java.lang;
	
	public class TextLine : ImmObject
	{
		private const int TYPE_HASH = -939233567;
		private int hash = 0;
		
		private readonly long x;
		private readonly long y;
		private readonly long w;
		private readonly long h;
		private readonly LTokens tokens;
		
		private TextLine(long x, long y, long w, long h, LTokens tokens)
		{
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.tokens = tokens;
		}
		
		/// <summary>
		/// Only tokens is checked; coordinates and sizes are stored unvalidated, so zero or
		/// negative widths are accepted.
		/// </summary>
		public static TextLine create(long x, long y, long w, long h, LTokens tokens)
		{
			SchemaException.ensure((tokens != null));
			return new TextLine(x, y, w, h, tokens);
		}
		
		public virtual long getX()
		{
			return this.x;
		}
		
		public virtual long getY()
		{
			return this.y;
		}
		
		public virtual long getW()
		{
			return this.w;
		}
		
		public virtual long getH()
		{
			return this.h;
		}
		
		public virtual LTokens getTokens()
		{
			return this.tokens;
		}
		
		/// <summary>
		/// Copy-on-write: setX(5) returns a new line at x=5 that shares the same tokens reference,
		/// while the receiver keeps its old x.
		/// </summary>
		public virtual TextLine setX(long x)
		{
			return new TextLine(x, y, w, h, tokens);
		}
		
		public virtual TextLine setY(long y)
		{
			return new TextLine(x, y, w, h, tokens);
		}
		
		public virtual TextLine setW(long w)
		{
			return new TextLine(x, y, w, h, tokens);
		}
		
		public virtual TextLine setH(long h)
		{
			return new TextLine(x, y, w, h, tokens);
		}
		
		public virtual TextLine setTokens(LTokens tokens)
		{
			SchemaException.ensure((tokens != null));
			return new TextLine(x, y, w, h, tokens);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is TextLine) && (this.eq((TextLine) obj));
		}
		
		/// <summary>
		/// A reference match returns true at once. Otherwise the coordinates are compared before
		/// the tokens, so a difference in position skips the token comparison.
		/// </summary>
		public virtual bool eq(TextLine obj)
		{
			if (!(obj != null))
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return TextLine.eqX(this, obj) && TextLine.eqY(this, obj) && TextLine.eqW(this, obj) && TextLine.eqH(this, obj) && TextLine.eqTokens(this, obj);
		}
		
		private static bool eqX(TextLine o1, TextLine o2)
		{
			long v1 = o1.getX();
			long v2 = o2.getX();
			return v1 == v2;
		}
		private static bool eqY(TextLine o1, TextLine o2)
		{
			long v1 = o1.getY();
			long v2 = o2.getY();
			return v1 == v2;
		}
		private static bool eqW(TextLine o1, TextLine o2)
		{
			long v1 = o1.getW();
			long v2 = o2.getW();
			return v1 == v2;
		}
		private static bool eqH(TextLine o1, TextLine o2)
		{
			long v1 = o1.getH();
			long v2 = o2.getH();
			return v1 == v2;
		}
		/// <summary>
		/// Null equals only null. Tokens set through create or setTokens are checked non-null, so
		/// the LTokens.eq branch is the usual one.
		/// </summary>
		private static bool eqTokens(TextLine o1, TextLine o2)
		{
			LTokens v1 = o1.getTokens();
			LTokens v2 = o2.getTokens();
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else
			{
				if ((v2 == null) || (!v1.eq(v2)))
				{
					return false;
				}
			}
			return true;
		}
		
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("x=");
			buf.append(this.getX());
			buf.append(", ");
			buf.append("y=");
			buf.append(this.getY());
			buf.append(", ");
			buf.append("w=");
			buf.append(this.getW());
			buf.append(", ");
			buf.append("h=");
			buf.append(this.getH());
			buf.append(", ");
			buf.append("tokens=");
			buf.append((object) this.getTokens());
			buf.append("}");
			return buf.ToString();
		}
	}
}
