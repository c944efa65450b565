/*
 * Immutable ordered list of VCLabelToken values backed by a schema ObjectArray. Each edit method
 * (add, put, insert, remove, move) wraps the ObjectArray returned by the matching arr call in a
 * new VCLabelTokens, and the receiver's readonly field keeps pointing at its original array. add,
 * put and insert reject null tokens. Equality and hashing both delegate to the backing array, so
 * they look at the same data.
 */
#pragma warning disable 108

using System;
using System.Text;

 
namespace elmevio{
namespace sybelia{
namespace chart{
namespace types{
public class VCLabelTokens : schema.runtime.datatypes.ImmObject 
{
/// <summary>
/// Shared empty list built on ObjectArray.ZERO, the same content as new VCLabelTokens().
/// </summary>
public static readonly VCLabelTokens EMPTY = new VCLabelTokens();
private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
private VCLabelTokens(schema.runtime.@internal.datatypes.ObjectArray arr)
{
this.arr = arr;
}
/*public*/ public VCLabelTokens() : this( schema.runtime.@internal.datatypes.ObjectArray.ZERO)
{
}
/*public*/ public virtual bool eq(VCLabelTokens obj)
{
bool result = arr.Equals(obj.arr);
return result;
}
public override bool Equals(System.Object obj)
{
return (obj is VCLabelTokens && eq((VCLabelTokens) obj));
}
/*public*/ public virtual int size()
{
int result = this.arr.size();
return result;
}
/*public*/ public virtual VCLabelTokens add(VCLabelToken elem)
{
    schema.runtime.err.SchemaException.ensure(elem != null);
    VCLabelTokens result = new VCLabelTokens(this.arr.add(elem));
    return result;
}
/*public*/ public virtual VCLabelTokens put(int i, VCLabelToken elem)
{
    schema.runtime.err.SchemaException.ensure(elem != null);
    VCLabelTokens result = new VCLabelTokens(this.arr.put(i, (System.Object)elem));
    return result;
}
/*public*/ public virtual VCLabelTokens insert(int pos, VCLabelToken elem)
{
    schema.runtime.err.SchemaException.ensure(elem != null);
    VCLabelTokens result = new VCLabelTokens(this.arr.insert(pos, (System.Object)elem));
    return result;
}
/*public*/ public virtual VCLabelTokens remove(int index)
{
VCLabelTokens result = new VCLabelTokens(this.arr.remove(index));
return result;
}
/*public*/ public virtual VCLabelTokens move(int oldpos, int newpos)
{
VCLabelTokens result = new VCLabelTokens(this.arr.move(oldpos, newpos));
return result;
}
/*public*/ public virtual VCLabelTokens concat(VCLabelTokens obj)
{
// Appends obj's tokens one at a time through add, so [a] concat [b, c] yields [a, b, c] after two
// intermediate lists. An empty obj returns this same instance.
VCLabelTokens result = this;
for (int i = 0 ; i < obj.size() ; i++)
    result = result.add(obj.get(i));
return result;
}
/*public*/ public virtual VCLabelToken get(int ix)
{
// The cast holds because elements only enter through add, put and insert, which take VCLabelToken.
VCLabelToken result = (VCLabelToken) this.arr.get(ix);
return result;
}
/*public*/ public virtual int find(VCLabelToken elem)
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
    // The separator goes only between elements. With two tokens, i=0 adds ", " and i=1 does not,
    // giving "[t0, t1]"; an empty list gives "[]".
    if (i < ( size() - 1 ))
    {
        sb.Append(", ");
    }
}
sb.Append("]");
string result = sb.ToString();
return result;
}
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
