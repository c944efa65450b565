/*
 * Immutable record of the six values a text token pointer carries: parPos, charStart, charEnd,
 * isVar, parElemTextLen and charsDir. create is the public entry point, and each set method
 * returns a fresh copy with one field replaced, so an instance never changes after construction
 * apart from its cached hash. Equality goes field by field through small static helpers.
 * TokenPtr.mkText builds one of these for its text variant.
 */
using System;
namespace elmevio
{
	namespace sybelia
	{
		namespace sybelia_doc
		{
			using schema.runtime.err;
			using schema.runtime.datatypes;
			using elmevio.reportschema.document;
			
			public class TokenTextPtr : ImmObject
			{
				/// <summary>
				/// Cached hash; zero means it has not been computed yet.
				/// </summary>
				private int hash = 0;
				private readonly int parPos;
				private readonly int charStart;
				private readonly int charEnd;
				private readonly bool isVar;
				private readonly int parElemTextLen;
				private readonly RSDirection charsDir;
				/// <summary>
				/// Private, so every instance is made through create or a set method.
				/// </summary>
				private TokenTextPtr(int parPos, int charStart, int charEnd, bool isVar, int parElemTextLen, RSDirection charsDir)
				{
					this.parPos = parPos;
					this.charStart = charStart;
					this.charEnd = charEnd;
					this.isVar = isVar;
					this.parElemTextLen = parElemTextLen;
					this.charsDir = charsDir;
				}
				public static TokenTextPtr create(int parPos, int charStart, int charEnd, bool isVar, int parElemTextLen, RSDirection charsDir)
				{
					SchemaException.ensure(true);
					SchemaException.ensure(true);
					SchemaException.ensure(true);
					SchemaException.ensure(true);
					SchemaException.ensure(true);
					// charsDir is the only argument checked and must be non-null. The int fields
					// and isVar are stored as given, with no range or ordering check between them.
					SchemaException.ensure(charsDir != null);
					TokenTextPtr result = new TokenTextPtr(parPos, charStart, charEnd, isVar, parElemTextLen, charsDir);
					return result;
				}
				public virtual int getParPos()
				{
					int result = parPos;
					return result;
				}
				public virtual int getCharStart()
				{
					int result = charStart;
					return result;
				}
				public virtual int getCharEnd()
				{
					int result = charEnd;
					return result;
				}
				public virtual bool getIsVar()
				{
					bool result = isVar;
					return result;
				}
				public virtual int getParElemTextLen()
				{
					int result = parElemTextLen;
					return result;
				}
				public virtual RSDirection getCharsDir()
				{
					RSDirection result = charsDir;
					return result;
				}
				/// <summary>
				/// The receiver stays unchanged, and the new instance starts with an empty hash
				/// cache. Example: p.setParPos(5) yields a pointer equal to p in every field except
				/// parPos.
				/// </summary>
				public virtual TokenTextPtr setParPos(int parPos)
				{
					SchemaException.ensure(true);
					TokenTextPtr result = new TokenTextPtr(parPos, charStart, charEnd, isVar, parElemTextLen, charsDir);
					return result;
				}
				public virtual TokenTextPtr setCharStart(int charStart)
				{
					SchemaException.ensure(true);
					TokenTextPtr result = new TokenTextPtr(parPos, charStart, charEnd, isVar, parElemTextLen, charsDir);
					return result;
				}
				public virtual TokenTextPtr setCharEnd(int charEnd)
				{
					SchemaException.ensure(true);
					TokenTextPtr result = new TokenTextPtr(parPos, charStart, charEnd, isVar, parElemTextLen, charsDir);
					return result;
				}
				public virtual TokenTextPtr setIsVar(bool isVar)
				{
					SchemaException.ensure(true);
					TokenTextPtr result = new TokenTextPtr(parPos, charStart, charEnd, isVar, parElemTextLen, charsDir);
					return result;
				}
				public virtual TokenTextPtr setParElemTextLen(int parElemTextLen)
				{
					SchemaException.ensure(true);
					TokenTextPtr result = new TokenTextPtr(parPos, charStart, charEnd, isVar, parElemTextLen, charsDir);
					return result;
				}
				public virtual TokenTextPtr setCharsDir(RSDirection charsDir)
				{
					// Non-null is checked again here because charsDir is the one field create
					// refuses as null. The other setters copy an already checked charsDir.
					SchemaException.ensure(charsDir != null);
					TokenTextPtr result = new TokenTextPtr(parPos, charStart, charEnd, isVar, parElemTextLen, charsDir);
					return result;
				}
				public  override bool Equals(System.Object obj)
				{
					bool result;
					if ((!(obj is TokenTextPtr)) || !eq((TokenTextPtr) obj))
						result = false;
					else
						result = true;
					return result;
				}
				
				public virtual bool eq(TokenTextPtr obj)
				{
					
					// Fields are checked in declaration order, stopping at the first one that
					// differs.
					bool result;
					if (obj == null)
						result = false;
					else if (this == obj)
						result = true;
					else if (!(eqParPos(this, obj)) || !(eqCharStart(this, obj)) || !(eqCharEnd(this, obj)) || !(eqIsVar(this, obj)) || !(eqParElemTextLen(this, obj)) || !(eqCharsDir(this, obj)))
						result = false;
					else
						result = true;
					return result;
				}
				
				private static bool eqParPos(TokenTextPtr o1, TokenTextPtr o2)
				{
					int n1 = o1.getParPos();
					int n2 = o2.getParPos();
					bool result = n1 == n2;
					return result;
				}
				private static bool eqCharStart(TokenTextPtr o1, TokenTextPtr o2)
				{
					int n1 = o1.getCharStart();
					int n2 = o2.getCharStart();
					bool result = n1 == n2;
					return result;
				}
				private static bool eqCharEnd(TokenTextPtr o1, TokenTextPtr o2)
				{
					int n1 = o1.getCharEnd();
					int n2 = o2.getCharEnd();
					bool result = n1 == n2;
					return result;
				}
				private static bool eqIsVar(TokenTextPtr o1, TokenTextPtr o2)
				{
					bool n1 = o1.getIsVar();
					bool n2 = o2.getIsVar();
					bool result = n1 == n2;
					return result;
				}
				private static bool eqParElemTextLen(TokenTextPtr o1, TokenTextPtr o2)
				{
					int n1 = o1.getParElemTextLen();
					int n2 = o2.getParElemTextLen();
					bool result = n1 == n2;
					return result;
				}
				private static bool eqCharsDir(TokenTextPtr o1, TokenTextPtr o2)
				{
					RSDirection n1 = o1.getCharsDir();
					RSDirection n2 = o2.getCharsDir();
					// Compared with RSDirection.eq rather than Equals; two nulls would count as
					// equal.
					bool result = (n1 == null) ? (n2 == null) : (n2 != null && n1.eq(n2));
					return result;
				}
				public override System.String ToString()
				{
					// Produces, for example, {parPos=2, charStart=0, charEnd=5, isVar=false,
					// parElemTextLen=5, charsDir=...}, with charsDir printed by its own ToString.
					System.Text.StringBuilder buffer = new System.Text.StringBuilder();
					buffer.Append("{");
					buffer.Append("parPos=");
					buffer.Append(getParPos());
					buffer.Append(", ");
					buffer.Append("charStart=");
					buffer.Append(getCharStart());
					buffer.Append(", ");
					buffer.Append("charEnd=");
					buffer.Append(getCharEnd());
					buffer.Append(", ");
					buffer.Append("isVar=");
					buffer.Append(getIsVar() ? "true" : "false");
					buffer.Append(", ");
					buffer.Append("parElemTextLen=");
					buffer.Append(getParElemTextLen());
					buffer.Append(", ");
					buffer.Append("charsDir=");
					buffer.Append(getCharsDir());
					buffer.Append("}");
					System.String result = buffer.ToString();
					return result;
				}
				private static readonly int TYPE_HASH = (int) (1620902504L);
				public override int GetHashCode()
				{
					int cached;
					// Each field is offset by its own constant before being XORed in, and isVar
					// picks one of two constants. A zero result is replaced by TYPE_HASH so that
					// zero can still mean not computed. Example: parPos 2 contributes 2 +
					// 1975059267 = 1975059269. The additions wrap around on overflow in the
					// default unchecked context.
					if (hash == 0)
					{
						int result = TYPE_HASH;
						result ^= parPos + 1975059267;
						result ^= charStart + - 1979491492;
						result ^= charEnd + - 1664641451;
						result ^= (!isVar)?1604811186:(- 1604811187);
						result ^= parElemTextLen + 857139464;
						// create and setCharsDir check charsDir, and the other setters copy it, so
						// it is non-null on every instance and this call cannot hit null.
						result ^= charsDir.GetHashCode() + - 62947136;
						hash = (result != 0)?result:TYPE_HASH;
					}
					cached = hash;
					return cached;
				}
			}
		}
	}
}
