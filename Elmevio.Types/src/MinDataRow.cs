/*
 * Immutable list of MinContentData entries; one such list forms each row in MinDataCells, and it
 * is stored in a schema-runtime ObjectArray. Every edit (add, put, insert, remove, move, concat)
 * returns a fresh MinDataRow around the array that the corresponding ObjectArray call gives back,
 * leaving the receiver's readonly field as it was. Equality and hashing come straight from the
 * backing array.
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
public class MinDataRow : global::schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Shared empty row, usable as the base for building with add.
  /// </summary>
  public static readonly  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow EMPTY = new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow();

  /// <summary>
  /// Entries are held as object and cast back to MinContentData on get.
  /// </summary>
  private readonly  schema.runtime.@internal.datatypes.ObjectArray arr;

  /// <summary>
  /// Private constructor, so callers can only start from an empty row; the array is stored as
  /// given.
  /// </summary>
  private  MinDataRow(schema.runtime.@internal.datatypes.ObjectArray arr)
  {
    this.arr = arr;
  }

  /// <summary>
  /// Empty row built on the same ObjectArray.ZERO reference as EMPTY.
  /// </summary>
  public  MinDataRow(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
  {
  }

  /// <summary>
  /// Delegates to ObjectArray.Equals. There is no null guard here, so eq(null) throws
  /// NullReferenceException, while Equals(null) returns false.
  /// </summary>
  public virtual  bool eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow obj)
  {
    return this.arr.Equals(obj.arr);
  }

  public override  bool Equals(object obj)
  {
    return ((obj is elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow) && this.eq((elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow) obj));
  }

  public virtual  int size()
  {
    return this.arr.size();
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow add(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData elem)
  {
    // Null entries are refused; put and insert repeat the same check, so only MinContentData
    // values reach the array through them.
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow(this.arr.add(
    (object) elem));
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow put(
      int i, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData elem)
  {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow(this.arr.put(
      i, 
      (object) elem));
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow insert(
      int pos, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData elem)
  {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow(this.arr.insert(
      pos, 
      (object) elem));
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow remove(
      int index)
  {
    // No element is involved here or in move, so there is no null check; index handling belongs to
    // ObjectArray.
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow(this.arr.remove(
    index));
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow move(
      int oldpos, 
      int newpos)
  {
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow(this.arr.move(
      oldpos, 
      newpos));
  }

  /// <summary>
  /// Appends obj's entries in order via repeated add, creating a new row each time. For example, 1
  /// entry concatenated with 2 entries gives 3, ordered this then obj. An empty obj returns this
  /// unchanged, and a null obj throws on obj.size().
  /// </summary>
  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow concat(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow obj)
  {
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow ret = this;
    for (int i = 0; i < obj.size(); i++)
    {
      ret = ret.add(obj.get(i));
    }
    return ret;
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData get(
      int ix)
  {
    // The cast succeeds because only MinContentData values are ever added.
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData result = (elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData) this.arr.get(ix);
    return result;
  }

  public virtual  int find(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinContentData elem)
  {
    // Returns ObjectArray.find's result for elem unchanged.
    int result = this.arr.find(elem);
    return result;
  }

  /// <summary>
  /// Text of the form [entry, entry, ...] built from each entry's ToString; an empty row gives [].
  /// </summary>
  public override  string ToString()
  {
    global::java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("[");
    for (int i = 0; i < this.size(); i++)
    {
      sb.append((object) this.get(i));
      // Adds ", " only before a following item, so the last entry has none after it.
      if (i < (this.size() - 1))
      {
        sb.append(", ");
      }
    }
    sb.append("]");
    return sb.ToString();
  }

  /// <summary>
  /// Uncached array hash, which keeps it in step with eq's array comparison.
  /// </summary>
  public override  int GetHashCode()
  {
    int result = this.arr.GetHashCode();
    return result;
  }

  /// <summary>
  /// Hides Object.MemberwiseClone; the shallow copy shares the backing array with this row.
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
