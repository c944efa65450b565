/*
 * Holds an immutable, ordered list of non-null EqCond values over an ObjectArray, where add and
 * put return new lists and EMPTY is the shared starting value. Schema-driven code reads it through
 * schemaIsArray and an ElemTraverser that walks the elements in index order. It builds it through
 * Constr: asUntyped hands out an ElemConstr, each nextElemConstr call seals the previous EqCond
 * constructor and appends its result, done seals the last one, and only then does dispose return
 * the list.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EqConds : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EqConds";

    static EqConds() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    /// <summary>
    /// Shared empty list; every Constr starts from it, and appending never changes it.
    /// </summary>
    public static readonly elmevio.odl.intf.types.erschema.EqConds EMPTY = new EqConds();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private EqConds(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public EqConds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Element-wise equality is left to ObjectArray.Equals; a null obj throws when its arr is read,
    /// while Equals screens null out through its type test.
    /// </summary>
    public virtual bool eq(EqConds obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is EqConds && eq((EqConds) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects a null element with a SchemaException and returns a new list one longer; this
    /// instance is unchanged.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.EqConds add(elmevio.odl.intf.types.erschema.EqCond elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new EqConds(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.erschema.EqConds put(int i, elmevio.odl.intf.types.erschema.EqCond elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new EqConds(arr.put(i, (object) elem));
    }

    public virtual elmevio.odl.intf.types.erschema.EqCond get(int ix) {
      return (elmevio.odl.intf.types.erschema.EqCond) arr.get(ix);
    }

    /// <summary>
    /// Formats the elements joined by ", " inside brackets, e.g. two conditions a and b give [a, b]
    /// and an empty list gives [].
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
      return new EqConds.ElemTraverser(this);
    }

    public static EqConds.Constr constructor() {
      return new EqConds.Constr();
    }

    public class Constr {
      private elmevio.odl.intf.types.erschema.EqConds constructed;

      private bool isDone;

      public Constr() {
        constructed = EqConds.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EqConds.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Valid only after the ElemConstr's done has run; calling it earlier fails the ensure check.
      /// </summary>
      public virtual EqConds dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.odl.intf.types.erschema.EqConds.Constr owner;

        private elmevio.odl.intf.types.erschema.EqCond.Constr nextOrNull;

        /// <summary>
        /// Seals the pending element constructor, if there is one, and appends its value to the
        /// owner's list, which is why both nextElemConstr and done pass through here first.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.odl.intf.types.erschema.EqCond.constructor();
          return nextOrNull.asUntyped();
        }

        public override void done() {
          // done may run only once per owner; a second call fails the check.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(EqConds.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    /// <summary>
    /// Walks the list from index 0; index always names the next element to return.
    /// </summary>
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.odl.intf.types.erschema.EqConds obj;

      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        // Advancing before returning makes get(index - 1) yield the element just passed, e.g. the
        // first call returns element 0 and leaves index at 1.
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(EqConds obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
