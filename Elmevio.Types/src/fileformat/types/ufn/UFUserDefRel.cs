/*
 * Immutable record of an ident, a name, an optional backward name and a UserDefRel, exposed to the
 * schema runtime as a four-field struct. create rejects a null ident, name or rel, and the setters
 * return new instances instead of changing this one. Constr and its FieldConstr rebuild an
 * instance from fields delivered strictly in order 0 to 3, and only field 2 may be skipped.
 * FieldTraverser reads the same four fields back by index and reports a missing backward name as
 * null. Equality compares all four fields, and the hash is computed once and cached.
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
  public class UFUserDefRel : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFUserDefRel";

    static UFUserDefRel() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and the value stored instead whenever the mixed result comes out as
    /// zero.
    /// </summary>
    private const int TYPE_HASH = -3490960;

    /// <summary>
    /// Cached hash, where 0 means not computed yet. It is not readonly because GetHashCode fills it
    /// on first use.
    /// </summary>
    private int hash;

    private readonly string ident;

    private readonly string name;

    private readonly string nameBkw;

    private readonly elmevio.fileformat.types.erschema.UserDefRel rel;

    /// <summary>
    /// Stores the values without checks. The null checks for ident, name and rel live in create and
    /// in the setters.
    /// </summary>
    private UFUserDefRel(string ident, string name, string nameBkw, elmevio.fileformat.types.erschema.UserDefRel rel) {
      hash = 0;
      this.ident = ident;
      this.name = name;
      this.nameBkw = nameBkw;
      this.rel = rel;
    }

    /// <summary>
    /// Only nameBkw may be null. Any other null argument fails its ensure check.
    /// </summary>
    public static elmevio.fileformat.types.ufn.UFUserDefRel create(string ident, string name, string nameBkwOrNull, elmevio.fileformat.types.erschema.UserDefRel rel) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFUserDefRel(ident, name, nameBkwOrNull, rel);
    }

    public virtual string getIdent() {
      return ident;
    }

    public virtual string getName() {
      return name;
    }

    public virtual string tryGetNameBkw() {
      return nameBkw;
    }

    public virtual elmevio.fileformat.types.erschema.UserDefRel getRel() {
      return rel;
    }

    /// <summary>
    /// Each setter copies the other three fields into a new instance, whose cached hash starts
    /// again at 0.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFUserDefRel setIdent(string ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new UFUserDefRel(ident, name, nameBkw, rel);
    }

    public virtual elmevio.fileformat.types.ufn.UFUserDefRel setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFUserDefRel(ident, name, nameBkw, rel);
    }

    /// <summary>
    /// Passing null clears the optional backward name, and FieldTraverser then reports field 2 as
    /// absent.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFUserDefRel setNameBkw(string nameBkwOrNull) {
      return new UFUserDefRel(ident, name, nameBkwOrNull, rel);
    }

    public virtual elmevio.fileformat.types.ufn.UFUserDefRel setRel(elmevio.fileformat.types.erschema.UserDefRel rel) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFUserDefRel(ident, name, nameBkw, rel);
    }

    public override bool Equals(object obj) {
      return obj is UFUserDefRel && eq((UFUserDefRel) obj);
    }

    public virtual bool eq(UFUserDefRel obj) {
      if (obj == null) {
        return false;
      }
      // Identity shortcut before the field-by-field checks.
      if ((object) this == (object) obj) {
        return true;
      }
      // All four fields must match. The string fields compare by content, and rel compares through
      // UserDefRel.eq. In each helper, a pair that is null on both sides counts as equal.
      return eqIdent(this, obj) && eqName(this, obj) && eqNameBkw(this, obj) && eqRel(this, obj);
    }

    private static bool eqIdent(elmevio.fileformat.types.ufn.UFUserDefRel o1, elmevio.fileformat.types.ufn.UFUserDefRel o2) {
      string ident1 = o1.getIdent();
      string ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && com.ms.vjsharp.lang.StringImpl.equals(ident1, (object) ident2);
    }

    private static bool eqName(elmevio.fileformat.types.ufn.UFUserDefRel o1, elmevio.fileformat.types.ufn.UFUserDefRel o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqNameBkw(elmevio.fileformat.types.ufn.UFUserDefRel o1, elmevio.fileformat.types.ufn.UFUserDefRel o2) {
      string nameBkw1 = o1.tryGetNameBkw();
      string nameBkw2 = o2.tryGetNameBkw();
      if (nameBkw1 == null) {
        return nameBkw2 == null;
      }
      return nameBkw2 != null && com.ms.vjsharp.lang.StringImpl.equals(nameBkw1, (object) nameBkw2);
    }

    private static bool eqRel(elmevio.fileformat.types.ufn.UFUserDefRel o1, elmevio.fileformat.types.ufn.UFUserDefRel o2) {
      elmevio.fileformat.types.erschema.UserDefRel rel1 = o1.getRel();
      elmevio.fileformat.types.erschema.UserDefRel rel2 = o2.getRel();
      if (rel1 == null) {
        return rel2 == null;
      }
      return rel2 != null && rel1.eq(rel2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ident=");
      buffer.append(getIdent());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("nameBkw=");
      buffer.append(tryGetNameBkw());
      buffer.append(", ");
      buffer.append("rel=");
      buffer.append((object) getRel());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computes the hash once and caches it. The type seed is XORed with each field's hash plus
    /// that field's own constant, and an absent nameBkw contributes only its constant.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ident) + -1605243232;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= nameBkw != null ? com.ms.vjsharp.lang.StringImpl.hashCode(nameBkw) + -681747597 : -681747597;
        h ^= rel.GetHashCode() + 1227387209;
        // If the XORs cancel to 0, TYPE_HASH is stored instead. The cached value is therefore
        // never 0, and the check above does not recompute it on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFUserDefRel.FieldTraverser(this);
    }

    public static UFUserDefRel.Constr constructor() {
      return new UFUserDefRel.Constr();
    }

    /// <summary>
    /// Collects field values while FieldConstr hands out one constructor per field. dispose
    /// assembles the record once done has run.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to hand out or skip, from 0 to 4. The field at next-1 is the one
      /// whose constructor may still be pending.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Constructor of a field currently being filled. Each is set back to null once its value has
      /// been taken.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr identConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr nameBkwConstrOrNull;

      private elmevio.fileformat.types.erschema.UserDefRel.Constr relConstrOrNull;

      /// <summary>
      /// Values taken from finished field constructors. nameBkwVal stays null when field 2 is
      /// skipped.
      /// </summary>
      private string identVal;

      private string nameVal;

      private string nameBkwVal;

      private elmevio.fileformat.types.erschema.UserDefRel relVal;

      public Constr() {
        next = 0;
        isDone = false;
        identConstrOrNull = null;
        nameConstrOrNull = null;
        nameBkwConstrOrNull = null;
        relConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFUserDefRel.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run. create then rejects a null ident, name or rel, so those three
      /// fields must have been delivered.
      /// </summary>
      public virtual UFUserDefRel dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UFUserDefRel.create(identVal, nameVal, nameBkwVal, relVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.UFUserDefRel.Constr owner;

        /// <summary>
        /// Takes the value of the field handed out last, at index next-1, and does nothing when
        /// next is 0. For example, after field 1's constructor was handed out, next is 2, so case 1
        /// fills nameVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.identConstrOrNull);
              owner.identVal = owner.identConstrOrNull.dispose().asString();
              owner.identConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            case 2 :
              // After skipNextOptField, the field 2 constructor is null. There is nothing to take,
              // and nameBkwVal keeps the null it was given.
              if (owner.nameBkwConstrOrNull != null) {
                owner.nameBkwVal = owner.nameBkwConstrOrNull.dispose().asString();
                owner.nameBkwConstrOrNull = null;
              }
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.relConstrOrNull);
              owner.relVal = owner.relConstrOrNull.dispose();
              owner.relConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening the next, so a field's constructor must be
        /// complete when the following field is requested. Asking past field 3 throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.identConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.identConstrOrNull;
              break;
            case 1 :
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameConstrOrNull;
              break;
            case 2 :
              owner.nameBkwConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameBkwConstrOrNull;
              break;
            case 3 :
              owner.relConstrOrNull = elmevio.fileformat.types.erschema.UserDefRel.constructor();
              result = owner.relConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only position 2 may be skipped. Skipping any other position throws, after the previous
        /// field has already been taken.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 2 :
              owner.nameBkwVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default value, so this always throws. FieldTraverser.isDefault likewise
        /// returns false for every index.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires every position to have been handed out or skipped (next == 4), and fails on a
        /// second call. It then takes the pending value of field 3, the rel.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFUserDefRel.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.UFUserDefRel obj;

      /// <summary>
      /// Indexes follow the constructor's order: 0 is ident, 1 is name, 2 is nameBkw and 3 is rel.
      /// An absent nameBkw gives null rather than a traverser, and any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new UFUserDefRel.FieldTraverser.IdentTraverser(this);
            break;
          case 1 :
            result = new UFUserDefRel.FieldTraverser.NameTraverser(this);
            break;
          case 2 :
            if (obj.tryGetNameBkw() == null) {
              result = null;
            } else {
              result = new UFUserDefRel.FieldTraverser.NameBkwTraverser(this);
            }
            break;
          // The rel is returned directly as its own traverser.
          case 3 :
            result = obj.getRel();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UFUserDefRel obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the field through owner at call time and wraps it as a string simple value.
      /// NameTraverser and NameBkwTraverser do the same for their fields.
      /// </summary>
      public class IdentTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.UFUserDefRel.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getIdent());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IdentTraverser(UFUserDefRel.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.UFUserDefRel.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(UFUserDefRel.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class NameBkwTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.UFUserDefRel.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetNameBkw());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameBkwTraverser(UFUserDefRel.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
