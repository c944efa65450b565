/*
 * Immutable pair of FunctionParams and ReturnType, exposed to the schema runtime as a two-field
 * struct. create and both setters require non-null parts, and the setters return new instances
 * while leaving this one unchanged. FieldTraverser hands out the two parts themselves as field 0
 * and field 1. Building goes through constructor(). FieldConstr starts the params constructor and
 * then the return type constructor, finishing each when the next starts or on done. Constr.dispose
 * then combines the two finished values through create.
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
  public class Function : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Function";

    static Function() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1445582840;

    /// <summary>
    /// Cached hash. A value of 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.FunctionParams @params;

    private readonly elmevio.fileformat.types.erschema.ReturnType returnType;

    /// <summary>
    /// Called only from create and the setters, which have already checked their arguments for
    /// null.
    /// </summary>
    private Function(elmevio.fileformat.types.erschema.FunctionParams @params, elmevio.fileformat.types.erschema.ReturnType returnType) {
      hash = 0;
      this.@params = @params;
      this.returnType = returnType;
    }

    public static elmevio.fileformat.types.erschema.Function create(elmevio.fileformat.types.erschema.FunctionParams @params, elmevio.fileformat.types.erschema.ReturnType returnType) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      schema.runtime.err.SchemaException.ensure(returnType != null);
      return new Function(@params, returnType);
    }

    public virtual elmevio.fileformat.types.erschema.FunctionParams getParams() {
      return @params;
    }

    public virtual elmevio.fileformat.types.erschema.ReturnType getReturnType() {
      return returnType;
    }

    /// <summary>
    /// Carries the current returnType into the new instance. This one stays as it was.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.Function setParams(elmevio.fileformat.types.erschema.FunctionParams @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new Function(@params, returnType);
    }

    public virtual elmevio.fileformat.types.erschema.Function setReturnType(elmevio.fileformat.types.erschema.ReturnType returnType) {
      schema.runtime.err.SchemaException.ensure(returnType != null);
      return new Function(@params, returnType);
    }

    public override bool Equals(object obj) {
      return obj is Function && eq((Function) obj);
    }

    /// <summary>
    /// Identity is checked first. Otherwise the two parts are compared with their own eq methods.
    /// </summary>
    public virtual bool eq(Function obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParams(this, obj) && eqReturnType(this, obj);
    }

    /// <summary>
    /// Null counts as equal only to null. A non-null part defers to FunctionParams.eq.
    /// </summary>
    private static bool eqParams(elmevio.fileformat.types.erschema.Function o1, elmevio.fileformat.types.erschema.Function o2) {
      elmevio.fileformat.types.erschema.FunctionParams params1 = o1.getParams();
      elmevio.fileformat.types.erschema.FunctionParams params2 = o2.getParams();
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    private static bool eqReturnType(elmevio.fileformat.types.erschema.Function o1, elmevio.fileformat.types.erschema.Function o2) {
      elmevio.fileformat.types.erschema.ReturnType returnType1 = o1.getReturnType();
      elmevio.fileformat.types.erschema.ReturnType returnType2 = o2.getReturnType();
      if (returnType1 == null) {
        return returnType2 == null;
      }
      return returnType2 != null && returnType1.eq(returnType2);
    }

    /// <summary>
    /// Renders as {params=..., returnType=...}, using each part's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("params=");
      buffer.append((object) getParams());
      buffer.append(", ");
      buffer.append("returnType=");
      buffer.append((object) getReturnType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed lazily and cached. Each part's hash is offset by its own constant before being
    /// XOR-ed in. A zero result falls back to TYPE_HASH so the cache is not mistaken for unset.
    /// Both parts are non-null here, because every construction path checks them.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @params.GetHashCode() + 1975075542;
        h ^= returnType.GetHashCode() + -757249574;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new Function.FieldTraverser(this);
    }

    public static Function.Constr constructor() {
      return new Function.Constr();
    }

    public class Constr {
      /// <summary>
      /// Which field the next nextFieldConstr call starts: 0 for params, 1 for the return type, and
      /// 2 once both are under way.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.erschema.FunctionParams.Constr paramsConstrOrNull;

      private elmevio.fileformat.types.erschema.ReturnType.Constr returnTypeConstrOrNull;

      /// <summary>
      /// Finished values collected by disposePrevious and passed to create by dispose.
      /// </summary>
      private elmevio.fileformat.types.erschema.FunctionParams paramsVal;

      private elmevio.fileformat.types.erschema.ReturnType returnTypeVal;

      public Constr() {
        next = 0;
        isDone = false;
        paramsConstrOrNull = null;
        returnTypeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Function.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done, which finishes the return type. Calling it earlier
      /// throws.
      /// </summary>
      public virtual Function dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return Function.create(paramsVal, returnTypeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.Function.Constr owner;

        /// <summary>
        /// Finishes whichever field was started last, selected by next - 1. At -1 nothing has
        /// started yet, at 0 params are stored, and at 1 the return type is stored. Any other value
        /// throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.paramsConstrOrNull);
              owner.paramsVal = owner.paramsConstrOrNull.dispose();
              owner.paramsConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.returnTypeConstrOrNull);
              owner.returnTypeVal = owner.returnTypeConstrOrNull.dispose();
              owner.returnTypeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening the next, so at most one sub-constructor is
        /// pending at a time. The field order is fixed: params first, then the return type. A third
        /// call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.paramsConstrOrNull = elmevio.fileformat.types.erschema.FunctionParams.constructor();
              result = owner.paramsConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.returnTypeConstrOrNull = elmevio.fileformat.types.erschema.ReturnType.constructor();
              result = owner.returnTypeConstrOrNull.asUntyped();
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

        /// <summary>
        /// No field has a default value, so skipping to one is refused.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Refuses a second done and requires both fields to have been started. The last field is
        /// finished here.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(Function.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.Function obj;

      /// <summary>
      /// Both parts are themselves traversers, so each field returns the stored object directly.
      /// Other indexes throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getParams();
            break;
          case 1 :
            result = obj.getReturnType();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is ever reported as default, whatever the index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(Function obj) {
        this.obj = obj;
      }
    }
  }
}
