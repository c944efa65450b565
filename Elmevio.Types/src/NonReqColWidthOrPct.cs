/*
 * Immutable wrapper around a ColWidthOrPct that may be absent; unlike the other records here, no
 * argument is checked for null. create and setWidthOrPct both build a fresh instance from the
 * single argument, so the setter's result does not depend on the receiver. Equality treats two
 * absent values as equal, and the cached hash gives a null value a fixed contribution.
 */
#pragma warning disable 108

namespace elmevio {
namespace sybelia {
namespace clipboard {
namespace html {
namespace importHtml {
namespace to_rscontent {
namespace columnwidths {
namespace types {
[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NonReqColWidthOrPct : global::schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Hash seed, and also the fallback stored when the mix is 0.
  /// </summary>
  private const  int TYPE_HASH = -1619350457;

  /// <summary>
  /// Cached hash where 0 means not yet computed.
  /// </summary>
  private  int hash;

  private readonly  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct widthOrPct;

  /// <summary>
  /// Stores the value as given, null included.
  /// </summary>
  private  NonReqColWidthOrPct(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct widthOrPct)
  {
    this.hash = 0;
    this.widthOrPct = widthOrPct;
  }

  /// <summary>
  /// Accepts null. create(null) yields an instance whose tryGetWidthOrPct returns null.
  /// </summary>
  public static  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct create(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct widthOrPctOrNull)
  {
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct(
    widthOrPctOrNull);
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct tryGetWidthOrPct()
  {
    return this.widthOrPct;
  }

  /// <summary>
  /// With only one field, this ignores the receiver entirely and equals create(widthOrPctOrNull).
  /// </summary>
  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct setWidthOrPct(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct widthOrPctOrNull)
  {
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct(
    widthOrPctOrNull);
  }

  public override  bool Equals(object obj)
  {
    return ((obj is elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct) && this.eq((elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct) obj));
  }

  public virtual  bool eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct obj)
  {
    // False for null and true for the same reference; otherwise the single field decides.
    return ((obj != null) && ((this == obj) || elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct.eqWidthOrPct(
      this, 
      obj)));
  }

  /// <summary>
  /// Both null counts as equal, one null as unequal, and otherwise ColWidthOrPct.eq decides.
  /// </summary>
  private static  bool eqWidthOrPct(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct o1, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct o2)
  {
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct obj1 = o1.tryGetWidthOrPct();
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthOrPct obj2 = o2.tryGetWidthOrPct();
    return ((obj1 == null) ? (obj2 == null) : ((obj2 != null) && obj1.eq(obj2)));
  }

  /// <summary>
  /// Text of the form {widthOrPct=...}; an absent value prints through the StringBuffer object
  /// overload.
  /// </summary>
  public override  string ToString()
  {
    global::java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("widthOrPct=");
    sb.append((object) this.tryGetWidthOrPct());
    sb.append("}");
    return sb.ToString();
  }

  /// <summary>
  /// Computed once and then cached. Because null is handled inline below, it never throws on an
  /// absent value.
  /// </summary>
  public override  int GetHashCode()
  {
    if (this.hash == 0)
    {
      int component = NonReqColWidthOrPct.TYPE_HASH;
      // A null value contributes only the offset, so every absent instance hashes to TYPE_HASH XOR
      // 598534952, matching eq treating them as equal.
      component ^= ((this.widthOrPct != null) ? (this.widthOrPct.GetHashCode() + 598534952) : 598534952);
      // Guards the cache against 0, which would otherwise mean recomputing on every call.
      this.hash = ((component != 0) ? component : NonReqColWidthOrPct.TYPE_HASH);
    }
    return this.hash;
  }

  /// <summary>
  /// Hides Object.MemberwiseClone; the shallow copy shares the wrapped value and the cached hash.
  /// </summary>
  [global::com.ms.vjsharp.cor.JavaFlags(4227076)]
  [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual  object MemberwiseClone()
  {
    global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
}
}
}
}
}
}
}
}
