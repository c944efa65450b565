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
public class MinContentData : global::schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Seed for the hash mix, and also the value stored when the mix comes out as exactly 0.
  /// </summary>
  private const  int TYPE_HASH = 1576581681;

  /// <summary>
  /// Lazily cached hash where 0 means "not yet computed"; it is not readonly because GetHashCode
  /// fills it on first use, and a MemberwiseClone copy carries the cached value along.
  /// </summary>
  private  int hash;

  private readonly  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth width;

  private readonly  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent tableContent;

  /// <summary>
  /// Stores the arguments as given with no checks; it is reached only from create and the set
  /// methods, which do the null checks first.
  /// </summary>
  private  MinContentData(
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth width, 
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent tableContent)
  {
    this.hash = 0;
    this.width = width;
    this.tableContent = tableContent;
  }

  /// <summary>
  /// Public factory. Both parts must pass the non-null check: create(w, MinTableContent.EMPTY) is
  /// accepted, while create(w, null) fails the second ensure.
  /// </summary>
  public static  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData create(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth width, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent tableContent)
  {
    schema.runtime.err.SchemaException.ensure(width != null);
    schema.runtime.err.SchemaException.ensure(tableContent != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData(width, 
    tableContent);
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth getWidth()
  {
    return this.width;
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent getTableContent()
  {
    return this.tableContent;
  }

  /// <summary>
  /// Builds a new instance with the width replaced and the same tableContent reference; the
  /// receiver is unchanged, and the new object starts with hash 0 rather than reusing the old
  /// cached value.
  /// </summary>
  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData setWidth(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth width)
  {
    schema.runtime.err.SchemaException.ensure(width != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData(width, 
    this.tableContent);
  }

  /// <summary>
  /// Mirror of setWidth: replaces tableContent, keeps the width reference, and applies the same
  /// null check.
  /// </summary>
  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData setTableContent(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent tableContent)
  {
    schema.runtime.err.SchemaException.ensure(tableContent != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData(this.width, 
    tableContent);
  }

  public override  bool Equals(object obj)
  {
    // The type test rejects null and every other type before the cast, so eq is never reached with
    // null from here.
    return ((obj is elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData) && this.eq((elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData) obj));
  }

  /// <summary>
  /// A null obj gives false, and the same reference gives true at once; otherwise both fields must
  /// match, and the &amp;&amp; stops at the first mismatch.
  /// </summary>
  public virtual  bool eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData obj)
  {
    return ((obj != null) && ((this == obj) || (elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData.eqWidth(
      this, 
      obj) && elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData.eqTableContent(
      this, 
      obj))));
  }

  /// <summary>
  /// Null-tolerant field comparison: two nulls count as equal, one null as unequal, and otherwise
  /// ColWidth.eq decides.
  /// </summary>
  private static  bool eqWidth(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData o1, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData o2)
  {
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth obj1 = o1.getWidth();
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth obj2 = o2.getWidth();
    return ((obj1 == null) ? (obj2 == null) : ((obj2 != null) && obj1.eq(obj2)));
  }

  private static  bool eqTableContent(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData o1, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData o2)
  {
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent obj1 = o1.getTableContent();
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent obj2 = o2.getTableContent();
    return ((obj1 == null) ? (obj2 == null) : ((obj2 != null) && obj1.eq(obj2)));
  }

  /// <summary>
  /// Produces text of the form {width=..., tableContent=...}, using each field's own string form.
  /// </summary>
  public override  string ToString()
  {
    global::java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("width=");
    sb.append((object) this.getWidth());
    sb.append(", ");
    sb.append("tableContent=");
    sb.append((object) this.getTableContent());
    sb.append("}");
    return sb.ToString();
  }

  /// <summary>
  /// Computed on the first call and then returned from the cache. It agrees with eq only as far as
  /// ColWidth and MinTableContent hash consistently with their own eq.
  /// </summary>
  public override  int GetHashCode()
  {
    if (this.hash == 0)
    {
      int component = MinContentData.TYPE_HASH;
      // Each field's hash is offset by its own constant before the XOR. Because of this, two
      // fields whose hashes are swapped generally give a different result.
      component ^= (this.width.GetHashCode() + -1592165770);
      component ^= (this.tableContent.GetHashCode() + -313566693);
      // A mix of exactly 0 would look like "not computed" and be redone on every call, so
      // TYPE_HASH is stored instead; for example, a chain ending at 0 stores 1576581681.
      this.hash = ((component != 0) ? component : MinContentData.TYPE_HASH);
    }
    return this.hash;
  }

  /// <summary>
  /// Public virtual method that hides Object.MemberwiseClone. It calls the J# runtime clone helper
  /// on this, then returns base.MemberwiseClone's shallow copy, which shares the width and
  /// tableContent references and copies the cached hash.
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
