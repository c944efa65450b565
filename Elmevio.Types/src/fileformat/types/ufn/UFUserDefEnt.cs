/*
 * Holds an immutable record of three fields, a name string, an SPResultDef and an EntKind, and
 * connects it to the schema runtime for building and reading. create checks each field with
 * SchemaException.ensure. The set methods return a new instance and leave the receiver unchanged.
 * Equality compares all three fields, and the hash code is computed once and then cached. Constr
 * builds an instance step by step: its FieldConstr must be asked for fields 0, 1 and 2 in that
 * order, then done is called, then Constr.dispose returns the record. FieldTraverser exposes the
 * same three fields for reading, using the same index order.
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
  public class UFUserDefEnt : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set once in the static constructor to the schema object shared with MetaSchemaElmevioGrs.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFUserDefEnt";

    static UFUserDefEnt() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seeds GetHashCode, and is also stored in place of a mixed hash that comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -3503166;

    /// <summary>
    /// Lazily filled hash cache, where 0 means not yet computed; it is not readonly because
    /// GetHashCode writes it on first use.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.fileformat.types.erschema.SPResultDef ent;

    private readonly elmevio.fileformat.types.ufn.EntKind entKind;

    /// <summary>
    /// Performs no argument checks itself; create and the set methods run them before calling it.
    /// </summary>
    private UFUserDefEnt(string name, elmevio.fileformat.types.erschema.SPResultDef ent, elmevio.fileformat.types.ufn.EntKind entKind) {
      hash = 0;
      this.name = name;
      this.ent = ent;
      this.entKind = entKind;
    }

    public static elmevio.fileformat.types.ufn.UFUserDefEnt create(string name, elmevio.fileformat.types.erschema.SPResultDef ent, elmevio.fileformat.types.ufn.EntKind entKind) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(ent != null);
      schema.runtime.err.SchemaException.ensure(entKind != null);
      return new UFUserDefEnt(name, ent, entKind);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.fileformat.types.erschema.SPResultDef getEnt() {
      return ent;
    }

    public virtual elmevio.fileformat.types.ufn.EntKind getEntKind() {
      return entKind;
    }

    /// <summary>
    /// Builds a new instance that shares ent and entKind with this one; the copy starts with an
    /// empty hash cache.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFUserDefEnt setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFUserDefEnt(name, ent, entKind);
    }

    public virtual elmevio.fileformat.types.ufn.UFUserDefEnt setEnt(elmevio.fileformat.types.erschema.SPResultDef ent) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      return new UFUserDefEnt(name, ent, entKind);
    }

    public virtual elmevio.fileformat.types.ufn.UFUserDefEnt setEntKind(elmevio.fileformat.types.ufn.EntKind entKind) {
      schema.runtime.err.SchemaException.ensure(entKind != null);
      return new UFUserDefEnt(name, ent, entKind);
    }

    public override bool Equals(object obj) {
      return obj is UFUserDefEnt && eq((UFUserDefEnt) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true; otherwise all three fields
    /// must match, and the check stops at the first mismatch.
    /// </summary>
    public virtual bool eq(UFUserDefEnt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqEnt(this, obj) && eqEntKind(this, obj);
    }

    /// <summary>
    /// Two null names count as equal and a single null as unequal; otherwise names are compared by
    /// content through StringImpl.equals, not by reference.
    /// </summary>
    private static bool eqName(elmevio.fileformat.types.ufn.UFUserDefEnt o1, elmevio.fileformat.types.ufn.UFUserDefEnt o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqEnt(elmevio.fileformat.types.ufn.UFUserDefEnt o1, elmevio.fileformat.types.ufn.UFUserDefEnt o2) {
      elmevio.fileformat.types.erschema.SPResultDef ent1 = o1.getEnt();
      elmevio.fileformat.types.erschema.SPResultDef ent2 = o2.getEnt();
      if (ent1 == null) {
        return ent2 == null;
      }
      return ent2 != null && ent1.eq(ent2);
    }

    private static bool eqEntKind(elmevio.fileformat.types.ufn.UFUserDefEnt o1, elmevio.fileformat.types.ufn.UFUserDefEnt o2) {
      elmevio.fileformat.types.ufn.EntKind entKind1 = o1.getEntKind();
      elmevio.fileformat.types.ufn.EntKind entKind2 = o2.getEntKind();
      if (entKind1 == null) {
        return entKind2 == null;
      }
      return entKind2 != null && entKind1.eq(entKind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("ent=");
      buffer.append((object) getEnt());
      buffer.append(", ");
      buffer.append("entKind=");
      buffer.append((object) getEntKind());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash plus its own constant is XORed into TYPE_HASH. If the result is exactly 0,
    /// TYPE_HASH (-3503166) is cached instead, so the zero marker keeps meaning "not computed" and
    /// a zero hash is not recomputed on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= ent.GetHashCode() + 1227375003;
        h ^= entKind.GetHashCode() + 298560463;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Returning true tells the runtime to read this object as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFUserDefEnt.FieldTraverser(this);
    }

    public static UFUserDefEnt.Constr constructor() {
      return new UFUserDefEnt.Constr();
    }

    /// <summary>
    /// next is the index of the next field constructor to hand out. The *ConstrOrNull fields hold
    /// the field constructor currently open, if any. The *Val fields hold the values of fields that
    /// are already finished.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private elmevio.fileformat.types.erschema.SPResultDef.Constr entConstrOrNull;

      private elmevio.fileformat.types.ufn.EntKind.Constr entKindConstrOrNull;

      private string nameVal;

      private elmevio.fileformat.types.erschema.SPResultDef entVal;

      private elmevio.fileformat.types.ufn.EntKind entKindVal;

      public Constr() {
        next = 0;
        isDone = false;
        nameConstrOrNull = null;
        entConstrOrNull = null;
        entKindConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFUserDefEnt.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires that FieldConstr.done has run, so every value field has been filled from its
      /// field constructor.
      /// </summary>
      public virtual UFUserDefEnt dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UFUserDefEnt.create(nameVal, entVal, entKindVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.UFUserDefEnt.Constr owner;

        /// <summary>
        /// Finishes the field constructor handed out by the latest nextFieldConstr call, which is
        /// index next - 1, stores its result and clears the reference. When next is 0 nothing is
        /// open yet (case -1). For example, after the second nextFieldConstr call next is 2, so
        /// case 1 disposes the SPResultDef constructor into entVal.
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
              schema.runtime.err.SchemaException.errN(owner.entConstrOrNull);
              owner.entVal = owner.entConstrOrNull.dispose();
              owner.entConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.entKindConstrOrNull);
              owner.entKindVal = owner.entKindConstrOrNull.dispose();
              owner.entKindConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening the next one, so at most one field constructor
        /// is open at a time. A fourth call reaches the default case and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              // The name is built through a generic SimpleConstr; disposePrevious later converts
              // its result with asString.
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameConstrOrNull;
              break;
            case 1 :
              owner.entConstrOrNull = elmevio.fileformat.types.erschema.SPResultDef.constructor();
              result = owner.entConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.entKindConstrOrNull = elmevio.fileformat.types.ufn.EntKind.constructor();
              result = owner.entKindConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Closes the previous field and advances past the next one, then throws, because this
        /// record has no optional fields.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws, because none of the fields has a default value.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that done has not run before and that all three field constructors have been
        /// handed out (next == 3). disposePrevious then stores the last one, field 2, into
        /// entKindVal.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFUserDefEnt.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Field 0 is wrapped in a NameTraverser because a string is not a SchemaTraverser. Fields 1
    /// and 2 are returned directly, since SPResultDef and EntKind are traversers themselves.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.UFUserDefEnt obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new UFUserDefEnt.FieldTraverser.NameTraverser(this);
            break;
          case 1 :
            result = obj.getEnt();
            break;
          case 2 :
            result = obj.getEntKind();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is treated as holding a default value, so every field is always visited.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UFUserDefEnt obj) {
        this.obj = obj;
      }

      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.UFUserDefEnt.FieldTraverser owner;

        /// <summary>
        /// Reads the name from the traversed record at call time and wraps it as a string
        /// SimpleVal.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(UFUserDefEnt.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
