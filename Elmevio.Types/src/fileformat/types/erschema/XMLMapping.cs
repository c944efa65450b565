/*
 * Defines XMLMapping, an immutable value with four parts. entitiesAsRels and changedAttributeNames
 * are required, while entities and xmlSchema are optional and may be null. create and the set
 * methods build fresh instances and null-check only the two required parts. The nested Constr
 * fills the fields in order 0 to 3: it opens a child builder per field, disposes it when the next
 * step begins, and for fields 2 and 3 also accepts skipNextOptField, which records null instead.
 * Equality, hashing and FieldTraverser all handle the optional parts being absent, and done
 * followed by dispose hands the collected values to create.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.erschema {
  /// <summary>
  /// The two required parts are never null in any instance; entities and xmlSchema may be.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XMLMapping : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned from MetaSchemaElmevioGrs.SCHEMA in the static constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XMLMapping";

    static XMLMapping() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for the hash mix, and the stored replacement when the mix yields zero.
    /// </summary>
    private const int TYPE_HASH = -36550441;

    /// <summary>
    /// Lazily filled hash cache; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.EntitiesAsRels entitiesAsRels;

    /// <summary>
    /// Stores a ChangedEntities value under the name changedAttributeNames; the getter, setter,
    /// ToString and Constr all use this same name.
    /// </summary>
    private readonly elmevio.fileformat.types.erschema.ChangedEntities changedAttributeNames;

    /// <summary>
    /// Optional part; null means it is absent, and it is read through tryGetEntities.
    /// </summary>
    private readonly elmevio.fileformat.types.erschema.EntitiesXMLMapping entities;

    /// <summary>
    /// Optional XMLSchema part; null means it is absent.
    /// </summary>
    private readonly elmevio.fileformat.types.xml.XMLSchema xmlSchema;

    /// <summary>
    /// Stores all four parts as given and clears the hash cache; checking is left to the callers.
    /// </summary>
    private XMLMapping(elmevio.fileformat.types.erschema.EntitiesAsRels entitiesAsRels, elmevio.fileformat.types.erschema.ChangedEntities changedAttributeNames, elmevio.fileformat.types.erschema.EntitiesXMLMapping entities, elmevio.fileformat.types.xml.XMLSchema xmlSchema) {
      hash = 0;
      this.entitiesAsRels = entitiesAsRels;
      this.changedAttributeNames = changedAttributeNames;
      this.entities = entities;
      this.xmlSchema = xmlSchema;
    }

    /// <summary>
    /// Checks only entitiesAsRels and changedAttributeNames; the two OrNull parameters may be null
    /// and are stored unchanged.
    /// </summary>
    public static elmevio.fileformat.types.erschema.XMLMapping create(elmevio.fileformat.types.erschema.EntitiesAsRels entitiesAsRels, elmevio.fileformat.types.erschema.ChangedEntities changedAttributeNames, elmevio.fileformat.types.erschema.EntitiesXMLMapping entitiesOrNull, elmevio.fileformat.types.xml.XMLSchema xmlSchemaOrNull) {
      schema.runtime.err.SchemaException.ensure(entitiesAsRels != null);
      schema.runtime.err.SchemaException.ensure(changedAttributeNames != null);
      return new XMLMapping(entitiesAsRels, changedAttributeNames, entitiesOrNull, xmlSchemaOrNull);
    }

    public virtual elmevio.fileformat.types.erschema.EntitiesAsRels getEntitiesAsRels() {
      return entitiesAsRels;
    }

    public virtual elmevio.fileformat.types.erschema.ChangedEntities getChangedAttributeNames() {
      return changedAttributeNames;
    }

    /// <summary>
    /// May return null; the "try" prefix marks the optional parts.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntitiesXMLMapping tryGetEntities() {
      return entities;
    }

    /// <summary>
    /// May return null, like tryGetEntities.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XMLSchema tryGetXmlSchema() {
      return xmlSchema;
    }

    /// <summary>
    /// Copy with entitiesAsRels replaced; the other three parts, including any nulls, are carried
    /// over.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.XMLMapping setEntitiesAsRels(elmevio.fileformat.types.erschema.EntitiesAsRels entitiesAsRels) {
      schema.runtime.err.SchemaException.ensure(entitiesAsRels != null);
      return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchema);
    }

    /// <summary>
    /// Copy with changedAttributeNames replaced; the argument must not be null.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.XMLMapping setChangedAttributeNames(elmevio.fileformat.types.erschema.ChangedEntities changedAttributeNames) {
      schema.runtime.err.SchemaException.ensure(changedAttributeNames != null);
      return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchema);
    }

    /// <summary>
    /// No null check: passing null produces a copy whose entities part is absent.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.XMLMapping setEntities(elmevio.fileformat.types.erschema.EntitiesXMLMapping entitiesOrNull) {
      return new XMLMapping(entitiesAsRels, changedAttributeNames, entitiesOrNull, xmlSchema);
    }

    /// <summary>
    /// Likewise accepts null, which clears xmlSchema in the copy.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.XMLMapping setXmlSchema(elmevio.fileformat.types.xml.XMLSchema xmlSchemaOrNull) {
      return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchemaOrNull);
    }

    /// <summary>
    /// Yields false for null or another type; otherwise defers to eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is XMLMapping && eq((XMLMapping) obj);
    }

    /// <summary>
    /// Compares the four parts in declaration order after the null and same-reference checks,
    /// stopping at the first difference.
    /// </summary>
    public virtual bool eq(XMLMapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntitiesAsRels(this, obj) && eqChangedAttributeNames(this, obj) && eqEntities(this, obj) && eqXmlSchema(this, obj);
    }

    private static bool eqEntitiesAsRels(elmevio.fileformat.types.erschema.XMLMapping o1, elmevio.fileformat.types.erschema.XMLMapping o2) {
      elmevio.fileformat.types.erschema.EntitiesAsRels entitiesAsRels1 = o1.getEntitiesAsRels();
      elmevio.fileformat.types.erschema.EntitiesAsRels entitiesAsRels2 = o2.getEntitiesAsRels();
      if (entitiesAsRels1 == null) {
        return entitiesAsRels2 == null;
      }
      return entitiesAsRels2 != null && entitiesAsRels1.eq(entitiesAsRels2);
    }

    private static bool eqChangedAttributeNames(elmevio.fileformat.types.erschema.XMLMapping o1, elmevio.fileformat.types.erschema.XMLMapping o2) {
      elmevio.fileformat.types.erschema.ChangedEntities changedAttributeNames1 = o1.getChangedAttributeNames();
      elmevio.fileformat.types.erschema.ChangedEntities changedAttributeNames2 = o2.getChangedAttributeNames();
      if (changedAttributeNames1 == null) {
        return changedAttributeNames2 == null;
      }
      return changedAttributeNames2 != null && changedAttributeNames1.eq(changedAttributeNames2);
    }

    /// <summary>
    /// For this optional part the null branches do matter: two absent values are equal, and an
    /// absent value never equals a present one.
    /// </summary>
    private static bool eqEntities(elmevio.fileformat.types.erschema.XMLMapping o1, elmevio.fileformat.types.erschema.XMLMapping o2) {
      elmevio.fileformat.types.erschema.EntitiesXMLMapping entities1 = o1.tryGetEntities();
      elmevio.fileformat.types.erschema.EntitiesXMLMapping entities2 = o2.tryGetEntities();
      if (entities1 == null) {
        return entities2 == null;
      }
      return entities2 != null && entities1.eq(entities2);
    }

    /// <summary>
    /// Same null handling as eqEntities, applied to xmlSchema.
    /// </summary>
    private static bool eqXmlSchema(elmevio.fileformat.types.erschema.XMLMapping o1, elmevio.fileformat.types.erschema.XMLMapping o2) {
      elmevio.fileformat.types.xml.XMLSchema xmlSchema1 = o1.tryGetXmlSchema();
      elmevio.fileformat.types.xml.XMLSchema xmlSchema2 = o2.tryGetXmlSchema();
      if (xmlSchema1 == null) {
        return xmlSchema2 == null;
      }
      return xmlSchema2 != null && xmlSchema1.eq(xmlSchema2);
    }

    /// <summary>
    /// Renders {entitiesAsRels=..., changedAttributeNames=..., entities=..., xmlSchema=...}; an
    /// absent optional part is written by StringBuffer.append(object), which renders null as
    /// "null".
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
      buffer.append((object) tryGetEntities());
      buffer.append(", ");
      buffer.append("xmlSchema=");
      buffer.append((object) tryGetXmlSchema());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// On first call, starts at TYPE_HASH and XORs in each part. The required parts contribute
    /// their hash plus a constant. An optional part contributes the same constant plus its hash
    /// when present, and the bare constant when null, so an absent part still changes the mix. A
    /// zero result is replaced by TYPE_HASH before caching.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entitiesAsRels.GetHashCode() + 2033453757;
        h ^= changedAttributeNames.GetHashCode() + -1624191344;
        h ^= entities != null ? entities.GetHashCode() + 693468433 : 693468433;
        h ^= xmlSchema != null ? xmlSchema.GetHashCode() + -857687736 : -857687736;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Declares a struct shape to the traversal runtime, which then reads the fields through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new XMLMapping.FieldTraverser(this);
    }

    public static XMLMapping.Constr constructor() {
      return new XMLMapping.Constr();
    }

    /// <summary>
    /// Builder: asUntyped, then for each field in order either nextFieldConstr or, for fields 2 and
    /// 3 only, skipNextOptField; then done, then dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Cursor from 0 to 4; the field at next - 1 is the one that may still have an open child
      /// builder.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.erschema.EntitiesAsRels.Constr entitiesAsRelsConstrOrNull;

      private elmevio.fileformat.types.erschema.ChangedEntities.Constr changedAttributeNamesConstrOrNull;

      /// <summary>
      /// Stays null when field 2 was skipped, which is why disposePrevious tests it before
      /// disposing.
      /// </summary>
      private elmevio.fileformat.types.erschema.EntitiesXMLMapping.Constr entitiesConstrOrNull;

      private elmevio.fileformat.types.xml.XMLSchema.Constr xmlSchemaConstrOrNull;

      private elmevio.fileformat.types.erschema.EntitiesAsRels entitiesAsRelsVal;

      private elmevio.fileformat.types.erschema.ChangedEntities changedAttributeNamesVal;

      /// <summary>
      /// Null either because field 2 was skipped or because the builder never reached it; create
      /// accepts either case.
      /// </summary>
      private elmevio.fileformat.types.erschema.EntitiesXMLMapping entitiesVal;

      private elmevio.fileformat.types.xml.XMLSchema xmlSchemaVal;

      public Constr() {
        next = 0;
        isDone = false;
        entitiesAsRelsConstrOrNull = null;
        changedAttributeNamesConstrOrNull = null;
        entitiesConstrOrNull = null;
        xmlSchemaConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XMLMapping.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done; create then rejects the build if a required value is missing.
      /// </summary>
      public virtual XMLMapping dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return XMLMapping.create(entitiesAsRelsVal, changedAttributeNamesVal, entitiesVal, xmlSchemaVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.XMLMapping.Constr owner;

        /// <summary>
        /// Disposes the builder of the last field touched into its value. Cases 0 and 1 expect a
        /// builder to be present. Cases 2 and 3 test for null first, because after skipNextOptField
        /// the builder was never created; for example, skipping field 2 leaves entitiesConstrOrNull
        /// null and entitiesVal null, and the next call passes over case 2 without doing anything.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entitiesAsRelsConstrOrNull);
              owner.entitiesAsRelsVal = owner.entitiesAsRelsConstrOrNull.dispose();
              owner.entitiesAsRelsConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.changedAttributeNamesConstrOrNull);
              owner.changedAttributeNamesVal = owner.changedAttributeNamesConstrOrNull.dispose();
              owner.changedAttributeNamesConstrOrNull = null;
              break;
            case 2 :
              if (owner.entitiesConstrOrNull != null) {
                owner.entitiesVal = owner.entitiesConstrOrNull.dispose();
                owner.entitiesConstrOrNull = null;
              }
              break;
            case 3 :
              if (owner.xmlSchemaConstrOrNull != null) {
                owner.xmlSchemaVal = owner.xmlSchemaConstrOrNull.dispose();
                owner.xmlSchemaConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finalises the previous field and then opens the builder for the next one; four calls
        /// open all four fields, and a fifth reaches the default and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entitiesAsRelsConstrOrNull = elmevio.fileformat.types.erschema.EntitiesAsRels.constructor();
              result = owner.entitiesAsRelsConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.changedAttributeNamesConstrOrNull = elmevio.fileformat.types.erschema.ChangedEntities.constructor();
              result = owner.changedAttributeNamesConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.entitiesConstrOrNull = elmevio.fileformat.types.erschema.EntitiesXMLMapping.constructor();
              result = owner.entitiesConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.xmlSchemaConstrOrNull = elmevio.fileformat.types.xml.XMLSchema.constructor();
              result = owner.xmlSchemaConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Marks an optional field as absent. It first closes the pending field, then advances next
        /// and stores null for field 2 or 3. At field 0 or 1, which are required, it throws after
        /// advancing. For example, with next at 3, field 3 is skipped, xmlSchemaVal becomes null
        /// and next becomes 4.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 2 :
              owner.entitiesVal = null;
              break;
            case 3 :
              owner.xmlSchemaVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that done has not already run and that all four fields were either opened or
        /// skipped (next == 4). It then closes field 3, which is a no-op if it was skipped, and
        /// sets isDone so that dispose can proceed.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(XMLMapping.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.XMLMapping obj;

      /// <summary>
      /// Index 0 to 3 maps to the fields in declaration order; indexes 2 and 3 return null when the
      /// optional part is absent.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEntitiesAsRels();
            break;
          case 1 :
            result = obj.getChangedAttributeNames();
            break;
          case 2 :
            result = obj.tryGetEntities();
            break;
          case 3 :
            result = obj.tryGetXmlSchema();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false; absent optional parts appear as null from tryGetField rather than as
      /// defaults.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(XMLMapping obj) {
        this.obj = obj;
      }
    }
  }
}
