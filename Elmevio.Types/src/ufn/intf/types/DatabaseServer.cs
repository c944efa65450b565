/*
 * Holds an immutable database connection description made of address, database, user and an
 * optional password. Instances come only from create, and each set method returns a new instance
 * with one field replaced, applying the same non-null rule as create. Equality compares the four
 * strings field by field. GetHashCode folds the same four strings into a value computed on first
 * call and cached, so equal instances get equal hash codes.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DatabaseServer : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 337948862;

    /// <summary>
    /// Cached hash code; zero means not yet computed, so GetHashCode fills it on first call.
    /// </summary>
    private int hash;

    private readonly string address;

    private readonly string database;

    private readonly string user;

    private readonly string password;

    /// <summary>
    /// Private, so every instance passes through create or a set method and their checks; hash
    /// starts at zero to force a fresh computation.
    /// </summary>
    private DatabaseServer(string address, string database, string user, string password) {
      hash = 0;
      this.address = address;
      this.database = database;
      this.user = user;
      this.password = password;
    }

    /// <summary>
    /// Address, database and user are each passed to SchemaException.ensure as a non-null condition
    /// before construction; only the password may be null.
    /// </summary>
    public static elmevio.ufn.intf.types.DatabaseServer create(string address, string database, string user, string passwordOrNull) {
      schema.runtime.err.SchemaException.ensure(address != null);
      schema.runtime.err.SchemaException.ensure(database != null);
      schema.runtime.err.SchemaException.ensure(user != null);
      return new DatabaseServer(address, database, user, passwordOrNull);
    }

    public virtual string getAddress() {
      return address;
    }

    public virtual string getDatabase() {
      return database;
    }

    public virtual string getUser() {
      return user;
    }

    public virtual string tryGetPassword() {
      return password;
    }

    public virtual elmevio.ufn.intf.types.DatabaseServer setAddress(string address) {
      schema.runtime.err.SchemaException.ensure(address != null);
      return new DatabaseServer(address, database, user, password);
    }

    public virtual elmevio.ufn.intf.types.DatabaseServer setDatabase(string database) {
      schema.runtime.err.SchemaException.ensure(database != null);
      return new DatabaseServer(address, database, user, password);
    }

    public virtual elmevio.ufn.intf.types.DatabaseServer setUser(string user) {
      schema.runtime.err.SchemaException.ensure(user != null);
      return new DatabaseServer(address, database, user, password);
    }

    /// <summary>
    /// Accepts null to remove the password, so unlike the other set methods it has no ensure check.
    /// </summary>
    public virtual elmevio.ufn.intf.types.DatabaseServer setPassword(string passwordOrNull) {
      return new DatabaseServer(address, database, user, passwordOrNull);
    }

    public override bool Equals(object obj) {
      return obj is DatabaseServer && eq((DatabaseServer) obj);
    }

    /// <summary>
    /// Returns false for null, true at once for the same reference, and otherwise compares address,
    /// database, user and password in that order, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(DatabaseServer obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAddress(this, obj) && eqDatabase(this, obj) && eqUser(this, obj) && eqPassword(this, obj);
    }

    /// <summary>
    /// Two nulls are equal, one null is unequal, and two non-null strings are compared with
    /// StringImpl.equals; the other three field comparisons follow the same pattern.
    /// </summary>
    private static bool eqAddress(elmevio.ufn.intf.types.DatabaseServer o1, elmevio.ufn.intf.types.DatabaseServer o2) {
      string address1 = o1.getAddress();
      string address2 = o2.getAddress();
      if (address1 == null) {
        return address2 == null;
      }
      return address2 != null && com.ms.vjsharp.lang.StringImpl.equals(address1, (object) address2);
    }

    private static bool eqDatabase(elmevio.ufn.intf.types.DatabaseServer o1, elmevio.ufn.intf.types.DatabaseServer o2) {
      string database1 = o1.getDatabase();
      string database2 = o2.getDatabase();
      if (database1 == null) {
        return database2 == null;
      }
      return database2 != null && com.ms.vjsharp.lang.StringImpl.equals(database1, (object) database2);
    }

    private static bool eqUser(elmevio.ufn.intf.types.DatabaseServer o1, elmevio.ufn.intf.types.DatabaseServer o2) {
      string user1 = o1.getUser();
      string user2 = o2.getUser();
      if (user1 == null) {
        return user2 == null;
      }
      return user2 != null && com.ms.vjsharp.lang.StringImpl.equals(user1, (object) user2);
    }

    /// <summary>
    /// A null password is allowed, so two servers without passwords compare equal here.
    /// </summary>
    private static bool eqPassword(elmevio.ufn.intf.types.DatabaseServer o1, elmevio.ufn.intf.types.DatabaseServer o2) {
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
      buffer.append("address=");
      buffer.append(getAddress());
      buffer.append(", ");
      buffer.append("database=");
      buffer.append(getDatabase());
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
    /// Starts from TYPE_HASH and XORs in each field's string hash plus a per-field constant, so the
    /// same string in different fields contributes differently.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(address) + 743603364;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(database) + 290080459;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(user) + -605599461;
        // A null password contributes only its constant, so hashCode is never called on null.
        h ^= password != null ? com.ms.vjsharp.lang.StringImpl.hashCode(password) + -282398741 : -282398741;
        // A result of zero would look uncomputed and be recalculated on every call, so it is
        // replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
