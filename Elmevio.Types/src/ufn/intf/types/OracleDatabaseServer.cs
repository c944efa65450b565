/*
 * Immutable value holding an Oracle server descriptor, a user name and an optional password.
 * Instances are built through create or the setters, and each setX returns a fresh copy with one
 * field replaced, so an existing value's fields never change except for its cached hash. Equality
 * compares all three fields by content, and the hash is computed on first use and then cached in
 * the instance, so values can serve as dictionary keys.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OracleDatabaseServer : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1862757852;

    /// <summary>
    /// Cached hash where 0 means not yet computed. Each new instance, including those made by the
    /// setters, starts at 0 and fills it on its first GetHashCode call.
    /// </summary>
    private int hash;

    private readonly elmevio.ufn.intf.types.OracleDatabaseServerDescriptor descriptor;

    private readonly string user;

    private readonly string password;

    /// <summary>
    /// Performs no checks itself. create and the setters validate first, which keeps descriptor and
    /// user non-null while password may stay null.
    /// </summary>
    private OracleDatabaseServer(elmevio.ufn.intf.types.OracleDatabaseServerDescriptor descriptor, string user, string password) {
      hash = 0;
      this.descriptor = descriptor;
      this.user = user;
      this.password = password;
    }

    /// <summary>
    /// Only the password may be null. A null descriptor or user fails the ensure check before any
    /// object is built.
    /// </summary>
    public static elmevio.ufn.intf.types.OracleDatabaseServer create(elmevio.ufn.intf.types.OracleDatabaseServerDescriptor descriptor, string user, string passwordOrNull) {
      schema.runtime.err.SchemaException.ensure(descriptor != null);
      schema.runtime.err.SchemaException.ensure(user != null);
      return new OracleDatabaseServer(descriptor, user, passwordOrNull);
    }

    public virtual elmevio.ufn.intf.types.OracleDatabaseServerDescriptor getDescriptor() {
      return descriptor;
    }

    public virtual string getUser() {
      return user;
    }

    public virtual string tryGetPassword() {
      return password;
    }

    public virtual elmevio.ufn.intf.types.OracleDatabaseServer setDescriptor(elmevio.ufn.intf.types.OracleDatabaseServerDescriptor descriptor) {
      schema.runtime.err.SchemaException.ensure(descriptor != null);
      return new OracleDatabaseServer(descriptor, user, password);
    }

    public virtual elmevio.ufn.intf.types.OracleDatabaseServer setUser(string user) {
      schema.runtime.err.SchemaException.ensure(user != null);
      return new OracleDatabaseServer(descriptor, user, password);
    }

    /// <summary>
    /// Unlike the other setters this accepts null, which produces a value without a password.
    /// </summary>
    public virtual elmevio.ufn.intf.types.OracleDatabaseServer setPassword(string passwordOrNull) {
      return new OracleDatabaseServer(descriptor, user, passwordOrNull);
    }

    public override bool Equals(object obj) {
      return obj is OracleDatabaseServer && eq((OracleDatabaseServer) obj);
    }

    public virtual bool eq(OracleDatabaseServer obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in order and evaluation stops at the first mismatch. The reference
      // check above skips this work when both sides are the same instance.
      return eqDescriptor(this, obj) && eqUser(this, obj) && eqPassword(this, obj);
    }

    private static bool eqDescriptor(elmevio.ufn.intf.types.OracleDatabaseServer o1, elmevio.ufn.intf.types.OracleDatabaseServer o2) {
      elmevio.ufn.intf.types.OracleDatabaseServerDescriptor descriptor1 = o1.getDescriptor();
      elmevio.ufn.intf.types.OracleDatabaseServerDescriptor descriptor2 = o2.getDescriptor();
      if (descriptor1 == null) {
        return descriptor2 == null;
      }
      return descriptor2 != null && descriptor1.eq(descriptor2);
    }

    private static bool eqUser(elmevio.ufn.intf.types.OracleDatabaseServer o1, elmevio.ufn.intf.types.OracleDatabaseServer o2) {
      string user1 = o1.getUser();
      string user2 = o2.getUser();
      if (user1 == null) {
        return user2 == null;
      }
      return user2 != null && com.ms.vjsharp.lang.StringImpl.equals(user1, (object) user2);
    }

    /// <summary>
    /// Null equals only null here, so a value without a password never equals one that has a
    /// password.
    /// </summary>
    private static bool eqPassword(elmevio.ufn.intf.types.OracleDatabaseServer o1, elmevio.ufn.intf.types.OracleDatabaseServer o2) {
      string password1 = o1.tryGetPassword();
      string password2 = o2.tryGetPassword();
      if (password1 == null) {
        return password2 == null;
      }
      return password2 != null && com.ms.vjsharp.lang.StringImpl.equals(password1, (object) password2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("descriptor=");
      buffer.append((object) getDescriptor());
      buffer.append(", ");
      buffer.append("user=");
      buffer.append(getUser());
      buffer.append(", ");
      buffer.append("password=");
      buffer.append(tryGetPassword());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash gets its own offset before the XOR so that equal field hashes do not
    /// cancel out. A null password contributes only its offset. A zero result is replaced by
    /// TYPE_HASH so the 0 marker is never stored and the hash is not recomputed on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= descriptor.GetHashCode() + 1452143807;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(user) + -605599461;
        h ^= password != null ? com.ms.vjsharp.lang.StringImpl.hashCode(password) + -282398741 : -282398741;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
