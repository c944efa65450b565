/*
 * Immutable two-way choice of read-only (variant 0) or read-write (variant 1). The only instances
 * are the two static constants, because the constructor is private. ToString names each mode, and
 * eq and Equals compare variants, with null or a different type giving false.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;

namespace elmevio.config 
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ConfigMode: ImmObject
    {
	public static ConfigMode createReadOnly()
	{
		return CONST_READONLY;
	}
	
	public static ConfigMode createReadWrite()
	{
		return CONST_READWRITE;
	}
	
	/// <summary>
	/// Does nothing for either known mode and throws through Err.errM for any other variant.
	/// </summary>
	public virtual void match()
	{
		if (isReadOnly()) 
		{
			return ;
		}
		else if (isReadWrite()) 
		{
			return ;
		}
		else 
		{
			throw ocean.common.Err.errM(this);
		}
	}
	
	public virtual bool isReadOnly()
	{
		return variant==0;
	}
	
	public virtual bool isReadWrite()
	{
		return variant==1;
	}
	
	private const int TYPE_HASH = -1470194651;
	
	public override string ToString()
	{
		if (isReadOnly()) 
		{
			return "readOnly";
		}
		else if (isReadWrite()) 
		{
			return "readWrite";
		}
		else 
		{
			throw SchemaException.err();
		}
	}
	
	public virtual bool eq(ConfigMode obj)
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
		return (obj is ConfigMode) && eq((ConfigMode) obj);
	}
	
	public override int GetHashCode()
	{
		// Read-only hashes to 1601 ^ TYPE_HASH and read-write to (1*(1-79) + 1601) = 1523 ^
		// TYPE_HASH.
		return ((variant*(variant-79)) + 1601 ^ TYPE_HASH);
	}
	
	private ConfigMode(int variant)
	{
		this.variant = variant;
	}
	
	private readonly int variant;
	
	private static readonly ConfigMode CONST_READONLY = new ConfigMode(0);
	
	private static readonly ConfigMode CONST_READWRITE = new ConfigMode(1);
    }
}
