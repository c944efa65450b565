/*
 * Represents one expression token as an immutable tagged union: an int variant from 0 to 13 picks
 * the kind, and an object field holds that kind's payload. The five kinds without a payload (end,
 * colon, comma, left and right parenthesis) are shared instances that their create methods hand
 * out. Every other create or mk method builds a new token through a constructor that requires a
 * non-null payload. Callers test the kind with an is method before calling the matching as method,
 * which checks the kind again before casting. Equality compares kind and payload, and the hash is
 * computed once and cached.
 */
using System;
using com.ms.vjsharp.lang;

namespace elmevio { namespace manip { namespace impl { namespace types { 

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExprToken : schema.runtime.datatypes.ImmObject {
	/// <summary>
	/// Mixed into the hash of tokens without a payload, and used in place of any computed hash of
	/// 0.
	/// </summary>
	private const int TYPE_HASH = -1810554652;
	/// <summary>
	/// Cached hash. 0 means not yet computed, which is why GetHashCode never stores 0 as a result.
	/// </summary>
	private int hash;
	/// <summary>
	/// Shared end token (variant 0) with a null payload. The static constructor below assigns these
	/// five fields again, so the instances handed out are the ones it creates.
	/// </summary>
	private static readonly elmevio.manip.impl.types.ExprToken CONST_EOF = new ExprToken(0);
	private static readonly elmevio.manip.impl.types.ExprToken CONST_COLON = new ExprToken(9);
	private static readonly elmevio.manip.impl.types.ExprToken CONST_COMMA = new ExprToken(10);
	private static readonly elmevio.manip.impl.types.ExprToken CONST_LPAR = new ExprToken(11);
	private static readonly elmevio.manip.impl.types.ExprToken CONST_RPAR = new ExprToken(12);
	/// <summary>
	/// Kind tag: 0 eof, 1 varref, 2 domainAll, 3 localref, 4 operator, 5 const, 6 constNumber, 7
	/// constBool, 8 funcCall, 9 colon, 10 comma, 11 lPar, 12 rPar, 13 error.
	/// </summary>
	private readonly int variant;
	/// <summary>
	/// Payload whose type depends on variant. It is null only for the kinds built by the
	/// one-argument constructor.
	/// </summary>
	private readonly object value;

	/// <summary>
	/// Used only for the payload-free singletons, so value stays null.
	/// </summary>
	private ExprToken(int variant) {
		this.variant = variant;
	}
	/// <summary>
	/// Used by every factory that carries data. A null value fails the SchemaException.ensure
	/// check, so only the singletons ever hold a null payload.
	/// </summary>
	private ExprToken(int variant, object value) {
		int _tmp1;
		{
			_tmp1 = (value != null ? 1 : 0);
		}
		schema.runtime.err.SchemaException.ensure((byte)_tmp1 != 0);
		this.variant = variant;
		this.value = value;
	}

	/// <summary>
	/// Returns the shared end token, so any two end tokens are the same reference.
	/// </summary>
	public static elmevio.manip.impl.types.ExprToken createEof() {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = elmevio.manip.impl.types.ExprToken.CONST_EOF;
		}
		return _tmp1;
	}

	/// <summary>
	/// Stores the path as given under variant 1; asVarref reads it back.
	/// </summary>
	public static elmevio.manip.impl.types.ExprToken createVarref(elmevio.manip.impl.types.VarRefPath value) {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ExprToken(1, (object)value);
		}
		return _tmp1;
	}

	public static elmevio.manip.impl.types.ExprToken createDomainAll(elmevio.manip.impl.types.VarRefDomainAll value) {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ExprToken(2, (object)value);
		}
		return _tmp1;
	}

	/// <summary>
	/// Variants 3, 5, 6 and 8 all store a plain string, and only the variant tells them apart. So
	/// createConst("x") and createLocalref("x") are not equal under eq.
	/// </summary>
	public static elmevio.manip.impl.types.ExprToken createLocalref(string value) {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ExprToken(3, (object)value);
		}
		return _tmp1;
	}

	public static elmevio.manip.impl.types.ExprToken createOperator(elmevio.manip.impl.types.ExprOperator value) {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ExprToken(4, (object)value);
		}
		return _tmp1;
	}

	public static elmevio.manip.impl.types.ExprToken createConst(string value) {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ExprToken(5, (object)value);
		}
		return _tmp1;
	}

	public static elmevio.manip.impl.types.ExprToken createConstNumber(string value) {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ExprToken(6, (object)value);
		}
		return _tmp1;
	}

	/// <summary>
	/// The bool is boxed as a java.lang.Boolean because the payload field holds objects;
	/// asConstBool unboxes it again.
	/// </summary>
	public static elmevio.manip.impl.types.ExprToken createConstBool(bool value) {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ExprToken(7, (object)new java.lang.Boolean(value));
		}
		return _tmp1;
	}

	public static elmevio.manip.impl.types.ExprToken createFuncCall(string value) {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ExprToken(8, (object)value);
		}
		return _tmp1;
	}

	/// <summary>
	/// Like createEof, the colon, comma and parenthesis factories return shared instances rather
	/// than new objects.
	/// </summary>
	public static elmevio.manip.impl.types.ExprToken createColon() {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = elmevio.manip.impl.types.ExprToken.CONST_COLON;
		}
		return _tmp1;
	}

	public static elmevio.manip.impl.types.ExprToken createComma() {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = elmevio.manip.impl.types.ExprToken.CONST_COMMA;
		}
		return _tmp1;
	}

	public static elmevio.manip.impl.types.ExprToken createLPar() {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = elmevio.manip.impl.types.ExprToken.CONST_LPAR;
		}
		return _tmp1;
	}

	public static elmevio.manip.impl.types.ExprToken createRPar() {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = elmevio.manip.impl.types.ExprToken.CONST_RPAR;
		}
		return _tmp1;
	}

	/// <summary>
	/// Variant 13 carries an error description where a real token would be.
	/// </summary>
	public static elmevio.manip.impl.types.ExprToken createError(elmevio.manip.intf.types.ExprErrorDescr value) {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ExprToken(13, (object)value);
		}
		return _tmp1;
	}

	/// <summary>
	/// Builds the VarRefPath from the environment kind and path first, then wraps it as a varref
	/// token.
	/// </summary>
	public static elmevio.manip.impl.types.ExprToken mkVarref(elmevio.odl.intf.types.query.EnvRefKind envRef, elmevio.manip.impl.types.StringArray path) {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = createVarref(elmevio.manip.impl.types.VarRefPath.create(envRef, path));
		}
		return _tmp1;
	}

	/// <summary>
	/// Builds the VarRefDomainAll for the entity name, then wraps it as a domainAll token.
	/// </summary>
	public static elmevio.manip.impl.types.ExprToken mkDomainAll(string entity) {
		elmevio.manip.impl.types.ExprToken _tmp1;
		{
			_tmp1 = createDomainAll(elmevio.manip.impl.types.VarRefDomainAll.create(entity));
		}
		return _tmp1;
	}

	/// <summary>
	/// Each is method is a single comparison of variant with that kind's number.
	/// </summary>
	public virtual bool isEof() {
		bool _tmp1;
		{
			int _tmp2;
			{
				_tmp2 = (this.variant == 0 ? 1 : 0);
			}
			_tmp1 = _tmp2 != 0;
		}
		return _tmp1;
	}

	public virtual bool isVarref() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 1?1:0) != 0;
		}
		return _tmp1;
	}

	/// <summary>
	/// The guard runs first. Calling an as method on the wrong kind fails the ensure check instead
	/// of casting a payload of another type.
	/// </summary>
	public virtual elmevio.manip.impl.types.VarRefPath asVarref() {
		schema.runtime.err.SchemaException.ensure((byte)(this.isVarref()?1:0) != 0);
		elmevio.manip.impl.types.VarRefPath _tmp1;
		{
			_tmp1 = (elmevio.manip.impl.types.VarRefPath)(this.value);
		}
		return _tmp1;
	}

	public virtual bool isDomainAll() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 2?1:0) != 0;
		}
		return _tmp1;
	}

	public virtual elmevio.manip.impl.types.VarRefDomainAll asDomainAll() {
		schema.runtime.err.SchemaException.ensure((byte)(this.isDomainAll()?1:0) != 0);
		elmevio.manip.impl.types.VarRefDomainAll _tmp1;
		{
			_tmp1 = (elmevio.manip.impl.types.VarRefDomainAll)(this.value);
		}
		return _tmp1;
	}

	public virtual bool isLocalref() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 3?1:0) != 0;
		}
		return _tmp1;
	}

	public virtual string asLocalref() {
		schema.runtime.err.SchemaException.ensure((byte)(this.isLocalref()?1:0) != 0);
		string _tmp1;
		{
			_tmp1 = (string)(this.value);
		}
		return _tmp1;
	}

	public virtual bool isOperator() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 4?1:0) != 0;
		}
		return _tmp1;
	}

	public virtual elmevio.manip.impl.types.ExprOperator asOperator() {
		schema.runtime.err.SchemaException.ensure((byte)(this.isOperator()?1:0) != 0);
		elmevio.manip.impl.types.ExprOperator _tmp1;
		{
			_tmp1 = (elmevio.manip.impl.types.ExprOperator)(this.value);
		}
		return _tmp1;
	}

	public virtual bool isConst() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 5?1:0) != 0;
		}
		return _tmp1;
	}

	public virtual string asConst() {
		schema.runtime.err.SchemaException.ensure((byte)(this.isConst()?1:0) != 0);
		string _tmp1;
		{
			_tmp1 = (string)(this.value);
		}
		return _tmp1;
	}

	public virtual bool isConstNumber() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 6?1:0) != 0;
		}
		return _tmp1;
	}

	public virtual string asConstNumber() {
		schema.runtime.err.SchemaException.ensure((byte)(this.isConstNumber()?1:0) != 0);
		string _tmp1;
		{
			_tmp1 = (string)(this.value);
		}
		return _tmp1;
	}

	public virtual bool isConstBool() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 7?1:0) != 0;
		}
		return _tmp1;
	}

	/// <summary>
	/// Unboxes the Boolean stored by createConstBool.
	/// </summary>
	public virtual bool asConstBool() {
		schema.runtime.err.SchemaException.ensure((byte)(this.isConstBool()?1:0) != 0);
		bool _tmp1;
		{
			_tmp1 = ((java.lang.Boolean)(this.value)).booleanValue();
		}
		return _tmp1;
	}

	public virtual bool isFuncCall() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 8?1:0) != 0;
		}
		return _tmp1;
	}

	public virtual string asFuncCall() {
		schema.runtime.err.SchemaException.ensure((byte)(this.isFuncCall()?1:0) != 0);
		string _tmp1;
		{
			_tmp1 = (string)(this.value);
		}
		return _tmp1;
	}

	public virtual bool isColon() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 9?1:0) != 0;
		}
		return _tmp1;
	}

	public virtual bool isComma() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 10?1:0) != 0;
		}
		return _tmp1;
	}

	public virtual bool isLPar() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 11?1:0) != 0;
		}
		return _tmp1;
	}

	public virtual bool isRPar() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 12?1:0) != 0;
		}
		return _tmp1;
	}

	public virtual bool isError() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 13?1:0) != 0;
		}
		return _tmp1;
	}

	public virtual elmevio.manip.intf.types.ExprErrorDescr asError() {
		schema.runtime.err.SchemaException.ensure((byte)(this.isError()?1:0) != 0);
		elmevio.manip.intf.types.ExprErrorDescr _tmp1;
		{
			_tmp1 = (elmevio.manip.intf.types.ExprErrorDescr)(this.value);
		}
		return _tmp1;
	}

	/// <summary>
	/// Tests the kinds in tag order and does nothing for a known kind. The final throw is reached
	/// only for a variant outside 0..13, and none of the constructor calls here pass such a value.
	/// </summary>
	public virtual void match() {
		if ( this.isEof() )
			;
		else if ( this.isVarref() )
			;
		else if ( this.isDomainAll() )
			;
		else if ( this.isLocalref() )
			;
		else if ( this.isOperator() )
			;
		else if ( this.isConst() )
			;
		else if ( this.isConstNumber() )
			;
		else if ( this.isConstBool() )
			;
		else if ( this.isFuncCall() )
			;
		else if ( this.isColon() )
			;
		else if ( this.isComma() )
			;
		else if ( this.isLPar() )
			;
		else if ( this.isRPar() )
			;
		else if ( this.isError() )
			;
		else
			throw ocean.common.Err.errM(this);
	}

	/// <summary>
	/// Works like match, but also calls the accessor for each kind that has a payload, so that
	/// payload is cast to its expected type once. Kinds without a payload have nothing to unpack.
	/// </summary>
	public virtual void matchUnpack() {
		if ( this.isEof() )
			;
		else if ( this.isVarref() )
			this.asVarref();
		else if ( this.isDomainAll() )
			this.asDomainAll();
		else if ( this.isLocalref() )
			this.asLocalref();
		else if ( this.isOperator() )
			this.asOperator();
		else if ( this.isConst() )
			this.asConst();
		else if ( this.isConstNumber() )
			this.asConstNumber();
		else if ( this.isConstBool() )
			this.asConstBool();
		else if ( this.isFuncCall() )
			this.asFuncCall();
		else if ( this.isColon() )
			;
		else if ( this.isComma() )
			;
		else if ( this.isLPar() )
			;
		else if ( this.isRPar() )
			;
		else if ( this.isError() )
			this.asError();
		else
			throw ocean.common.Err.errM(this);
	}

	/// <summary>
	/// Gives the kind name, followed by the payload in parentheses for kinds that have one. For
	/// example, createConstNumber("42") gives constNumber(42) and createConstBool(true) gives
	/// constBool(true).
	/// </summary>
	public override string ToString() {
		string _tmp1;
		{
			if ( this.isEof() )
				_tmp1 = @"eof";
			else if ( this.isVarref() )
				_tmp1 = @"varref(" + (this.asVarref()) + @")";
			else if ( this.isDomainAll() )
				_tmp1 = @"domainAll(" + (this.asDomainAll()) + @")";
			else if ( this.isLocalref() )
				_tmp1 = @"localref(" + (this.asLocalref()) + @")";
			else if ( this.isOperator() )
				_tmp1 = @"operator(" + (this.asOperator()) + @")";
			else if ( this.isConst() )
				_tmp1 = @"const(" + (this.asConst()) + @")";
			else if ( this.isConstNumber() )
				_tmp1 = @"constNumber(" + (this.asConstNumber()) + @")";
			else if ( this.isConstBool() )
				_tmp1 = @"constBool(" + (this.asConstBool() ? @"true" : @"false") + @")";
			else if ( this.isFuncCall() )
				_tmp1 = @"funcCall(" + (this.asFuncCall()) + @")";
			else if ( this.isColon() )
				_tmp1 = @"colon";
			else if ( this.isComma() )
				_tmp1 = @"comma";
			else if ( this.isLPar() )
				_tmp1 = @"lPar";
			else if ( this.isRPar() )
				_tmp1 = @"rPar";
			else if ( this.isError() )
				_tmp1 = @"error(" + (this.asError()) + @")";
			else
				throw schema.runtime.err.SchemaException.err();
		}
		return _tmp1;
	}

	/// <summary>
	/// Null never matches, and the same reference always does. Otherwise the variants must be
	/// equal, and the payloads must be both null or equal under the payload's Equals.
	/// </summary>
	public virtual bool eq(elmevio.manip.impl.types.ExprToken obj) {
		bool _tmp1;
		{
			if ( obj == null )
				_tmp1 = false;
			else if ( this == obj )
				_tmp1 = true;
			else
			{
				int _tmp2 = 0;
				if ( this.variant == obj.variant )
				{
					int _tmp3;
					{
						// Null payloads occur only on the singletons, so this branch compares two
						// payload-free tokens of the same kind.
						if ( this.value == null )
						{
							if ( obj.value != null )
								_tmp3 = 0;
							else
								_tmp3 = 1;
						}
						else if ( obj.value == null || !this.value.Equals(obj.value) )
							_tmp3 = 0;
						else
							_tmp3 = 1;
					}
					if ( _tmp3 != 0 )
						_tmp2 = 1;
				}
				_tmp1 = _tmp2 != 0;
			}
		}
		return _tmp1;
	}

	/// <summary>
	/// Delegates to eq after the type test, so an object of any other type is never equal.
	/// </summary>
	public override bool Equals(object obj) {
		bool _tmp1;
		{
			int _tmp2;
			{
				if ( !(obj is elmevio.manip.impl.types.ExprToken) || !this.eq((elmevio.manip.impl.types.ExprToken)obj) )
					_tmp2 = 0;
				else
					_tmp2 = 1;
			}
			_tmp1 = _tmp2 != 0;
		}
		return _tmp1;
	}

	public override int GetHashCode() {
		int _tmp1;
		{
			// Computed on the first call, then served from the cache.
			if ( this.hash == 0 )
			{
				// The seed depends only on the variant. Variant 0 gives 1601, variant 1 gives
				// 1*(1-79)+1601 = 1523, and variant 9 gives 9*(9-79)+1601 = 971.
				this.hash = (this.variant * (this.variant - 79) + 1601);
				if ( this.value != null )
				{
					int i1_ = this.hash;
					object i2_ = this.value;
					// String payloads are hashed with StringImpl.hashCode and all others with
					// their own GetHashCode; the result is XORed into the seed.
					this.hash = i1_ ^ (!(i2_ is string) ? i2_.GetHashCode() : StringImpl.hashCode((string)i2_));
				}
				else
				{
					// Tokens without a payload mix in TYPE_HASH instead.
					this.hash ^= TYPE_HASH;
				}
				// A computed 0 would look uncomputed on the next call, so it is replaced by
				// TYPE_HASH.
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

    /// <summary>
    /// Creates the five payload-free singletons, replacing the objects from the field initializers.
    /// The factories hand out these instances.
    /// </summary>
    static ExprToken() {
		CONST_EOF = new elmevio.manip.impl.types.ExprToken(0);
		CONST_COLON = new elmevio.manip.impl.types.ExprToken(9);
		CONST_COMMA = new elmevio.manip.impl.types.ExprToken(10);
		CONST_LPAR = new elmevio.manip.impl.types.ExprToken(11);
		CONST_RPAR = new elmevio.manip.impl.types.ExprToken(12);
	}
} // end of class: ExprToken

} } } } // end of namespace: elmevio.manip.impl.types
