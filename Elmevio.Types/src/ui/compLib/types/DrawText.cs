/*
 * Holds a piece of text at an integer position with a font, as a value that is replaced rather
 * than changed. create and the setters check for null text and font before calling the private
 * constructor, so every instance holds both. eq compares the fields one by one, and GetHashCode
 * mixes the same fields into a value it caches in hash. Both treat text by content and font
 * through its own eq and GetHashCode, so equal instances hash alike. Because of the null checks,
 * GetHashCode can read text and font without testing them.
 */
namespace elmevio.ui.compLib.types
{
	/// <summary>
	/// Immutable text placed at (x, y) with a required font. Text may be empty but never null.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DrawText : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -762246991;

		/// <summary>
		/// Not readonly because GetHashCode fills it on first use. Every new instance starts at 0,
		/// meaning not yet computed.
		/// </summary>
		private int hash;

		private readonly int x;

		private readonly int y;

		private readonly string text;

		private readonly SSFont font;

		/// <summary>
		/// Performs no checks of its own. Its only callers are create and the setters, which check
		/// first.
		/// </summary>
		private DrawText(int x, int y, string text, SSFont font)
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
			this.text = text;
			this.font = font;
		}

		public static DrawText create(int x, int y, string text, SSFont font)
		{
			// These ensure(true) calls always pass. Any int position is accepted.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			int hasText;
			if (text == null)
			{
				hasText = 0;
			}
			else
			{
				hasText = 1;
			}
			// A null text fails here. An empty string passes.
			schema.runtime.err.SchemaException.ensure(hasText != 0);
			int hasFont;
			if (font == null)
			{
				hasFont = 0;
			}
			else
			{
				hasFont = 1;
			}
			// Checked after the text, so a call with both text and font null fails on the text
			// check.
			schema.runtime.err.SchemaException.ensure(hasFont != 0);
			DrawText result = new DrawText(x, y, text, font);
			return result;
		}

		public virtual int getX()
		{
			int result = this.x;
			return result;
		}

		public virtual int getY()
		{
			int result = this.y;
			return result;
		}

		public virtual string getText()
		{
			string result = this.text;
			return result;
		}

		public virtual SSFont getFont()
		{
			SSFont result = this.font;
			return result;
		}

		/// <summary>
		/// Each setter returns a new instance with one field replaced. The receiver and its cached
		/// hash are untouched.
		/// </summary>
		public virtual DrawText setX(int x)
		{
			// Any int is accepted for a coordinate, including zero and negatives.
			schema.runtime.err.SchemaException.ensure(true);
			DrawText result = new DrawText(x, this.y, this.text, this.font);
			return result;
		}

		public virtual DrawText setY(int y)
		{
			schema.runtime.err.SchemaException.ensure(true);
			DrawText result = new DrawText(this.x, y, this.text, this.font);
			return result;
		}

		public virtual DrawText setText(string text)
		{
			int hasText;
			if (text == null)
			{
				hasText = 0;
			}
			else
			{
				hasText = 1;
			}
			// The same rule as create, so an empty string is accepted and null is not.
			schema.runtime.err.SchemaException.ensure(hasText != 0);
			DrawText result = new DrawText(this.x, this.y, text, this.font);
			return result;
		}

		public virtual DrawText setFont(SSFont font)
		{
			int hasFont;
			if (font == null)
			{
				hasFont = 0;
			}
			else
			{
				hasFont = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasFont != 0);
			DrawText result = new DrawText(this.x, this.y, this.text, font);
			return result;
		}

		public override bool Equals(object obj)
		{
			int same;
			// A null or non-DrawText argument fails the is test, so eq is never reached with it.
			if (!(obj is DrawText) || !this.eq((DrawText) obj))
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

		public virtual bool eq(DrawText obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// Same reference is equal without comparing any fields.
				if (this == obj)
				{
					result = true;
				}
				else
				{
					int same;
					// Fields are compared in order x, y, text, font, and evaluation stops at the
					// first mismatch. Texts at (1, 2) and (1, 3) differ at eqY, and their strings
					// are never compared.
					if (!DrawText.eqX(this, obj) || !DrawText.eqY(this, obj) || !DrawText.eqText(this, obj) || !DrawText.eqFont(this, obj))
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

		private static bool eqX(DrawText o1, DrawText o2)
		{
			int first = o1.getX();
			int second = o2.getX();
			bool result = first == second ? true : false;
			return result;
		}

		private static bool eqY(DrawText o1, DrawText o2)
		{
			int first = o1.getY();
			int second = o2.getY();
			bool result = first == second ? true : false;
			return result;
		}

		private static bool eqText(DrawText o1, DrawText o2)
		{
			string first = o1.getText();
			string second = o2.getText();
			// Strings are compared by content, so two separate "ab" objects are equal. The
			// comparison is case-sensitive.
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
			else if (second == null || !com.ms.vjsharp.lang.StringImpl.equals(first, (object) second))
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

		private static bool eqFont(DrawText o1, DrawText o2)
		{
			SSFont first = o1.getFont();
			SSFont second = o2.getFont();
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
			buffer.append("{");
			buffer.append("x=");
			buffer.append(this.getX());
			buffer.append(", ");
			buffer.append("y=");
			buffer.append(this.getY());
			buffer.append(", ");
			buffer.append("text=");
			// The text is appended as is, without quotes or escaping.
			buffer.append(this.getText());
			buffer.append(", ");
			buffer.append("font=");
			buffer.append((object) this.getFont());
			buffer.append("}");
			string result = buffer.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			int hashValue;
			if (this.hash == 0)
			{
				hashValue = TYPE_HASH;
				// x and y get offsets one apart, so equal coordinates do not cancel. With x = y =
				// 5 the terms are 5 + -874699480 and 5 + -874699479, which differ. The additions
				// wrap on overflow.
				hashValue ^= this.x + -874699480;
				hashValue ^= this.y + -874699479;
				// Content-based string hash, matching the content comparison in eqText, so equal
				// texts give equal hashes.
				hashValue ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.text) + -605642115;
				// font is never null here, because create and setFont reject null.
				hashValue ^= this.font.GetHashCode() + -606049889;
				// A zero mix is replaced by the type constant, so the cache is never mistaken for
				// empty.
				this.hash = hashValue != 0 ? hashValue : TYPE_HASH;
			}
			// Later calls return the cached value. The fields are read-only, so any recomputation
			// gives the same number.
			int result = this.hash;
			return result;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// A shallow copy that shares the text and font objects and carries the cached hash,
			// which stays valid because the fields cannot change.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
