/*
 * Holds six display settings, five booleans and one SeparateUFN, as an immutable value. create
 * only checks that separateUFN is non-null, because the ensure(true) calls for the booleans always
 * pass. Each setter rebuilds the whole object with one field replaced, keeping the same non-null
 * check for separateUFN. eq compares the six fields in declaration order through the private
 * helpers and stops at the first mismatch. GetHashCode folds all six fields into a value cached in
 * the hash field.
 */
using System;
namespace elmevio.config
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ShowUFNames : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 598848890;

	/// <summary>
	/// Lazily filled hash cache where zero means not yet computed. Every constructor call resets
	/// it, including the one inside each setter.
	/// </summary>
	private int hash;

	private readonly bool showUFName;

	private readonly elmevio.config.SeparateUFN separateUFN;

	private readonly bool separateOther;

	private readonly bool ufnFirst;

	private readonly bool validOnly;

	private readonly bool showOther;

	/// <summary>
	/// Does no checking itself; create and the setters are its only callers and carry the null
	/// check for separateUFN.
	/// </summary>
	private ShowUFNames(bool showUFName, elmevio.config.SeparateUFN separateUFN, bool separateOther, bool ufnFirst, bool validOnly, bool showOther)
	{
		this.hash = 0;
		this.showUFName = showUFName;
		this.separateUFN = separateUFN;
		this.separateOther = separateOther;
		this.ufnFirst = ufnFirst;
		this.validOnly = validOnly;
		this.showOther = showOther;
	}

	public static elmevio.config.ShowUFNames create(bool showUFName, elmevio.config.SeparateUFN separateUFN, bool separateOther, bool ufnFirst, bool validOnly, bool showOther)
	{
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(separateUFN != null);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		elmevio.config.ShowUFNames result = new elmevio.config.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
		return result;
	}

	public virtual bool getShowUFName()
	{
		bool result = showUFName;
		return result;
	}

	public virtual elmevio.config.SeparateUFN getSeparateUFN()
	{
		elmevio.config.SeparateUFN result = separateUFN;
		return result;
	}

	public virtual bool getSeparateOther()
	{
		bool result = separateOther;
		return result;
	}

	public virtual bool getUfnFirst()
	{
		bool result = ufnFirst;
		return result;
	}

	public virtual bool getValidOnly()
	{
		bool result = validOnly;
		return result;
	}

	public virtual bool getShowOther()
	{
		bool result = showOther;
		return result;
	}

	/// <summary>
	/// Every setter follows this pattern. The ensure(true) guard never fails, and the copy differs
	/// from this one only in the named field, so the original can still be used.
	/// </summary>
	public virtual elmevio.config.ShowUFNames setShowUFName(bool showUFName)
	{
		schema.runtime.err.SchemaException.ensure(true);
		elmevio.config.ShowUFNames result = new elmevio.config.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
		return result;
	}

	public virtual elmevio.config.ShowUFNames setSeparateUFN(elmevio.config.SeparateUFN separateUFN)
	{
		schema.runtime.err.SchemaException.ensure(separateUFN != null);
		elmevio.config.ShowUFNames result = new elmevio.config.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
		return result;
	}

	public virtual elmevio.config.ShowUFNames setSeparateOther(bool separateOther)
	{
		schema.runtime.err.SchemaException.ensure(true);
		elmevio.config.ShowUFNames result = new elmevio.config.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
		return result;
	}

	public virtual elmevio.config.ShowUFNames setUfnFirst(bool ufnFirst)
	{
		schema.runtime.err.SchemaException.ensure(true);
		elmevio.config.ShowUFNames result = new elmevio.config.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
		return result;
	}

	public virtual elmevio.config.ShowUFNames setValidOnly(bool validOnly)
	{
		schema.runtime.err.SchemaException.ensure(true);
		elmevio.config.ShowUFNames result = new elmevio.config.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
		return result;
	}

	public virtual elmevio.config.ShowUFNames setShowOther(bool showOther)
	{
		schema.runtime.err.SchemaException.ensure(true);
		elmevio.config.ShowUFNames result = new elmevio.config.ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
		return result;
	}

	public override bool Equals(System.Object obj)
	{
		return obj is elmevio.config.ShowUFNames && eq((elmevio.config.ShowUFNames) obj);
	}

	/// <summary>
	/// The identity check lets a comparison with itself skip all six field comparisons.
	/// </summary>
	public virtual bool eq(elmevio.config.ShowUFNames obj)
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
			// The && chain short-circuits, so the SeparateUFN comparison, the only one that calls
			// into another type, runs only when showUFName already matches.
			result = (eqShowUFName(this, obj) && eqSeparateUFN(this, obj) && eqSeparateOther(this, obj) && eqUfnFirst(this, obj) && eqValidOnly(this, obj) && eqShowOther(this, obj));
		}
		
		return result;
	}

	private static bool eqShowUFName(elmevio.config.ShowUFNames o1, elmevio.config.ShowUFNames o2)
	{
		bool first = o1.getShowUFName();
		bool second = o2.getShowUFName();
		bool result = first == second;
		return result;
	}

	/// <summary>
	/// Both null compares equal and exactly one null compares unequal; otherwise the result comes
	/// from SeparateUFN's own eq.
	/// </summary>
	private static bool eqSeparateUFN(elmevio.config.ShowUFNames o1, elmevio.config.ShowUFNames o2)
	{
		elmevio.config.SeparateUFN first = o1.getSeparateUFN();
		elmevio.config.SeparateUFN second = o2.getSeparateUFN();
		
		bool result;
		
		if (first == null)
		{
			result = (second == null);
		}
		else
		{
			result = (second != null && first.eq(second));
		}
		
		return result;
	}

	private static bool eqSeparateOther(elmevio.config.ShowUFNames o1, elmevio.config.ShowUFNames o2)
	{
		bool first = o1.getSeparateOther();
		bool second = o2.getSeparateOther();
		bool result = first == second;
		return result;
	}

	private static bool eqUfnFirst(elmevio.config.ShowUFNames o1, elmevio.config.ShowUFNames o2)
	{
		bool first = o1.getUfnFirst();
		bool second = o2.getUfnFirst();
		bool result = first == second;
		return result;
	}

	private static bool eqValidOnly(elmevio.config.ShowUFNames o1, elmevio.config.ShowUFNames o2)
	{
		bool first = o1.getValidOnly();
		bool second = o2.getValidOnly();
		bool result = first == second;
		return result;
	}

	private static bool eqShowOther(elmevio.config.ShowUFNames o1, elmevio.config.ShowUFNames o2)
	{
		bool first = o1.getShowOther();
		bool second = o2.getShowOther();
		bool result = first == second;
		return result;
	}

	public override System.String ToString()
	{
		// Produces "{showUFName=…, separateUFN=…, separateOther=…, ufnFirst=…, validOnly=…,
		// showOther=…}", with each boolean written as true or false and separateUFN in its own
		// string form.
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("{");
		buffer.append("showUFName=");
		buffer.append(getShowUFName());
		buffer.append(", ");
		buffer.append("separateUFN=");
		buffer.append(getSeparateUFN());
		buffer.append(", ");
		buffer.append("separateOther=");
		buffer.append(getSeparateOther());
		buffer.append(", ");
		buffer.append("ufnFirst=");
		buffer.append(getUfnFirst());
		buffer.append(", ");
		buffer.append("validOnly=");
		buffer.append(getValidOnly());
		buffer.append(", ");
		buffer.append("showOther=");
		buffer.append(getShowOther());
		buffer.append("}");
		System.String result = buffer.ToString();
		return result;
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// Starts from the type seed and XORs in one term per field, in declaration order.
			int h = TYPE_HASH;
			// For each boolean, the true term is the bitwise complement of the false term; for
			// example, ~1297657014 is -1297657015. So flipping one flag while the rest stay fixed
			// turns h into ~h.
			h ^= !showUFName?1297657014: - 1297657015;
			// This term is SeparateUFN's own hash code offset by a constant, so the line depends
			// on separateUFN being non-null, which create and setSeparateUFN enforce.
			h ^= separateUFN.GetHashCode() + - 1701718390;
			h ^= !separateOther?- 1027024478:1027024477;
			h ^= !ufnFirst?200848892: - 200848893;
			h ^= !validOnly?346604935: - 346604936;
			h ^= !showOther?1154384188: - 1154384189;
			// Zero is swapped for TYPE_HASH so the cache field's zero keeps meaning "not computed"
			// and a later call does not recompute.
			hash = h != 0?h:TYPE_HASH;
		}
		
		int result = hash;
		return result;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual System.Object MemberwiseClone()
	{
		// The shallow copy keeps the cached hash, which still matches because every other field is
		// copied unchanged.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		System.Object result = base.MemberwiseClone();
		return result;
	}
}
}
