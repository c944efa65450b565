#pragma warning disable 108

using System;
using System.Text;

 
namespace elmevio{
namespace sybelia{
namespace chart{
namespace types{
public class VCLabelToken : schema.runtime.datatypes.ImmObject 
{
private const int TYPE_HASH = -1586776590;
private int hash;
private readonly long x;
private readonly long y;
private readonly long w;
private readonly long h;
private readonly string text;
private readonly long _base;
/// <summary>
/// Private, so every instance passes through create or a set method, which carry the text check.
/// Fields are stored as given, with no copying or validation here.
/// </summary>
private VCLabelToken(long x, long y, long w, long h, string text, long _base)
{
hash = 0;
this.x = x;
this.y = y;
this.w = w;
this.h = h;
this.text = text;
this._base = _base;
}
/// <summary>
/// Only the text argument is constrained, since the other ensure calls pass true and cannot fail.
/// Any long values are accepted, including zero or negative sizes.
/// </summary>
public static VCLabelToken create(long x, long y, long w, long h, string text, long _base)
{
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(text != null);
    schema.runtime.err.SchemaException.ensure(true);
    VCLabelToken rt_obj = new VCLabelToken(x, y, w, h, text, _base);
    return rt_obj;
}
/*public*/ public virtual long getX()
{
long result = this.x;
return result;
}
/*public*/ public virtual long getY()
{
long result = this.y;
return result;
}
/*public*/ public virtual long getW()
{
long result = this.w;
return result;
}
/*public*/ public virtual long getH()
{
long result = this.h;
return result;
}
/*public*/ public virtual string getText()
{
string result = this.text;
return result;
}
/*public*/ public virtual long getBase()
{
long result = this._base;
return result;
}
public virtual VCLabelToken setX(long x)
{
    schema.runtime.err.SchemaException.ensure(true);
    VCLabelToken rt_obj = new VCLabelToken(x, this.y, this.w, this.h, this.text, this._base);
    return rt_obj;
}
public virtual VCLabelToken setY(long y)
{
    schema.runtime.err.SchemaException.ensure(true);
    VCLabelToken rt_obj = new VCLabelToken(this.x, y, this.w, this.h, this.text, this._base);
    return rt_obj;
}
public virtual VCLabelToken setW(long w)
{
    schema.runtime.err.SchemaException.ensure(true);
    VCLabelToken rt_obj = new VCLabelToken(this.x, this.y, w, this.h, this.text, this._base);
    return rt_obj;
}
public virtual VCLabelToken setH(long h)
{
    schema.runtime.err.SchemaException.ensure(true);
    VCLabelToken rt_obj = new VCLabelToken(this.x, this.y, this.w, h, this.text, this._base);
    return rt_obj;
}
/// <summary>
/// Same non-null rule as create, so a token built through these methods always holds text. For
/// example, token.setText("Total") returns a new token while token keeps its old text.
/// </summary>
public virtual VCLabelToken setText(string text)
{
    schema.runtime.err.SchemaException.ensure(text != null);
    VCLabelToken rt_obj = new VCLabelToken(this.x, this.y, this.w, this.h, text, this._base);
    return rt_obj;
}
public virtual VCLabelToken setBase(long _base)
{
    schema.runtime.err.SchemaException.ensure(true);
    VCLabelToken rt_obj = new VCLabelToken(this.x, this.y, this.w, this.h, this.text, _base);
    return rt_obj;
}
/// <summary>
/// A null or non-VCLabelToken argument returns false before eq runs.
/// </summary>
public override bool Equals(System.Object obj)
{
return (obj is VCLabelToken && eq((VCLabelToken) obj));
}
/*public*/ public virtual bool eq(VCLabelToken obj)
{
// Reference identity returns true at once. Otherwise the field helpers run left to right and the
// && chain stops at the first field that differs.
if (obj == null)
return false;
else if (this == obj)
return true;
else return eqX(this, obj) &&
eqY(this, obj) &&
eqW(this, obj) &&
eqH(this, obj) &&
eqText(this, obj) &&
eqBase(this, obj);
}
private static bool eqX(VCLabelToken o1, VCLabelToken o2)
{
long x1 = o1.getX();
long x2 = o2.getX();
bool result = x1 == x2;
return result;
}
private static bool eqY(VCLabelToken o1, VCLabelToken o2)
{
long y1 = o1.getY();
long y2 = o2.getY();
bool result = y1 == y2;
return result;
}
private static bool eqW(VCLabelToken o1, VCLabelToken o2)
{
long w1 = o1.getW();
long w2 = o2.getW();
bool result = w1 == w2;
return result;
}
private static bool eqH(VCLabelToken o1, VCLabelToken o2)
{
long h1 = o1.getH();
long h2 = o2.getH();
bool result = h1 == h2;
return result;
}
/// <summary>
/// Uses string.Equals, which is ordinal and case-sensitive, so "Total" and "total" make two tokens
/// unequal. Two null texts count as equal.
/// </summary>
private static bool eqText(VCLabelToken o1, VCLabelToken o2)
{
string text1 = o1.getText();
string text2 = o2.getText();
if (text1 == null)
{
return (text2 == null);
}
else return ((text2 != null) && text1.Equals(text2));
}
private static bool eqBase(VCLabelToken o1, VCLabelToken o2)
{
long _base1 = o1.getBase();
long _base2 = o2.getBase();
bool result = _base1 == _base2;
return result;
}
/// <summary>
/// create(10, 20, 80, 12, "Total", 9) prints as {x=10, y=20, w=80, h=12, text=Total, base=9}; the
/// text is appended without quotes or escaping.
/// </summary>
public override string ToString()
{
StringBuilder sb = new StringBuilder();
sb.Append("{");
sb.Append("x=");
sb.Append(getX());
sb.Append(", ");
sb.Append("y=");
sb.Append(getY());
sb.Append(", ");
sb.Append("w=");
sb.Append(getW());
sb.Append(", ");
sb.Append("h=");
sb.Append(getH());
sb.Append(", ");
sb.Append("text=");
sb.Append(getText());
sb.Append(", ");
sb.Append("base=");
sb.Append(getBase());
sb.Append("}");
string result = sb.ToString();
return result;
}
/// <summary>
/// Public wrapper over object.MemberwiseClone that gives a shallow copy sharing the same text
/// string.
/// </summary>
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
