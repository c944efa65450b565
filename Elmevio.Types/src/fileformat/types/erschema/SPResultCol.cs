/*
 * Holds an immutable record of a name string, a FieldAttrType and a key-column flag that the
 * schema runtime can build field by field and walk generically. Instances come from create, which
 * checks its arguments, and each setter returns a fresh copy instead of changing this one. The
 * nested Constr collects the three fields in fixed order through its FieldConstr view and yields a
 * record only after done has run. FieldTraverser exposes the same fields by index, wrapping the
 * string and the flag as simple values. Equality compares all three fields, and the hash code is
 * computed once and cached.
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
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SPResultCol : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned once in the static constructor from MetaSchemaElmevioGrs; SPResultColArray,
    /// SPResultDef and SQLFunction assign the same schema.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "SPResultCol";

    static SPResultCol() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1474896314;

    /// <summary>
    /// Cache for GetHashCode, where zero means not yet computed; for that reason a computed hash of
    /// zero is stored as TYPE_HASH instead.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.fileformat.types.erschema.FieldAttrType type;

    private readonly bool isKeyCol;

    /// <summary>
    /// Private so that instances only come from create, the setters or Constr.dispose, and each of
    /// these routes checks its arguments first.
    /// </summary>
    private SPResultCol(string name, elmevio.fileformat.types.erschema.FieldAttrType type, bool isKeyCol) {
      hash = 0;
      this.name = name;
      this.type = type;
      this.isKeyCol = isKeyCol;
    }

    /// <summary>
    /// Checks name and type for null through SchemaException.ensure before building.
    /// </summary>
    public static elmevio.fileformat.types.erschema.SPResultCol create(string name, elmevio.fileformat.types.erschema.FieldAttrType type, bool isKeyCol) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new SPResultCol(name, type, isKeyCol);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.fileformat.types.erschema.FieldAttrType getType() {
      return type;
    }

    public virtual bool getIsKeyCol() {
      return isKeyCol;
    }

    /// <summary>
    /// Returns a new record with only the name replaced; this instance and its cached hash stay
    /// untouched.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.SPResultCol setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new SPResultCol(name, type, isKeyCol);
    }

    public virtual elmevio.fileformat.types.erschema.SPResultCol setType(elmevio.fileformat.types.erschema.FieldAttrType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new SPResultCol(name, type, isKeyCol);
    }

    public virtual elmevio.fileformat.types.erschema.SPResultCol setIsKeyCol(bool isKeyCol) {
      schema.runtime.err.SchemaException.ensure(true);
      return new SPResultCol(name, type, isKeyCol);
    }

    public override bool Equals(object obj) {
      return obj is SPResultCol && eq((SPResultCol) obj);
    }

    /// <summary>
    /// Returns false on null and true on the same reference. Otherwise name, type and flag must all
    /// match, and the type check delegates to FieldAttrType.eq, so nested content counts rather
    /// than identity.
    /// </summary>
    public virtual bool eq(SPResultCol obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqType(this, obj) && eqIsKeyCol(this, obj);
    }

    /// <summary>
    /// Two null names count as equal and a single null as unequal; otherwise the strings are
    /// compared by content through StringImpl.equals.
    /// </summary>
    private static bool eqName(elmevio.fileformat.types.erschema.SPResultCol o1, elmevio.fileformat.types.erschema.SPResultCol o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqType(elmevio.fileformat.types.erschema.SPResultCol o1, elmevio.fileformat.types.erschema.SPResultCol o2) {
      elmevio.fileformat.types.erschema.FieldAttrType type1 = o1.getType();
      elmevio.fileformat.types.erschema.FieldAttrType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqIsKeyCol(elmevio.fileformat.types.erschema.SPResultCol o1, elmevio.fileformat.types.erschema.SPResultCol o2) {
      return o1.getIsKeyCol() == o2.getIsKeyCol();
    }

    /// <summary>
    /// Produces text such as {name=id, type=..., isKeyCol=true}, where the type is rendered by its
    /// own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("isKeyCol=");
      buffer.append(getIsKeyCol());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed lazily by XOR-ing each field's hash plus a fixed per-field offset into TYPE_HASH.
    /// The two flag constants are bitwise complements of each other, so true and false change the
    /// result differently. A zero result is replaced by TYPE_HASH, which keeps zero free as the
    /// not-computed marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= type.GetHashCode() + -605623158;
        h ^= !isKeyCol ? 1960050244 : -1960050245;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new SPResultCol.FieldTraverser(this);
    }

    public static SPResultCol.Constr constructor() {
      return new SPResultCol.Constr();
    }

    /// <summary>
    /// Mutable builder that fills fields in index order: 0 name, 1 type, 2 isKeyCol. next is the
    /// index that the next nextFieldConstr call will open. While a field is open, its
    /// sub-constructor waits in the matching OrNull slot until the following step disposes it into
    /// the matching Val field.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private elmevio.fileformat.types.erschema.FieldAttrType.Constr typeConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr isKeyColConstrOrNull;

      private string nameVal;

      private elmevio.fileformat.types.erschema.FieldAttrType typeVal;

      private bool isKeyColVal;

      public Constr() {
        next = 0;
        isDone = false;
        nameConstrOrNull = null;
        typeConstrOrNull = null;
        isKeyColConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new SPResultCol.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Guarded by isDone. The gathered values then pass through create, so a missing name or type
      /// meets the same checks as a direct create call.
      /// </summary>
      public virtual SPResultCol dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return SPResultCol.create(nameVal, typeVal, isKeyColVal);
      }

      /// <summary>
      /// Keeps no progress of its own; all state lives in the owner Constr, so several views from
      /// asUntyped share one build.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.SPResultCol.Constr owner;

        /// <summary>
        /// Finalizes the field opened last, chosen by next - 1, and -1 means nothing is open yet.
        /// Example: after the second nextFieldConstr, next is 2, so case 1 disposes the
        /// FieldAttrType builder into typeVal and clears the slot.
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
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.isKeyColConstrOrNull);
              owner.isKeyColVal = owner.isKeyColConstrOrNull.dispose().asBool();
              owner.isKeyColConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before advancing next, so at most one sub-builder is open at a
        /// time. A fourth call disposes isKeyCol and then throws at index 3, leaving next at 4.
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
              owner.typeConstrOrNull = elmevio.fileformat.types.erschema.FieldAttrType.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.isKeyColConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.isKeyColConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Moves past the next field and then always throws. skipNextDefField throws as well, so
        /// every field of this record has to be supplied.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires next to equal 3, meaning three nextFieldConstr calls. Finalizing isKeyCol here
        /// sets isKeyColVal before dispose reads it, and isDone both blocks a second done and
        /// unlocks dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(SPResultCol.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.SPResultCol obj;

      /// <summary>
      /// Index 1 returns the FieldAttrType itself, because it is already a traverser; the string
      /// and the bool go through small adapters that report themselves as simple values. Indices
      /// outside 0..2 throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new SPResultCol.FieldTraverser.NameTraverser(this);
            break;
          case 1 :
            result = obj.getType();
            break;
          case 2 :
            result = new SPResultCol.FieldTraverser.IsKeyColTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports no field as holding a default, whatever the index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(SPResultCol obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the name from the parent traverser's record on each call and returns it as a string
      /// SimpleVal.
      /// </summary>
      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.SPResultCol.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(SPResultCol.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class IsKeyColTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.SPResultCol.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getIsKeyCol());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IsKeyColTraverser(SPResultCol.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
