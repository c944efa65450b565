/*
 * Pairs an ER schema with its mapping as an immutable value with two required, non-null fields,
 * exposed to the schema runtime as a struct. It has the same shape as ODDLCompact: setters that
 * return copies, null-aware equality and a lazily cached hash. A Constr/FieldConstr pair fills
 * field 0 (er) and then field 1 (mapping) before done and dispose, and a FieldTraverser reads them
 * back by index.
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
  public class ODDLSchema : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ODDLSchema";

    static ODDLSchema() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1538848482;

    /// <summary>
    /// Cached hash; 0 stands for not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.ERSchema er;

    private readonly elmevio.fileformat.types.erschema.Mapping mapping;

    private ODDLSchema(elmevio.fileformat.types.erschema.ERSchema er, elmevio.fileformat.types.erschema.Mapping mapping) {
      hash = 0;
      this.er = er;
      this.mapping = mapping;
    }

    /// <summary>
    /// Both parts pass a non-null check through ensure. setEr and setMapping repeat that check for
    /// the part they replace and return a new instance.
    /// </summary>
    public static elmevio.fileformat.types.erschema.ODDLSchema create(elmevio.fileformat.types.erschema.ERSchema er, elmevio.fileformat.types.erschema.Mapping mapping) {
      schema.runtime.err.SchemaException.ensure(er != null);
      schema.runtime.err.SchemaException.ensure(mapping != null);
      return new ODDLSchema(er, mapping);
    }

    public virtual elmevio.fileformat.types.erschema.ERSchema getEr() {
      return er;
    }

    public virtual elmevio.fileformat.types.erschema.Mapping getMapping() {
      return mapping;
    }

    public virtual elmevio.fileformat.types.erschema.ODDLSchema setEr(elmevio.fileformat.types.erschema.ERSchema er) {
      schema.runtime.err.SchemaException.ensure(er != null);
      return new ODDLSchema(er, mapping);
    }

    public virtual elmevio.fileformat.types.erschema.ODDLSchema setMapping(elmevio.fileformat.types.erschema.Mapping mapping) {
      schema.runtime.err.SchemaException.ensure(mapping != null);
      return new ODDLSchema(er, mapping);
    }

    public override bool Equals(object obj) {
      return obj is ODDLSchema && eq((ODDLSchema) obj);
    }

    /// <summary>
    /// Identity is checked first; otherwise both er and mapping must compare equal through their
    /// own eq methods.
    /// </summary>
    public virtual bool eq(ODDLSchema obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEr(this, obj) && eqMapping(this, obj);
    }

    /// <summary>
    /// Two nulls compare equal and a single null compares unequal; eqMapping below applies the same
    /// rule.
    /// </summary>
    private static bool eqEr(elmevio.fileformat.types.erschema.ODDLSchema o1, elmevio.fileformat.types.erschema.ODDLSchema o2) {
      elmevio.fileformat.types.erschema.ERSchema er1 = o1.getEr();
      elmevio.fileformat.types.erschema.ERSchema er2 = o2.getEr();
      if (er1 == null) {
        return er2 == null;
      }
      return er2 != null && er1.eq(er2);
    }

    private static bool eqMapping(elmevio.fileformat.types.erschema.ODDLSchema o1, elmevio.fileformat.types.erschema.ODDLSchema o2) {
      elmevio.fileformat.types.erschema.Mapping mapping1 = o1.getMapping();
      elmevio.fileformat.types.erschema.Mapping mapping2 = o2.getMapping();
      if (mapping1 == null) {
        return mapping2 == null;
      }
      return mapping2 != null && mapping1.eq(mapping2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("er=");
      buffer.append((object) getEr());
      buffer.append(", ");
      buffer.append("mapping=");
      buffer.append((object) getMapping());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Xors TYPE_HASH with each field's hash plus its own offset. A result of 0 is replaced by
    /// TYPE_HASH so the cache check above keeps working. The fields are not null-checked here
    /// because create and the setters require them to be non-null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= er.GetHashCode() + -1345880579;
        h ^= mapping.GetHashCode() + -1566115458;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ODDLSchema.FieldTraverser(this);
    }

    public static ODDLSchema.Constr constructor() {
      return new ODDLSchema.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to open: 0 before er, 1 before mapping, and 2 once both are open.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.erschema.ERSchema.Constr erConstrOrNull;

      private elmevio.fileformat.types.erschema.Mapping.Constr mappingConstrOrNull;

      private elmevio.fileformat.types.erschema.ERSchema erVal;

      private elmevio.fileformat.types.erschema.Mapping mappingVal;

      public Constr() {
        next = 0;
        isDone = false;
        erConstrOrNull = null;
        mappingConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ODDLSchema.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. create then checks again that both collected values are non-null.
      /// </summary>
      public virtual ODDLSchema dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ODDLSchema.create(erVal, mappingVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.ODDLSchema.Constr owner;

        /// <summary>
        /// Closes the child builder at index next - 1 and stores its result. Index -1 means nothing
        /// has been opened yet, and any index past 1 throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.erConstrOrNull);
              owner.erVal = owner.erConstrOrNull.dispose();
              owner.erConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.mappingConstrOrNull);
              owner.mappingVal = owner.mappingConstrOrNull.dispose();
              owner.mappingConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// On the first call (next 0) it opens the ERSchema builder and sets next to 1. The second
        /// call stores erVal, opens the Mapping builder and sets next to 2. A third call stores
        /// mappingVal and then throws in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.erConstrOrNull = elmevio.fileformat.types.erschema.ERSchema.constructor();
              result = owner.erConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.mappingConstrOrNull = elmevio.fileformat.types.erschema.Mapping.constructor();
              result = owner.mappingConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this always ends in a thrown exception.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been opened (next == 2) and no earlier done. Closing index
        /// 1 here is what stores mappingVal.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ODDLSchema.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.ODDLSchema obj;

      /// <summary>
      /// Index 0 is er and index 1 is mapping, matching the build order. Both values are
      /// SchemaTraversers and are returned as they are.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEr();
            break;
          case 1 :
            result = obj.getMapping();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ODDLSchema obj) {
        this.obj = obj;
      }
    }
  }
}
