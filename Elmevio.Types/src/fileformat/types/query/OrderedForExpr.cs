/*
 * Pairs a for-iteration expression with a sort order, forming an immutable ordered iteration node
 * that the schema runtime can read and rebuild. Both parts are required, and create and both
 * setters reject null before calling the private constructor. Equality and hashing cover both
 * parts and defer to each child's own eq and hash. FieldTraverser returns the two children by
 * index. Constr opens a nested constructor for each child in turn and turns the finished values
 * into a new OrderedForExpr once done has been called.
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
  public class OrderedForExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "OrderedForExpr";

    static OrderedForExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1076316847;

    /// <summary>
    /// Cached hash, where zero stands for not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.query.ForExpr iter;

    private readonly elmevio.fileformat.types.query.SortOrder sortOrder;

    private OrderedForExpr(elmevio.fileformat.types.query.ForExpr iter, elmevio.fileformat.types.query.SortOrder sortOrder) {
      hash = 0;
      this.iter = iter;
      this.sortOrder = sortOrder;
    }

    /// <summary>
    /// Both arguments are checked, in order, before an instance is built.
    /// </summary>
    public static elmevio.fileformat.types.query.OrderedForExpr create(elmevio.fileformat.types.query.ForExpr iter, elmevio.fileformat.types.query.SortOrder sortOrder) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      schema.runtime.err.SchemaException.ensure(sortOrder != null);
      return new OrderedForExpr(iter, sortOrder);
    }

    public virtual elmevio.fileformat.types.query.ForExpr getIter() {
      return iter;
    }

    public virtual elmevio.fileformat.types.query.SortOrder getSortOrder() {
      return sortOrder;
    }

    /// <summary>
    /// Copy-on-write: returns a new object with the iteration replaced and the sort order shared.
    /// </summary>
    public virtual elmevio.fileformat.types.query.OrderedForExpr setIter(elmevio.fileformat.types.query.ForExpr iter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      return new OrderedForExpr(iter, sortOrder);
    }

    /// <summary>
    /// Builds a new object with the same iteration and the given sort order.
    /// </summary>
    public virtual elmevio.fileformat.types.query.OrderedForExpr setSortOrder(elmevio.fileformat.types.query.SortOrder sortOrder) {
      schema.runtime.err.SchemaException.ensure(sortOrder != null);
      return new OrderedForExpr(iter, sortOrder);
    }

    public override bool Equals(object obj) {
      return obj is OrderedForExpr && eq((OrderedForExpr) obj);
    }

    /// <summary>
    /// A reference match ends the check early; otherwise the iteration is compared first and the
    /// sort order only if the iterations match.
    /// </summary>
    public virtual bool eq(OrderedForExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIter(this, obj) && eqSortOrder(this, obj);
    }

    /// <summary>
    /// Null-tolerant comparison: two nulls match, and one null against a value does not.
    /// </summary>
    private static bool eqIter(elmevio.fileformat.types.query.OrderedForExpr o1, elmevio.fileformat.types.query.OrderedForExpr o2) {
      elmevio.fileformat.types.query.ForExpr iter1 = o1.getIter();
      elmevio.fileformat.types.query.ForExpr iter2 = o2.getIter();
      if (iter1 == null) {
        return iter2 == null;
      }
      return iter2 != null && iter1.eq(iter2);
    }

    private static bool eqSortOrder(elmevio.fileformat.types.query.OrderedForExpr o1, elmevio.fileformat.types.query.OrderedForExpr o2) {
      elmevio.fileformat.types.query.SortOrder sortOrder1 = o1.getSortOrder();
      elmevio.fileformat.types.query.SortOrder sortOrder2 = o2.getSortOrder();
      if (sortOrder1 == null) {
        return sortOrder2 == null;
      }
      return sortOrder2 != null && sortOrder1.eq(sortOrder2);
    }

    /// <summary>
    /// Both children are rendered by their own ToString inside braces, for example {iter=...,
    /// sortOrder=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("iter=");
      buffer.append((object) getIter());
      buffer.append(", ");
      buffer.append("sortOrder=");
      buffer.append((object) getSortOrder());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Both children's hashes, each shifted by its own offset, are XORed into the seed. A zero
    /// result is replaced by the seed, so the value is cached for good after the first call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= iter.GetHashCode() + -605955992;
        h ^= sortOrder.GetHashCode() + 736946432;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new OrderedForExpr.FieldTraverser(this);
    }

    public static OrderedForExpr.Constr constructor() {
      return new OrderedForExpr.Constr();
    }

    /// <summary>
    /// Step-by-step builder fed by the schema runtime. Fields arrive in a fixed order, iteration
    /// then sort order, and each one is filled through its own nested constructor.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.query.ForExpr.Constr iterConstrOrNull;

      private elmevio.fileformat.types.query.SortOrder.Constr sortOrderConstrOrNull;

      private elmevio.fileformat.types.query.ForExpr iterVal;

      private elmevio.fileformat.types.query.SortOrder sortOrderVal;

      public Constr() {
        next = 0;
        isDone = false;
        iterConstrOrNull = null;
        sortOrderConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new OrderedForExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Can only be used after done; create then validates the two collected children again.
      /// </summary>
      public virtual OrderedForExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return OrderedForExpr.create(iterVal, sortOrderVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.OrderedForExpr.Constr owner;

        /// <summary>
        /// Completes whichever child was opened last. With next at 1 it disposes the iteration
        /// constructor into iterVal, and with next at 2 it disposes the sort order constructor into
        /// sortOrderVal. Unexpected counts throw.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.iterConstrOrNull);
              owner.iterVal = owner.iterConstrOrNull.dispose();
              owner.iterConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.sortOrderConstrOrNull);
              owner.sortOrderVal = owner.sortOrderConstrOrNull.dispose();
              owner.sortOrderConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closing the previous child before opening the next keeps only one nested constructor
        /// active. Trace: the first call opens a ForExpr constructor and sets next to 1. The second
        /// stores iterVal, opens a SortOrder constructor and sets next to 2. Any further call
        /// throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.iterConstrOrNull = elmevio.fileformat.types.query.ForExpr.constructor();
              result = owner.iterConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.sortOrderConstrOrNull = elmevio.fileformat.types.query.SortOrder.constructor();
              result = owner.sortOrderConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Ends in an exception every time, after finishing the open child and advancing next.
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
        /// Throws if called twice or before both children were opened. The final child is stored
        /// here, and only then does dispose succeed.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(OrderedForExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Index 0 is the iteration and index 1 the sort order. Both are returned as they are, and any
    /// other index throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.OrderedForExpr obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getIter();
            break;
          case 1 :
            result = obj.getSortOrder();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports every field as explicitly set.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(OrderedForExpr obj) {
        this.obj = obj;
      }
    }
  }
}
