/*
 * Immutable list of MinTableData values; a MinContentData holds one as its tableContent, which
 * lets a cell carry nested tables. The values live in a schema-runtime ObjectArray, and each edit
 * method wraps the array returned by the matching ObjectArray call in a new MinTableContent while
 * the receiver keeps its own readonly field. Equality and hashing are taken directly from that
 * array.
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
public class MinTableContent : global::schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Shared empty table list; MinContentData.create accepts it as a non-null tableContent.
  /// </summary>
  public static readonly  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent EMPTY = new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent();

  /// <summary>
  /// Tables are stored as object and cast back to MinTableData in get.
  /// </summary>
  private readonly  schema.runtime.@internal.datatypes.ObjectArray arr;

  /// <summary>
  /// Private, so every list starts from empty; the given array is stored without a copy here.
  /// </summary>
  private  MinTableContent(schema.runtime.@internal.datatypes.ObjectArray arr)
  {
    this.arr = arr;
  }

  /// <summary>
  /// Empty list over the same ObjectArray.ZERO reference that EMPTY wraps.
  /// </summary>
  public  MinTableContent(): this(
    schema.runtime.@internal.datatypes.ObjectArray.ZERO)
  {
  }

  /// <summary>
  /// Array comparison with no null guard, so a null argument throws NullReferenceException. Equals
  /// screens out null with its type test first.
  /// </summary>
  public virtual  bool eq(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent obj)
  {
    return this.arr.Equals(obj.arr);
  }

  public override  bool Equals(object obj)
  {
    return ((obj is elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent) && this.eq((elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent) obj));
  }

  public virtual  int size()
  {
    return this.arr.size();
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent add(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData elem)
  {
    // Refuses null tables; put and insert apply the same check, so only MinTableData values enter
    // through them.
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent(this.arr.add(
    (object) elem));
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent put(
      int i, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData elem)
  {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent(this.arr.put(
      i, 
      (object) elem));
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent insert(
      int pos, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData elem)
  {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent(this.arr.insert(
      pos, 
      (object) elem));
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent remove(
      int index)
  {
    // remove and move take indexes only and so skip the null check; bounds handling is left to
    // ObjectArray.
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent(this.arr.remove(
    index));
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent move(
      int oldpos, 
      int newpos)
  {
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent(this.arr.move(
      oldpos, 
      newpos));
  }

  /// <summary>
  /// Concatenates by adding obj's tables one by one, each add producing a new list. For example, 0
  /// tables plus 2 tables gives 2 add calls and a 2-table list. An empty obj returns this itself,
  /// and a null obj throws at obj.size().
  /// </summary>
  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent concat(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent obj)
  {
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableContent ret = this;
    for (int i = 0; i < obj.size(); i++)
    {
      ret = ret.add(obj.get(i));
    }
    return ret;
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData get(
      int ix)
  {
    // The cast is sound because add, put and insert accept only MinTableData.
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData result = (elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData) this.arr.get(ix);
    return result;
  }

  public virtual  int find(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinTableData elem)
  {
    // Passes on ObjectArray.find's result for elem as is.
    int result = this.arr.find(elem);
    return result;
  }

  /// <summary>
  /// Output of the form [table, table, ...] from each table's ToString; an empty list prints [].
  /// </summary>
  public override  string ToString()
  {
    global::java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("[");
    for (int i = 0; i < this.size(); i++)
    {
      sb.append((object) this.get(i));
      // The comma goes only between items, never after the last one.
      if (i < (this.size() - 1))
      {
        sb.append(", ");
      }
    }
    sb.append("]");
    return sb.ToString();
  }

  /// <summary>
  /// Not cached; it uses the array's hash, so it agrees with eq.
  /// </summary>
  public override  int GetHashCode()
  {
    int result = this.arr.GetHashCode();
    return result;
  }

  /// <summary>
  /// Hides Object.MemberwiseClone; the shallow copy shares the backing array reference.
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
