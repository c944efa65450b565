/*
 * Holds an immutable pair of ints, parElemPos and charPos, exposed to the schema runtime as a
 * two-field struct. Instances are read through FieldTraverser, which wraps each int in its own
 * small traverser producing an int SimpleVal. They are built through Constr, whose FieldConstr
 * must see the fields in order (parElemPos, then charPos) before done() and dispose(). Neither
 * field is checked, so every combination of int values can be created, and the set methods return
 * new instances.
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
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSSelTextPtr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSSelTextPtr";

    static RSSelTextPtr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1368471016;

    private int hash;

    /// <summary>
    /// First coordinate. It is field 0 in every traverser and constructor step.
    /// </summary>
    private readonly int parElemPos;

    /// <summary>
    /// Second coordinate. It is field 1 in every traverser and constructor step.
    /// </summary>
    private readonly int charPos;

    private RSSelTextPtr(int parElemPos, int charPos) {
      hash = 0;
      this.parElemPos = parElemPos;
      this.charPos = charPos;
    }

    /// <summary>
    /// Accepts any two ints, negatives and zero included. There is no range or ordering check
    /// between them.
    /// </summary>
    public static elmevio.fileformat.types.document.RSSelTextPtr create(int parElemPos, int charPos) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSSelTextPtr(parElemPos, charPos);
    }

    public virtual int getParElemPos() {
      return parElemPos;
    }

    public virtual int getCharPos() {
      return charPos;
    }

    public virtual elmevio.fileformat.types.document.RSSelTextPtr setParElemPos(int parElemPos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSSelTextPtr(parElemPos, charPos);
    }

    /// <summary>
    /// Returns a new value with charPos replaced and parElemPos kept. Callers must use the result,
    /// as the receiver does not change.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSSelTextPtr setCharPos(int charPos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSSelTextPtr(parElemPos, charPos);
    }

    public override bool Equals(object obj) {
      return obj is RSSelTextPtr && eq((RSSelTextPtr) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise both ints must match, so
    /// {2, 5} equals {2, 5} but not {5, 2}.
    /// </summary>
    public virtual bool eq(RSSelTextPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParElemPos(this, obj) && eqCharPos(this, obj);
    }

    private static bool eqParElemPos(elmevio.fileformat.types.document.RSSelTextPtr o1, elmevio.fileformat.types.document.RSSelTextPtr o2) {
      return o1.getParElemPos() == o2.getParElemPos();
    }

    private static bool eqCharPos(elmevio.fileformat.types.document.RSSelTextPtr o1, elmevio.fileformat.types.document.RSSelTextPtr o2) {
      return o1.getCharPos() == o2.getCharPos();
    }

    /// <summary>
    /// Output looks like {parElemPos=2, charPos=5}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("parElemPos=");
      buffer.append(getParElemPos());
      buffer.append(", ");
      buffer.append("charPos=");
      buffer.append(getCharPos());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Lazily computed: TYPE_HASH is XORed with each int plus its own constant. Because each field
    /// has a different offset, swapping the two values usually changes the result. A computed 0 is
    /// stored as TYPE_HASH so that the zero "not cached" marker stays reserved.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= parElemPos + -744877644;
        h ^= charPos + -1664630834;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call returns a new FieldTraverser that reads from this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSSelTextPtr.FieldTraverser(this);
    }

    public static RSSelTextPtr.Constr constructor() {
      return new RSSelTextPtr.Constr();
    }

    /// <summary>
    /// Builder state for one value. next is the number of fields opened, and the ...ConstrOrNull
    /// fields hold the sub-constructor still being filled. The ...Val ints keep their default 0
    /// until disposePrevious fills them.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr parElemPosConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr charPosConstrOrNull;

      private int parElemPosVal;

      private int charPosVal;

      public Constr() {
        next = 0;
        isDone = false;
        parElemPosConstrOrNull = null;
        charPosConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSSelTextPtr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Throws through ensure unless done() has completed. This keeps a half-built value with
      /// default zero fields from being returned.
      /// </summary>
      public virtual RSSelTextPtr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSSelTextPtr.create(parElemPosVal, charPosVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSSelTextPtr.Constr owner;

        /// <summary>
        /// Closes the sub-constructor opened by the previous step, turning its SimpleVal into an
        /// int with asInt. The pending reference is then cleared. next = 0 means nothing is open
        /// yet.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.parElemPosConstrOrNull);
              owner.parElemPosVal = owner.parElemPosConstrOrNull.dispose().asInt();
              owner.parElemPosConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.charPosConstrOrNull);
              owner.charPosVal = owner.charPosConstrOrNull.dispose().asInt();
              owner.charPosConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Opens a SimpleConstr for the next field and returns it for the caller to fill. The
        /// previous field is closed first, so only one sub-constructor is pending at a time. After
        /// the second field, next is 2 and any further call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.parElemPosConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.parElemPosConstrOrNull;
              break;
            case 1 :
              owner.charPosConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.charPosConstrOrNull;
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
        /// Checks that done() was not already called and that both fields were opened. It then
        /// closes charPos, which no later nextFieldConstr call would otherwise finish.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSSelTextPtr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSSelTextPtr obj;

      /// <summary>
      /// Index 0 gives parElemPos and index 1 gives charPos, each as a fresh wrapper. Any other
      /// index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSSelTextPtr.FieldTraverser.ParElemPosTraverser(this);
            break;
          case 1 :
            result = new RSSelTextPtr.FieldTraverser.CharPosTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither int field has a default, so no field is reported as default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSSelTextPtr obj) {
        this.obj = obj;
      }

      public class ParElemPosTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSSelTextPtr.FieldTraverser owner;

        /// <summary>
        /// Reads parElemPos from the owner's instance when called, not when the traverser was
        /// created. The instance is immutable, so both give the same value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getParElemPos());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ParElemPosTraverser(RSSelTextPtr.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class CharPosTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSSelTextPtr.FieldTraverser owner;

        /// <summary>
        /// Wraps charPos as an int SimpleVal for the schema runtime.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getCharPos());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public CharPosTraverser(RSSelTextPtr.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
