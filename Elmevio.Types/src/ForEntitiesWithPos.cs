/*
 * Pairs a ForEntities value with an integer position as one immutable value. create and
 * setForEntities require a non-null ForEntities, while the position may be any int. Both set
 * methods return a new object. Equality compares the ForEntities values with their eq method and
 * the positions by value. The hash is cached after first use.
 */
using com.ms.vjsharp.lang;

namespace elmevio { namespace manip { namespace impl { namespace types { 

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ForEntitiesWithPos : schema.runtime.datatypes.ImmObject {
	private const int TYPE_HASH = 873557188;
	/// <summary>
	/// Cached hash. 0 means not yet computed.
	/// </summary>
	private int hash;
	private readonly elmevio.odl.intf.types.query.ForEntities forEntities;
	/// <summary>
	/// Position. Any int value is accepted.
	/// </summary>
	private readonly int ix;

	private ForEntitiesWithPos(elmevio.odl.intf.types.query.ForEntities forEntities, int ix) {
		this.forEntities = forEntities;
		this.ix = ix;
	}

	/// <summary>
	/// A null forEntities fails the ensure check, while the check on ix always passes.
	/// </summary>
	public static elmevio.manip.impl.types.ForEntitiesWithPos create(elmevio.odl.intf.types.query.ForEntities forEntities, int ix) {
		int _tmp1;
		{
			_tmp1 = (forEntities != null ? 1 : 0);
		}
		schema.runtime.err.SchemaException.ensure((byte)_tmp1 != 0);
		schema.runtime.err.SchemaException.ensure((byte)(true?1:0) != 0);
		elmevio.manip.impl.types.ForEntitiesWithPos _tmp2;
		{
			_tmp2 = new elmevio.manip.impl.types.ForEntitiesWithPos(forEntities, ix);
		}
		return _tmp2;
	}

	public virtual elmevio.odl.intf.types.query.ForEntities getForEntities() {
		elmevio.odl.intf.types.query.ForEntities _tmp1;
		{
			_tmp1 = this.forEntities;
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
	/// Keeps ix and replaces forEntities, under the same non-null rule as create.
	/// </summary>
	public virtual elmevio.manip.impl.types.ForEntitiesWithPos setForEntities(elmevio.odl.intf.types.query.ForEntities forEntities) {
		int _tmp1;
		{
			_tmp1 = (forEntities != null ? 1 : 0);
		}
		schema.runtime.err.SchemaException.ensure((byte)_tmp1 != 0);
		elmevio.manip.impl.types.ForEntitiesWithPos _tmp2;
		{
			_tmp2 = new elmevio.manip.impl.types.ForEntitiesWithPos(forEntities, this.ix);
		}
		return _tmp2;
	}

	/// <summary>
	/// Keeps forEntities and replaces ix with any value.
	/// </summary>
	public virtual elmevio.manip.impl.types.ForEntitiesWithPos setIx(int ix) {
		schema.runtime.err.SchemaException.ensure((byte)(true?1:0) != 0);
		elmevio.manip.impl.types.ForEntitiesWithPos _tmp1;
		{
			_tmp1 = new elmevio.manip.impl.types.ForEntitiesWithPos(this.forEntities, ix);
		}
		return _tmp1;
	}

	public override bool Equals(object obj) {
		bool _tmp1;
		{
			int _tmp2;
			{
				if ( !(obj is elmevio.manip.impl.types.ForEntitiesWithPos) || !this.eq((elmevio.manip.impl.types.ForEntitiesWithPos)obj) )
					_tmp2 = 0;
				else
					_tmp2 = 1;
			}
			_tmp1 = _tmp2 != 0;
		}
		return _tmp1;
	}

	/// <summary>
	/// Null never matches, and the same reference always does. Otherwise both the ForEntities
	/// values and the positions must match.
	/// </summary>
	public virtual bool eq(elmevio.manip.impl.types.ForEntitiesWithPos obj) {
		bool _tmp1;
		{
			if ( obj == null )
				_tmp1 = false;
			else if ( this == obj )
				_tmp1 = true;
			else
			{
				int _tmp2;
				if ( !elmevio.manip.impl.types.ForEntitiesWithPos.eqForEntities(this, obj) || !elmevio.manip.impl.types.ForEntitiesWithPos.eqIx(this, obj) )
					_tmp2 = 0;
				else
					_tmp2 = 1;
				_tmp1 = _tmp2 != 0;
			}
		}
		return _tmp1;
	}

	/// <summary>
	/// The null branches apply only to objects not built through create or setForEntities, since
	/// those never hold null.
	/// </summary>
	private static bool eqForEntities(elmevio.manip.impl.types.ForEntitiesWithPos o1, elmevio.manip.impl.types.ForEntitiesWithPos o2) {
		bool _tmp1;
		{
			elmevio.odl.intf.types.query.ForEntities t1 = o1.getForEntities();
			elmevio.odl.intf.types.query.ForEntities t2 = o2.getForEntities();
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

	private static bool eqIx(elmevio.manip.impl.types.ForEntitiesWithPos o1, elmevio.manip.impl.types.ForEntitiesWithPos o2) {
		bool _tmp1;
		{
			int i1 = o1.getIx();
			int i2 = o2.getIx();
			_tmp1 = (i1 == i2 ? 1 : 0) != 0;
		}
		return _tmp1;
	}

	/// <summary>
	/// Produces {forEntities=&lt;value&gt;, ix=&lt;position&gt;}, using the ForEntities value's own
	/// text form.
	/// </summary>
	public override string ToString() {
		string _tmp1;
		{
			java.lang.StringBuffer res = new java.lang.StringBuffer();
			res.append("{");
			res.append("forEntities=");
			res.append(this.getForEntities());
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
			if ( this.hash == 0 )
			{
				// Starts from TYPE_HASH, then XORs in the forEntities hash and ix, each offset by
				// its own constant. This relies on forEntities being non-null, which create
				// guarantees.
				this.hash = TYPE_HASH;
				this.hash ^= this.forEntities.GetHashCode() + -1376098214;
				this.hash ^= this.ix + -1345880449;
				// A result of 0 is replaced by TYPE_HASH, because 0 marks the cache as empty.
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
} // end of class: ForEntitiesWithPos

} } } } // end of namespace: elmevio.manip.impl.types
