/*
 * Holds two boolean display settings, showSeparateFolder and showInEntity, as an immutable value
 * with copy-on-set setters, field-by-field equality and a lazily cached hash. No argument can be
 * rejected, since every ensure call here is ensure(true).
 */
using System;
namespace elmevio.config
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ShowUserDefRel : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 1740554492;

	/// <summary>
	/// Zero marks the cache as empty, and the constructor, which both setters also use, always
	/// starts it at zero.
	/// </summary>
	private int hash;

	private readonly bool showSeparateFolder;

	private readonly bool showInEntity;

	private ShowUserDefRel(bool showSeparateFolder, bool showInEntity)
	{
		this.hash = 0;
		this.showSeparateFolder = showSeparateFolder;
		this.showInEntity = showInEntity;
	}

	public static elmevio.config.ShowUserDefRel create(bool showSeparateFolder, bool showInEntity)
	{
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		elmevio.config.ShowUserDefRel result = new elmevio.config.ShowUserDefRel(showSeparateFolder, showInEntity);
		return result;
	}

	public virtual bool getShowSeparateFolder()
	{
		bool result = showSeparateFolder;
		return result;
	}

	public virtual bool getShowInEntity()
	{
		bool result = showInEntity;
		return result;
	}

	public virtual elmevio.config.ShowUserDefRel setShowSeparateFolder(bool showSeparateFolder)
	{
		schema.runtime.err.SchemaException.ensure(true);
		// Returns a new object; this instance keeps its old flag and its cached hash.
		elmevio.config.ShowUserDefRel result = new elmevio.config.ShowUserDefRel(showSeparateFolder, showInEntity);
		return result;
	}

	public virtual elmevio.config.ShowUserDefRel setShowInEntity(bool showInEntity)
	{
		schema.runtime.err.SchemaException.ensure(true);
		elmevio.config.ShowUserDefRel result = new elmevio.config.ShowUserDefRel(showSeparateFolder, showInEntity);
		return result;
	}

	public override bool Equals(System.Object obj)
	{
		return obj is elmevio.config.ShowUserDefRel && eq((elmevio.config.ShowUserDefRel) obj);
	}

	public virtual bool eq(elmevio.config.ShowUserDefRel obj)
	{
		bool result;
		
		if (obj == null)
		{
			result = false;
		}
		else if ((System.Object) this == (System.Object) obj)
		{
			result = true;
		}
		else
		{
			// Null gives false and the same reference gives true before any field is read;
			// otherwise showSeparateFolder is compared first, then showInEntity.
			result = (eqShowSeparateFolder(this, obj) && eqShowInEntity(this, obj));
		}
		
		return result;
	}

	private static bool eqShowSeparateFolder(elmevio.config.ShowUserDefRel o1, elmevio.config.ShowUserDefRel o2)
	{
		bool first = o1.getShowSeparateFolder();
		bool second = o2.getShowSeparateFolder();
		bool result = first == second;
		return result;
	}

	private static bool eqShowInEntity(elmevio.config.ShowUserDefRel o1, elmevio.config.ShowUserDefRel o2)
	{
		bool first = o1.getShowInEntity();
		bool second = o2.getShowInEntity();
		bool result = first == second;
		return result;
	}

	public override System.String ToString()
	{
		// The output looks like "{showSeparateFolder=true, showInEntity=false}".
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("{");
		buffer.append("showSeparateFolder=");
		buffer.append(getShowSeparateFolder());
		buffer.append(", ");
		buffer.append("showInEntity=");
		buffer.append(getShowInEntity());
		buffer.append("}");
		System.String result = buffer.ToString();
		return result;
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			// The true term is the bitwise complement of the false term; for example, -1713414370
			// is ~1713414369. With a and b as the false terms, both flags false gives TYPE_HASH ^
			// a ^ b, exactly one flag true gives its complement, and both flags true gives
			// TYPE_HASH ^ a ^ b again.
			h ^= !showSeparateFolder?1713414369: - 1713414370;
			h ^= !showInEntity?51794730: - 51794731;
			// If the XOR result is zero, TYPE_HASH is stored instead so the cache does not look
			// empty on the next call.
			hash = h != 0?h:TYPE_HASH;
		}
		
		int result = hash;
		return result;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone()
	{
		// The copy also carries the cached hash, which is still valid because both flags are
		// copied unchanged.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		System.Object result = base.MemberwiseClone();
		return result;
	}
}
}
