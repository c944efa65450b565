/*
 * Holds an immutable record that combines a Core, a table alias string and two alias collections,
 * TblColAliases and ValAliases. Records are built through create, which requires all four to be
 * non-null. Each set method checks one replacement value and returns a new Subcore that shares the
 * other three fields. Equality compares the Core and both alias collections with their own eq and
 * the table alias as a string; the hash is computed once and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Subcore : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed, also stored in place of a computed zero.
    /// </summary>
    private const int TYPE_HASH = -203430465;

    private int hash;

    private readonly Core core;

    /// <summary>
    /// Never null. eq compares it as a string, and GetHashCode hashes it through
    /// StringImpl.hashCode rather than GetHashCode.
    /// </summary>
    private readonly string tableAlias;

    private readonly TblColAliases aliases;

    private readonly ValAliases valAliases;

    /// <summary>
    /// This is private; create and the set methods check for null before they call it.
    /// </summary>
    private Subcore(Core core, string tableAlias, TblColAliases aliases, ValAliases valAliases) {
      hash = 0;
      this.core = core;
      this.tableAlias = tableAlias;
      this.aliases = aliases;
      this.valAliases = valAliases;
    }

    /// <summary>
    /// Checks the arguments in parameter order and fails on the first null.
    /// </summary>
    public static elmevio.odl_sql.engine.planner.types.Subcore create(Core core, string tableAlias, TblColAliases aliases, ValAliases valAliases) {
      schema.runtime.err.SchemaException.ensure(core != null);
      schema.runtime.err.SchemaException.ensure(tableAlias != null);
      schema.runtime.err.SchemaException.ensure(aliases != null);
      schema.runtime.err.SchemaException.ensure(valAliases != null);
      return new Subcore(core, tableAlias, aliases, valAliases);
    }

    public virtual Core getCore() {
      return core;
    }

    public virtual string getTableAlias() {
      return tableAlias;
    }

    public virtual TblColAliases getAliases() {
      return aliases;
    }

    public virtual ValAliases getValAliases() {
      return valAliases;
    }

    public virtual elmevio.odl_sql.engine.planner.types.Subcore setCore(Core core) {
      schema.runtime.err.SchemaException.ensure(core != null);
      return new Subcore(core, tableAlias, aliases, valAliases);
    }

    /// <summary>
    /// An empty alias passes, because only null is rejected.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.Subcore setTableAlias(string tableAlias) {
      schema.runtime.err.SchemaException.ensure(tableAlias != null);
      return new Subcore(core, tableAlias, aliases, valAliases);
    }

    public virtual elmevio.odl_sql.engine.planner.types.Subcore setAliases(TblColAliases aliases) {
      schema.runtime.err.SchemaException.ensure(aliases != null);
      return new Subcore(core, tableAlias, aliases, valAliases);
    }

    public virtual elmevio.odl_sql.engine.planner.types.Subcore setValAliases(ValAliases valAliases) {
      schema.runtime.err.SchemaException.ensure(valAliases != null);
      return new Subcore(core, tableAlias, aliases, valAliases);
    }

    public override bool Equals(object obj) {
      return obj is Subcore && eq((Subcore) obj);
    }

    /// <summary>
    /// Returns at the first mismatch, checking core, then tableAlias, then aliases, then
    /// valAliases.
    /// </summary>
    public virtual bool eq(Subcore obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCore(this, obj) && eqTableAlias(this, obj) && eqAliases(this, obj) && eqValAliases(this, obj);
    }

    private static bool eqCore(elmevio.odl_sql.engine.planner.types.Subcore o1, elmevio.odl_sql.engine.planner.types.Subcore o2) {
      Core core1 = o1.getCore();
      Core core2 = o2.getCore();
      if (core1 == null) {
        return core2 == null;
      }
      return core2 != null && core1.eq(core2);
    }

    /// <summary>
    /// Both null counts as equal; otherwise both aliases must be non-null and equal as strings.
    /// </summary>
    private static bool eqTableAlias(elmevio.odl_sql.engine.planner.types.Subcore o1, elmevio.odl_sql.engine.planner.types.Subcore o2) {
      string tableAlias1 = o1.getTableAlias();
      string tableAlias2 = o2.getTableAlias();
      if (tableAlias1 == null) {
        return tableAlias2 == null;
      }
      return tableAlias2 != null && com.ms.vjsharp.lang.StringImpl.equals(tableAlias1, (object) tableAlias2);
    }

    private static bool eqAliases(elmevio.odl_sql.engine.planner.types.Subcore o1, elmevio.odl_sql.engine.planner.types.Subcore o2) {
      TblColAliases aliases1 = o1.getAliases();
      TblColAliases aliases2 = o2.getAliases();
      if (aliases1 == null) {
        return aliases2 == null;
      }
      return aliases2 != null && aliases1.eq(aliases2);
    }

    private static bool eqValAliases(elmevio.odl_sql.engine.planner.types.Subcore o1, elmevio.odl_sql.engine.planner.types.Subcore o2) {
      ValAliases valAliases1 = o1.getValAliases();
      ValAliases valAliases2 = o2.getValAliases();
      if (valAliases1 == null) {
        return valAliases2 == null;
      }
      return valAliases2 != null && valAliases1.eq(valAliases2);
    }

    /// <summary>
    /// Produces {core=..., tableAlias=..., aliases=..., valAliases=...}, appending the alias as a
    /// string and the other fields as objects.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("core=");
      buffer.append((object) getCore());
      buffer.append(", ");
      buffer.append("tableAlias=");
      buffer.append(getTableAlias());
      buffer.append(", ");
      buffer.append("aliases=");
      buffer.append((object) getAliases());
      buffer.append(", ");
      buffer.append("valAliases=");
      buffer.append((object) getValAliases());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// While hash is zero, this XORs each field's hash, offset by a field-specific constant, into
    /// TYPE_HASH. The alias contributes its StringImpl.hashCode rather than GetHashCode.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= core.GetHashCode() + -606139153;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tableAlias) + 668122226;
        h ^= aliases.GetHashCode() + 976760750;
        h ^= valAliases.GetHashCode() + 1252403693;
        // A zero result is replaced by TYPE_HASH, so zero keeps meaning "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
