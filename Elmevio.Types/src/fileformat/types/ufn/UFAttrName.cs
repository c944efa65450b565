/*
 * Holds an immutable record of five fields: an entity reference, an attribute reference, a name
 * string, an optional expression format and a break symbol format. Every field except the format
 * is required. create and the setters check the required fields, and each setter returns a new
 * instance, so the private constructor only ever receives non-null required values. Schema code
 * reads an instance through FieldTraverser by field index 0 to 4. It builds one through Constr,
 * whose FieldConstr hands out one field constructor per call in that order, allows only field 3 to
 * be skipped, and passes the collected values to create once done has run.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFAttrName : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFAttrName";

    static UFAttrName() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -873089587;

    /// <summary>
    /// Cached hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.EntityRef ent;

    private readonly elmevio.fileformat.types.erschema.AttrRef attr;

    private readonly string name;

    /// <summary>
    /// Null when the record has no format; eqFormat, ToString and the hash all accept that.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.ExprFormat format;

    private readonly elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbol;

    private UFAttrName(elmevio.fileformat.types.erschema.EntityRef ent, elmevio.fileformat.types.erschema.AttrRef attr, string name, elmevio.fileformat.types.ufn.ExprFormat format, elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbol) {
      hash = 0;
      this.ent = ent;
      this.attr = attr;
      this.name = name;
      this.format = format;
      this.breakSymbol = breakSymbol;
    }

    /// <summary>
    /// formatOrNull is the only argument allowed to be null. The others are checked here, and
    /// Constr.dispose also goes through this method.
    /// </summary>
    public static elmevio.fileformat.types.ufn.UFAttrName create(elmevio.fileformat.types.erschema.EntityRef ent, elmevio.fileformat.types.erschema.AttrRef attr, string name, elmevio.fileformat.types.ufn.ExprFormat formatOrNull, elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbol) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      schema.runtime.err.SchemaException.ensure(attr != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(breakSymbol != null);
      return new UFAttrName(ent, attr, name, formatOrNull, breakSymbol);
    }

    public virtual elmevio.fileformat.types.erschema.EntityRef getEnt() {
      return ent;
    }

    public virtual elmevio.fileformat.types.erschema.AttrRef getAttr() {
      return attr;
    }

    public virtual string getName() {
      return name;
    }

    /// <summary>
    /// Returns null when the record has no format.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.ExprFormat tryGetFormat() {
      return format;
    }

    public virtual elmevio.fileformat.types.ufn.BreakSymbolFormat getBreakSymbol() {
      return breakSymbol;
    }

    public virtual elmevio.fileformat.types.ufn.UFAttrName setEnt(elmevio.fileformat.types.erschema.EntityRef ent) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      return new UFAttrName(ent, attr, name, format, breakSymbol);
    }

    public virtual elmevio.fileformat.types.ufn.UFAttrName setAttr(elmevio.fileformat.types.erschema.AttrRef attr) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new UFAttrName(ent, attr, name, format, breakSymbol);
    }

    public virtual elmevio.fileformat.types.ufn.UFAttrName setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFAttrName(ent, attr, name, format, breakSymbol);
    }

    /// <summary>
    /// Unlike the other setters, this one accepts null, which removes the format.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFAttrName setFormat(elmevio.fileformat.types.ufn.ExprFormat formatOrNull) {
      return new UFAttrName(ent, attr, name, formatOrNull, breakSymbol);
    }

    public virtual elmevio.fileformat.types.ufn.UFAttrName setBreakSymbol(elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbol) {
      schema.runtime.err.SchemaException.ensure(breakSymbol != null);
      return new UFAttrName(ent, attr, name, format, breakSymbol);
    }

    public override bool Equals(object obj) {
      return obj is UFAttrName && eq((UFAttrName) obj);
    }

    /// <summary>
    /// Reference identity short-cuts the comparison. Otherwise all five fields must match; they are
    /// checked in declaration order and the check stops at the first difference.
    /// </summary>
    public virtual bool eq(UFAttrName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEnt(this, obj) && eqAttr(this, obj) && eqName(this, obj) && eqFormat(this, obj) && eqBreakSymbol(this, obj);
    }

    /// <summary>
    /// The null branch never fires for instances built through create, since ent is required, but
    /// it keeps the helper null-tolerant like eqFormat.
    /// </summary>
    private static bool eqEnt(elmevio.fileformat.types.ufn.UFAttrName o1, elmevio.fileformat.types.ufn.UFAttrName o2) {
      elmevio.fileformat.types.erschema.EntityRef ent1 = o1.getEnt();
      elmevio.fileformat.types.erschema.EntityRef ent2 = o2.getEnt();
      if (ent1 == null) {
        return ent2 == null;
      }
      return ent2 != null && ent1.eq(ent2);
    }

    private static bool eqAttr(elmevio.fileformat.types.ufn.UFAttrName o1, elmevio.fileformat.types.ufn.UFAttrName o2) {
      elmevio.fileformat.types.erschema.AttrRef attr1 = o1.getAttr();
      elmevio.fileformat.types.erschema.AttrRef attr2 = o2.getAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    private static bool eqName(elmevio.fileformat.types.ufn.UFAttrName o1, elmevio.fileformat.types.ufn.UFAttrName o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Two absent formats are equal, while an absent and a present format are not.
    /// </summary>
    private static bool eqFormat(elmevio.fileformat.types.ufn.UFAttrName o1, elmevio.fileformat.types.ufn.UFAttrName o2) {
      elmevio.fileformat.types.ufn.ExprFormat format1 = o1.tryGetFormat();
      elmevio.fileformat.types.ufn.ExprFormat format2 = o2.tryGetFormat();
      if (format1 == null) {
        return format2 == null;
      }
      return format2 != null && format1.eq(format2);
    }

    private static bool eqBreakSymbol(elmevio.fileformat.types.ufn.UFAttrName o1, elmevio.fileformat.types.ufn.UFAttrName o2) {
      elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbol1 = o1.getBreakSymbol();
      elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbol2 = o2.getBreakSymbol();
      if (breakSymbol1 == null) {
        return breakSymbol2 == null;
      }
      return breakSymbol2 != null && breakSymbol1.eq(breakSymbol2);
    }

    /// <summary>
    /// Produces {ent=..., attr=..., name=..., format=..., breakSymbol=...}, with each field shown
    /// by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ent=");
      buffer.append((object) getEnt());
      buffer.append(", ");
      buffer.append("attr=");
      buffer.append((object) getAttr());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("format=");
      buffer.append((object) tryGetFormat());
      buffer.append(", ");
      buffer.append("breakSymbol=");
      buffer.append((object) getBreakSymbol());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash plus its own fixed offset is XORed into TYPE_HASH. An absent format
    /// contributes only its offset, so it still changes the hash. A result of 0 is replaced by
    /// TYPE_HASH so that the hash == 0 test only ever means "not computed yet".
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= ent.GetHashCode() + 1227375003;
        h ^= attr.GetHashCode() + -606193855;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= format != null ? format.GetHashCode() + 1701724487 : 1701724487;
        h ^= breakSymbol.GetHashCode() + 910608423;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFAttrName.FieldTraverser(this);
    }

    public static UFAttrName.Constr constructor() {
      return new UFAttrName.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to open: 0 is ent, 1 is attr, 2 is name, 3 is format, 4 is
      /// breakSymbol, and 5 means every field is handled.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.erschema.EntityRef.Constr entConstrOrNull;

      private elmevio.fileformat.types.erschema.AttrRef.Constr attrConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      /// <summary>
      /// Stays null when field 3 was skipped; disposePrevious relies on this.
      /// </summary>
      private elmevio.fileformat.types.ufn.ExprFormat.Constr formatConstrOrNull;

      private elmevio.fileformat.types.ufn.BreakSymbolFormat.Constr breakSymbolConstrOrNull;

      private elmevio.fileformat.types.erschema.EntityRef entVal;

      private elmevio.fileformat.types.erschema.AttrRef attrVal;

      private string nameVal;

      /// <summary>
      /// Left null when the format field was skipped, which create accepts.
      /// </summary>
      private elmevio.fileformat.types.ufn.ExprFormat formatVal;

      private elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbolVal;

      public Constr() {
        next = 0;
        isDone = false;
        entConstrOrNull = null;
        attrConstrOrNull = null;
        nameConstrOrNull = null;
        formatConstrOrNull = null;
        breakSymbolConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFAttrName.Constr.FieldConstr(this);
      }

      /// <summary>
      /// create re-checks the required values, so dispose fails if any of them came back null.
      /// </summary>
      public virtual UFAttrName dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UFAttrName.create(entVal, attrVal, nameVal, formatVal, breakSymbolVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.UFAttrName.Constr owner;

        /// <summary>
        /// Collects the value of the field at index next - 1, the one opened or skipped last, and
        /// clears its constructor. For example, after ent, attr and name were opened and format was
        /// skipped, next is 4. Case 3 then finds no format constructor and leaves formatVal null.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entConstrOrNull);
              owner.entVal = owner.entConstrOrNull.dispose();
              owner.entConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.attrConstrOrNull);
              owner.attrVal = owner.attrConstrOrNull.dispose();
              owner.attrConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            case 3 :
              // Only the optional field tolerates a missing constructor; the required cases go
              // through errN instead.
              if (owner.formatConstrOrNull != null) {
                owner.formatVal = owner.formatConstrOrNull.dispose();
                owner.formatConstrOrNull = null;
              }
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.breakSymbolConstrOrNull);
              owner.breakSymbolVal = owner.breakSymbolConstrOrNull.dispose();
              owner.breakSymbolConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field and then opens the next one in fixed order. Asking for a sixth
        /// field passes 5 to the switch and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entConstrOrNull = elmevio.fileformat.types.erschema.EntityRef.constructor();
              result = owner.entConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.attrConstrOrNull = elmevio.fileformat.types.erschema.AttrRef.constructor();
              result = owner.attrConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameConstrOrNull;
              break;
            case 3 :
              owner.formatConstrOrNull = elmevio.fileformat.types.ufn.ExprFormat.constructor();
              result = owner.formatConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.breakSymbolConstrOrNull = elmevio.fileformat.types.ufn.BreakSymbolFormat.constructor();
              result = owner.breakSymbolConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only field 3, the format, can be skipped. With next at 3, this collects the name, moves
        /// next to 4 and records no format.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 3 :
              owner.formatVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default value, so this always fails.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires every field to have been opened or skipped, so next must be 5. The final
        /// disposePrevious collects breakSymbol through case 4.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFAttrName.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.UFAttrName obj;

      /// <summary>
      /// The entity, the attribute and both formats are traversers themselves and are returned
      /// directly; index 3 gives null when the format is absent. The name string is wrapped in a
      /// NameTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEnt();
            break;
          case 1 :
            result = obj.getAttr();
            break;
          case 2 :
            result = new UFAttrName.FieldTraverser.NameTraverser(this);
            break;
          case 3 :
            result = obj.tryGetFormat();
            break;
          case 4 :
            result = obj.getBreakSymbol();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UFAttrName obj) {
        this.obj = obj;
      }

      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.UFAttrName.FieldTraverser owner;

        /// <summary>
        /// Reads the name from the traversed record on each call and offers it as a string simple
        /// value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(UFAttrName.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
