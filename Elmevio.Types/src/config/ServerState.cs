/*
 * Models a three-way server status as an integer variant, where 0 is online, 1 is offline and 2 is
 * no data source. The private constructor is used only for the three shared constants, which the
 * create methods hand out without allocating. The is-tests, match, ToString, eq and GetHashCode
 * all read variant alone. Equality therefore rests on variant, not on reference identity, so a
 * clone still equals its source.
 */
using System;
namespace elmevio.config
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ServerState : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// This constant is XORed into every hash this type produces.
	/// </summary>
	private const int TYPE_HASH = 898195182;

	private static readonly elmevio.config.ServerState CONST_ONLINE = new ServerState(0);

	private static readonly elmevio.config.ServerState CONST_OFFLINE = new ServerState(1);

	private static readonly elmevio.config.ServerState CONST_NODATASOURCE = new ServerState(2);

	private readonly int variant;

	/// <summary>
	/// Since only the three constants call this, variant stays within 0 to 2 here.
	/// </summary>
	private ServerState(int variant)
	{
		this.variant = variant;
	}

	/// <summary>
	/// Every call returns the same shared instance, so callers may hold it freely.
	/// </summary>
	public static elmevio.config.ServerState createOnline()
	{
		elmevio.config.ServerState result = CONST_ONLINE;
		return result;
	}

	public static elmevio.config.ServerState createOffline()
	{
		elmevio.config.ServerState result = CONST_OFFLINE;
		return result;
	}

	public static elmevio.config.ServerState createNoDataSource()
	{
		elmevio.config.ServerState result = CONST_NODATASOURCE;
		return result;
	}

	/// <summary>
	/// All three branches are empty. The only effect is to throw through Err.errM when variant is
	/// none of 0, 1 or 2.
	/// </summary>
	public virtual void  match()
	{
		if (isOnline())
		{
		}
		else if (isOffline())
		{
		}
		else if (isNoDataSource())
		{
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}

	public virtual bool isOnline()
	{
		bool result = variant == 0;
		return result;
	}

	public virtual bool isOffline()
	{
		bool result = variant == 1;
		return result;
	}

	public virtual bool isNoDataSource()
	{
		bool result = variant == 2;
		return result;
	}

	/// <summary>
	/// An unknown variant throws instead of printing.
	/// </summary>
	public override System.String ToString()
	{
		System.String result;
		
		if (isOnline())
		{
			result = "online";
		}
		else if (isOffline())
		{
			result = "offline";
		}
		else if (isNoDataSource())
		{
			result = "noDataSource";
		}
		else
		{
			throw schema.runtime.err.SchemaException.err();
		}
		
		return result;
	}

	public virtual bool eq(elmevio.config.ServerState obj)
	{
		bool result;
		
		// A null argument gives false instead of throwing; Equals already screens null, so this
		// case matters only to direct eq callers.
		if (obj == null)
		{
			result = false;
		}
		else
		{
			result = variant == obj.variant;
		}
		
		return result;
	}

	public override bool Equals(System.Object obj)
	{
		return obj is elmevio.config.ServerState && eq((elmevio.config.ServerState) obj);
	}

	/// <summary>
	/// + binds tighter than ^, so this is (variant*(variant-79)+1601) ^ TYPE_HASH. Variants 0, 1
	/// and 2 give 1601, 1523 and 1447 before the XOR with TYPE_HASH.
	/// </summary>
	public override int GetHashCode()
	{
		int result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
		return result;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone()
	{
		// The J# runtime clone check runs first, so any exception it raises stops the shallow
		// copy.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		System.Object result = base.MemberwiseClone();
		return result;
	}
}
}
