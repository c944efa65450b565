/*
 * Immutable pair of StringInput values named id and query. create and both set methods reject null
 * before calling the private constructor, so both fields are non-null in every instance. Each set
 * method returns a new object and carries the other field over unchanged. Equals narrows to eq,
 * which checks identity first and then compares each field with StringInput.eq through eqId and
 * eqQuery. GetHashCode combines the two field hashes and caches the result in the one mutable
 * field.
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
  public class UserQueryInputs : ImmObject
  {
    /// <summary>
    /// Cached hash code, where 0 means "not computed yet".
    /// </summary>
    private int hash;
    private readonly elmevio.ui.appLogic.dialog.types.StringInput id;
    private readonly elmevio.ui.appLogic.dialog.types.StringInput query;
    /// <summary>
    /// Performs no checks. create, setId and setQuery validate the arguments before calling it.
    /// </summary>
    private UserQueryInputs(elmevio.ui.appLogic.dialog.types.StringInput id, elmevio.ui.appLogic.dialog.types.StringInput query)
    {
      hash = 0;
      this.id = id;
      this.query = query;
    }
    public static UserQueryInputs create(elmevio.ui.appLogic.dialog.types.StringInput id, elmevio.ui.appLogic.dialog.types.StringInput query)
    {
      int cond;
      // Both arguments are checked in turn, and the first null one fails SchemaException.ensure
      // before any object is built.
      cond = id == null?(0):1;
      SchemaException.ensure(cond != 0);
      cond = query == null?(0):1;
      SchemaException.ensure(cond != 0);
      UserQueryInputs _result = new UserQueryInputs(id, query);
      return _result;
    }
    public virtual elmevio.ui.appLogic.dialog.types.StringInput getId()
    {
      elmevio.ui.appLogic.dialog.types.StringInput _result = id;
      return _result;
    }
    public virtual elmevio.ui.appLogic.dialog.types.StringInput getQuery()
    {
      elmevio.ui.appLogic.dialog.types.StringInput _result = query;
      return _result;
    }
    /// <summary>
    /// Returns a copy with only id replaced, and this instance keeps its old id. setQuery works the
    /// same way for query.
    /// </summary>
    public virtual UserQueryInputs setId(elmevio.ui.appLogic.dialog.types.StringInput id)
    {
      int cond;
      cond = id == null?(0):1;
      SchemaException.ensure(cond != 0);
      UserQueryInputs _result = new UserQueryInputs(id, query);
      return _result;
    }
    public virtual UserQueryInputs setQuery(elmevio.ui.appLogic.dialog.types.StringInput query)
    {
      int cond;
      cond = query == null?(0):1;
      SchemaException.ensure(cond != 0);
      UserQueryInputs _result = new UserQueryInputs(id, query);
      return _result;
    }
    public override bool Equals(object obj)
    {
      int cond;
      // A null argument, or one of another type, fails the is test and gives false without eq
      // being called.
      cond = !(obj is UserQueryInputs) || !eq((UserQueryInputs)((UserQueryInputs)obj))?(0):1;
      bool _result = cond != 0;
      return _result;
    }
    public virtual bool eq(UserQueryInputs obj)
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
        cond = !eqId(this, obj) || !eqQuery(this, obj)?(0):1;
        _result = cond != 0;
      }
      return _result;
    }
    private static bool eqId(UserQueryInputs o1, UserQueryInputs o2)
    {
      elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getId();
      elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getId();
      int cond;
              // Two nulls count as equal and a single null as unequal. Otherwise the result comes
              // from StringInput.eq. eqQuery below follows the same rule.
              cond = v1 == null?( v2 != null?(0):1):( v2 != null && v1.eq(v2)?(1):0);
      bool _result = cond != 0;
      return _result;
    }
    private static bool eqQuery(UserQueryInputs o1, UserQueryInputs o2)
    {
      elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getQuery();
      elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getQuery();
      int cond;
              cond = v1 == null?( v2 != null?(0):1):( v2 != null && v1.eq(v2)?(1):0);
      bool _result = cond != 0;
      return _result;
    }
    public override string ToString()
    {
      StringBuffer _result = new StringBuffer();
      _result.append("{");
      _result.append("id=");
      _result.append(getId());
      _result.append(", ");
      _result.append("query=");
      _result.append(getQuery());
      _result.append("}");
      return (_result.ToString());
    }
    private const int TYPE_HASH = -635263002;
    public override int GetHashCode()
    {
      int h;
      if (hash == 0)
      {
        h = TYPE_HASH;
        // id and query are dereferenced directly, relying on the non-null rule that create and the
        // setters enforce. Each field hash is shifted by its own constant before the XOR.
        h ^= id.GetHashCode() + -1345880469;
        h ^= query.GetHashCode() + -1597348488;
        // A zero result is replaced by TYPE_HASH, so a 0 in hash still means "not computed".
        hash = h != 0?h:TYPE_HASH;
      }
      return hash;
    }
    /// <summary>
    /// Calls ObjectImpl.clone on this, then returns a shallow copy that shares both StringInput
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
