/*
 * Immutable triple of an element width, an optional MinTableData and an int called iterTable. Only
 * elemWidth gets a non-null check. minTableData may be null and is returned as is by
 * tryGetMinTableData, and iterTable takes any int, since its ensure(true) checks always pass.
 * Equality and the cached hash cover all three fields and handle the null table explicitly.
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
public class MinTableDataAndElemWidth : global::schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Hash seed, and also the value stored when the mix comes out as 0.
  /// </summary>
  private const  int TYPE_HASH = -605361914;

  /// <summary>
  /// Lazy hash cache where 0 means not yet computed.
  /// </summary>
  private  int hash;

  private readonly  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elemWidth;

  private readonly  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData minTableData;

  /// <summary>
  /// Plain int, compared by value in eqIterTable and added into the hash.
  /// </summary>
  private readonly  int iterTable;

  /// <summary>
  /// Unchecked constructor; create and the set methods apply the elemWidth check before calling it.
  /// </summary>
  private  MinTableDataAndElemWidth(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elemWidth, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData minTableData, 
      int iterTable)
  {
    this.hash = 0;
    this.elemWidth = elemWidth;
    this.minTableData = minTableData;
    this.iterTable = iterTable;
  }

  /// <summary>
  /// Only elemWidth is checked; minTableDataOrNull may be null. For example, create(w, null, 0) is
  /// accepted, and create(null, t, 0) fails the first ensure.
  /// </summary>
  public static  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth create(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elemWidth, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData minTableDataOrNull, 
      int iterTable)
  {
    schema.runtime.err.SchemaException.ensure(elemWidth != null);
    // Constant-true check that occupies the place of a check on the table argument, so a null
    // table is accepted.
    schema.runtime.err.SchemaException.ensure(true);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth(elemWidth, 
    minTableDataOrNull, 
    iterTable);
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth getElemWidth()
  {
    return this.elemWidth;
  }

  /// <summary>
  /// May return null whenever the instance was built with no table, so callers must test the
  /// result.
  /// </summary>
  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData tryGetMinTableData()
  {
    return this.minTableData;
  }

  public virtual  int getIterTable()
  {
    return this.iterTable;
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth setElemWidth(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elemWidth)
  {
    schema.runtime.err.SchemaException.ensure(elemWidth != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth(elemWidth, 
    this.minTableData, 
    this.iterTable);
  }

  /// <summary>
  /// No null check, so this can clear the table by passing null; elemWidth and iterTable are kept.
  /// </summary>
  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth setMinTableData(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData minTableDataOrNull)
  {
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth(this.elemWidth, 
    minTableDataOrNull, 
    this.iterTable);
  }

  /// <summary>
  /// Any int is accepted; the ensure(true) line never fails.
  /// </summary>
  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth setIterTable(
      int iterTable)
  {
    schema.runtime.err.SchemaException.ensure(true);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth(this.elemWidth, 
    this.minTableData, 
    iterTable);
  }

  public override  bool Equals(object obj)
  {
    return ((obj is elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth) && this.eq((elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth) obj));
  }

  /// <summary>
  /// False for null and true for the same reference. Otherwise elemWidth, the optional table and
  /// iterTable must each match, and evaluation stops at the first mismatch.
  /// </summary>
  public virtual  bool eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth obj)
  {
    return ((obj != null) && ((this == obj) || (elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth.eqElemWidth(
      this, 
      obj) && elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth.eqMinTableData(
      this, 
      obj) && elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth.eqIterTable(
      this, 
      obj))));
  }

  private static  bool eqElemWidth(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth o1, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth o2)
  {
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth obj1 = o1.getElemWidth();
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth obj2 = o2.getElemWidth();
    return ((obj1 == null) ? (obj2 == null) : ((obj2 != null) && obj1.eq(obj2)));
  }

  /// <summary>
  /// This null branch matters here because minTableData may actually be null: two empty tables are
  /// equal, one empty and one present are not.
  /// </summary>
  private static  bool eqMinTableData(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth o1, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth o2)
  {
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData obj1 = o1.tryGetMinTableData();
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData obj2 = o2.tryGetMinTableData();
    return ((obj1 == null) ? (obj2 == null) : ((obj2 != null) && obj1.eq(obj2)));
  }

  /// <summary>
  /// iterTable is compared by plain int equality.
  /// </summary>
  private static  bool eqIterTable(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth o1, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableDataAndElemWidth o2)
  {
    int i1 = o1.getIterTable();
    int i2 = o2.getIterTable();
    return (i1 == i2);
  }

  public override  string ToString()
  {
    global::java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("elemWidth=");
    sb.append((object) this.getElemWidth());
    sb.append(", ");
    sb.append("minTableData=");
    sb.append((object) this.tryGetMinTableData());
    sb.append(", ");
    sb.append("iterTable=");
    // Appends iterTable as decimal text through StringBuffer's int overload; a null table prints
    // through the object overload used for minTableData.
    sb.append(this.getIterTable());
    sb.append("}");
    return sb.ToString();
  }

  /// <summary>
  /// Computed on first call and then cached; every path below handles a null minTableData, so no
  /// field here can throw.
  /// </summary>
  public override  int GetHashCode()
  {
    if (this.hash == 0)
    {
      int component = MinTableDataAndElemWidth.TYPE_HASH;
      component ^= (this.elemWidth.GetHashCode() + 492111911);
      // A null table contributes the bare offset, so instances with and without a table usually
      // hash differently while two null-table instances hash alike.
      component ^= ((this.minTableData != null) ? (this.minTableData.GetHashCode() + -1370911818) : -1370911818);
      // The int itself is added to its offset. For example, iterTable 0 contributes -1245023162 to
      // the XOR.
      component ^= (this.iterTable + -1245023162);
      // A zero result is replaced by TYPE_HASH so that the cache does not read as empty and get
      // recomputed on every call.
      this.hash = ((component != 0) ? component : MinTableDataAndElemWidth.TYPE_HASH);
    }
    return this.hash;
  }

  /// <summary>
  /// Hides Object.MemberwiseClone; the shallow copy shares elemWidth, the possibly null table and
  /// the cached hash.
  /// </summary>
  [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [global::com.ms.vjsharp.cor.JavaFlags(4227076)]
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
