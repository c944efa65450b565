/*
 * Immutable list of MinDataRow values, used as the cell grid of MinTableData and stored in an
 * ObjectArray from the schema runtime. Each change method (add, put, insert, remove, move, concat)
 * wraps whatever array the ObjectArray call returns in a new MinDataCells, and the receiver keeps
 * its own readonly field. Equality and hashing are handed wholesale to the backing array.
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
public class MinDataCells : global::schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Shared empty list, usable as the starting point when building a grid by repeated add.
  /// </summary>
  public static readonly  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells EMPTY = new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells();

  /// <summary>
  /// Backing storage. Rows are stored as object and cast back to MinDataRow in get.
  /// </summary>
  private readonly  schema.runtime.@internal.datatypes.ObjectArray arr;

  /// <summary>
  /// Private, so outside code can only start from an empty list; the array is kept as given, with
  /// no copy made here.
  /// </summary>
  private  MinDataCells(schema.runtime.@internal.datatypes.ObjectArray arr)
  {
    this.arr = arr;
  }

  /// <summary>
  /// Public empty constructor; it wraps the same ObjectArray.ZERO reference that EMPTY uses.
  /// </summary>
  public  MinDataCells(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
  {
  }

  /// <summary>
  /// Compares the backing arrays with ObjectArray.Equals. Unlike Equals, this has no null guard, so
  /// a null obj throws NullReferenceException when obj.arr is read.
  /// </summary>
  public virtual  bool eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells obj)
  {
    return this.arr.Equals(obj.arr);
  }

  public override  bool Equals(object obj)
  {
    return ((obj is elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells) && this.eq((elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells) obj));
  }

  public virtual  int size()
  {
    return this.arr.size();
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells add(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow elem)
  {
    // A null row is refused here, and the same check appears in put and insert. As a result, only
    // MinDataRow values enter the array through these methods.
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells(this.arr.add(
    (object) elem));
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells put(
      int i, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow elem)
  {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells(this.arr.put(
      i, 
      (object) elem));
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells insert(
      int pos, 
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow elem)
  {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells(this.arr.insert(
      pos, 
      (object) elem));
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells remove(
      int index)
  {
    // remove and move take no element and so have no null check. Any index validation is left to
    // ObjectArray.
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells(this.arr.remove(
    index));
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells move(
      int oldpos, 
      int newpos)
  {
    return new elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells(this.arr.move(
      oldpos, 
      newpos));
  }

  /// <summary>
  /// Appends obj's rows one at a time through add, building a new list at each step. For example,
  /// this with 2 rows and obj with 3 takes 3 add calls and yields 5 rows, this's rows first. An
  /// empty obj returns this itself, and a null obj throws at obj.size().
  /// </summary>
  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells concat(
      elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells obj)
  {
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataCells ret = this;
    for (int i = 0; i < obj.size(); i++)
    {
      ret = ret.add(obj.get(i));
    }
    return ret;
  }

  public virtual  elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow get(int ix)
  {
    // The cast holds because add, put and insert only let MinDataRow values in.
    elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow result = (elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow) this.arr.get(ix);
    return result;
  }

  public virtual  int find(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.MinDataRow elem)
  {
    // Whatever ObjectArray.find reports for elem is passed through unchanged.
    int result = this.arr.find(elem);
    return result;
  }

  /// <summary>
  /// Renders as [row, row, ...] using each row's ToString; an empty list gives [].
  /// </summary>
  public override  string ToString()
  {
    global::java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("[");
    for (int i = 0; i < this.size(); i++)
    {
      sb.append((object) this.get(i));
      // The separator goes only between items, so there is no trailing comma.
      if (i < (this.size() - 1))
      {
        sb.append(", ");
      }
    }
    sb.append("]");
    return sb.ToString();
  }

  /// <summary>
  /// Not cached, unlike the record types in this namespace; it stays consistent with Equals by
  /// using the array's own hash.
  /// </summary>
  public override  int GetHashCode()
  {
    int result = this.arr.GetHashCode();
    return result;
  }

  /// <summary>
  /// Hides Object.MemberwiseClone; the shallow copy it returns shares the same backing array
  /// reference.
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
