/*
 * Pairs a required RelRef with two optional strings, nameFwd and nameBkw, in an immutable record.
 * Values come from create or from the set methods; each returns a new instance, and only rel is
 * checked against null. Equality compares all three fields in order, and the hash is computed on
 * first use and cached. The schema runtime reads an instance through FieldTraverser, where an
 * absent name appears as a null field. It rebuilds one through Constr and FieldConstr, which take
 * fields 0, 1 and 2 in that order, building or skipping each optional field, before done and
 * dispose.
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
  public class UFRelName : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFRelName";

    static UFRelName() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1182427891;

    /// <summary>
    /// Cached hash, 0 until computed. GetHashCode stores TYPE_HASH in place of a computed 0 so that
    /// 0 keeps its meaning.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.RelRef rel;

    /// <summary>
    /// Optional: null means the name is absent, and FieldTraverser then reports the field as null.
    /// </summary>
    private readonly string nameFwd;

    private readonly string nameBkw;

    private UFRelName(elmevio.fileformat.types.erschema.RelRef rel, string nameFwd, string nameBkw) {
      hash = 0;
      this.rel = rel;
      this.nameFwd = nameFwd;
      this.nameBkw = nameBkw;
    }

    /// <summary>
    /// Only rel is checked; either name may be null.
    /// </summary>
    public static elmevio.fileformat.types.ufn.UFRelName create(elmevio.fileformat.types.erschema.RelRef rel, string nameFwdOrNull, string nameBkwOrNull) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFRelName(rel, nameFwdOrNull, nameBkwOrNull);
    }

    public virtual elmevio.fileformat.types.erschema.RelRef getRel() {
      return rel;
    }

    public virtual string tryGetNameFwd() {
      return nameFwd;
    }

    public virtual string tryGetNameBkw() {
      return nameBkw;
    }

    public virtual elmevio.fileformat.types.ufn.UFRelName setRel(elmevio.fileformat.types.erschema.RelRef rel) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFRelName(rel, nameFwd, nameBkw);
    }

    /// <summary>
    /// Passing null clears this name. rel and the other name carry over into the new instance.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFRelName setNameFwd(string nameFwdOrNull) {
      return new UFRelName(rel, nameFwdOrNull, nameBkw);
    }

    public virtual elmevio.fileformat.types.ufn.UFRelName setNameBkw(string nameBkwOrNull) {
      return new UFRelName(rel, nameFwd, nameBkwOrNull);
    }

    public override bool Equals(object obj) {
      return obj is UFRelName && eq((UFRelName) obj);
    }

    public virtual bool eq(UFRelName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits in field order: rel is compared first, and the names only when the rels
      // match.
      return eqRel(this, obj) && eqNameFwd(this, obj) && eqNameBkw(this, obj);
    }

    private static bool eqRel(elmevio.fileformat.types.ufn.UFRelName o1, elmevio.fileformat.types.ufn.UFRelName o2) {
      elmevio.fileformat.types.erschema.RelRef rel1 = o1.getRel();
      elmevio.fileformat.types.erschema.RelRef rel2 = o2.getRel();
      if (rel1 == null) {
        return rel2 == null;
      }
      return rel2 != null && rel1.eq(rel2);
    }

    private static bool eqNameFwd(elmevio.fileformat.types.ufn.UFRelName o1, elmevio.fileformat.types.ufn.UFRelName o2) {
      string nameFwd1 = o1.tryGetNameFwd();
      string nameFwd2 = o2.tryGetNameFwd();
      // Null matches only null. Two non-null strings are compared with StringImpl.equals.
      if (nameFwd1 == null) {
        return nameFwd2 == null;
      }
      return nameFwd2 != null && com.ms.vjsharp.lang.StringImpl.equals(nameFwd1, (object) nameFwd2);
    }

    private static bool eqNameBkw(elmevio.fileformat.types.ufn.UFRelName o1, elmevio.fileformat.types.ufn.UFRelName o2) {
      string nameBkw1 = o1.tryGetNameBkw();
      string nameBkw2 = o2.tryGetNameBkw();
      if (nameBkw1 == null) {
        return nameBkw2 == null;
      }
      return nameBkw2 != null && com.ms.vjsharp.lang.StringImpl.equals(nameBkw1, (object) nameBkw2);
    }

    public override string ToString() {
      // Produces {rel=..., nameFwd=..., nameBkw=...} with the fields in declaration order.
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rel=");
      buffer.append((object) getRel());
      buffer.append(", ");
      buffer.append("nameFwd=");
      buffer.append(tryGetNameFwd());
      buffer.append(", ");
      buffer.append("nameBkw=");
      buffer.append(tryGetNameBkw());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // XORs TYPE_HASH with each field's hash plus that field's own offset. A null name adds only
      // its offset; for example, with nameFwd absent the second step XORs in -681743400 alone. A
      // total of 0 is replaced by TYPE_HASH (1182427891) so that a cached 0 keeps meaning not
      // computed.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= rel.GetHashCode() + 1227387209;
        h ^= nameFwd != null ? com.ms.vjsharp.lang.StringImpl.hashCode(nameFwd) + -681743400 : -681743400;
        h ^= nameBkw != null ? com.ms.vjsharp.lang.StringImpl.hashCode(nameBkw) + -681747597 : -681747597;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFRelName.FieldTraverser(this);
    }

    public static UFRelName.Constr constructor() {
      return new UFRelName.Constr();
    }

    public class Constr {
      /// <summary>
      /// Counts the fields started or skipped; done requires it to reach 3.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.erschema.RelRef.Constr relConstrOrNull;

      /// <summary>
      /// SimpleConstr for field 1. It stays null when the field is skipped, and disposePrevious
      /// treats null as absent.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr nameFwdConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr nameBkwConstrOrNull;

      private elmevio.fileformat.types.erschema.RelRef relVal;

      /// <summary>
      /// Stays null unless field 1 was built; skipNextOptField also sets it to null explicitly.
      /// </summary>
      private string nameFwdVal;

      private string nameBkwVal;

      public Constr() {
        next = 0;
        isDone = false;
        relConstrOrNull = null;
        nameFwdConstrOrNull = null;
        nameBkwConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFRelName.Constr.FieldConstr(this);
      }

      public virtual UFRelName dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        // Passes the collected values to create, which checks relVal against null.
        return UFRelName.create(relVal, nameFwdVal, nameBkwVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.UFRelName.Constr owner;

        private void disposePrevious() {
          // Switches on next - 1, the field started last. Field 0 is required, so its constructor
          // goes through errN before dispose. Fields 1 and 2 are optional: a null constructor
          // there means the field was skipped, and the value set by skipNextOptField is kept. A
          // SimpleConstr result is read with asString.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.relConstrOrNull);
              owner.relVal = owner.relConstrOrNull.dispose();
              owner.relConstrOrNull = null;
              break;
            case 1 :
              if (owner.nameFwdConstrOrNull != null) {
                owner.nameFwdVal = owner.nameFwdConstrOrNull.dispose().asString();
                owner.nameFwdConstrOrNull = null;
              }
              break;
            case 2 :
              if (owner.nameBkwConstrOrNull != null) {
                owner.nameBkwVal = owner.nameBkwConstrOrNull.dispose().asString();
                owner.nameBkwConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          // Trace: the first call returns the RelRef constructor and leaves next at 1. The second
          // disposes rel into relVal and returns a SimpleConstr for nameFwd, with next at 2. The
          // third disposes nameFwd and returns one for nameBkw, with next at 3. A fourth call
          // disposes nameBkw and then throws.
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.relConstrOrNull = elmevio.fileformat.types.erschema.RelRef.constructor();
              result = owner.relConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.nameFwdConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameFwdConstrOrNull;
              break;
            case 2 :
              owner.nameBkwConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameBkwConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          // Only fields 1 and 2 may be skipped; at field 0, next still moves to 1 and then err()
          // is thrown. Example: after rel, a skip sets nameFwdVal to null and moves next to 2. The
          // following nextFieldConstr finds nameFwdConstrOrNull null, disposes nothing for it, and
          // builds nameBkw.
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 1 :
              owner.nameFwdVal = null;
              break;
            case 2 :
              owner.nameBkwVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void skipNextDefField() {
          // The type has no field with a default, so this always throws.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          // Accepted once, and only after all three fields were started or skipped. It disposes
          // the last pending field so every value is set before Constr.dispose.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFRelName.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.UFRelName obj;

      /// <summary>
      /// Field 0 always yields the RelRef. Fields 1 and 2 yield null when the name is absent, and
      /// otherwise a small traverser that reads the string from obj whenever it is asked.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getRel();
            break;
          case 1 :
            if (obj.tryGetNameFwd() == null) {
              result = null;
            } else {
              result = new UFRelName.FieldTraverser.NameFwdTraverser(this);
            }
            break;
          case 2 :
            if (obj.tryGetNameBkw() == null) {
              result = null;
            } else {
              result = new UFRelName.FieldTraverser.NameBkwTraverser(this);
            }
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        // Always false, since none of the three fields has a default.
        return false;
      }

      public FieldTraverser(UFRelName obj) {
        this.obj = obj;
      }

      public class NameFwdTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.UFRelName.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads nameFwd at call time through owner.obj; tryGetField creates this traverser only
          // when the name is non-null.
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetNameFwd());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameFwdTraverser(UFRelName.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class NameBkwTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.UFRelName.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads nameBkw the same way, and is likewise created only when that name is present.
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetNameBkw());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameBkwTraverser(UFRelName.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
