/*
 * Represents an immutable XSD type description made of three required parts: an XSDTypeVariant for
 * the content model, its XSDAttributes, and an XSDKeys list of primary keys. It has value equality
 * and a lazily cached hash. For the schema runtime it is a three-field struct with field order
 * type, attributes, primaryKeys. FieldTraverser reads the fields in that order. Constr and
 * FieldConstr build them in the same order: each nextFieldConstr call finishes and stores the
 * previous field before opening the next. done finishes the third field, and dispose passes the
 * stored values through create, which repeats the non-null checks.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.xml {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XSDType";

    static XSDType() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1062413437;

    /// <summary>
    /// Lazily filled hash cache. Zero means it has not been computed yet, so GetHashCode never
    /// stores zero.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.xml.XSDTypeVariant type;

    private readonly elmevio.fileformat.types.xml.XSDAttributes attributes;

    /// <summary>
    /// May be an empty XSDKeys list, because create only rejects null here.
    /// </summary>
    private readonly elmevio.fileformat.types.xml.XSDKeys primaryKeys;

    private XSDType(elmevio.fileformat.types.xml.XSDTypeVariant type, elmevio.fileformat.types.xml.XSDAttributes attributes, elmevio.fileformat.types.xml.XSDKeys primaryKeys) {
      hash = 0;
      this.type = type;
      this.attributes = attributes;
      this.primaryKeys = primaryKeys;
    }

    /// <summary>
    /// Public factory for types. All three parts must be non-null, and GetHashCode relies on that
    /// when it calls GetHashCode on each part directly.
    /// </summary>
    public static elmevio.fileformat.types.xml.XSDType create(elmevio.fileformat.types.xml.XSDTypeVariant type, elmevio.fileformat.types.xml.XSDAttributes attributes, elmevio.fileformat.types.xml.XSDKeys primaryKeys) {
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(attributes != null);
      schema.runtime.err.SchemaException.ensure(primaryKeys != null);
      return new XSDType(type, attributes, primaryKeys);
    }

    public virtual elmevio.fileformat.types.xml.XSDTypeVariant getType() {
      return type;
    }

    public virtual elmevio.fileformat.types.xml.XSDAttributes getAttributes() {
      return attributes;
    }

    public virtual elmevio.fileformat.types.xml.XSDKeys getPrimaryKeys() {
      return primaryKeys;
    }

    /// <summary>
    /// The fields are readonly, so each setter returns a new XSDType that reuses the other two
    /// parts and starts with an empty hash cache. The replacement part must not be null.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDType setType(elmevio.fileformat.types.xml.XSDTypeVariant type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new XSDType(type, attributes, primaryKeys);
    }

    public virtual elmevio.fileformat.types.xml.XSDType setAttributes(elmevio.fileformat.types.xml.XSDAttributes attributes) {
      schema.runtime.err.SchemaException.ensure(attributes != null);
      return new XSDType(type, attributes, primaryKeys);
    }

    public virtual elmevio.fileformat.types.xml.XSDType setPrimaryKeys(elmevio.fileformat.types.xml.XSDKeys primaryKeys) {
      schema.runtime.err.SchemaException.ensure(primaryKeys != null);
      return new XSDType(type, attributes, primaryKeys);
    }

    public override bool Equals(object obj) {
      return obj is XSDType && eq((XSDType) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares type, then
    /// attributes, then primary keys, and stops at the first mismatch.
    /// </summary>
    public virtual bool eq(XSDType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqType(this, obj) && eqAttributes(this, obj) && eqPrimaryKeys(this, obj);
    }

    /// <summary>
    /// Two null values count as equal and a single null counts as unequal. Otherwise the comparison
    /// is XSDTypeVariant.eq, which compares the variant tag before the payload. eqAttributes and
    /// eqPrimaryKeys follow the same pattern for their parts.
    /// </summary>
    private static bool eqType(elmevio.fileformat.types.xml.XSDType o1, elmevio.fileformat.types.xml.XSDType o2) {
      elmevio.fileformat.types.xml.XSDTypeVariant type1 = o1.getType();
      elmevio.fileformat.types.xml.XSDTypeVariant type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqAttributes(elmevio.fileformat.types.xml.XSDType o1, elmevio.fileformat.types.xml.XSDType o2) {
      elmevio.fileformat.types.xml.XSDAttributes attributes1 = o1.getAttributes();
      elmevio.fileformat.types.xml.XSDAttributes attributes2 = o2.getAttributes();
      if (attributes1 == null) {
        return attributes2 == null;
      }
      return attributes2 != null && attributes1.eq(attributes2);
    }

    private static bool eqPrimaryKeys(elmevio.fileformat.types.xml.XSDType o1, elmevio.fileformat.types.xml.XSDType o2) {
      elmevio.fileformat.types.xml.XSDKeys primaryKeys1 = o1.getPrimaryKeys();
      elmevio.fileformat.types.xml.XSDKeys primaryKeys2 = o2.getPrimaryKeys();
      if (primaryKeys1 == null) {
        return primaryKeys2 == null;
      }
      return primaryKeys2 != null && primaryKeys1.eq(primaryKeys2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("attributes=");
      buffer.append((object) getAttributes());
      buffer.append(", ");
      buffer.append("primaryKeys=");
      buffer.append((object) getPrimaryKeys());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each part's hash, each shifted by its own fixed constant.
    /// The constants differ, so swapping equal-hash values between fields does not simply cancel
    /// out. A zero result is replaced by TYPE_HASH so the cache check stays valid.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= type.GetHashCode() + -605623158;
        h ^= attributes.GetHashCode() + -1688810841;
        h ^= primaryKeys.GetHashCode() + -1371478074;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new XSDType.FieldTraverser(this);
    }

    public static XSDType.Constr constructor() {
      return new XSDType.Constr();
    }

    public class Constr {
      /// <summary>
      /// Next field index to open, from 0 to 3. next - 1 selects the builder that disposePrevious
      /// must finish.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.xml.XSDTypeVariant.Constr typeConstrOrNull;

      private elmevio.fileformat.types.xml.XSDAttributes.Constr attributesConstrOrNull;

      private elmevio.fileformat.types.xml.XSDKeys.Constr primaryKeysConstrOrNull;

      private elmevio.fileformat.types.xml.XSDTypeVariant typeVal;

      private elmevio.fileformat.types.xml.XSDAttributes attributesVal;

      private elmevio.fileformat.types.xml.XSDKeys primaryKeysVal;

      public Constr() {
        next = 0;
        isDone = false;
        typeConstrOrNull = null;
        attributesConstrOrNull = null;
        primaryKeysConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XSDType.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires isDone. The three stored values then go through create, which rejects any that
      /// are null.
      /// </summary>
      public virtual XSDType dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return XSDType.create(typeVal, attributesVal, primaryKeysVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.xml.XSDType.Constr owner;

        /// <summary>
        /// Finishes the builder opened by the previous nextFieldConstr, chosen by next - 1. The
        /// value -1 means nothing has been opened. 0 stores the type, 1 the attributes and 2 the
        /// primary keys. Each builder reference is cleared once its value is stored, and any other
        /// index throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.attributesConstrOrNull);
              owner.attributesVal = owner.attributesConstrOrNull.dispose();
              owner.attributesConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.primaryKeysConstrOrNull);
              owner.primaryKeysVal = owner.primaryKeysConstrOrNull.dispose();
              owner.primaryKeysConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the pending field, then opens the one at the current index and advances next. A
        /// full build makes three calls, leaving next at 1, 2 and then 3. A fourth call takes the
        /// default branch and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.typeConstrOrNull = elmevio.fileformat.types.xml.XSDTypeVariant.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.attributesConstrOrNull = elmevio.fileformat.types.xml.XSDAttributes.constructor();
              result = owner.attributesConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.primaryKeysConstrOrNull = elmevio.fileformat.types.xml.XSDKeys.constructor();
              result = owner.primaryKeysConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Rejects a repeated done and requires all three fields to have been opened (next == 3).
        /// disposePrevious then takes case 2 and stores the primary keys before isDone is set.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(XSDType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.xml.XSDType obj;

      /// <summary>
      /// Uses the same indexes as construction: 0 is type, 1 is attributes and 2 is primaryKeys.
      /// Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getType();
            break;
          case 1 :
            result = obj.getAttributes();
            break;
          case 2 :
            result = obj.getPrimaryKeys();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every field index, matching skipNextDefField, which always throws.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(XSDType obj) {
        this.obj = obj;
      }
    }
  }
}
