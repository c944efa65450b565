/*
 * Represents an immutable struct with one required string field, fn, and connects it to the schema
 * runtime. For reading, FieldTraverser exposes field 0 as a string SimpleVal. For building, Constr
 * and FieldConstr work field by field: nextFieldConstr hands out a SimpleConstr for fn, done
 * collects its string, and dispose creates the FunctionRef. Equality and hashing depend only on
 * fn. The hash is computed on first use and cached in the one mutable field.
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
  public class FunctionRef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FunctionRef";

    static FunctionRef() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -278608517;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; for that reason GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly string fn;

    private FunctionRef(string fn) {
      hash = 0;
      this.fn = fn;
    }

    /// <summary>
    /// Rejects null, so every instance built here or through setFn holds a non-null fn.
    /// </summary>
    public static elmevio.fileformat.types.erschema.FunctionRef create(string fn) {
      schema.runtime.err.SchemaException.ensure(fn != null);
      return new FunctionRef(fn);
    }

    public virtual string getFn() {
      return fn;
    }

    /// <summary>
    /// Leaves this instance unchanged and returns a new one whose hash cache starts again at 0.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.FunctionRef setFn(string fn) {
      schema.runtime.err.SchemaException.ensure(fn != null);
      return new FunctionRef(fn);
    }

    public override bool Equals(object obj) {
      return obj is FunctionRef && eq((FunctionRef) obj);
    }

    public virtual bool eq(FunctionRef obj) {
      if (obj == null) {
        return false;
      }
      // Identity shortcut; only distinct objects reach the field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFn(this, obj);
    }

    private static bool eqFn(elmevio.fileformat.types.erschema.FunctionRef o1, elmevio.fileformat.types.erschema.FunctionRef o2) {
      string fn1 = o1.getFn();
      string fn2 = o2.getFn();
      if (fn1 == null) {
        return fn2 == null;
      }
      // Compares the two strings by content, not by reference.
      return fn2 != null && com.ms.vjsharp.lang.StringImpl.equals(fn1, (object) fn2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("fn=");
      buffer.append(getFn());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Mixes TYPE_HASH with the string hash of fn plus a fixed offset. If the mix comes out as
        // 0, TYPE_HASH is stored instead, so the cache check above still sees a filled value next
        // time.
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(fn) + -1345880552;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new FunctionRef.FieldTraverser(this);
    }

    public static FunctionRef.Constr constructor() {
      return new FunctionRef.Constr();
    }

    public class Constr {
      /// <summary>
      /// Number of fields started so far: 0 before any nextFieldConstr, 1 once fn has been
      /// requested.
      /// </summary>
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr fnConstrOrNull;

      /// <summary>
      /// Set when the fn constructor is finished. dispose passes it to create, which rejects it if
      /// it is still null.
      /// </summary>
      private string fnVal;

      public Constr() {
        next = 0;
        isDone = false;
        fnConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FunctionRef.Constr.FieldConstr(this);
      }

      public virtual FunctionRef dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return FunctionRef.create(fnVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.FunctionRef.Constr owner;

        private void disposePrevious() {
          // next - 1 is the index of the field whose constructor is still pending. A value of -1
          // means no field was started. A value of 0 means fn's SimpleConstr is finished now, its
          // string is stored in fnVal and the reference is cleared. Any other value throws.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.fnConstrOrNull);
              owner.fnVal = owner.fnConstrOrNull.dispose().asString();
              owner.fnConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          // Only field 0 exists. A second request first stores fn through disposePrevious,
          // advances next to 2, then throws here.
          switch (field) {
            case 0 :
              owner.fnConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.fnConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Stores any pending field and moves the cursor on, then throws unconditionally, so no
        /// field can be skipped.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // Requires that exactly one field was started. Calling done before nextFieldConstr fails
          // here, and a second done fails on the isDone check above it.
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(FunctionRef.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.FunctionRef obj;

      /// <summary>
      /// Index 0 maps to fn and any other index throws. The field traverser is created fresh on
      /// each call.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new FunctionRef.FieldTraverser.FnTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, so fn is always reported as explicitly present.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(FunctionRef obj) {
        this.obj = obj;
      }

      public class FnTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.FunctionRef.FieldTraverser owner;

        /// <summary>
        /// Reads fn from the traversed object at call time and wraps it as a string value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getFn());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public FnTraverser(FunctionRef.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
