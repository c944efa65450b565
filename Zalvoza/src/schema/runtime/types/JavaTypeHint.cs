/*
 * Pairs a JavaSimpleTypeHint with a boxed flag as an immutable two-field struct. New values come
 * from create, and setType and setIsBoxed return fresh instances instead of changing this one;
 * after construction only the cached hash is written. Constr and FieldConstr build a value field
 * by field. Each nextFieldConstr first finishes the field handed out before and stores its result
 * in the owner, and done finishes the last one, so fields must arrive as type, then isBoxed.
 * FieldTraverser exposes the same two fields by the same indexes for generic reading.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace schema.runtime.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class JavaTypeHint : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static schema.runtime.types.Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }

    public const string TYPE_NAME = "JavaTypeHint";

    private const int TYPE_HASH = 1196348739;

    /// <summary>
    /// Lazily cached hash; 0 means not computed yet, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Not null for instances made through create, setType or the builder, because each of these
    /// checks for null before construction.
    /// </summary>
    private readonly schema.runtime.types.JavaSimpleTypeHint type;

    private readonly bool isBoxed;

    private JavaTypeHint(schema.runtime.types.JavaSimpleTypeHint type, bool isBoxed) {
      hash = 0;
      this.type = type;
      this.isBoxed = isBoxed;
    }

    /// <summary>
    /// The public way to make a new instance; a null type fails here.
    /// </summary>
    public static schema.runtime.types.JavaTypeHint create(schema.runtime.types.JavaSimpleTypeHint type, bool isBoxed) {
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new JavaTypeHint(type, isBoxed);
    }

    public virtual schema.runtime.types.JavaSimpleTypeHint getType() {
      return type;
    }

    public virtual bool getIsBoxed() {
      return isBoxed;
    }

    /// <summary>
    /// Carries isBoxed over into the new instance and leaves this one unchanged.
    /// </summary>
    public virtual schema.runtime.types.JavaTypeHint setType(schema.runtime.types.JavaSimpleTypeHint type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new JavaTypeHint(type, isBoxed);
    }

    /// <summary>
    /// Keeps the same type object; only the flag differs in the returned instance.
    /// </summary>
    public virtual schema.runtime.types.JavaTypeHint setIsBoxed(bool isBoxed) {
      schema.runtime.err.SchemaException.ensure(true);
      return new JavaTypeHint(type, isBoxed);
    }

    public override bool Equals(object obj) {
      return obj is JavaTypeHint && eq((JavaTypeHint) obj);
    }

    public virtual bool eq(JavaTypeHint obj) {
      if (obj == null) {
        return false;
      }
      // Identity is a shortcut; otherwise both fields are compared.
      if ((object) this == (object) obj) {
        return true;
      }
      // The types are compared by variant number through JavaSimpleTypeHint.eq, and the flags by
      // value.
      return eqType(this, obj) && eqIsBoxed(this, obj);
    }

    private static bool eqType(schema.runtime.types.JavaTypeHint o1, schema.runtime.types.JavaTypeHint o2) {
      schema.runtime.types.JavaSimpleTypeHint type1 = o1.getType();
      schema.runtime.types.JavaSimpleTypeHint type2 = o2.getType();
      // A null type counts as equal only to another null type.
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqIsBoxed(schema.runtime.types.JavaTypeHint o1, schema.runtime.types.JavaTypeHint o2) {
      return o1.getIsBoxed() == o2.getIsBoxed();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("type=");
      // Appends the type's ToString, so an unboxed int prints as {type=int, isBoxed=false}.
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("isBoxed=");
      buffer.append(getIsBoxed());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// When the mixed value comes out 0 it is replaced by TYPE_HASH, so the 0 sentinel never sticks
    /// and the hash is computed only once. The two boxed constants are bitwise complements of each
    /// other.
    /// </summary>
    public override int GetHashCode() {
      // The hash is computed on the first call only; because both fields are readonly, the cached
      // value stays correct for the object's lifetime.
      if (hash == 0) {
        int h = TYPE_HASH;
        // The addition wraps on overflow rather than throwing, under C#'s default unchecked
        // arithmetic.
        h ^= type.GetHashCode() + -605623158;
        h ^= !isBoxed ? 348335791 : -348335792;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Exposes the value for generic reading through FieldTraverser, with index 0 for type and 1
    /// for isBoxed, the same order FieldConstr builds in.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new JavaTypeHint.FieldTraverser(this);
    }

    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static JavaTypeHint.Constr constructor() {
      return new JavaTypeHint.Constr();
    }

    /// <summary>
    /// Builder that takes exactly two fields in order, type first and then isBoxed, then done, then
    /// dispose.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr {
      /// <summary>
      /// Counts the field constructors handed out so far, from 0 to 2; next - 1 names the field
      /// that is still open.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Each of these two is held only while its field is open; disposePrevious reads it and then
      /// clears it.
      /// </summary>
      private schema.runtime.types.JavaSimpleTypeHint.Constr typeConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr isBoxedConstrOrNull;

      /// <summary>
      /// These two are filled in by disposePrevious and later passed by dispose to create, which
      /// rejects a null type.
      /// </summary>
      private schema.runtime.types.JavaSimpleTypeHint typeVal;

      private bool isBoxedVal;

      [com.ms.vjsharp.cor.JavaFlags(2)]
      public Constr() {
        next = 0;
        isDone = false;
        typeConstrOrNull = null;
        isBoxedConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new JavaTypeHint.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Each call builds a new JavaTypeHint from the stored values, so repeated calls return equal
      /// but separate objects.
      /// </summary>
      public virtual JavaTypeHint dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return JavaTypeHint.create(typeVal, isBoxedVal);
      }

      [com.ms.vjsharp.cor.JavaFlags(4227076)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [com.ms.vjsharp.cor.JavaFlags(4227073)]
      public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }

      [com.ms.vjsharp.cor.JavaFlags(32)]
      [com.ms.vjsharp.cor.InnerAttribute]
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private schema.runtime.types.JavaTypeHint.Constr owner;

        /// <summary>
        /// next - 1 is the field whose constructor was handed out last: -1 means none, 0 the type,
        /// 1 the boxed flag. That field's value is stored and its constructor is cleared.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              // The nested builder's dispose requires its own done to have run, so the type's
              // variant must be completed before the next field is requested or done is called.
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.isBoxedConstrOrNull);
              // The flag is built by the generic simple-value constructor and converted to bool
              // here.
              owner.isBoxedVal = owner.isBoxedConstrOrNull.dispose().asBool();
              owner.isBoxedConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field before starting the next; asking for a third field fails.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          // Example: the first call finds next at 0, finishes nothing (case -1), hands out the
          // type builder and leaves next at 1. The second call finishes the type, hands out the
          // bool builder and leaves next at 2. A third call finishes the bool, sets next to 3 and
          // then fails.
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.typeConstrOrNull = schema.runtime.types.JavaSimpleTypeHint.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.isBoxedConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.isBoxedConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so skipping one always fails.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, which matches isDefault always returning false.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Both fields must have been started before done; the isBoxed field is finished here.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // Requires exactly two fields to have been started: it fails with fewer, and also after
          // a third nextFieldConstr has pushed next past 2.
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(JavaTypeHint.Constr owner) {
          this.owner = owner;
          com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
        }
      }
    }

    [com.ms.vjsharp.cor.InnerAttribute]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private schema.runtime.types.JavaTypeHint hint;

      /// <summary>
      /// Index 0 yields the type hint itself and 1 yields a traverser over the boxed flag; any
      /// other index fails.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            // JavaSimpleTypeHint is itself a SchemaTraverser, so it is returned directly. The bool
            // flag is not, so it needs IsBoxedTraverser to present it as a simple value.
            result = hint.getType();
            break;
          case 1 :
            result = new JavaTypeHint.FieldTraverser.IsBoxedTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(JavaTypeHint hint) {
        this.hint = hint;
        com.ms.vjsharp.lang.ObjectImpl.getClass(hint);
      }

      [com.ms.vjsharp.cor.InnerAttribute]
      [com.ms.vjsharp.cor.JavaFlags(32)]
      public class IsBoxedTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private schema.runtime.types.JavaTypeHint.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads the flag from the hint on every call rather than holding a copy.
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.hint.getIsBoxed());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IsBoxedTraverser(JavaTypeHint.FieldTraverser owner) {
          this.owner = owner;
          com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
        }
      }
    }
  }
}
