/*
 * Pairs an expression token with an integer position as one immutable value. create and setToken
 * require a non-null token but put no bound on the position. The set methods return a new object
 * and leave the original unchanged. Equality needs both the token (by ExprToken.eq) and the
 * position to match, and the hash is cached on first use.
 */
using com.ms.vjsharp.lang;

namespace elmevio { namespace manip { namespace impl { namespace types { 

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExprTokenWithPos : schema.runtime.datatypes.ImmObject {
	private const int TYPE_HASH = -126813654;
	/// <summary>
	/// Cached hash. 0 means not yet computed.
	/// </summary>
	private int hash;
	private readonly elmevio.manip.impl.types.ExprToken token;
	/// <summary>
	/// Position. Any int value is accepted.
	/// </summary>
	private readonly int ix;

	private ExprTokenWithPos(elmevio.manip.impl.types.ExprToken token, int ix) {
		this.token = token;
		this.ix = ix;
	}

	/// <summary>
	/// A null token fails the ensure check, while the second check, on ix, always passes.
	/// </summary>
	public static elmevio.manip.impl.types.ExprTokenWithPos create(elmevio.manip.impl.types.ExprToken token, int ix) {
		int _tmp1;
		{
			_tmp1 = (token != null ? 1 : 0);
		}
		schema.runtime.err.SchemaException.ensure((byte)_tmp1 != 0);
		schema.runtime.err.SchemaException.ensure((byte)(true?1:0) != 0);
		elmevio.manip.impl.types.ExprTokenWithPos _tmp2;
		{
			_tmp2 = new elmevio.manip.impl.types.ExprTokenWithPos(token, ix);
		}
		return _tmp2;
	}

	public virtual elmevio.manip.impl.types.ExprToken getToken() {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = this.token;
		}
		return _tmp1;
	}

	public virtual int getIx() {
		int _tmp1;
		{
			_tmp1 = this.ix;
		}
		return _tmp1;
	}

	/// <summary>
	/// Keeps ix and replaces the token, under the same non-null rule as create.
	/// </summary>
	public virtual elmevio.manip.impl.types.ExprTokenWithPos setToken(elmevio.manip.impl.types.ExprToken token) {
		int _tmp1;
		{
			_tmp1 = (token != null ? 1 : 0);
		}
		schema.runtime.err.SchemaException.ensure((byte)_tmp1 != 0);
		elmevio.manip.impl.types.ExprTokenWithPos _tmp2;
		{
			_tmp2 = new elmevio.manip.impl.types.ExprTokenWithPos(token, this.ix);
		}
		return _tmp2;
	}

	/// <summary>
	/// Keeps the token and replaces ix with any value.
	/// </summary>
	public virtual elmevio.manip.impl.types.ExprTokenWithPos setIx(int ix) {
		schema.runtime.err.SchemaException.ensure((byte)(true?1:0) != 0);
		elmevio.manip.impl.types.ExprTokenWithPos _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ExprTokenWithPos(this.token, ix);
		}
		return _tmp1;
	}

	public override bool Equals(object obj) {
		bool _tmp1;
		{
			int _tmp2;
			{
				if ( !(obj is elmevio.manip.impl.types.ExprTokenWithPos) || !this.eq((elmevio.manip.impl.types.ExprTokenWithPos)obj) )
					_tmp2 = 0;
				else
					_tmp2 = 1;
			}
			_tmp1 = _tmp2 != 0;
		}
		return _tmp1;
	}

	/// <summary>
	/// Null never matches, and the same reference always does. Otherwise the token is compared
	/// first, then the position.
	/// </summary>
	public virtual bool eq(elmevio.manip.impl.types.ExprTokenWithPos obj) {
		bool _tmp1;
		{
			if ( obj == null )
				_tmp1 = false;
			else if ( this == obj )
				_tmp1 = true;
			else
			{
				int _tmp2;
				if ( !elmevio.manip.impl.types.ExprTokenWithPos.eqToken(this, obj) || !elmevio.manip.impl.types.ExprTokenWithPos.eqIx(this, obj) )
					_tmp2 = 0;
				else
					_tmp2 = 1;
				_tmp1 = _tmp2 != 0;
			}
		}
		return _tmp1;
	}

	/// <summary>
	/// The null branches apply only to objects not built through create or setToken, since those
	/// never hold a null token.
	/// </summary>
	private static bool eqToken(elmevio.manip.impl.types.ExprTokenWithPos o1, elmevio.manip.impl.types.ExprTokenWithPos o2) {
		bool _tmp1;
		{
			elmevio.manip.impl.types.ExprToken t1 = o1.getToken();
			elmevio.manip.impl.types.ExprToken t2 = o2.getToken();
			int _tmp2;
			{
				if ( t1 == null )
				{
					if ( t2 != null )
						_tmp2 = 0;
					else
						_tmp2 = 1;
				}
				else if ( t2 == null || !t1.eq(t2) )
					_tmp2 = 0;
				else
					_tmp2 = 1;
			}
			_tmp1 = _tmp2 != 0;
		}
		return _tmp1;
	}

	private static bool eqIx(elmevio.manip.impl.types.ExprTokenWithPos o1, elmevio.manip.impl.types.ExprTokenWithPos o2) {
		bool _tmp1;
		{
			int i1 = o1.getIx();
			int i2 = o2.getIx();
			_tmp1 = (i1 == i2 ? 1 : 0) != 0;
		}
		return _tmp1;
	}

	/// <summary>
	/// Builds a brace-delimited form, for example {token=eof, ix=3} for an end token at position 3.
	/// </summary>
	public override string ToString() {
		string _tmp1;
		{
			java.lang.StringBuffer res = new java.lang.StringBuffer();
			res.append("{");
			res.append("token=");
			res.append(this.getToken());
			res.append(", ");
			res.append("ix=");
			res.append(this.getIx());
			res.append("}");
			string _tmp2;
			{
				_tmp2 = res.ToString();
			}
			_tmp1 = _tmp2;
		}
		return _tmp1;
	}

	public override int GetHashCode() {
		int _tmp1;
		{
			// The token is never null after create, so its hash can always be taken. Each field is
			// offset by its own constant before it is XORed in, and a result of 0 falls back to
			// TYPE_HASH so the cache stays valid.
			if ( this.hash == 0 )
			{
				this.hash = TYPE_HASH;
				this.hash ^= this.token.GetHashCode() + -1594751319;
				this.hash ^= this.ix + -1345880449;
				this.hash = this.hash != 0 ? this.hash : TYPE_HASH;
			}
			_tmp1 = this.hash;
		}
		return _tmp1;
	}

    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        object _tmp1;
        {
            _tmp1 = base.MemberwiseClone();
        }
        return _tmp1;
	}
} // end of class: ExprTokenWithPos

} } } } // end of namespace: elmevio.manip.impl.types
