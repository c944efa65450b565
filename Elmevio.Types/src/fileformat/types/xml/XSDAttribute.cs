/*
 * Holds an immutable XML schema attribute made of a non-null name and a non-null XMLType, and
 * exposes it to the schema runtime as a two-field struct. Values are built directly through
 * create, or field by field through Constr, whose FieldConstr hands out one sub-constructor per
 * field in order and collects each result before starting the next. The setters never modify an
 * instance; they return a new one. Reading goes the other way through FieldTraverser: field 0 is
 * the name wrapped as a simple string value, and field 1 is the XMLType itself.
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
  public class XSDAttribute : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor from the shared meta-schema, so every type in this
    /// namespace reports the same schema object.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XSDAttribute";

    static XSDAttribute() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1190306803;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed; GetHashCode fills it lazily and never
    /// stores 0.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.fileformat.types.xml.XMLType xmlType;

    /// <summary>
    /// Performs no null checks itself; create and the setters run SchemaException.ensure on their
    /// arguments before calling it.
    /// </summary>
    private XSDAttribute(string name, elmevio.fileformat.types.xml.XMLType xmlType) {
      hash = 0;
      this.name = name;
      this.xmlType = xmlType;
    }

    public static elmevio.fileformat.types.xml.XSDAttribute create(string name, elmevio.fileformat.types.xml.XMLType xmlType) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(xmlType != null);
      return new XSDAttribute(name, xmlType);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.fileformat.types.xml.XMLType getXmlType() {
      return xmlType;
    }

    /// <summary>
    /// Returns a copy with the new name and the current xmlType, leaving this instance as it was;
    /// setXmlType works the same way for the other field.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDAttribute setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new XSDAttribute(name, xmlType);
    }

    public virtual elmevio.fileformat.types.xml.XSDAttribute setXmlType(elmevio.fileformat.types.xml.XMLType xmlType) {
      schema.runtime.err.SchemaException.ensure(xmlType != null);
      return new XSDAttribute(name, xmlType);
    }

    public override bool Equals(object obj) {
      return obj is XSDAttribute && eq((XSDAttribute) obj);
    }

    /// <summary>
    /// Checks for null first, then reference identity as a shortcut, then compares the two fields
    /// one by one.
    /// </summary>
    public virtual bool eq(XSDAttribute obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqXmlType(this, obj);
    }

    private static bool eqName(elmevio.fileformat.types.xml.XSDAttribute o1, elmevio.fileformat.types.xml.XSDAttribute o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      // Names are compared as strings by content, not by reference.
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqXmlType(elmevio.fileformat.types.xml.XSDAttribute o1, elmevio.fileformat.types.xml.XSDAttribute o2) {
      elmevio.fileformat.types.xml.XMLType xmlType1 = o1.getXmlType();
      elmevio.fileformat.types.xml.XMLType xmlType2 = o2.getXmlType();
      if (xmlType1 == null) {
        return xmlType2 == null;
      }
      return xmlType2 != null && xmlType1.eq(xmlType2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("xmlType=");
      buffer.append((object) getXmlType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs a per-type constant with the hashes of both fields, each offset by its own constant, so
    /// the same values swapped between fields do not cancel out. The result is computed once and
    /// then reused, which relies on the fields being readonly.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= xmlType.GetHashCode() + -54472543;
        // A computed value of 0 would look like "not cached" and be recomputed on every call, so 0
        // is replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Creates a fresh traverser over this instance on each call; the traverser only reads, so
    /// several can exist at once.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new XSDAttribute.FieldTraverser(this);
    }

    public static XSDAttribute.Constr constructor() {
      return new XSDAttribute.Constr();
    }

    /// <summary>
    /// Builds an XSDAttribute in steps. asUntyped gives a FieldConstr, the caller asks it for field
    /// 0 (name) and then field 1 (xmlType), fills each sub-constructor, then calls done, and only
    /// after that may dispose be called.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to hand out, from 0 to 2; the field before it, next - 1, is the
      /// one whose sub-constructor may still be pending.
      /// </summary>
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private elmevio.fileformat.types.xml.XMLType.Constr xmlTypeConstrOrNull;

      private string nameVal;

      private elmevio.fileformat.types.xml.XMLType xmlTypeVal;

      public Constr() {
        next = 0;
        isDone = false;
        nameConstrOrNull = null;
        xmlTypeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XSDAttribute.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run; create then repeats the null checks, so a missing field is
      /// rejected here as well.
      /// </summary>
      public virtual XSDAttribute dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return XSDAttribute.create(nameVal, xmlTypeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.xml.XSDAttribute.Constr owner;

        /// <summary>
        /// Turns the pending sub-constructor of field next - 1 into its value and clears it.
        /// Example: after the first nextFieldConstr, next is 1, so case 0 reads the name string;
        /// after the second, next is 2 and case 1 collects the XMLType. With next at 0 there is
        /// nothing to collect.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.xmlTypeConstrOrNull);
              owner.xmlTypeVal = owner.xmlTypeConstrOrNull.dispose();
              owner.xmlTypeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Collects the previous field before handing out a new sub-constructor, so at most one
        /// field is under construction at any time; asking for a third field throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameConstrOrNull;
              break;
            case 1 :
              owner.xmlTypeConstrOrNull = elmevio.fileformat.types.xml.XMLType.constructor();
              result = owner.xmlTypeConstrOrNull.asUntyped();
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
        /// Requires both fields to have been handed out (next == 2) and done not to have run yet,
        /// then collects the last pending field, which is xmlType.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(XSDAttribute.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Exposes an XSDAttribute field by field, by index, in the same order that FieldConstr builds
    /// it.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.xml.XSDAttribute obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          // The name is a plain string, so it is wrapped in a NameTraverser that reports itself as
          // simple; the XMLType at index 1 is returned as it is.
          case 0 :
            result = new XSDAttribute.FieldTraverser.NameTraverser(this);
            break;
          case 1 :
            result = obj.getXmlType();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(XSDAttribute obj) {
        this.obj = obj;
      }

      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.xml.XSDAttribute.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(XSDAttribute.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
