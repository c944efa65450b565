/*
 * Immutable three-way choice of ask, auto or never, held as an int variant of 0, 1 or 2. The
 * constructor is private, so the only instances are the three static constants, and the create
 * methods return those shared objects. Callers test which choice they have with the is-methods or
 * eq, not by reference to a fresh object. ToString gives the lowercase name of each choice, and
 * match and ToString throw for any other variant.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;

namespace elmevio.config 
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AddUFNames: ImmObject
    {
	public static AddUFNames createAsk()
	{
		return CONST_ASK;
	}
	
	public static AddUFNames createAuto()
	{
		return CONST_AUTO;
	}
	
	public static AddUFNames createNever()
	{
		return CONST_NEVER;
	}
	
	/// <summary>
	/// Only checks that the variant is one of the three known values; each known branch returns
	/// without doing anything else.
	/// </summary>
	public virtual void match()
	{
		if (isAsk()) 
		{
			return ;
		}
		else if (isAuto()) 
		{
			return ;
		}
		else if (isNever()) 
		{
			return ;
		}
		else 
		{
			throw ocean.common.Err.errM(this);
		}
	}
	
	public virtual bool isAsk()
	{
		return variant==0;
	}
	
	public virtual bool isAuto()
	{
		return variant==1;
	}
	
	public virtual bool isNever()
	{
		return variant==2;
	}
	
	private const int TYPE_HASH = -1850446954;
	
	public override string ToString()
	{
		if (isAsk()) 
		{
			return "ask";
		}
		else if (isAuto()) 
		{
			return "auto";
		}
		else if (isNever()) 
		{
			return "never";
		}
		else 
		{
			throw SchemaException.err();
		}
	}
	
	/// <summary>
	/// A null argument gives false; otherwise two values are equal exactly when their variants
	/// match.
	/// </summary>
	public virtual bool eq(AddUFNames obj)
	{
		if (obj == null) 
		{
			return false;
		}
		else 
		{
			return variant==obj.variant;
		}
	}
	
	public override bool Equals(object obj)
	{
		return (obj is AddUFNames) && eq((AddUFNames) obj);
	}
	
	public override int GetHashCode()
	{
		// Since + binds tighter than ^, variant 0 gives 1601 ^ TYPE_HASH, 1 gives (-78 + 1601) =
		// 1523 ^ TYPE_HASH and 2 gives (-154 + 1601) = 1447 ^ TYPE_HASH, so the three hashes
		// differ.
		return ((variant*(variant-79)) + 1601 ^ TYPE_HASH);
	}
	
	private AddUFNames(int variant)
	{
		this.variant = variant;
	}
	
	private readonly int variant;
	
	private static readonly AddUFNames CONST_ASK = new AddUFNames(0);
	
	private static readonly AddUFNames CONST_AUTO = new AddUFNames(1);
	
	private static readonly AddUFNames CONST_NEVER = new AddUFNames(2);
    }
}
