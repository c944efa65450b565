/*
 * Holds an immutable pairing of a FixedPageFormatKind and a Dim. create validates both parts, each
 * set method returns a new instance with one part replaced, and equality and hashing combine both
 * parts. Every path to the constructor passes a null check first, so both fields are non-null in
 * any instance built here.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

//imports
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;

namespace elmevio.ui.appLogic.mgrs.types
{
public class FixedPageFormat : ImmObject
{
    private const int TYPE_HASH = -488465958;
    /// <summary>
    /// Lazily cached hash; zero means it has not been computed yet.
    /// </summary>
    private int hash;
    
    private readonly FixedPageFormatKind kind;
    private readonly Dim size;
    
    private FixedPageFormat(FixedPageFormatKind kind, Dim size)
    {
	this.kind = kind;
	this.size = size;
    }
    
    /// <summary>
    /// Only public way to build an instance; a null kind or size fails the SchemaException.ensure
    /// check before construction.
    /// </summary>
    public static FixedPageFormat create(FixedPageFormatKind kind, Dim size)
    {
	SchemaException.ensure(kind != null);
	SchemaException.ensure(size != null);
	FixedPageFormat r = new FixedPageFormat(kind, size);
	return r;
    }
    
    public virtual FixedPageFormatKind getKind()
    {
	FixedPageFormatKind a = kind;
	return a;
    }
    
    public virtual Dim getSize()
    {
	Dim a = size;
	return a;
    }
    
    /// <summary>
    /// Returns a fresh instance that keeps this one's size; the receiver is left unchanged, so
    /// callers must use the result.
    /// </summary>
    public virtual FixedPageFormat setKind(FixedPageFormatKind kind)
    {
	SchemaException.ensure(kind != null);
	FixedPageFormat r = new FixedPageFormat(kind, this.size);
	return r;
    }
    
    public virtual FixedPageFormat setSize(Dim size)
    {
	SchemaException.ensure(size != null);
	FixedPageFormat r = new FixedPageFormat(this.kind, size);
	return r;
    }
    
    public override bool Equals(System.Object obj)
    {
	return (obj is FixedPageFormat) && eq((FixedPageFormat)obj);
    }
    
    /// <summary>
    /// Reference-equal arguments short-circuit to true; otherwise the kind (compared by variant
    /// through its eq) and the size (through Dim.eq) must both match.
    /// </summary>
    public virtual bool eq(FixedPageFormat obj)
    {
	if (obj == null)
	{
	    return false;
	}
	else if (this == obj)
	{
	    return true;
	}
	else
	{
		return eqKind(this, obj) && eqSize(this, obj);
	}
    }
    
    private static bool eqKind(FixedPageFormat o1, FixedPageFormat o2)
    {
	
	FixedPageFormatKind k1 = o1.getKind();
	FixedPageFormatKind k2 = o2.getKind();
	return (k1 == null) ? (k2 == null)
	    : (k2 != null) && k1.eq(k2);
    }
    
    private static bool eqSize(FixedPageFormat o1, FixedPageFormat o2)
    {
	
	Dim s1 = o1.getSize();
	Dim s2 = o2.getSize();
	return (s1 == null) ? (s2 == null)
	    : (s2 != null) && s1.eq(s2);
    }
    
    public override String ToString()
    {
	return new System.Text.StringBuilder().Append("{").Append("kind").Append("=").Append(getKind()).Append(", ").Append("size").Append("=").Append(getSize()).Append("}").ToString();
    }
    
    public override int GetHashCode()
    {
	// Each field hash is offset and XORed into the type seed, and the subtraction wraps under C#'s
	// default unchecked arithmetic. A zero result is stored as TYPE_HASH so the cache is never
	// left at its empty marker.
	if (hash == 0)
	{
		int h = TYPE_HASH;
	    h ^= kind.GetHashCode() - 605906716;
	    h ^= size.GetHashCode() - 605668015;
	    hash = h != 0 ? h : TYPE_HASH;
	}
	return hash;
    }
}
}
