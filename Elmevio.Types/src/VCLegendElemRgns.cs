/*
 * Immutable ordered list of VCLegendElemRgn values over a schema ObjectArray, built the same way
 * as the label token list. Every edit wraps the ObjectArray returned by the matching arr call in a
 * fresh list, and add, put and insert refuse null elements. Equality and hashing both come from
 * the backing array.
 */
#pragma warning disable 108

using System;
using System.Text;

 
namespace elmevio{
namespace sybelia{
namespace chart{
namespace types{
public class VCLegendElemRgns : schema.runtime.datatypes.ImmObject 
{
public static readonly VCLegendElemRgns EMPTY = new VCLegendElemRgns();
private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
/// <summary>
/// Private, so lists are built only from ZERO or from the results of the arr edit calls.
/// </summary>
private VCLegendElemRgns(schema.runtime.@internal.datatypes.ObjectArray arr)
{
this.arr = arr;
}
/*public*/ public VCLegendElemRgns() : this( schema.runtime.@internal.datatypes.ObjectArray.ZERO)
{
}
/*public*/ public virtual bool eq(VCLegendElemRgns obj)
{
bool result = arr.Equals(obj.arr);
return result;
}
public override bool Equals(System.Object obj)
{
return (obj is VCLegendElemRgns && eq((VCLegendElemRgns) obj));
}
/*public*/ public virtual int size()
{
int result = this.arr.size();
return result;
}
/*public*/ public virtual VCLegendElemRgns add(VCLegendElemRgn elem)
{
    schema.runtime.err.SchemaException.ensure(elem != null);
    VCLegendElemRgns result = new VCLegendElemRgns(this.arr.add(elem));
    return result;
}
/*public*/ public virtual VCLegendElemRgns put(int i, VCLegendElemRgn elem)
{
    schema.runtime.err.SchemaException.ensure(elem != null);
    VCLegendElemRgns result = new VCLegendElemRgns(this.arr.put(i, (System.Object)elem));
    return result;
}
/*public*/ public virtual VCLegendElemRgns insert(int pos, VCLegendElemRgn elem)
{
    schema.runtime.err.SchemaException.ensure(elem != null);
    VCLegendElemRgns result = new VCLegendElemRgns(this.arr.insert(pos, (System.Object)elem));
    return result;
}
/*public*/ public virtual VCLegendElemRgns remove(int index)
{
VCLegendElemRgns result = new VCLegendElemRgns(this.arr.remove(index));
return result;
}
/*public*/ public virtual VCLegendElemRgns move(int oldpos, int newpos)
{
// Index handling, including positions outside the list, is left entirely to ObjectArray.move.
VCLegendElemRgns result = new VCLegendElemRgns(this.arr.move(oldpos, newpos));
return result;
}
/*public*/ public virtual VCLegendElemRgns concat(VCLegendElemRgns obj)
{
// Adds obj's regions one by one through add, so [r0] concat [r1, r2] gives [r0, r1, r2]. An empty
// obj returns this instance unchanged.
VCLegendElemRgns result = this;
for (int i = 0 ; i < obj.size() ; i++)
    result = result.add(obj.get(i));
return result;
}
/*public*/ public virtual VCLegendElemRgn get(int ix)
{
// The cast holds because only VCLegendElemRgn values are ever stored through add, put and insert.
VCLegendElemRgn result = (VCLegendElemRgn) this.arr.get(ix);
return result;
}
/*public*/ public virtual int find(VCLegendElemRgn elem)
{
int result = this.arr.find(elem);
return result;
}
public override string ToString()
{
StringBuilder sb = new StringBuilder();
sb.Append("[");
for (int i = 0 ; i < this.size() ; i++)
{
    sb.Append(this.get(i));
    // Comma and space go only between entries: two regions give "[r0, r1]", and an empty list
    // gives "[]".
    if (i < ( size() - 1 ))
    {
        sb.Append(", ");
    }
}
sb.Append("]");
string result = sb.ToString();
return result;
}
/// <summary>
/// Derived from the same array that eq compares, so equality and hash look at the same data.
/// </summary>
public override int GetHashCode()
{
int result = this.arr.GetHashCode();
return result;
}
public virtual System.Object MemberwiseClone()
{
object result = base.MemberwiseClone();
return result;
}
}
}   // types
}   // chart
}    // sybelia
}    // elmevio
