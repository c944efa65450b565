/*
 * Immutable pair of a density string and a FontOption, built through create and copied with one
 * field replaced by the set methods. Both fields are checked for null on every construction path.
 * Equality compares the string by value and the option through its eq, and the hash is cached
 * after first use.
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
public class FontDialogInputs : ImmObject
{
    private const int TYPE_HASH = -730195104;
    private int hash;
    
    private readonly System.String density;
    private readonly FontOption values;
    
    private FontDialogInputs(System.String density, FontOption values)
    {
	this.density = density;
	this.values = values;
    }
    
    /// <summary>
    /// A null density or values fails the SchemaException.ensure check, so no instance built here
    /// carries a null field.
    /// </summary>
    public static FontDialogInputs create(System.String density, FontOption values)
    {
	SchemaException.ensure(density != null);
	SchemaException.ensure(values != null);
	FontDialogInputs r = new FontDialogInputs(density, values);
	return r;
    }
    
    public virtual System.String getDensity()
    {
	System.String a = density;
	return a;
    }
    
    public virtual FontOption getValues()
    {
	FontOption a = values;
	return a;
    }
    
    /// <summary>
    /// Produces a new instance with the given density and the current values; the receiver is
    /// unchanged.
    /// </summary>
    public virtual FontDialogInputs setDensity(System.String density)
    {
	SchemaException.ensure(density != null);
	FontDialogInputs r = new FontDialogInputs(density, this.values);
	return r;
    }
    
    public virtual FontDialogInputs setValues(FontOption values)
    {
	SchemaException.ensure(values != null);
	FontDialogInputs r = new FontDialogInputs(this.density, values);
	return r;
    }
    
    public override bool Equals(System.Object obj)
    {
	return (obj is FontDialogInputs) && eq((FontDialogInputs)obj);
    }
    
    public virtual bool eq(FontDialogInputs obj)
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
		return eqDensity(this, obj) && eqValues(this, obj);
	}
    }
    
    private static bool eqDensity(FontDialogInputs o1, FontDialogInputs o2)
    {
	
	System.String s1 = o1.getDensity();
	System.String s2 = o2.getDensity();
	// String.Equals compares ordinally, so "Normal" and "normal" count as different densities.
	return (s1 == null) ? (s2 == null)
	    : (s2 != null) && s1.Equals(s2);
    }
    
    private static bool eqValues(FontDialogInputs o1, FontDialogInputs o2)
    {
	
	FontOption f1 = o1.getValues();
	FontOption f2 = o2.getValues();
	return (f1 == null) ? (f2 == null)
	    : (f2 != null) && f1.eq(f2);
    }
    
    public override String ToString()
    {
	return new System.Text.StringBuilder().Append("{").Append("density").Append("=").Append(getDensity()).Append(", ").Append("values").Append("=").Append(getValues()).Append("}").ToString();
    }
    
    public override int GetHashCode()
    {
	if (hash == 0)
	{
		int h = TYPE_HASH;
	    // Each field hash is offset before being XORed into the type seed, with wrapping
	    // arithmetic. A zero result is stored as TYPE_HASH so the check at the top does not treat
	    // it as uncomputed.
	    h ^= density.GetHashCode() - 850954856;
	    h ^= values.GetHashCode() + 2146690674;
	    hash = h != 0 ? h : TYPE_HASH;
	}
	return hash;
    }
}
}
