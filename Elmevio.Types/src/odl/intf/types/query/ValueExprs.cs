/*
 * Implements an immutable list of ValueExpr backed by an ObjectArray. Every edit returns a new
 * ValueExprs wrapping the array produced by the matching ObjectArray operation, and the receiver
 * stays unchanged. The schema runtime reads the list through ElemTraverser, which walks the
 * elements in index order. It builds a list through Constr, whose ElemConstr appends each finished
 * element and requires done before dispose.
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
  public class ValueExprs : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ValueExprs";

    static ValueExprs() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    /// <summary>
    /// Shared empty list, also used as the starting value of every Constr.
    /// </summary>
    public static readonly elmevio.odl.intf.types.query.ValueExprs EMPTY = new ValueExprs();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ValueExprs(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    /// <summary>
    /// Builds an empty list over ObjectArray.ZERO.
    /// </summary>
    public ValueExprs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ValueExprs obj) {
      // Equality and GetHashCode both delegate to the backing array, so they agree on element
      // order and content as ObjectArray defines them.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ValueExprs && eq((ValueExprs) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// add, put and insert each reject a null element before touching the array.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.ValueExprs add(elmevio.odl.intf.types.query.ValueExpr elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ValueExprs(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.query.ValueExprs put(int i, elmevio.odl.intf.types.query.ValueExpr elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ValueExprs(arr.put(i, (object) elem));
    }

    public virtual elmevio.odl.intf.types.query.ValueExprs insert(int pos, elmevio.odl.intf.types.query.ValueExpr elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ValueExprs(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.odl.intf.types.query.ValueExprs remove(int index) {
      return new ValueExprs(arr.remove(index));
    }

    public virtual elmevio.odl.intf.types.query.ValueExprs move(int oldpos, int newpos) {
      return new ValueExprs(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one at a time through add, so every step builds an intermediate list.
    /// If obj is empty, the loop never runs and this same instance is returned.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.ValueExprs concat(elmevio.odl.intf.types.query.ValueExprs obj) {
      elmevio.odl.intf.types.query.ValueExprs result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    /// <summary>
    /// The cast holds because elements enter the array only as ValueExpr, through add, put and
    /// insert.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.ValueExpr get(int ix) {
      return (elmevio.odl.intf.types.query.ValueExpr) arr.get(ix);
    }

    public virtual int find(elmevio.odl.intf.types.query.ValueExpr elem) {
      return arr.find((object) elem);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator goes only between elements: two elements give "[a, b]" and an empty list
      // gives "[]".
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
      return new ValueExprs.ElemTraverser(this);
    }

    public static ValueExprs.Constr constructor() {
      return new ValueExprs.Constr();
    }

    public class Constr {
      /// <summary>
      /// Grows by one element each time an element constructor is finished.
      /// </summary>
      private elmevio.odl.intf.types.query.ValueExprs constructed;

      private bool isDone;

      public Constr() {
        constructed = ValueExprs.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ValueExprs.Constr.ElemConstr(this);
      }

      public virtual ValueExprs dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.odl.intf.types.query.ValueExprs.Constr owner;

        private elmevio.odl.intf.types.query.ValueExpr.Constr nextOrNull;

        /// <summary>
        /// Appends the result of the element constructor handed out last, if there is one. If done
        /// comes before any nextElemConstr call, nothing is appended and the result is EMPTY.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// The previous element is finished before a new constructor replaces it, so elements are
        /// appended in the order they were requested.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.odl.intf.types.query.ValueExpr.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// Can run only once; it finishes the last element and lets dispose return the list.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(ValueExprs.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.odl.intf.types.query.ValueExprs obj;

      private int index;

      /// <summary>
      /// index counts the elements already returned. hasNext is checked first, so reading past the
      /// end fails through SchemaException.ensure rather than indexing out of range.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(ValueExprs obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
