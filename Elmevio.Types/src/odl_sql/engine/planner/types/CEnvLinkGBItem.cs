/*
 * Immutable record of an integer core, a table name string and a LinkExpr. create rejects a null
 * table name or link, and each set* method returns a new record with one field replaced. Equality
 * compares all three fields, and the hash is built from them once and cached in the hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CEnvLinkGBItem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -404474798;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly int core;

    private readonly string tbl;

    private readonly elmevio.odl.intf.types.query.LinkExpr link;

    /// <summary>
    /// Private, so every instance passes the null checks in create or in the setters.
    /// </summary>
    private CEnvLinkGBItem(int core, string tbl, elmevio.odl.intf.types.query.LinkExpr link) {
      hash = 0;
      this.core = core;
      this.tbl = tbl;
      this.link = link;
    }

    public static elmevio.odl_sql.engine.planner.types.CEnvLinkGBItem create(int core, string tbl, elmevio.odl.intf.types.query.LinkExpr link) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(tbl != null);
      schema.runtime.err.SchemaException.ensure(link != null);
      return new CEnvLinkGBItem(core, tbl, link);
    }

    public virtual int getCore() {
      return core;
    }

    public virtual string getTbl() {
      return tbl;
    }

    public virtual elmevio.odl.intf.types.query.LinkExpr getLink() {
      return link;
    }

    /// <summary>
    /// core has no range check; any int, including 0 and negatives, is accepted.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.CEnvLinkGBItem setCore(int core) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CEnvLinkGBItem(core, tbl, link);
    }

    public virtual elmevio.odl_sql.engine.planner.types.CEnvLinkGBItem setTbl(string tbl) {
      schema.runtime.err.SchemaException.ensure(tbl != null);
      return new CEnvLinkGBItem(core, tbl, link);
    }

    public virtual elmevio.odl_sql.engine.planner.types.CEnvLinkGBItem setLink(elmevio.odl.intf.types.query.LinkExpr link) {
      schema.runtime.err.SchemaException.ensure(link != null);
      return new CEnvLinkGBItem(core, tbl, link);
    }

    public override bool Equals(object obj) {
      return obj is CEnvLinkGBItem && eq((CEnvLinkGBItem) obj);
    }

    /// <summary>
    /// Reference equality returns true at once. Otherwise core must be numerically equal, tbl equal
    /// by string content and link equal through LinkExpr.eq.
    /// </summary>
    public virtual bool eq(CEnvLinkGBItem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCore(this, obj) && eqTbl(this, obj) && eqLink(this, obj);
    }

    private static bool eqCore(elmevio.odl_sql.engine.planner.types.CEnvLinkGBItem o1, elmevio.odl_sql.engine.planner.types.CEnvLinkGBItem o2) {
      return o1.getCore() == o2.getCore();
    }

    private static bool eqTbl(elmevio.odl_sql.engine.planner.types.CEnvLinkGBItem o1, elmevio.odl_sql.engine.planner.types.CEnvLinkGBItem o2) {
      string tbl1 = o1.getTbl();
      string tbl2 = o2.getTbl();
      if (tbl1 == null) {
        return tbl2 == null;
      }
      return tbl2 != null && com.ms.vjsharp.lang.StringImpl.equals(tbl1, (object) tbl2);
    }

    private static bool eqLink(elmevio.odl_sql.engine.planner.types.CEnvLinkGBItem o1, elmevio.odl_sql.engine.planner.types.CEnvLinkGBItem o2) {
      elmevio.odl.intf.types.query.LinkExpr link1 = o1.getLink();
      elmevio.odl.intf.types.query.LinkExpr link2 = o2.getLink();
      // create and setLink never store null, so this branch only keeps the comparison defined when
      // both links are null.
      if (link1 == null) {
        return link2 == null;
      }
      return link2 != null && link1.eq(link2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("core=");
      buffer.append(getCore());
      buffer.append(", ");
      buffer.append("tbl=");
      buffer.append(getTbl());
      buffer.append(", ");
      buffer.append("link=");
      buffer.append((object) getLink());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash plus its own offset is XORed into TYPE_HASH. A zero total is replaced by
    /// TYPE_HASH so the cache check keeps working.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= core + -606139153;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tbl) + 1227389038;
        // link is never null, because create and setLink reject null, so this call always has an
        // object to work on.
        h ^= link.GetHashCode() + -605876918;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
