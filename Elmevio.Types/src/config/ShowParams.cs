/*
 * Represents a choice between two variants, none and folder, stored as an int tag. The private
 * constructor is only called for the two shared constants, so createNone and createFolder always
 * hand back the same two objects. Equality still compares tags, so a clone of either constant is
 * equal to it.
 */
using System;
namespace elmevio.config
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ShowParams : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = - 1621841149;

	private static readonly elmevio.config.ShowParams CONST_NONE = new ShowParams(0);

	private static readonly elmevio.config.ShowParams CONST_FOLDER = new ShowParams(1);

	private readonly int variant;

	private ShowParams(int variant)
	{
		this.variant = variant;
	}

	public static elmevio.config.ShowParams createNone()
	{
		elmevio.config.ShowParams result = CONST_NONE;
		return result;
	}

	public static elmevio.config.ShowParams createFolder()
	{
		elmevio.config.ShowParams result = CONST_FOLDER;
		return result;
	}

	/// <summary>
	/// Checks that the tag is one of the two known variants. Neither branch does anything, and any
	/// other tag throws through Err.errM.
	/// </summary>
	public virtual void  match()
	{
		if (isNone())
		{
		}
		else if (isFolder())
		{
		}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}

	public virtual bool isNone()
	{
		bool result = variant == 0;
		return result;
	}

	public virtual bool isFolder()
	{
		bool result = variant == 1;
		return result;
	}

	public override System.String ToString()
	{
		System.String result;
		
		if (isNone())
		{
			result = "none";
		}
		else if (isFolder())
		{
			result = "folder";
		}
		else
		{
			throw schema.runtime.err.SchemaException.err();
		}
		
		return result;
	}

	public virtual bool eq(elmevio.config.ShowParams obj)
	{
		bool result;
		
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
		return obj is elmevio.config.ShowParams && eq((elmevio.config.ShowParams) obj);
	}

	public override int GetHashCode()
	{
		// Operator precedence makes this (variant * (variant - 79) + 1601) ^ TYPE_HASH. For none,
		// 0 * (0 - 79) + 1601 gives 1601 ^ TYPE_HASH; for folder, 1 * (1 - 79) + 1601 gives 1523 ^
		// TYPE_HASH.
		int result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
		return result;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		System.Object result = base.MemberwiseClone();
		return result;
	}
}
}
