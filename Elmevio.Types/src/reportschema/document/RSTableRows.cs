/*
 * Immutable ordered list of RSTableRow values backed by an ObjectArray, which the schema runtime
 * can read as an array and build element by element. Each edit (add, put, insert, remove, move,
 * concat) wraps the ObjectArray's result in a new RSTableRows and never reassigns this instance's
 * field. Building starts from EMPTY in Constr: each nextElemConstr finishes the previous
 * RSTableRow constructor and appends its row, and done finishes the last one. Equality and hashing
 * defer entirely to the ObjectArray.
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
  public class RSTableRows : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSTableRows";

    static RSTableRows() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Shared empty list that Constr starts from; the public constructor also wraps
    /// ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.reportschema.document.RSTableRows EMPTY = new RSTableRows();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSTableRows(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RSTableRows() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equals reaches this only with a non-null RSTableRows, because of its type test.
    /// </summary>
    public virtual bool eq(RSTableRows obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSTableRows && eq((RSTableRows) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.reportschema.document.RSTableRows add(elmevio.reportschema.document.RSTableRow elem) {
      // Null rows are refused here and in put and insert, so rows stored through these methods are
      // never null when get casts them.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSTableRows(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.RSTableRows put(int i, elmevio.reportschema.document.RSTableRow elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSTableRows(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSTableRows insert(int pos, elmevio.reportschema.document.RSTableRow elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSTableRows(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSTableRows remove(int index) {
      return new RSTableRows(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.RSTableRows move(int oldpos, int newpos) {
      return new RSTableRows(arr.move(oldpos, newpos));
    }

    public virtual elmevio.reportschema.document.RSTableRows concat(elmevio.reportschema.document.RSTableRows obj) {
      // Appends obj's rows one at a time, in order: for example, [a, b].concat([c]) builds [a, b]
      // and then [a, b, c]. When obj is empty, the same instance is returned.
      elmevio.reportschema.document.RSTableRows result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.RSTableRow get(int ix) {
      return (elmevio.reportschema.document.RSTableRow) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.document.RSTableRow elem) {
      return arr.find((object) elem);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator goes only between elements, so two rows print as [{cells=...}, {cells=...}]
      // and an empty list prints as [].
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
      return new RSTableRows.ElemTraverser(this);
    }

    public static RSTableRows.Constr constructor() {
      return new RSTableRows.Constr();
    }

    public class Constr {
      /// <summary>
      /// Starts as EMPTY and grows by one row for each finished element constructor.
      /// </summary>
      private elmevio.reportschema.document.RSTableRows constructed;

      private bool isDone;

      public Constr() {
        constructed = RSTableRows.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSTableRows.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Requires done on the ElemConstr; before done, the last element has not been appended yet.
      /// </summary>
      public virtual RSTableRows dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.reportschema.document.RSTableRows.Constr owner;

        /// <summary>
        /// The element constructor handed out last; it stays set after its row is appended, so done
        /// must run only once, which the isDone check enforces.
        /// </summary>
        private elmevio.reportschema.document.RSTableRow.Constr nextOrNull;

        private void disposePrevious() {
          // Each element constructor is disposed, and its row appended, when the next one is
          // requested or when done is called; its own done must have run first or its dispose
          // fails. Trace: next, next, done appends rows 1 and 2 in that order; done with no next
          // leaves the list EMPTY.
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.reportschema.document.RSTableRow.constructor();
          return nextOrNull.asUntyped();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(RSTableRows.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.reportschema.document.RSTableRows obj;

      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        // index is advanced first, so index - 1 is the position returned; the hasNext check stops
        // reads past size.
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(RSTableRows obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
