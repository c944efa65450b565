/*
 * Holds an immutable pair of a DomainExpr domain and a ValueExprWithText filter; both are required
 * and neither may be null. The setters return modified copies, equality compares the two fields,
 * and the hash is computed once and cached. Constr builds a value field by field in a fixed order,
 * domain (index 0) before filter (index 1), through nested constructors. FieldConstr finishes each
 * field's constructor when the next field starts or when done is called. FieldTraverser exposes
 * the same two indexes for reading.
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
  public class ForEntity : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ForEntity";

    static ForEntity() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and also the stored value whenever the computed hash comes out as
    /// zero.
    /// </summary>
    private const int TYPE_HASH = -1612578324;

    /// <summary>
    /// Cached hash; zero means not yet computed, which is why the field is not readonly.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.query.DomainExpr domain;

    private readonly elmevio.fileformat.types.query.ValueExprWithText filter;

    private ForEntity(elmevio.fileformat.types.query.DomainExpr domain, elmevio.fileformat.types.query.ValueExprWithText filter) {
      hash = 0;
      this.domain = domain;
      this.filter = filter;
    }

    /// <summary>
    /// The only public way to get an instance; it rejects nulls, so both fields are never null
    /// afterwards.
    /// </summary>
    public static elmevio.fileformat.types.query.ForEntity create(elmevio.fileformat.types.query.DomainExpr domain, elmevio.fileformat.types.query.ValueExprWithText filter) {
      schema.runtime.err.SchemaException.ensure(domain != null);
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new ForEntity(domain, filter);
    }

    public virtual elmevio.fileformat.types.query.DomainExpr getDomain() {
      return domain;
    }

    public virtual elmevio.fileformat.types.query.ValueExprWithText getFilter() {
      return filter;
    }

    /// <summary>
    /// Returns a new instance with the other field carried over; this instance stays unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.query.ForEntity setDomain(elmevio.fileformat.types.query.DomainExpr domain) {
      schema.runtime.err.SchemaException.ensure(domain != null);
      return new ForEntity(domain, filter);
    }

    public virtual elmevio.fileformat.types.query.ForEntity setFilter(elmevio.fileformat.types.query.ValueExprWithText filter) {
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new ForEntity(domain, filter);
    }

    public override bool Equals(object obj) {
      return obj is ForEntity && eq((ForEntity) obj);
    }

    public virtual bool eq(ForEntity obj) {
      if (obj == null) {
        return false;
      }
      // A reference match short-circuits the field-by-field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqDomain(this, obj) && eqFilter(this, obj);
    }

    /// <summary>
    /// Null-tolerant comparison: two null domains count as equal, and a null against a non-null
    /// counts as unequal.
    /// </summary>
    private static bool eqDomain(elmevio.fileformat.types.query.ForEntity o1, elmevio.fileformat.types.query.ForEntity o2) {
      elmevio.fileformat.types.query.DomainExpr domain1 = o1.getDomain();
      elmevio.fileformat.types.query.DomainExpr domain2 = o2.getDomain();
      if (domain1 == null) {
        return domain2 == null;
      }
      return domain2 != null && domain1.eq(domain2);
    }

    private static bool eqFilter(elmevio.fileformat.types.query.ForEntity o1, elmevio.fileformat.types.query.ForEntity o2) {
      elmevio.fileformat.types.query.ValueExprWithText filter1 = o1.getFilter();
      elmevio.fileformat.types.query.ValueExprWithText filter2 = o2.getFilter();
      if (filter1 == null) {
        return filter2 == null;
      }
      return filter2 != null && filter1.eq(filter2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("domain=");
      buffer.append((object) getDomain());
      buffer.append(", ");
      buffer.append("filter=");
      buffer.append((object) getFilter());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on the first call and cached. If the XOR mix comes to 0, TYPE_HASH is stored
    /// instead, so the cache never holds 0 and the zero check keeps meaning "not computed".
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A distinct constant is added to each field's hash before it is XORed into the seed.
        h ^= domain.GetHashCode() + 1644305940;
        h ^= filter.GetHashCode() + 1696011464;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ForEntity.FieldTraverser(this);
    }

    public static ForEntity.Constr constructor() {
      return new ForEntity.Constr();
    }

    /// <summary>
    /// next counts how many fields have been started, from 0 to 2. domainVal and filterVal receive
    /// each field's finished value.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.query.DomainExpr.Constr domainConstrOrNull;

      private elmevio.fileformat.types.query.ValueExprWithText.Constr filterConstrOrNull;

      private elmevio.fileformat.types.query.DomainExpr domainVal;

      private elmevio.fileformat.types.query.ValueExprWithText filterVal;

      public Constr() {
        next = 0;
        isDone = false;
        domainConstrOrNull = null;
        filterConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ForEntity.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done; create then checks both values again, so a field that was never filled
      /// throws here.
      /// </summary>
      public virtual ForEntity dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ForEntity.create(domainVal, filterVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.ForEntity.Constr owner;

        /// <summary>
        /// next - 1 is the index of the field started last, so -1 means no field has begun.
        /// Example: after the first nextFieldConstr, next is 1, so case 0 finishes the domain
        /// constructor into domainVal and clears it.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.domainConstrOrNull);
              owner.domainVal = owner.domainConstrOrNull.dispose();
              owner.domainConstrOrNull = null;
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
        /// Finishes the previous field, then returns an untyped constructor for field number next
        /// and advances the counter. A third call hits default and throws, because there are only
        /// two fields.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.domainConstrOrNull = elmevio.fileformat.types.query.DomainExpr.constructor();
              result = owner.domainConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.filterConstrOrNull = elmevio.fileformat.types.query.ValueExprWithText.constructor();
              result = owner.filterConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional. This finishes the previous field and advances the counter,
        /// but then always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Neither field has a default, so skipping one always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that both fields were started (next == 2). The disposePrevious call then lands
        /// on case 1 and finishes the filter.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ForEntity.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.ForEntity obj;

      /// <summary>
      /// Indexes match the order used in construction: 0 is domain and 1 is filter; any other index
      /// throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getDomain();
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
      /// Returns false for every index because neither field has a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ForEntity obj) {
        this.obj = obj;
      }
    }
  }
}
