/*
 * Represents a struct with a required FunctionRef and two optional parts, a ValueExprs args and a
 * SelectedEntityFieldArray fileds, matching the three-field FunctionClipboardExt definition in
 * MetaSchemaRSClipboard. Instances come from create or from the set* methods, each of which
 * returns a new object, while the fields themselves are readonly. The schema runtime reads the
 * struct through FieldTraverser by field index 0 to 2. It writes the struct through Constr, whose
 * FieldConstr hands out one nested builder per field in order and finishes the previous field on
 * each step, after which done and dispose produce the object through create. Equality compares
 * field by field with null-aware checks, and the hash is cached after its first computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctionClipboardExt : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set by the static constructor from MetaSchemaRSClipboard.SCHEMA, which declares this
    /// struct's three fields.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FunctionClipboardExt";

    static FunctionClipboardExt() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and the replacement for a computed 0, because 0 marks the cache as
    /// empty.
    /// </summary>
    private const int TYPE_HASH = -1105642301;

    /// <summary>
    /// Lazily cached result of GetHashCode. It stays 0 until the first call computes it.
    /// </summary>
    private int hash;

    /// <summary>
    /// Non-null in every instance: create and setRef check it, and setArgs and setFileds copy the
    /// existing value.
    /// </summary>
    private readonly elmevio.odl.intf.types.erschema.FunctionRef @ref;

    /// <summary>
    /// A null here means the optional args field is absent.
    /// </summary>
    private readonly elmevio.odl.intf.types.query.ValueExprs args;

    /// <summary>
    /// A null here means the optional fileds field is absent.
    /// </summary>
    private readonly elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds;

    private FunctionClipboardExt(elmevio.odl.intf.types.erschema.FunctionRef @ref, elmevio.odl.intf.types.query.ValueExprs args, elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds) {
      hash = 0;
      this.@ref = @ref;
      this.args = args;
      this.fileds = fileds;
    }

    /// <summary>
    /// Requires a non-null ref, while argsOrNull and filedsOrNull may be null. Constr.dispose also
    /// builds through here, so the ref check covers constructed values too.
    /// </summary>
    public static elmevio.reportschema.clipboard.FunctionClipboardExt create(elmevio.odl.intf.types.erschema.FunctionRef @ref, elmevio.odl.intf.types.query.ValueExprs argsOrNull, elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsOrNull) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new FunctionClipboardExt(@ref, argsOrNull, filedsOrNull);
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionRef getRef() {
      return @ref;
    }

    public virtual elmevio.odl.intf.types.query.ValueExprs tryGetArgs() {
      return args;
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityFieldArray tryGetFileds() {
      return fileds;
    }

    /// <summary>
    /// Repeats create's ref check so a copy cannot drop the required field.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.FunctionClipboardExt setRef(elmevio.odl.intf.types.erschema.FunctionRef @ref) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new FunctionClipboardExt(@ref, args, fileds);
    }

    /// <summary>
    /// Passing null removes args in the returned copy. ref and fileds are carried over.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.FunctionClipboardExt setArgs(elmevio.odl.intf.types.query.ValueExprs argsOrNull) {
      return new FunctionClipboardExt(@ref, argsOrNull, fileds);
    }

    /// <summary>
    /// Passing null removes fileds in the returned copy. ref and args are carried over.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.FunctionClipboardExt setFileds(elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsOrNull) {
      return new FunctionClipboardExt(@ref, args, filedsOrNull);
    }

    public override bool Equals(object obj) {
      return obj is FunctionClipboardExt && eq((FunctionClipboardExt) obj);
    }

    /// <summary>
    /// Returns true at once for the same reference. Otherwise all three field comparisons must
    /// hold, checked in field order, and the chain stops at the first mismatch.
    /// </summary>
    public virtual bool eq(FunctionClipboardExt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRef(this, obj) && eqArgs(this, obj) && eqFileds(this, obj);
    }

    private static bool eqRef(elmevio.reportschema.clipboard.FunctionClipboardExt o1, elmevio.reportschema.clipboard.FunctionClipboardExt o2) {
      elmevio.odl.intf.types.erschema.FunctionRef ref1 = o1.getRef();
      elmevio.odl.intf.types.erschema.FunctionRef ref2 = o2.getRef();
      if (ref1 == null) {
        return ref2 == null;
      }
      return ref2 != null && ref1.eq(ref2);
    }

    /// <summary>
    /// Two absent args are equal, one absent is unequal, and two present ones are compared with
    /// ValueExprs.eq.
    /// </summary>
    private static bool eqArgs(elmevio.reportschema.clipboard.FunctionClipboardExt o1, elmevio.reportschema.clipboard.FunctionClipboardExt o2) {
      elmevio.odl.intf.types.query.ValueExprs args1 = o1.tryGetArgs();
      elmevio.odl.intf.types.query.ValueExprs args2 = o2.tryGetArgs();
      if (args1 == null) {
        return args2 == null;
      }
      return args2 != null && args1.eq(args2);
    }

    /// <summary>
    /// Same null-aware rule as eqArgs, applied to the fileds arrays.
    /// </summary>
    private static bool eqFileds(elmevio.reportschema.clipboard.FunctionClipboardExt o1, elmevio.reportschema.clipboard.FunctionClipboardExt o2) {
      elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds1 = o1.tryGetFileds();
      elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds2 = o2.tryGetFileds();
      if (fileds1 == null) {
        return fileds2 == null;
      }
      return fileds2 != null && fileds1.eq(fileds2);
    }

    /// <summary>
    /// Renders "{ref=..., args=..., fileds=...}" using each field's own string form, in schema
    /// field order.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ref=");
      buffer.append((object) getRef());
      buffer.append(", ");
      buffer.append("args=");
      buffer.append((object) tryGetArgs());
      buffer.append(", ");
      buffer.append("fileds=");
      buffer.append((object) tryGetFileds());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each field's hash plus a per-field constant. An absent optional field
    /// contributes only its constant. Example: with args and fileds both null, h = TYPE_HASH ^
    /// (refHash + 1227387203) ^ -606196179 ^ 1695997019. A result of 0 is stored as TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @ref.GetHashCode() + 1227387203;
        h ^= args != null ? args.GetHashCode() + -606196179 : -606196179;
        h ^= fileds != null ? fileds.GetHashCode() + 1695997019 : 1695997019;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// The runtime sees this value as a struct, matching FieldTraverser and the StructConstr-based
    /// FieldConstr.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new FunctionClipboardExt.FieldTraverser(this);
    }

    public static FunctionClipboardExt.Constr constructor() {
      return new FunctionClipboardExt.Constr();
    }

    /// <summary>
    /// Struct builder state. next counts the fields started or skipped so far (0 to 3). Each
    /// *ConstrOrNull holds the builder of a field still being filled, and each *Val holds a
    /// finished value. FieldConstr moves values from the first set to the second.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.odl.intf.types.erschema.FunctionRef.Constr refConstrOrNull;

      private elmevio.odl.intf.types.query.ValueExprs.Constr argsConstrOrNull;

      private elmevio.reportschema.clipboard.SelectedEntityFieldArray.Constr filedsConstrOrNull;

      private elmevio.odl.intf.types.erschema.FunctionRef refVal;

      private elmevio.odl.intf.types.query.ValueExprs argsVal;

      private elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsVal;

      public Constr() {
        next = 0;
        isDone = false;
        refConstrOrNull = null;
        argsConstrOrNull = null;
        filedsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FunctionClipboardExt.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Allowed only after FieldConstr.done. create then checks that refVal was produced.
      /// </summary>
      public virtual FunctionClipboardExt dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return FunctionClipboardExt.create(refVal, argsVal, filedsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.clipboard.FunctionClipboardExt.Constr owner;

        /// <summary>
        /// Finishes the field most recently started, found from next - 1, by disposing its builder
        /// into the matching *Val slot and clearing the builder.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            // next is 0, so no field has been started yet and there is nothing to finish.
            case -1 :
              break;
            // ref cannot be skipped (skipNextOptField rejects index 0), so its builder is expected
            // here. It goes through errN before being disposed into refVal.
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.refConstrOrNull);
              owner.refVal = owner.refConstrOrNull.dispose();
              owner.refConstrOrNull = null;
              break;
            // The builder is null when args was skipped. skipNextOptField has already set argsVal
            // to null in that case.
            case 1 :
              if (owner.argsConstrOrNull != null) {
                owner.argsVal = owner.argsConstrOrNull.dispose();
                owner.argsConstrOrNull = null;
              }
              break;
            // Same as the args case: a skipped fileds leaves no builder to dispose.
            case 2 :
              if (owner.filedsConstrOrNull != null) {
                owner.filedsVal = owner.filedsConstrOrNull.dispose();
                owner.filedsConstrOrNull = null;
              }
              break;
            // next beyond 3 means a step was requested after the last field.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, claims the next index, and returns a new untyped builder
        /// for it. Example: the first call claims ref and leaves next = 1. A skip of args then
        /// finishes ref and leaves next = 2. The next call finds no args builder, creates the
        /// fileds builder, and leaves next = 3.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.refConstrOrNull = elmevio.odl.intf.types.erschema.FunctionRef.constructor();
              result = owner.refConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.argsConstrOrNull = elmevio.odl.intf.types.query.ValueExprs.constructor();
              result = owner.argsConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.filedsConstrOrNull = elmevio.reportschema.clipboard.SelectedEntityFieldArray.constructor();
              result = owner.filedsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only args (1) and fileds (2) may be skipped. Skipping ref (0), or skipping past index 2,
        /// throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 1 :
              owner.argsVal = null;
              break;
            case 2 :
              owner.filedsVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field of this struct has a default value, so this request always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all three fields to be started or skipped (next == 3) and the builder not to be
        /// done yet. It then finishes fileds, which no later step would dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(FunctionClipboardExt.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Field indexes follow the schema order ref, args, fileds. An optional field that is absent
    /// comes back as null.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.clipboard.FunctionClipboardExt obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getRef();
            break;
          case 1 :
            result = obj.tryGetArgs();
            break;
          case 2 :
            result = obj.tryGetFileds();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(FunctionClipboardExt obj) {
        this.obj = obj;
      }
    }
  }
}
