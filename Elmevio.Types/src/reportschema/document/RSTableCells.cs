/*
 * Holds an ordered, immutable list of RSTableCell values on top of an ObjectArray. add, put,
 * insert, remove, move and concat each return a new list and leave the receiver as it was. The
 * nested Constr builds a list one element at a time by appending each finished RSTableCell,
 * starting from EMPTY. ElemTraverser walks the elements in order for schema code.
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
  public class RSTableCells : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSTableCells";

    static RSTableCells() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Shared empty list and the starting point of every Constr. Sharing works because no operation
    /// changes an instance.
    /// </summary>
    public static readonly elmevio.reportschema.document.RSTableCells EMPTY = new RSTableCells();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSTableCells(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RSTableCells() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Delegates to ObjectArray's Equals. It reads obj.arr without a null test, so only calls
    /// through Equals, which checks the type first, are protected from a null argument.
    /// </summary>
    public virtual bool eq(RSTableCells obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSTableCells && eq((RSTableCells) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// add, put and insert all check that the element is not null. remove and move only drop or
    /// reorder existing elements.
    /// </summary>
    public virtual elmevio.reportschema.document.RSTableCells add(elmevio.reportschema.document.RSTableCell elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSTableCells(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.RSTableCells put(int i, elmevio.reportschema.document.RSTableCell elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSTableCells(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSTableCells insert(int pos, elmevio.reportschema.document.RSTableCell elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSTableCells(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSTableCells remove(int index) {
      return new RSTableCells(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.RSTableCells move(int oldpos, int newpos) {
      return new RSTableCells(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one at a time, and each add produces a new list. For example,
    /// [a].concat([b, c]) builds [a, b] and then [a, b, c]. Both inputs stay unchanged, and an
    /// empty obj returns this.
    /// </summary>
    public virtual elmevio.reportschema.document.RSTableCells concat(elmevio.reportschema.document.RSTableCells obj) {
      elmevio.reportschema.document.RSTableCells result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.RSTableCell get(int ix) {
      return (elmevio.reportschema.document.RSTableCell) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.document.RSTableCell elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Puts ", " only between neighbouring elements, so two cells give [{...}, {...}] and an empty
    /// list gives [].
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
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
      return new RSTableCells.ElemTraverser(this);
    }

    public static RSTableCells.Constr constructor() {
      return new RSTableCells.Constr();
    }

    public class Constr {
      private elmevio.reportschema.document.RSTableCells constructed;

      private bool isDone;

      public Constr() {
        constructed = RSTableCells.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSTableCells.Constr.ElemConstr(this);
      }

      public virtual RSTableCells dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.reportschema.document.RSTableCells.Constr owner;

        private elmevio.reportschema.document.RSTableCell.Constr nextOrNull;

        /// <summary>
        /// Appends the element whose constructor was handed out last. nextOrNull stays null until
        /// the first nextElemConstr, so a list with no elements stays EMPTY.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Appends the previous element first, then returns a fresh RSTableCell constructor. An
        /// element is therefore added only once the caller moves on or calls done().
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.reportschema.document.RSTableCell.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// Appends the last pending element and marks the owner done. A second call fails the
        /// !isDone check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(RSTableCells.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.reportschema.document.RSTableCells obj;

      private int index;

      /// <summary>
      /// Requires hasNext to be true, then returns the element at the current index and moves past
      /// it.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(RSTableCells obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
