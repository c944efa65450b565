/*
 * Defines an immutable value made of two required colour strings, together with the pieces a
 * schema runtime uses to read and build it. Instances come only from create or from the setters,
 * which return copies, and each of these rejects a null colour through SchemaException.ensure.
 * Reading starts at schemaStructTrav: it hands out a FieldTraverser, whose per-field traversers
 * wrap each colour as a string SimpleVal. Building goes the other way: constructor() returns a
 * Constr, and asUntyped wraps it in a FieldConstr that fills field 0 and then field 1. done seals
 * the builder, and Constr.dispose finally calls create. Equality and the cached hash both compare
 * the two colours.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  /// <summary>
  /// Immutable struct value: every data field is readonly, and the only mutable state is the lazily
  /// computed hash cache.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Gradient : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned once in the static constructor to the same meta-schema object that the other types
    /// here also use.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Gradient";

    static Gradient() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and the value stored instead whenever the mixed hash comes out as
    /// zero.
    /// </summary>
    private const int TYPE_HASH = 154295120;

    /// <summary>
    /// Cached hash. Zero means not yet computed, which is why GetHashCode never stores zero.
    /// </summary>
    private int hash;

    private readonly string color1;

    private readonly string color2;

    /// <summary>
    /// Private, so every instance passes through create or a setter, where the null checks live.
    /// The hash starts at zero and is computed on first use.
    /// </summary>
    private Gradient(string color1, string color2) {
      hash = 0;
      this.color1 = color1;
      this.color2 = color2;
    }

    /// <summary>
    /// Factory used by callers and by Constr.dispose. A null colour fails in SchemaException.ensure
    /// before any object is made.
    /// </summary>
    public static elmevio.fileformat.types.document.Gradient create(string color1, string color2) {
      schema.runtime.err.SchemaException.ensure(color1 != null);
      schema.runtime.err.SchemaException.ensure(color2 != null);
      return new Gradient(color1, color2);
    }

    public virtual string getColor1() {
      return color1;
    }

    public virtual string getColor2() {
      return color2;
    }

    /// <summary>
    /// Returns a new Gradient with color1 replaced and color2 kept. The receiver is not changed,
    /// and its cached hash is not carried over.
    /// </summary>
    public virtual elmevio.fileformat.types.document.Gradient setColor1(string color1) {
      schema.runtime.err.SchemaException.ensure(color1 != null);
      return new Gradient(color1, color2);
    }

    /// <summary>
    /// Mirror of setColor1: a fresh instance with color2 replaced and color1 kept.
    /// </summary>
    public virtual elmevio.fileformat.types.document.Gradient setColor2(string color2) {
      schema.runtime.err.SchemaException.ensure(color2 != null);
      return new Gradient(color1, color2);
    }

    /// <summary>
    /// Delegates to eq only for Gradient instances, so comparing with null or with another type
    /// yields false.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is Gradient && eq((Gradient) obj);
    }

    /// <summary>
    /// Returns true at once on reference identity. Otherwise both colours must match as strings.
    /// </summary>
    public virtual bool eq(Gradient obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqColor1(this, obj) && eqColor2(this, obj);
    }

    /// <summary>
    /// Null-tolerant comparison, shared in form with eqColor2: two nulls are equal, a single null
    /// is not, and otherwise Java-style string equality decides.
    /// </summary>
    private static bool eqColor1(elmevio.fileformat.types.document.Gradient o1, elmevio.fileformat.types.document.Gradient o2) {
      string color11 = o1.getColor1();
      string color12 = o2.getColor1();
      if (color11 == null) {
        return color12 == null;
      }
      return color12 != null && com.ms.vjsharp.lang.StringImpl.equals(color11, (object) color12);
    }

    private static bool eqColor2(elmevio.fileformat.types.document.Gradient o1, elmevio.fileformat.types.document.Gradient o2) {
      string color21 = o1.getColor2();
      string color22 = o2.getColor2();
      if (color21 == null) {
        return color22 == null;
      }
      return color22 != null && com.ms.vjsharp.lang.StringImpl.equals(color21, (object) color22);
    }

    /// <summary>
    /// Builds a form such as {color1=red, color2=blue} from the two getters.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("color1=");
      buffer.append(getColor1());
      buffer.append(", ");
      buffer.append("color2=");
      buffer.append(getColor2());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each colour's string hash, plus a constant of its own, into TYPE_HASH and caches the
    /// result. If the XOR comes out as zero, TYPE_HASH is stored instead, so zero keeps meaning
    /// "not computed". Equal Gradients hash equally because both fields enter the hash from the
    /// same strings that eq compares.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(color1) + 1615660670;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(color2) + 1615660671;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the traversal framework to treat this value as a struct, so the framework asks
    /// schemaStructTrav for its fields.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call returns a fresh traverser bound to this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new Gradient.FieldTraverser(this);
    }

    public static Gradient.Constr constructor() {
      return new Gradient.Constr();
    }

    /// <summary>
    /// Incremental builder. next counts how many fields have been started. Each ConstrOrNull slot
    /// holds the sub-constructor of the field being filled, and each Val slot receives the finished
    /// string. It is driven only through the FieldConstr returned by asUntyped.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr color1ConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr color2ConstrOrNull;

      private string color1Val;

      private string color2Val;

      public Constr() {
        next = 0;
        isDone = false;
        color1ConstrOrNull = null;
        color2ConstrOrNull = null;
      }

      /// <summary>
      /// Each call makes a new FieldConstr, but all of them share this builder's state.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Gradient.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done. create then checks again that both colours are
      /// non-null.
      /// </summary>
      public virtual Gradient dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return Gradient.create(color1Val, color2Val);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.Gradient.Constr owner;

        /// <summary>
        /// Finishes the sub-constructor of the field started last, selected by next - 1. A value of
        /// -1 means no field has started yet; 0 and 1 read the string out of the matching
        /// SimpleConstr and clear the slot. It runs at the start of nextFieldConstr and inside
        /// done, so a field is finalised when the caller moves past it. errN guards the slot before
        /// dispose is called on it.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.color1ConstrOrNull);
              owner.color1Val = owner.color1ConstrOrNull.dispose().asString();
              owner.color1ConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.color2ConstrOrNull);
              owner.color2Val = owner.color2ConstrOrNull.dispose().asString();
              owner.color2ConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finalises the previous field, advances next, and hands out a fresh SimpleConstr for the
        /// field that was current. Trace: on the first call next=0, so disposePrevious does
        /// nothing, next becomes 1 and color1's constructor is returned. On the second call
        /// color1Val is stored, next becomes 2, and color2's constructor is returned. A third call
        /// hits the default case and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.color1ConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.color1ConstrOrNull;
              break;
            case 1 :
              owner.color2ConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.color2ConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so skipping a field here always ends in a schema error.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires exactly two started fields and no earlier done. It then finalises color2 and
        /// marks the builder finished, which lets Constr.dispose run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(Gradient.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side view: indexes 0 and 1 each get a small traverser that exposes one colour as a
    /// simple string value, and any other index throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.Gradient obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new Gradient.FieldTraverser.Color1Traverser(this);
            break;
          case 1 :
            result = new Gradient.FieldTraverser.Color2Traverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(Gradient obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes color1 as a simple string value, read through the owning FieldTraverser's
      /// Gradient.
      /// </summary>
      public class Color1Traverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.Gradient.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getColor1());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public Color1Traverser(Gradient.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same as Color1Traverser, but for color2.
      /// </summary>
      public class Color2Traverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.Gradient.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getColor2());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public Color2Traverser(Gradient.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
