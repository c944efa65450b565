/*
 * Immutable record of how entities map to XML: EntitiesAsRels, a ChangedEntities stored as
 * changedAttributeNames, an EntitiesXMLMapping, and an XMLSchema that may be absent. create and
 * the setters null-check the first three, but the schema is taken as given, so it is read through
 * tryGetXmlSchema and can come back null. Every set method returns a new instance with one part
 * replaced. Equality compares all four parts in order with null-tolerant helpers. The cached hash
 * XORs in each part with its own offset and uses the bare offset when the schema is null.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XMLMapping : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -36550441;

    /// <summary>
    /// Lazily computed hash; 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.EntitiesAsRels entitiesAsRels;

    private readonly elmevio.odl.intf.types.erschema.ChangedEntities changedAttributeNames;

    private readonly elmevio.odl.intf.types.erschema.EntitiesXMLMapping entities;

    /// <summary>
    /// The only optional part: null means no XML schema is attached.
    /// </summary>
    private readonly elmevio.odl.intf.types.erschema.XMLSchema xmlSchema;

    private XMLMapping(elmevio.odl.intf.types.erschema.EntitiesAsRels entitiesAsRels, elmevio.odl.intf.types.erschema.ChangedEntities changedAttributeNames, elmevio.odl.intf.types.erschema.EntitiesXMLMapping entities, elmevio.odl.intf.types.erschema.XMLSchema xmlSchema) {
      hash = 0;
      this.entitiesAsRels = entitiesAsRels;
      this.changedAttributeNames = changedAttributeNames;
      this.entities = entities;
      this.xmlSchema = xmlSchema;
    }

    /// <summary>
    /// Only the first three arguments are checked; xmlSchemaOrNull may be null and is stored as it
    /// is.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.XMLMapping create(elmevio.odl.intf.types.erschema.EntitiesAsRels entitiesAsRels, elmevio.odl.intf.types.erschema.ChangedEntities changedAttributeNames, elmevio.odl.intf.types.erschema.EntitiesXMLMapping entities, elmevio.odl.intf.types.erschema.XMLSchema xmlSchemaOrNull) {
      schema.runtime.err.SchemaException.ensure(entitiesAsRels != null);
      schema.runtime.err.SchemaException.ensure(changedAttributeNames != null);
      schema.runtime.err.SchemaException.ensure(entities != null);
      return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchemaOrNull);
    }

    public virtual elmevio.odl.intf.types.erschema.EntitiesAsRels getEntitiesAsRels() {
      return entitiesAsRels;
    }

    public virtual elmevio.odl.intf.types.erschema.ChangedEntities getChangedAttributeNames() {
      return changedAttributeNames;
    }

    public virtual elmevio.odl.intf.types.erschema.EntitiesXMLMapping getEntities() {
      return entities;
    }

    /// <summary>
    /// May return null, so callers must handle a mapping without a schema.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XMLSchema tryGetXmlSchema() {
      return xmlSchema;
    }

    /// <summary>
    /// Each setter passes the other three fields through unchanged, including a null schema.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XMLMapping setEntitiesAsRels(elmevio.odl.intf.types.erschema.EntitiesAsRels entitiesAsRels) {
      schema.runtime.err.SchemaException.ensure(entitiesAsRels != null);
      return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchema);
    }

    public virtual elmevio.odl.intf.types.erschema.XMLMapping setChangedAttributeNames(elmevio.odl.intf.types.erschema.ChangedEntities changedAttributeNames) {
      schema.runtime.err.SchemaException.ensure(changedAttributeNames != null);
      return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchema);
    }

    public virtual elmevio.odl.intf.types.erschema.XMLMapping setEntities(elmevio.odl.intf.types.erschema.EntitiesXMLMapping entities) {
      schema.runtime.err.SchemaException.ensure(entities != null);
      return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchema);
    }

    /// <summary>
    /// Accepts null, which drops the schema from the copy while keeping the other three parts.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XMLMapping setXmlSchema(elmevio.odl.intf.types.erschema.XMLSchema xmlSchemaOrNull) {
      return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchemaOrNull);
    }

    public override bool Equals(object obj) {
      return obj is XMLMapping && eq((XMLMapping) obj);
    }

    public virtual bool eq(XMLMapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Parts are compared in declaration order, and the chain stops at the first mismatch.
      return eqEntitiesAsRels(this, obj) && eqChangedAttributeNames(this, obj) && eqEntities(this, obj) && eqXmlSchema(this, obj);
    }

    private static bool eqEntitiesAsRels(elmevio.odl.intf.types.erschema.XMLMapping o1, elmevio.odl.intf.types.erschema.XMLMapping o2) {
      elmevio.odl.intf.types.erschema.EntitiesAsRels entitiesAsRels1 = o1.getEntitiesAsRels();
      elmevio.odl.intf.types.erschema.EntitiesAsRels entitiesAsRels2 = o2.getEntitiesAsRels();
      if (entitiesAsRels1 == null) {
        return entitiesAsRels2 == null;
      }
      return entitiesAsRels2 != null && entitiesAsRels1.eq(entitiesAsRels2);
    }

    private static bool eqChangedAttributeNames(elmevio.odl.intf.types.erschema.XMLMapping o1, elmevio.odl.intf.types.erschema.XMLMapping o2) {
      elmevio.odl.intf.types.erschema.ChangedEntities changedAttributeNames1 = o1.getChangedAttributeNames();
      elmevio.odl.intf.types.erschema.ChangedEntities changedAttributeNames2 = o2.getChangedAttributeNames();
      if (changedAttributeNames1 == null) {
        return changedAttributeNames2 == null;
      }
      return changedAttributeNames2 != null && changedAttributeNames1.eq(changedAttributeNames2);
    }

    private static bool eqEntities(elmevio.odl.intf.types.erschema.XMLMapping o1, elmevio.odl.intf.types.erschema.XMLMapping o2) {
      elmevio.odl.intf.types.erschema.EntitiesXMLMapping entities1 = o1.getEntities();
      elmevio.odl.intf.types.erschema.EntitiesXMLMapping entities2 = o2.getEntities();
      if (entities1 == null) {
        return entities2 == null;
      }
      return entities2 != null && entities1.eq(entities2);
    }

    private static bool eqXmlSchema(elmevio.odl.intf.types.erschema.XMLMapping o1, elmevio.odl.intf.types.erschema.XMLMapping o2) {
      elmevio.odl.intf.types.erschema.XMLSchema xmlSchema1 = o1.tryGetXmlSchema();
      elmevio.odl.intf.types.erschema.XMLSchema xmlSchema2 = o2.tryGetXmlSchema();
      // Two mappings without a schema are equal on this part, while one with a schema and one
      // without are not. This is the only helper whose null branch can be reached through create.
      if (xmlSchema1 == null) {
        return xmlSchema2 == null;
      }
      return xmlSchema2 != null && xmlSchema1.eq(xmlSchema2);
    }

    /// <summary>
    /// Lists the four parts as {entitiesAsRels=..., changedAttributeNames=..., entities=...,
    /// xmlSchema=...}, and the schema is appended even when it is null.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entitiesAsRels=");
      buffer.append((object) getEntitiesAsRels());
      buffer.append(", ");
      buffer.append("changedAttributeNames=");
      buffer.append((object) getChangedAttributeNames());
      buffer.append(", ");
      buffer.append("entities=");
      buffer.append((object) getEntities());
      buffer.append(", ");
      buffer.append("xmlSchema=");
      buffer.append((object) tryGetXmlSchema());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Starts from TYPE_HASH and folds in each part's hash plus its own constant with XOR.
        int h = TYPE_HASH;
        h ^= entitiesAsRels.GetHashCode() + 2033453757;
        h ^= changedAttributeNames.GetHashCode() + -1624191344;
        h ^= entities.GetHashCode() + 693468433;
        // With no schema only the constant is XORed in, so a missing schema still changes h
        // without any null dereference.
        h ^= xmlSchema != null ? xmlSchema.GetHashCode() + -857687736 : -857687736;
        // A computed 0 is swapped for TYPE_HASH so that 0 in the cache field keeps meaning empty.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
