/*
 * Holds an ordered list of OrderExpr elements in an ObjectArray and exposes it to the schema
 * runtime for both reading and building. Reading goes through schemaArrayTrav, whose ElemTraverser
 * hands out the elements by index. Building starts with constructor(): a Constr begins at EMPTY,
 * and its asUntyped gives an ElemConstr. The ElemConstr creates one OrderExpr.Constr per element
 * and appends each finished element to the Constr. dispose returns the result only after done has
 * been called.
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
  public class SortOrder : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Points at the query meta-schema rather than a schema of its own; it is assigned in the
    /// static constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "SortOrder";

    static SortOrder() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    public static readonly elmevio.odl.intf.types.query.SortOrder EMPTY = new SortOrder();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private SortOrder(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public SortOrder() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(SortOrder obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is SortOrder && eq((SortOrder) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected. The result is a new SortOrder wrapping whatever arr.add returns.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.SortOrder add(elmevio.odl.intf.types.query.OrderExpr elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SortOrder(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.query.SortOrder put(int i, elmevio.odl.intf.types.query.OrderExpr elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SortOrder(arr.put(i, (object) elem));
    }

    public virtual elmevio.odl.intf.types.query.OrderExpr get(int ix) {
      return (elmevio.odl.intf.types.query.OrderExpr) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Separators go only between elements, so two elements give "[a, b]" and an empty list gives
      // "[]".
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      return arr.GetHashCode();
    }

    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new SortOrder.ElemTraverser(this);
    }

    public static SortOrder.Constr constructor() {
      return new SortOrder.Constr();
    }

    public class Constr {
      /// <summary>
      /// Replaced by a SortOrder one element longer each time ElemConstr folds in a finished
      /// element.
      /// </summary>
      private elmevio.odl.intf.types.query.SortOrder constructed;

      private bool isDone;

      public Constr() {
        constructed = SortOrder.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new SortOrder.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Valid only after ElemConstr.done has run, because done is the step that adds the last
      /// element.
      /// </summary>
      public virtual SortOrder dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.odl.intf.types.query.SortOrder.Constr owner;

        private elmevio.odl.intf.types.query.OrderExpr.Constr nextOrNull;

        /// <summary>
        /// Appends the element from the constructor that the previous nextElemConstr call started.
        /// nextOrNull is null before the first call, so nothing is added then.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          // The previous element is folded in before a new constructor starts, which keeps the
          // elements in the order their constructors were requested.
          disposePrevious();
          nextOrNull = elmevio.odl.intf.types.query.OrderExpr.constructor();
          return nextOrNull.asUntyped();
        }

        public override void done() {
          // A second done call fails here, so the last element cannot be appended twice.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(SortOrder.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.odl.intf.types.query.SortOrder obj;

      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        // The index moves forward before the read, so the element at the old index is returned.
        // With two elements, next yields get(0), then get(1), and after that hasNext is false.
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(SortOrder obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
