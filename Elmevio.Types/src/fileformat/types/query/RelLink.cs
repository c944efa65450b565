/*
 * Describes an immutable, schema-typed link over a relation. It holds a required RelRef, a forward
 * flag, an optional UserDefRel and an iterate flag. create checks only that relRef is non-null,
 * and each of the four set methods returns a copy with one field replaced. Equality compares all
 * four fields, treating null references as equal only to null, and the hash is computed once and
 * cached. The nested Constr builds an instance in field order 0 to 3 through FieldConstr, where
 * only field 2 may be skipped. FieldTraverser exposes the same four fields to generic traversal
 * and wraps the two bools as simple values.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelLink : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor from the file-format meta schema, shared with the other
    /// types in this document.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RelLink";

    static RelLink() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1540456429;

    /// <summary>
    /// Lazily computed hash code, with 0 meaning not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.RelRef relRef;

    private readonly bool forward;

    /// <summary>
    /// Null when no user-defined relation is attached. Equality, hashing, ToString and the
    /// traverser all accept this null.
    /// </summary>
    private readonly elmevio.fileformat.types.erschema.UserDefRel userDefRel;

    private readonly bool iterate;

    private RelLink(elmevio.fileformat.types.erschema.RelRef relRef, bool forward, elmevio.fileformat.types.erschema.UserDefRel userDefRel, bool iterate) {
      hash = 0;
      this.relRef = relRef;
      this.forward = forward;
      this.userDefRel = userDefRel;
      this.iterate = iterate;
    }

    /// <summary>
    /// Only relRef is validated. userDefRelOrNull may be null, and the two bools are unconstrained.
    /// </summary>
    public static elmevio.fileformat.types.query.RelLink create(elmevio.fileformat.types.erschema.RelRef relRef, bool forward, elmevio.fileformat.types.erschema.UserDefRel userDefRelOrNull, bool iterate) {
      schema.runtime.err.SchemaException.ensure(relRef != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RelLink(relRef, forward, userDefRelOrNull, iterate);
    }

    public virtual elmevio.fileformat.types.erschema.RelRef getRelRef() {
      return relRef;
    }

    public virtual bool getForward() {
      return forward;
    }

    public virtual elmevio.fileformat.types.erschema.UserDefRel tryGetUserDefRel() {
      return userDefRel;
    }

    public virtual bool getIterate() {
      return iterate;
    }

    public virtual elmevio.fileformat.types.query.RelLink setRelRef(elmevio.fileformat.types.erschema.RelRef relRef) {
      schema.runtime.err.SchemaException.ensure(relRef != null);
      return new RelLink(relRef, forward, userDefRel, iterate);
    }

    public virtual elmevio.fileformat.types.query.RelLink setForward(bool forward) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RelLink(relRef, forward, userDefRel, iterate);
    }

    /// <summary>
    /// Passing null clears the optional relation in the copy.
    /// </summary>
    public virtual elmevio.fileformat.types.query.RelLink setUserDefRel(elmevio.fileformat.types.erschema.UserDefRel userDefRelOrNull) {
      return new RelLink(relRef, forward, userDefRelOrNull, iterate);
    }

    public virtual elmevio.fileformat.types.query.RelLink setIterate(bool iterate) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RelLink(relRef, forward, userDefRel, iterate);
    }

    public override bool Equals(object obj) {
      return obj is RelLink && eq((RelLink) obj);
    }

    public virtual bool eq(RelLink obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain stops at the first differing field and checks relRef first.
      return eqRelRef(this, obj) && eqForward(this, obj) && eqUserDefRel(this, obj) && eqIterate(this, obj);
    }

    private static bool eqRelRef(elmevio.fileformat.types.query.RelLink o1, elmevio.fileformat.types.query.RelLink o2) {
      elmevio.fileformat.types.erschema.RelRef relRef1 = o1.getRelRef();
      elmevio.fileformat.types.erschema.RelRef relRef2 = o2.getRelRef();
      if (relRef1 == null) {
        return relRef2 == null;
      }
      return relRef2 != null && relRef1.eq(relRef2);
    }

    private static bool eqForward(elmevio.fileformat.types.query.RelLink o1, elmevio.fileformat.types.query.RelLink o2) {
      return o1.getForward() == o2.getForward();
    }

    private static bool eqUserDefRel(elmevio.fileformat.types.query.RelLink o1, elmevio.fileformat.types.query.RelLink o2) {
      elmevio.fileformat.types.erschema.UserDefRel userDefRel1 = o1.tryGetUserDefRel();
      elmevio.fileformat.types.erschema.UserDefRel userDefRel2 = o2.tryGetUserDefRel();
      // Two links with no user-defined relation match on this field, while a null on only one side
      // makes them unequal.
      if (userDefRel1 == null) {
        return userDefRel2 == null;
      }
      return userDefRel2 != null && userDefRel1.eq(userDefRel2);
    }

    private static bool eqIterate(elmevio.fileformat.types.query.RelLink o1, elmevio.fileformat.types.query.RelLink o2) {
      return o1.getIterate() == o2.getIterate();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("relRef=");
      buffer.append((object) getRelRef());
      buffer.append(", ");
      buffer.append("forward=");
      buffer.append(getForward());
      buffer.append(", ");
      buffer.append("userDefRel=");
      buffer.append((object) tryGetUserDefRel());
      buffer.append(", ");
      buffer.append("iterate=");
      buffer.append(getIterate());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field is XORed into the seed. relRef contributes its hash plus a constant, each
        // bool contributes one of two constants, and the optional relation contributes its hash
        // plus a constant.
        h ^= relRef.GetHashCode() + 2035834506;
        h ^= !forward ? -1214149494 : 1214149493;
        // When userDefRel is null, only -945998001 is mixed in, which equals the contribution of a
        // relation whose hash is 0. Such pairs collide on hash but are still told apart by eq.
        h ^= userDefRel != null ? userDefRel.GetHashCode() + -945998001 : -945998001;
        h ^= !iterate ? 287315669 : -287315670;
        // Substitutes TYPE_HASH for a computed 0 so the cache check above does not treat the value
        // as missing.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RelLink.FieldTraverser(this);
    }

    public static RelLink.Constr constructor() {
      return new RelLink.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to open, from 0 to 3. done requires it to equal 4, meaning all
      /// four fields were opened or skipped.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Each per-field builder lives from its nextFieldConstr call until the following
      /// disposePrevious. The *Val fields hold the finished values that dispose reads.
      /// </summary>
      private elmevio.fileformat.types.erschema.RelRef.Constr relRefConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr forwardConstrOrNull;

      private elmevio.fileformat.types.erschema.UserDefRel.Constr userDefRelConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr iterateConstrOrNull;

      private elmevio.fileformat.types.erschema.RelRef relRefVal;

      private bool forwardVal;

      /// <summary>
      /// Stays null when field 2 is skipped, which create accepts.
      /// </summary>
      private elmevio.fileformat.types.erschema.UserDefRel userDefRelVal;

      private bool iterateVal;

      public Constr() {
        next = 0;
        isDone = false;
        relRefConstrOrNull = null;
        forwardConstrOrNull = null;
        userDefRelConstrOrNull = null;
        iterateConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RelLink.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Usable only after done. create then repeats the non-null check on relRef.
      /// </summary>
      public virtual RelLink dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RelLink.create(relRefVal, forwardVal, userDefRelVal, iterateVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.RelLink.Constr owner;

        /// <summary>
        /// Closes the field opened by the previous step, at index next - 1. Fields 0, 1 and 3 are
        /// required to have a live builder, and the bools are unwrapped with asBool. Field 2 is
        /// closed only if its builder exists, because skipNextOptField advances past it without
        /// creating one.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.relRefConstrOrNull);
              owner.relRefVal = owner.relRefConstrOrNull.dispose();
              owner.relRefConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.forwardConstrOrNull);
              owner.forwardVal = owner.forwardConstrOrNull.dispose().asBool();
              owner.forwardConstrOrNull = null;
              break;
            case 2 :
              // After a skip this builder is null, and userDefRelVal was already set to null by
              // the skip.
              if (owner.userDefRelConstrOrNull != null) {
                owner.userDefRelVal = owner.userDefRelConstrOrNull.dispose();
                owner.userDefRelConstrOrNull = null;
              }
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.iterateConstrOrNull);
              owner.iterateVal = owner.iterateConstrOrNull.dispose().asBool();
              owner.iterateConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields open in a fixed order. next 0 opens a RelRef builder, 1 a simple bool, 2 a
        /// UserDefRel and 3 another simple bool. A fifth call closes field 3 and then throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.relRefConstrOrNull = elmevio.fileformat.types.erschema.RelRef.constructor();
              result = owner.relRefConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.forwardConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.forwardConstrOrNull;
              break;
            case 2 :
              owner.userDefRelConstrOrNull = elmevio.fileformat.types.erschema.UserDefRel.constructor();
              result = owner.userDefRelConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.iterateConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.iterateConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only field 2 may be skipped. The previous field is still closed first, and next is
        /// advanced before the index is checked. For example, after fields 0 and 1 are opened, next
        /// is 2: this call closes field 1, sets next to 3 and stores null for the relation.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 2 :
              owner.userDefRelVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default, so this throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires next == 4, meaning iterate was the last field opened or skipped. Its builder is
        /// closed here because no further nextFieldConstr call will close it.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RelLink.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.RelLink obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getRelRef();
            break;
          case 1 :
            // The bool fields are not SchemaTraversers themselves, so each is wrapped in a small
            // traverser that reads the flag when asked.
            result = new RelLink.FieldTraverser.ForwardTraverser(this);
            break;
          case 2 :
            // Returns null when no user-defined relation is set.
            result = obj.tryGetUserDefRel();
            break;
          case 3 :
            result = new RelLink.FieldTraverser.IterateTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RelLink obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the forward flag as a simple bool value, reading it through the owning
      /// FieldTraverser on each call.
      /// </summary>
      public class ForwardTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.query.RelLink.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getForward());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ForwardTraverser(RelLink.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Presents the iterate flag as a simple bool value in the same way.
      /// </summary>
      public class IterateTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.query.RelLink.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getIterate());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IterateTraverser(RelLink.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
