/*
 * An immutable ordered list of paragraph elements backed by an ObjectArray. add, put, insert,
 * remove, move and concat each return a new list and leave the receiver unchanged. ElemTraverser
 * walks the elements in index order for schema traversal. Constr builds a list by handing out one
 * RSParElem constructor per element. Each finished element is appended when the next one is
 * requested or when done is called.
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
  public class RSParElems : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSParElems";

    static RSParElems() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Shared empty list over ObjectArray.ZERO. Constr starts from it.
    /// </summary>
    public static readonly elmevio.reportschema.document.RSParElems EMPTY = new RSParElems();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSParElems(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RSParElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Element comparison is delegated entirely to ObjectArray.Equals.
    /// </summary>
    public virtual bool eq(RSParElems obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSParElems && eq((RSParElems) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected here and in put and insert, so stored entries are always
    /// RSParElem instances and get can cast them.
    /// </summary>
    public virtual elmevio.reportschema.document.RSParElems add(elmevio.reportschema.document.RSParElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSParElems(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.RSParElems put(int i, elmevio.reportschema.document.RSParElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSParElems(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSParElems insert(int pos, elmevio.reportschema.document.RSParElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSParElems(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSParElems remove(int index) {
      return new RSParElems(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.RSParElems move(int oldpos, int newpos) {
      return new RSParElems(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one by one through add, building a new list at each step. For
    /// example, [a] concat [b, c] gives [a, b] and then [a, b, c]. Neither input changes.
    /// </summary>
    public virtual elmevio.reportschema.document.RSParElems concat(elmevio.reportschema.document.RSParElems obj) {
      elmevio.reportschema.document.RSParElems result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.RSParElem get(int ix) {
      return (elmevio.reportschema.document.RSParElem) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.document.RSParElem elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Elements are joined with ", " inside brackets. Two elements x and y give "[x, y]", and an
    /// empty list gives "[]".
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
      return new RSParElems.ElemTraverser(this);
    }

    public static RSParElems.Constr constructor() {
      return new RSParElems.Constr();
    }

    public class Constr {
      private elmevio.reportschema.document.RSParElems constructed;

      /// <summary>
      /// Set by ElemConstr.done. dispose refuses to return the list before then.
      /// </summary>
      private bool isDone;

      public Constr() {
        constructed = RSParElems.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSParElems.Constr.ElemConstr(this);
      }

      public virtual RSParElems dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.reportschema.document.RSParElems.Constr owner;

        /// <summary>
        /// The element constructor currently being filled, or null before the first nextElemConstr.
        /// </summary>
        private elmevio.reportschema.document.RSParElem.Constr nextOrNull;

        /// <summary>
        /// Appends the finished element to the list built so far. Elements therefore end up in the
        /// order their constructors were requested.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// The previous element must be complete before the next constructor is requested, because
        /// it is disposed here.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.reportschema.document.RSParElem.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// Allowed once. It appends the last pending element. If nextElemConstr was never called,
        /// the result is the empty list.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(RSParElems.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.reportschema.document.RSParElems obj;

      /// <summary>
      /// Index of the next element to return. It starts at 0, and next fails once it reaches
      /// size().
      /// </summary>
      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(RSParElems obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
