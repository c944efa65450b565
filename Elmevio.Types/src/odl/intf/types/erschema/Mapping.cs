/*
 * Holds one of two mapping kinds as a tagged value: variant 0 carries an SQLMapping and variant 1
 * an XMLMapping. createSql and createXml wrap a mapping that is already built. mkSql and mkXml
 * first build the inner mapping from its parts and then wrap it. Readers check isSql or isXml and
 * then call the matching as method, which fails on the wrong variant. Equality needs the same
 * variant and equal values, and the hash is built from both and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Mapping : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1792757586;

    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Both variants need a value, so a null mapping passed to createSql or createXml fails here.
    /// </summary>
    private Mapping(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.Mapping createSql(elmevio.odl.intf.types.erschema.SQLMapping value) {
      return new Mapping(0, value);
    }

    public static elmevio.odl.intf.types.erschema.Mapping createXml(elmevio.odl.intf.types.erschema.XMLMapping value) {
      return new Mapping(1, value);
    }

    public static elmevio.odl.intf.types.erschema.Mapping mkSql(elmevio.odl.intf.types.erschema.EntitiesSQLMapping entities, elmevio.odl.intf.types.erschema.RelsSQLMapping rels, elmevio.odl.intf.types.erschema.FunctionMapping functions) {
      return createSql(elmevio.odl.intf.types.erschema.SQLMapping.create(entities, rels, functions));
    }

    /// <summary>
    /// xmlSchemaOrNull is passed to XMLMapping.create as given.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.Mapping mkXml(elmevio.odl.intf.types.erschema.EntitiesAsRels entitiesAsRels, elmevio.odl.intf.types.erschema.ChangedEntities changedAttributeNames, elmevio.odl.intf.types.erschema.EntitiesXMLMapping entities, elmevio.odl.intf.types.erschema.XMLSchema xmlSchemaOrNull) {
      return createXml(elmevio.odl.intf.types.erschema.XMLMapping.create(entitiesAsRels, changedAttributeNames, entities, xmlSchemaOrNull));
    }

    public virtual bool isSql() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.erschema.SQLMapping asSql() {
      schema.runtime.err.SchemaException.ensure(isSql());
      return (elmevio.odl.intf.types.erschema.SQLMapping) value;
    }

    public virtual bool isXml() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.erschema.XMLMapping asXml() {
      schema.runtime.err.SchemaException.ensure(isXml());
      return (elmevio.odl.intf.types.erschema.XMLMapping) value;
    }

    public virtual void match() {
      if (!isSql() && !isXml()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Checks the variant and calls the matching accessor, which repeats the variant check. An
    /// unknown variant ends in an error from ocean.common.Err.
    /// </summary>
    public virtual void matchUnpack() {
      if (isSql()) {
        asSql();
      } else if (isXml()) {
        asXml();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives sql(...) or xml(...) around the inner mapping's own text.
    /// </summary>
    public override string ToString() {
      string name;
      if (isSql()) {
        name = new java.lang.StringBuffer().append("sql(").append((object) asSql()).append(")").ToString();
      } else if (isXml()) {
        name = new java.lang.StringBuffer().append("xml(").append((object) asXml()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Mapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Mapping && eq((Mapping) obj);
    }

    /// <summary>
    /// The variant seed is 1601 for sql and 1*(-78)+1601 = 1523 for xml, and it is XORed with the
    /// value's hash. A result of 0 is replaced by TYPE_HASH so the cached field stays nonzero.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
