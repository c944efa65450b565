/*
 * Defines an immutable struct value that holds an int ref and a ValueExpr filter. Only the filter
 * must be non-null, and any int is accepted for ref. Equality and the cached hash use both fields,
 * and the set methods return new instances. The schema runtime builds instances through Constr and
 * FieldConstr, where ref comes from a SimpleConstr read as an int. It reads them through
 * FieldTraverser, where ref is wrapped in RefTraverser because a plain int is not a traverser. The
 * order is ref at 0 and filter at 1 on both sides.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class IterGroupExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set by the static constructor to MetaSchemaQuery.SCHEMA, which the other query types also
    /// use.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "IterGroupExpr";

    static IterGroupExpr() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = 634494140;

    /// <summary>
    /// Cache for GetHashCode, where 0 means "not computed yet".
    /// </summary>
    private int hash;

    private readonly int @ref;

    private readonly elmevio.odl.intf.types.query.ValueExpr filter;

    private IterGroupExpr(int @ref, elmevio.odl.intf.types.query.ValueExpr filter) {
      hash = 0;
      this.@ref = @ref;
      this.filter = filter;
    }

    /// <summary>
    /// ref has no constraint, so its ensure always passes. Only a null filter is rejected.
    /// </summary>
    public static elmevio.odl.intf.types.query.IterGroupExpr create(int @ref, elmevio.odl.intf.types.query.ValueExpr filter) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new IterGroupExpr(@ref, filter);
    }

    public virtual int getRef() {
      return @ref;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getFilter() {
      return filter;
    }

    /// <summary>
    /// Returns a copy with the new ref and the same filter. Any int value is allowed.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.IterGroupExpr setRef(int @ref) {
      schema.runtime.err.SchemaException.ensure(true);
      return new IterGroupExpr(@ref, filter);
    }

    public virtual elmevio.odl.intf.types.query.IterGroupExpr setFilter(elmevio.odl.intf.types.query.ValueExpr filter) {
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new IterGroupExpr(@ref, filter);
    }

    public override bool Equals(object obj) {
      return obj is IterGroupExpr && eq((IterGroupExpr) obj);
    }

    public virtual bool eq(IterGroupExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Same instance is equal at once. Otherwise the ints are compared directly, and then the
      // filters through ValueExpr.eq.
      return eqRef(this, obj) && eqFilter(this, obj);
    }

    private static bool eqRef(elmevio.odl.intf.types.query.IterGroupExpr o1, elmevio.odl.intf.types.query.IterGroupExpr o2) {
      return o1.getRef() == o2.getRef();
    }

    private static bool eqFilter(elmevio.odl.intf.types.query.IterGroupExpr o1, elmevio.odl.intf.types.query.IterGroupExpr o2) {
      elmevio.odl.intf.types.query.ValueExpr filter1 = o1.getFilter();
      elmevio.odl.intf.types.query.ValueExpr filter2 = o2.getFilter();
      // Null filters count as equal to each other and unequal to a non-null filter. create itself
      // never lets a null filter in.
      if (filter1 == null) {
        return filter2 == null;
      }
      return filter2 != null && filter1.eq(filter2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ref=");
      buffer.append(getRef());
      buffer.append(", ");
      buffer.append("filter=");
      buffer.append((object) getFilter());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// ref enters the hash as its own value plus a constant, and filter enters through its hash
    /// plus another constant, both XORed onto TYPE_HASH. A zero result is stored as TYPE_HASH so
    /// the cache is not taken as empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= @ref + 1227387203;
        h ^= filter.GetHashCode() + 1696011464;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new IterGroupExpr.FieldTraverser(this);
    }

    public static IterGroupExpr.Constr constructor() {
      return new IterGroupExpr.Constr();
    }

    public class Constr {
      /// <summary>
      /// Number of fields started, from 0 to 2. The open field is at index next-1.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// A generic simple-value constructor used only while ref is open. Its result is read with
      /// asInt when the field is finished.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr refConstrOrNull;

      private elmevio.odl.intf.types.query.ValueExpr.Constr filterConstrOrNull;

      /// <summary>
      /// Plain int, so it has no "unset" marker. dispose depends on done having run rather than on
      /// checking this value.
      /// </summary>
      private int refVal;

      private elmevio.odl.intf.types.query.ValueExpr filterVal;

      public Constr() {
        next = 0;
        isDone = false;
        refConstrOrNull = null;
        filterConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new IterGroupExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done. The collected ref and filter then go through create.
      /// </summary>
      public virtual IterGroupExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return IterGroupExpr.create(refVal, filterVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.query.IterGroupExpr.Constr owner;

        /// <summary>
        /// At next 1 it disposes the SimpleConstr and reads the result as an int into refVal. At
        /// next 2 it disposes the filter constructor into filterVal. At next 0 there is nothing
        /// open.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.refConstrOrNull);
              owner.refVal = owner.refConstrOrNull.dispose().asInt();
              owner.refConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.filterConstrOrNull);
              owner.filterVal = owner.filterConstrOrNull.dispose();
              owner.filterConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The first call returns a fresh SimpleConstr as it is, with no asUntyped step, and sets
        /// next to 1. The second stores ref, returns a ValueExpr constructor and sets next to 2. A
        /// third call disposes filter and then throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.refConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.refConstrOrNull;
              break;
            case 1 :
              owner.filterConstrOrNull = elmevio.odl.intf.types.query.ValueExpr.constructor();
              result = owner.filterConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional. After finishing the open field and advancing, this throws.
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
        /// Both fields must have been opened, with next equal to 2, and done must not have run. It
        /// disposes the filter before marking the build complete.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(IterGroupExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.query.IterGroupExpr obj;

      /// <summary>
      /// Index 1 returns the filter directly. Index 0 wraps ref in a new RefTraverser on each call.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new IterGroupExpr.FieldTraverser.RefTraverser(this);
            break;
          case 1 :
            result = obj.getFilter();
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

      public FieldTraverser(IterGroupExpr obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the int ref as a simple schema value. It reads owner.obj on each call instead of
      /// keeping its own copy.
      /// </summary>
      public class RefTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.query.IterGroupExpr.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getRef());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public RefTraverser(IterGroupExpr.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
