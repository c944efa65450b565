/*
 * Holds either a ForEntities value with its position (variant 0) or an error description (variant
 * 1), as an immutable two-way union. Both kinds go through one constructor that requires a
 * non-null payload, so value is never null. Callers test with isForEntities or isError before
 * calling the matching as method, which checks the kind again. mkForEntities builds the positioned
 * value and wraps it in one step.
 */
using System;
using com.ms.vjsharp.lang;

namespace elmevio { namespace manip { namespace impl { namespace types { 

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ForEntitiesOption : schema.runtime.datatypes.ImmObject {
	private const int TYPE_HASH = -1718408033;
	/// <summary>
	/// Cached hash. 0 means not yet computed.
	/// </summary>
	private int hash;
	/// <summary>
	/// 0 means forEntities and 1 means error.
	/// </summary>
	private readonly int variant;
	private readonly object value;

	/// <summary>
	/// Every instance carries a payload, and a null one fails the ensure check.
	/// </summary>
	private ForEntitiesOption(int variant, object value) {
		int _tmp1;
		{
			_tmp1 = (value != null ? 1 : 0);
		}
		schema.runtime.err.SchemaException.ensure((byte)_tmp1 != 0);
		this.variant = variant;
		this.value = value;
	}

	public static elmevio.manip.impl.types.ForEntitiesOption createForEntities(elmevio.manip.impl.types.ForEntitiesWithPos value) {
		elmevio.manip.impl.types.ForEntitiesOption _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ForEntitiesOption(0, (object)value);
		}
		return _tmp1;
	}

	public static elmevio.manip.impl.types.ForEntitiesOption createError(elmevio.manip.intf.types.ExprErrorDescr value) {
		elmevio.manip.impl.types.ForEntitiesOption _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ForEntitiesOption(1, (object)value);
		}
		return _tmp1;
	}

	/// <summary>
	/// ForEntitiesWithPos.create applies its own non-null check to forEntities before the result is
	/// wrapped as variant 0.
	/// </summary>
	public static elmevio.manip.impl.types.ForEntitiesOption mkForEntities(elmevio.odl.intf.types.query.ForEntities forEntities, int ix) {
		elmevio.manip.impl.types.ForEntitiesOption _tmp1;
		{
			_tmp1 = elmevio.manip.impl.types.ForEntitiesOption.createForEntities(elmevio.manip.impl.types.ForEntitiesWithPos.create(forEntities, ix));
		}
		return _tmp1;
	}

	public virtual bool isForEntities() {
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

	/// <summary>
	/// Fails the ensure check on an error option rather than casting the wrong payload.
	/// </summary>
	public virtual elmevio.manip.impl.types.ForEntitiesWithPos asForEntities() {
		schema.runtime.err.SchemaException.ensure((byte)(this.isForEntities()?1:0) != 0);
		elmevio.manip.impl.types.ForEntitiesWithPos _tmp1;
		{
			_tmp1 = (elmevio.manip.impl.types.ForEntitiesWithPos)(this.value);
		}
		return _tmp1;
	}

	public virtual bool isError() {
		bool _tmp1;
		{
			_tmp1 = (byte)(this.variant == 1?1:0) != 0;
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
	/// The throw is reached only for a variant other than 0 or 1, and the two factories never
	/// produce one.
	/// </summary>
	public virtual void match() {
		if ( this.isForEntities() )
			;
		else if ( this.isError() )
			;
		else
			throw ocean.common.Err.errM(this);
	}

	/// <summary>
	/// Also casts the payload of whichever kind is present.
	/// </summary>
	public virtual void matchUnpack() {
		if ( this.isForEntities() )
			this.asForEntities();
		else if ( this.isError() )
			this.asError();
		else
			throw ocean.common.Err.errM(this);
	}

	public override string ToString() {
		string _tmp1;
		{
			if ( this.isForEntities() )
				_tmp1 = @"forEntities(" + (this.asForEntities()) + @")";
			else if ( this.isError() )
				_tmp1 = @"error(" + (this.asError()) + @")";
			else
				throw schema.runtime.err.SchemaException.err();
		}
		return _tmp1;
	}

	/// <summary>
	/// Options are equal when the variants match and the payloads are equal under Equals. The
	/// null-payload branches never apply here, because value is always set.
	/// </summary>
	public virtual bool eq(elmevio.manip.impl.types.ForEntitiesOption obj) {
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

	public override bool Equals(object obj) {
		bool _tmp1;
		{
			int _tmp2;
			{
				if ( !(obj is elmevio.manip.impl.types.ForEntitiesOption) || !this.eq((elmevio.manip.impl.types.ForEntitiesOption)obj) )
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
			if ( this.hash == 0 )
			{
				// The seed is 1601 for forEntities and 1*(1-79)+1601 = 1523 for error. Since value
				// is never null, the payload hash is always XORed in and the TYPE_HASH branch is
				// not taken. TYPE_HASH then serves only as the fallback for a result of 0.
				this.hash = (this.variant * (this.variant - 79) + 1601);
				if ( this.value != null )
				{
					int i1_ = this.hash;
					object i2_ = this.value;
					this.hash = i1_ ^ (!(i2_ is string) ? i2_.GetHashCode() : StringImpl.hashCode((string)i2_));
				}
				else
				{
					this.hash ^= TYPE_HASH;
				}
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
} // end of class: ForEntitiesOption

} } } } // end of namespace: elmevio.manip.impl.types
