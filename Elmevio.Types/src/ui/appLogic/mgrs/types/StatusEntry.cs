/*
 * Immutable value record that pairs an integer id and a non-null status text with an error flag.
 * Instances come only from create or the set methods, and each of those builds a new object rather
 * than changing this one, so the three readonly fields stay fixed after construction. Equals
 * narrows to eq, which compares the fields through eqId, eqStatus and eqError. GetHashCode hashes
 * the same three fields and caches the result in hash, the only field that is not readonly.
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
  public class StatusEntry : ImmObject
  {
    /// <summary>
    /// Cached hash code, where 0 means "not computed yet". GetHashCode never stores 0, so once a
    /// value is cached it is reused.
    /// </summary>
    private int hash;
    private readonly int id;
    private readonly string status;
    private readonly bool @error;
    /// <summary>
    /// Performs no checks of its own. create and setStatus enforce the non-null status before they
    /// call it.
    /// </summary>
    private StatusEntry(int id, string status, bool @error)
    {
      hash = 0;
      this.id = id;
      this.status = status;
      this.@error = @error;
    }
    public static StatusEntry create(int id, string status, bool @error)
    {
      int cond;
      SchemaException.ensure(true);
      // A null status fails SchemaException.ensure, so every instance holds a non-null status. id
      // and error accept any value.
      cond = status == null?(0):1;
      SchemaException.ensure(cond != 0);
      SchemaException.ensure(true);
      StatusEntry _result = new StatusEntry(id, status, @error);
      return _result;
    }
    public virtual int getId()
    {
      int _result = id;
      return _result;
    }
    public virtual string getStatus()
    {
      string _result = status;
      return _result;
    }
    public virtual bool getError()
    {
      bool _result = @error;
      return _result;
    }
    /// <summary>
    /// Returns a copy with only id replaced and leaves this instance unchanged. setStatus and
    /// setError follow the same pattern for their fields.
    /// </summary>
    public virtual StatusEntry setId(int id)
    {
      SchemaException.ensure(true);
      StatusEntry _result = new StatusEntry(id, status, @error);
      return _result;
    }
    public virtual StatusEntry setStatus(string status)
    {
      int cond;
      cond = status == null?(0):1;
      SchemaException.ensure(cond != 0);
      StatusEntry _result = new StatusEntry(id, status, @error);
      return _result;
    }
    public virtual StatusEntry setError(bool @error)
    {
      SchemaException.ensure(true);
      StatusEntry _result = new StatusEntry(id, status, @error);
      return _result;
    }
    public override bool Equals(object obj)
    {
      int cond;
      // A null argument, or one of another type, fails the is test and yields false without eq
      // being called.
      cond = !(obj is StatusEntry) || !eq((StatusEntry)((StatusEntry)obj))?(0):1;
      bool _result = cond != 0;
      return _result;
    }
    public virtual bool eq(StatusEntry obj)
    {
      bool _result;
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
        // true only when all three fields match. The identity check above skips this comparison
        // when both sides are the same reference.
        cond = !eqId(this, obj) || !eqStatus(this, obj) || !eqError(this, obj)?(0):1;
        _result = cond != 0;
      }
      return _result;
    }
    private static bool eqId(StatusEntry o1, StatusEntry o2)
    {
      int n1 = o1.getId();
      int n2 = o2.getId();
      bool _result = (n1 == n2)?(true):false;
      return _result;
    }
    private static bool eqStatus(StatusEntry o1, StatusEntry o2)
    {
      string s1 = o1.getStatus();
      string s2 = o2.getStatus();
      int cond;
              // Two null strings count as equal and a single null as unequal. Otherwise
              // StringImpl.equals compares the text.
              cond = s1 == null?( s2 != null?(0):1):( s2 != null && StringImpl.equals(s1, (object)s2)?(1):0);
      bool _result = cond != 0;
      return _result;
    }
    private static bool eqError(StatusEntry o1, StatusEntry o2)
    {
      bool b1 = o1.getError();
      bool b2 = o2.getError();
      bool _result = (b1 == b2)?(true):false;
      return _result;
    }
    public override string ToString()
    {
      StringBuffer _result = new StringBuffer();
      _result.append("{");
      _result.append("id=");
      _result.append(getId());
      _result.append(", ");
      _result.append("status=");
      _result.append(getStatus());
      _result.append(", ");
      _result.append("error=");
      _result.append(getError());
      _result.append("}");
      return (_result.ToString());
    }
    private const int TYPE_HASH = 752490368;
    public override int GetHashCode()
    {
      int h;
      if (hash == 0)
      {
        // Computed once: the type constant is XORed with each field's hash plus a field-specific
        // offset, and error chooses one of two fixed values.
        h = TYPE_HASH;
        h ^= id + -1345880469;
        h ^= StringImpl.hashCode(status) + 2078021954;
        h ^= !@error?(1608507719):-1608507720;
        // If the XOR happens to give exactly 0, TYPE_HASH is stored instead, because 0 is the "not
        // computed" marker and would force a recomputation on every call.
        hash = h != 0?h:TYPE_HASH;
      }
      return hash;
    }
    /// <summary>
    /// Hides object.MemberwiseClone with a public virtual method. It calls ObjectImpl.clone on
    /// this, then returns the shallow copy made by base.MemberwiseClone, which shares the status
    /// string and carries over the cached hash.
    /// </summary>
    [JavaFlags(4227076)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
