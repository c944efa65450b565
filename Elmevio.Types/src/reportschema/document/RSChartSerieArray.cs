/*
 * Keeps an ordered list of chart series as an immutable wrapper around an ObjectArray. Every
 * change (add, put, insert, remove, move, concat) returns a new wrapper and leaves this one as it
 * was; add, put and insert reject a null series. ElemTraverser walks the elements for
 * schema-driven reads. Constr and ElemConstr build a list by finishing one RSChartSerie
 * constructor after another and appending each result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartSerieArray : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartSerieArray";

    static RSChartSerieArray() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Shared empty list; Constr starts from it.
    /// </summary>
    public static readonly elmevio.reportschema.document.RSChartSerieArray EMPTY = new RSChartSerieArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSChartSerieArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    /// <summary>
    /// Wraps ObjectArray.ZERO, the same starting array as EMPTY.
    /// </summary>
    public RSChartSerieArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(RSChartSerieArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSChartSerieArray && eq((RSChartSerieArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.reportschema.document.RSChartSerieArray add(elmevio.reportschema.document.RSChartSerie elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSChartSerieArray(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.RSChartSerieArray put(int i, elmevio.reportschema.document.RSChartSerie elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSChartSerieArray(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSChartSerieArray insert(int pos, elmevio.reportschema.document.RSChartSerie elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSChartSerieArray(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSChartSerieArray remove(int index) {
      return new RSChartSerieArray(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.RSChartSerieArray move(int oldpos, int newpos) {
      return new RSChartSerieArray(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one at a time through add, so each one passes the null check.
    /// Concatenating an empty list returns this same instance.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartSerieArray concat(elmevio.reportschema.document.RSChartSerieArray obj) {
      elmevio.reportschema.document.RSChartSerieArray result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.RSChartSerie get(int ix) {
      return (elmevio.reportschema.document.RSChartSerie) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.document.RSChartSerie elem) {
      return arr.find((object) elem);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator goes only between elements, so two series print as [a, b] and an empty list
      // prints as [].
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
      return new RSChartSerieArray.ElemTraverser(this);
    }

    public static RSChartSerieArray.Constr constructor() {
      return new RSChartSerieArray.Constr();
    }

    public class Constr {
      /// <summary>
      /// Starts as EMPTY and grows by one element each time an element constructor is finished.
      /// </summary>
      private elmevio.reportschema.document.RSChartSerieArray constructed;

      private bool isDone;

      public Constr() {
        constructed = RSChartSerieArray.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartSerieArray.Constr.ElemConstr(this);
      }

      /// <summary>
      /// done must have run first; if no element was started, the result is EMPTY.
      /// </summary>
      public virtual RSChartSerieArray dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.reportschema.document.RSChartSerieArray.Constr owner;

        /// <summary>
        /// Constructor of the element currently being filled; null before the first nextElemConstr
        /// call.
        /// </summary>
        private elmevio.reportschema.document.RSChartSerie.Constr nextOrNull;

        /// <summary>
        /// Finishes the element in progress and appends it; RSChartSerie's dispose throws if that
        /// element's own done was not called.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Each call closes out the previous element before starting a new one, so elements land in
        /// the order they were begun.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.reportschema.document.RSChartSerie.constructor();
          return nextOrNull.asUntyped();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // The last element is only appended here, since no later nextElemConstr call closes it
          // out.
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(RSChartSerieArray.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.reportschema.document.RSChartSerieArray obj;

      /// <summary>
      /// Number of elements already returned, which is also the index of the next one.
      /// </summary>
      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        // Advances first and then returns the element before the new index. With two elements, the
        // calls return get(0) and then get(1), after which hasNext is false.
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(RSChartSerieArray obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
