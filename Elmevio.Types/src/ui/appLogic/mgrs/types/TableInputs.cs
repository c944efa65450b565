/*
 * Immutable pair of IntInput values for width and height. create and both set methods reject null
 * before calling the private constructor, so both fields are non-null in every instance. Each set
 * method returns a new object and carries the other field over unchanged. Equals narrows to eq,
 * which checks identity first and then compares each field with IntInput.eq through eqWidth and
 * eqHeight. GetHashCode combines the two field hashes and caches the result.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.@internal; // specific imports for schema library
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
using java.io;
using java.util; // imports corresponding to those used in Java declarations
using elmevio.ui.appLogic.dialog.types; // package in this application
namespace elmevio.ui.appLogic.mgrs.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TableInputs : ImmObject
  {
    /// <summary>
    /// Cached hash code, where 0 means "not computed yet".
    /// </summary>
    private int hash;
    private readonly elmevio.ui.appLogic.dialog.types.IntInput width;
    private readonly elmevio.ui.appLogic.dialog.types.IntInput height;
    /// <summary>
    /// Performs no checks. create, setWidth and setHeight validate the arguments before calling it.
    /// </summary>
    private TableInputs(elmevio.ui.appLogic.dialog.types.IntInput width, elmevio.ui.appLogic.dialog.types.IntInput height)
    {
      hash = 0;
      this.width = width;
      this.height = height;
    }
    public static TableInputs create(elmevio.ui.appLogic.dialog.types.IntInput width, elmevio.ui.appLogic.dialog.types.IntInput height)
    {
      int cond;
      cond = width == null?(0):1;
      SchemaException.ensure(cond != 0);
      cond = height == null?(0):1;
      SchemaException.ensure(cond != 0);
      TableInputs _result = new TableInputs(width, height);
      return _result;
    }
    public virtual elmevio.ui.appLogic.dialog.types.IntInput getWidth()
    {
      elmevio.ui.appLogic.dialog.types.IntInput _result = width;
      return _result;
    }
    public virtual elmevio.ui.appLogic.dialog.types.IntInput getHeight()
    {
      elmevio.ui.appLogic.dialog.types.IntInput _result = height;
      return _result;
    }
    /// <summary>
    /// Returns a copy with only width replaced, and this instance keeps its old width. setHeight
    /// works the same way for height.
    /// </summary>
    public virtual TableInputs setWidth(elmevio.ui.appLogic.dialog.types.IntInput width)
    {
      int cond;
      cond = width == null?(0):1;
      SchemaException.ensure(cond != 0);
      TableInputs _result = new TableInputs(width, height);
      return _result;
    }
    public virtual TableInputs setHeight(elmevio.ui.appLogic.dialog.types.IntInput height)
    {
      int cond;
      cond = height == null?(0):1;
      SchemaException.ensure(cond != 0);
      TableInputs _result = new TableInputs(width, height);
      return _result;
    }
    public override bool Equals(object obj)
    {
      int cond;
      // A null argument, or one of another type, fails the is test and gives false.
      cond = !(obj is TableInputs) || !eq((TableInputs)((TableInputs)obj))?(0):1;
      bool _result = cond != 0;
      return _result;
    }
    public virtual bool eq(TableInputs obj)
    {
      bool _result;
              // A null argument gives false, and the same reference gives true without comparing
              // any fields.
              if (obj == null)
      {
         _result = false;
      }
      else if (this == obj)
      {
        _result = true;
      }
      else
      {
        int cond;
        cond = !eqWidth(this, obj) || !eqHeight(this, obj)?(0):1;
        _result = cond != 0;
      }
      return _result;
    }
    private static bool eqWidth(TableInputs o1, TableInputs o2)
    {
      elmevio.ui.appLogic.dialog.types.IntInput v1 = o1.getWidth();
      elmevio.ui.appLogic.dialog.types.IntInput v2 = o2.getWidth();
      int cond;
              // Two nulls count as equal and a single null as unequal. Otherwise the result comes
              // from IntInput.eq. eqHeight below follows the same rule.
              cond = v1 == null?( v2 != null?(0):1):( v2 != null && v1.eq(v2)?(1):0);
      bool _result = cond != 0;
      return _result;
    }
    private static bool eqHeight(TableInputs o1, TableInputs o2)
    {
      elmevio.ui.appLogic.dialog.types.IntInput v1 = o1.getHeight();
      elmevio.ui.appLogic.dialog.types.IntInput v2 = o2.getHeight();
      int cond;
              cond = v1 == null?( v2 != null?(0):1):( v2 != null && v1.eq(v2)?(1):0);
      bool _result = cond != 0;
      return _result;
    }
    public override string ToString()
    {
      StringBuffer _result = new StringBuffer();
      _result.append("{");
      _result.append("width=");
      _result.append(getWidth());
      _result.append(", ");
      _result.append("height=");
      _result.append(getHeight());
      _result.append("}");
      return (_result.ToString());
    }
    private const int TYPE_HASH = 1639571255;
    public override int GetHashCode()
    {
      int h;
      if (hash == 0)
      {
        h = TYPE_HASH;
        // width and height are dereferenced directly, relying on the non-null rule that create and
        // the setters enforce. Each field hash is shifted by its own constant before the XOR.
        h ^= width.GetHashCode() + -1592165770;
        h ^= height.GetHashCode() + 1749473911;
        // A zero result is replaced by TYPE_HASH, so a 0 in hash still means "not computed".
        hash = h != 0?h:TYPE_HASH;
      }
      return hash;
    }
    /// <summary>
    /// Calls ObjectImpl.clone on this, then returns a shallow copy that shares both IntInput
    /// references and the cached hash.
    /// </summary>
    [JavaFlags(4227076)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
