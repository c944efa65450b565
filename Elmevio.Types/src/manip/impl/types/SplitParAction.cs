/*
 * Records two integer positions, pos and parPos, as a value object. create and the setters accept
 * any int, every setter builds a new instance with one position replaced, and equality and the
 * cached hash code depend only on the two positions.
 */
#pragma warning disable 109

using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.impl.types {

public class SplitParAction: ImmObject
{
	private const int TYPE_HASH = 1259408477;

	/// <summary>
	/// 0 means the hash has not been computed; a computed 0 is never stored.
	/// </summary>
	private int hash;
	private readonly int pos;
	private readonly int parPos;

	private SplitParAction(int pos, int parPos)
	{
		this.hash = 0;
		this.pos = pos;
		this.parPos = parPos;
	}

	public static SplitParAction create(int pos, int parPos)
	{
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		var result = new SplitParAction(pos, parPos);
		return result;
	}

	public virtual int getPos()
	{
		var result = pos;
		return result;
	}

	public virtual int getParPos()
	{
		var result = parPos;
		return result;
	}

	public virtual SplitParAction setPos(int pos)
	{
		SchemaException.ensure(true);
		var result = new SplitParAction(pos, parPos);
		return result;
	}

	public virtual SplitParAction setParPos(int parPos)
	{
		SchemaException.ensure(true);
		var result = new SplitParAction(pos, parPos);
		return result;
	}

	public override bool Equals(object obj)
	{
		var result = obj is SplitParAction && eq((SplitParAction) obj) ? 1 : 0;
		return (result != 0);
	}

	public virtual bool eq(SplitParAction obj)
	{
		if(obj == null) {
			return false;
		}
		if((object) this == (object) obj) {
			return true;
		}
		// pos is compared first, and parPos is read only if pos matches.
		var result =
			eqPos(this, obj)
			&& eqParPos(this, obj) ? 1 : 0;
		return (result != 0);
	}

	private static bool eqPos(SplitParAction o1, SplitParAction o2)
	{
		var v1 = o1.getPos();
		var v2 = o2.getPos();
		var result = (v1 == v2 ? 1 : 0) != 0;
		return result;
	}

	private static bool eqParPos(SplitParAction o1, SplitParAction o2)
	{
		var v1 = o1.getParPos();
		var v2 = o2.getParPos();
		var result = (v1 == v2 ? 1 : 0) != 0;
		return result;
	}

	public override string ToString()
	{
		// Output looks like {pos=12, parPos=4}.
		var result = new StringBuffer();
		result.append("{");
		result.append("pos=");
		result.append(getPos());
		result.append(", ");
		result.append("parPos=");
		result.append(getParPos());
		result.append("}");
		return result.ToString();
	}

	public override int GetHashCode()
	{
		// Each position is added to its own constant and XORed in, and the sums wrap on overflow
		// in an unchecked context. For example, pos = 1000000000 gives 2227385604, which is held
		// as -2067581692. Equal positions still contribute differently per field because the
		// constants differ.
		if(hash == 0) {
			var h = TYPE_HASH;
			h ^= pos + 1227385604;
			h ^= parPos + 1975059267;
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}

	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		var result = base.MemberwiseClone();
		return result;
	}
}
}
