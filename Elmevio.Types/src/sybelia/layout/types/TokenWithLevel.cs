/*
 * Pairs a Token with an integer level in an immutable value. create requires a non-null token,
 * while level accepts any int, including zero and negatives, because its check is ensure(true).
 * setToken and setLevel return new instances with one field replaced. Equality compares the token
 * through Token.eq and the level numerically. GetHashCode mixes both into a lazily cached value.
 */
using System;

namespace elmevio.sybelia.layout.types
{
	using elmevio.sybelia.sybelia_doc;
	using schema.runtime.err;
	
	public class TokenWithLevel : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 560324741;
		/// <summary>
		/// Filled lazily by GetHashCode; 0 marks not computed.
		/// </summary>
		private int hash;
		private readonly Token token;
		private readonly int level;
		
		private TokenWithLevel(Token token, int level)
		{
			hash = 0;
			this.token = token;
			this.level = level;
		}
		
		public static TokenWithLevel create(Token token, int level)
{
			SchemaException.ensure(token != null);
			
			SchemaException.ensure(true);
			
			TokenWithLevel result = new TokenWithLevel(token, level);
			
			return result;
		}
		
		public virtual Token getToken()
{
			Token result = token;
			
			return result;
		}
		
		public virtual int getLevel()
{
			int result = level;
			
			return result;
		}
		
		public virtual TokenWithLevel setToken(Token token)
{
			SchemaException.ensure(token != null);
			
			TokenWithLevel result = new TokenWithLevel(token, level);
			
			return result;
		}
		
		public virtual TokenWithLevel setLevel(int level)
{
			SchemaException.ensure(true);
			
			TokenWithLevel result = new TokenWithLevel(token, level);
			
			return result;
		}
		
		public  override bool Equals(System.Object @obj)
{
			bool result = ((@obj is TokenWithLevel) && eq((TokenWithLevel) @obj));
			
			return result;
		}
		
		public virtual bool eq(TokenWithLevel @obj)
{
			bool result = false;
			if (@obj == null)
				return false;
			
			if (this == @obj)
				return true;
			
			// Both the token and the level must match; the identity check above short-circuits
			// comparing an instance with itself.
			result = (eqToken(this, @obj) && eqLevel(this, @obj));
			
			return result;
		}
		
		private static bool eqToken(TokenWithLevel o1, TokenWithLevel o2)
		{
			
			Token myToken = o1.getToken();
			
			Token otherToken = o2.getToken();
			
			bool result = myToken == null?otherToken == null:otherToken != null && myToken.eq(otherToken);
			
			
			return result;
		}
		
		private static bool eqLevel(TokenWithLevel o1, TokenWithLevel o2)
		{
			
			int myLevel = o1.getLevel();
			
			int otherLevel = o2.getLevel();
			
			bool result = myLevel == otherLevel;
			
			
			return result;
		}
		
		public  override System.String ToString()
{

			System.Text.StringBuilder result = new System.Text.StringBuilder();
			
			result.Append("{");
			
			result.Append("token="); result.Append(getToken());
			result.Append(", ");
			
			// Produces text of the form {token=..., level=3}, using Token's own ToString for the
			// first part.
			result.Append("level="); result.Append(getLevel());
			result.Append("}");
			
			return result.ToString();
		}
		
		public  override int GetHashCode()
{
			
			if (hash == 0)
			{
				int code = TYPE_HASH;
				code ^= token.GetHashCode() + - 1594751319;
				code ^= level + - 1602426828;
				// A result of 0 is swapped for TYPE_HASH so the cache is not recomputed on every
				// call; two different pairs can still share a hash.
				hash = code != 0?code:TYPE_HASH;
			}
			
			int result = hash;
			return result;
		}
		
		public new virtual System.Object MemberwiseClone()
{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			
			return result;
		}
	}
}
