/*
 * Immutable ordered list of RelLink elements backed by an ObjectArray. Each editing method (add,
 * put, insert, remove, move, concat) wraps the array returned by the matching ObjectArray call in
 * a new LinkPath, and add, put and insert reject null elements. Equality and hashing are those of
 * the underlying array. For the schema runtime it appears as an array: ElemTraverser walks the
 * elements in order, and Constr gathers them one RelLink constructor at a time, starting from
 * EMPTY.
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
  public class LinkPath : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "LinkPath";

    static LinkPath() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    /// <summary>
    /// Shared empty path. Constr starts from it, so a path built with no elements is this same
    /// instance.
    /// </summary>
    public static readonly elmevio.odl.intf.types.query.LinkPath EMPTY = new LinkPath();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private LinkPath(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public LinkPath() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(LinkPath obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is LinkPath && eq((LinkPath) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// The null check happens here, before the ObjectArray call, so no element added through add,
    /// put or insert is null.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.LinkPath add(elmevio.odl.intf.types.query.RelLink elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new LinkPath(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.query.LinkPath put(int i, elmevio.odl.intf.types.query.RelLink elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new LinkPath(arr.put(i, (object) elem));
    }

    public virtual elmevio.odl.intf.types.query.LinkPath insert(int pos, elmevio.odl.intf.types.query.RelLink elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new LinkPath(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.odl.intf.types.query.LinkPath remove(int index) {
      return new LinkPath(arr.remove(index));
    }

    public virtual elmevio.odl.intf.types.query.LinkPath move(int oldpos, int newpos) {
      return new LinkPath(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one at a time through add, so each passes the null check. For
    /// example, [a, b] concatenated with [c] gives [a, b, c], and concatenating an empty path
    /// returns this instance unchanged.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.LinkPath concat(elmevio.odl.intf.types.query.LinkPath obj) {
      elmevio.odl.intf.types.query.LinkPath result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.odl.intf.types.query.RelLink get(int ix) {
      return (elmevio.odl.intf.types.query.RelLink) arr.get(ix);
    }

    public virtual int find(elmevio.odl.intf.types.query.RelLink elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Separates elements with ", " but adds none after the last, for example [x, y]; an empty path
    /// prints [].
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
      return new LinkPath.ElemTraverser(this);
    }

    /// <summary>
    /// Entry point for building a path through the runtime: asUntyped, one nextElemConstr per
    /// element, done, then dispose.
    /// </summary>
    public static LinkPath.Constr constructor() {
      return new LinkPath.Constr();
    }

    public class Constr {
      private elmevio.odl.intf.types.query.LinkPath constructed;

      private bool isDone;

      public Constr() {
        constructed = LinkPath.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new LinkPath.Constr.ElemConstr(this);
      }

      public virtual LinkPath dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      /// <summary>
      /// Holds at most one pending RelLink constructor. Its result is appended to owner.constructed
      /// only when the next element starts or done is called, so elements keep their input order.
      /// </summary>
      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.odl.intf.types.query.LinkPath.Constr owner;

        private elmevio.odl.intf.types.query.RelLink.Constr nextOrNull;

        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.odl.intf.types.query.RelLink.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// If no element was started, nothing is appended and dispose returns EMPTY; a second done
        /// fails the isDone check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(LinkPath.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    /// <summary>
    /// Walks the path from index 0. next checks hasNext first, so a call past the end throws
    /// instead of reading beyond size.
    /// </summary>
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.odl.intf.types.query.LinkPath obj;

      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(LinkPath obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
