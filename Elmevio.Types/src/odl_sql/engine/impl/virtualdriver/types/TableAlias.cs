/*
 * Immutable wrapper around a single non-null alias string. create and setAlias both reject null
 * and return a new instance. Equality compares the alias text, and the hash is derived from the
 * alias once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TableAlias : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 461076290;

    private int hash;

    private readonly string alias;

    private TableAlias(string alias) {
      hash = 0;
      this.alias = alias;
    }

    /// <summary>
    /// The only public way to build an instance; the constructor is private, so the null check
    /// always runs.
    /// </summary>
    public static elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias create(string alias) {
      schema.runtime.err.SchemaException.ensure(alias != null);
      return new TableAlias(alias);
    }

    public virtual string getAlias() {
      return alias;
    }

    /// <summary>
    /// Ignores the current alias and returns a new instance; this one is not changed.
    /// </summary>
    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias setAlias(string alias) {
      schema.runtime.err.SchemaException.ensure(alias != null);
      return new TableAlias(alias);
    }

    public override bool Equals(object obj) {
      return obj is TableAlias && eq((TableAlias) obj);
    }

    public virtual bool eq(TableAlias obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAlias(this, obj);
    }

    private static bool eqAlias(elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias o1, elmevio.odl_sql.engine.impl.virtualdriver.types.TableAlias o2) {
      string alias1 = o1.getAlias();
      string alias2 = o2.getAlias();
      // create and setAlias never store null, so in practice both aliases are non-null when they
      // get here.
      if (alias1 == null) {
        return alias2 == null;
      }
      return alias2 != null && com.ms.vjsharp.lang.StringImpl.equals(alias1, (object) alias2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("alias=");
      buffer.append(getAlias());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in the alias's string hash plus an offset; a zero result is
    /// replaced by TYPE_HASH so that the hash == 0 cache test stays meaningful.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(alias) + -1612389632;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
