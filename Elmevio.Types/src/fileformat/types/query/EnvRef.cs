/*
 * Defines EnvRef, an immutable two-field record that pairs an EnvRefKind ref with an EntityRef
 * type, both required to be non-null by create and the setters. The setters return new instances
 * instead of changing this one. Constr fills the fields in order through FieldConstr. Each
 * nextFieldConstr call first disposes the previous field's builder into a stored value and then
 * opens the next one; done disposes the last builder, and dispose then calls create.
 * FieldTraverser returns the fields by index, using the same order as the builder.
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
  public class EnvRef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EnvRef";

    static EnvRef() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 2080596102;

    /// <summary>
    /// A lazy hash cache where 0 means not yet computed. A computed 0 is stored as TYPE_HASH
    /// instead.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.query.EnvRefKind @ref;

    private readonly elmevio.fileformat.types.erschema.EntityRef type;

    /// <summary>
    /// Performs no null checks itself; create and both setters check before calling it.
    /// </summary>
    private EnvRef(elmevio.fileformat.types.query.EnvRefKind @ref, elmevio.fileformat.types.erschema.EntityRef type) {
      hash = 0;
      this.@ref = @ref;
      this.type = type;
    }

    /// <summary>
    /// The only public way to construct an EnvRef, and it throws SchemaException.ensure failures on
    /// a null field.
    /// </summary>
    public static elmevio.fileformat.types.query.EnvRef create(elmevio.fileformat.types.query.EnvRefKind @ref, elmevio.fileformat.types.erschema.EntityRef type) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new EnvRef(@ref, type);
    }

    public virtual elmevio.fileformat.types.query.EnvRefKind getRef() {
      return @ref;
    }

    public virtual elmevio.fileformat.types.erschema.EntityRef getType() {
      return type;
    }

    /// <summary>
    /// Returns a new EnvRef with the given ref and this instance's type, leaving this one
    /// unchanged. setType does the same with the type field.
    /// </summary>
    public virtual elmevio.fileformat.types.query.EnvRef setRef(elmevio.fileformat.types.query.EnvRefKind @ref) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new EnvRef(@ref, type);
    }

    public virtual elmevio.fileformat.types.query.EnvRef setType(elmevio.fileformat.types.erschema.EntityRef type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new EnvRef(@ref, type);
    }

    public override bool Equals(object obj) {
      return obj is EnvRef && eq((EnvRef) obj);
    }

    public virtual bool eq(EnvRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares field by field, ref first, using each field type's eq.
      return eqRef(this, obj) && eqType(this, obj);
    }

    /// <summary>
    /// Treats two null refs as equal and a single null as unequal before calling eq. The same
    /// pattern is repeated in eqType.
    /// </summary>
    private static bool eqRef(elmevio.fileformat.types.query.EnvRef o1, elmevio.fileformat.types.query.EnvRef o2) {
      elmevio.fileformat.types.query.EnvRefKind ref1 = o1.getRef();
      elmevio.fileformat.types.query.EnvRefKind ref2 = o2.getRef();
      if (ref1 == null) {
        return ref2 == null;
      }
      return ref2 != null && ref1.eq(ref2);
    }

    private static bool eqType(elmevio.fileformat.types.query.EnvRef o1, elmevio.fileformat.types.query.EnvRef o2) {
      elmevio.fileformat.types.erschema.EntityRef type1 = o1.getType();
      elmevio.fileformat.types.erschema.EntityRef type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    /// <summary>
    /// Produces text such as "{ref=param(x), type=...}", built from each field's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ref=");
      buffer.append((object) getRef());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each field's hash plus its own constant into TYPE_HASH. It dereferences both fields,
    /// which the non-null checks in create and the setters guarantee. A result of 0 is replaced by
    /// TYPE_HASH so the cache stays filled.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @ref.GetHashCode() + 1227387203;
        h ^= type.GetHashCode() + -605623158;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Reporting a struct makes generic traversal go through schemaStructTrav and read fields by
    /// index.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new EnvRef.FieldTraverser(this);
    }

    public static EnvRef.Constr constructor() {
      return new EnvRef.Constr();
    }

    /// <summary>
    /// next is the index of the next field to open, and after field k is opened it becomes k + 1.
    /// isDone is set only by FieldConstr.done, after both fields have been disposed into refVal and
    /// typeVal.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.query.EnvRefKind.Constr refConstrOrNull;

      private elmevio.fileformat.types.erschema.EntityRef.Constr typeConstrOrNull;

      private elmevio.fileformat.types.query.EnvRefKind refVal;

      private elmevio.fileformat.types.erschema.EntityRef typeVal;

      public Constr() {
        next = 0;
        isDone = false;
        refConstrOrNull = null;
        typeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EnvRef.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run first. create then checks again that neither disposed value is
      /// null.
      /// </summary>
      public virtual EnvRef dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return EnvRef.create(refVal, typeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.EnvRef.Constr owner;

        /// <summary>
        /// next - 1 is the field opened most recently, and -1 means none has been opened yet. For
        /// example, after the ref builder is opened next is 1, so case 0 disposes it into refVal
        /// and clears it.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.refConstrOrNull);
              owner.refVal = owner.refConstrOrNull.dispose();
              owner.refConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The first call opens the ref builder and sets next to 1. The second call disposes ref
        /// and opens type, setting next to 2. A third call disposes type and then throws in the
        /// default case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.refConstrOrNull = elmevio.fileformat.types.query.EnvRefKind.constructor();
              result = owner.refConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.typeConstrOrNull = elmevio.fileformat.types.erschema.EntityRef.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this always ends in an exception after disposing the
        /// previous field.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Neither field has a default value, so there is nothing to skip.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been opened, which means next is 2, and allows done to run
        /// only once. disposePrevious here disposes the type builder.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(EnvRef.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.EnvRef obj;

      /// <summary>
      /// Index 0 is ref and index 1 is type, the same order that nextFieldConstr fills them in. Any
      /// other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getRef();
            break;
          case 1 :
            result = obj.getType();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, because neither field declares a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(EnvRef obj) {
        this.obj = obj;
      }
    }
  }
}
