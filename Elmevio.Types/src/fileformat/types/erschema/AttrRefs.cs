/*
 * Holds an ordered list of AttrRef values as a value type. add never changes the receiver; it
 * wraps whatever ObjectArray.add returns in a new AttrRefs. The schema runtime reads the list
 * through schemaArrayTrav, whose ElemTraverser walks the elements by index. It builds a list
 * through Constr, whose ElemConstr hands out one AttrRef constructor per element and appends each
 * finished element when the next one is requested or when done is called. Constr.dispose returns
 * the list only after done has run.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrRefs : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AttrRefs";

    static AttrRefs() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty list around ObjectArray.ZERO; every Constr starts from it and grows it by
    /// repeated add calls.
    /// </summary>
    public static readonly elmevio.fileformat.types.erschema.AttrRefs EMPTY = new AttrRefs();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private AttrRefs(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public AttrRefs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(AttrRefs obj) {
      // Equality is delegated wholly to ObjectArray.Equals, and GetHashCode below uses the array's
      // hash, which keeps the two consistent.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is AttrRefs && eq((AttrRefs) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.fileformat.types.erschema.AttrRefs add(elmevio.fileformat.types.erschema.AttrRef elem) {
      // A null element fails SchemaException.ensure before the array is touched.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new AttrRefs(arr.add((object) elem));
    }

    public virtual elmevio.fileformat.types.erschema.AttrRef get(int ix) {
      return (elmevio.fileformat.types.erschema.AttrRef) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator is written after every element except the last, so two elements give "[a,
      // b]", one gives "[a]" and an empty list gives "[]".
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
      return new AttrRefs.ElemTraverser(this);
    }

    public static AttrRefs.Constr constructor() {
      return new AttrRefs.Constr();
    }

    public class Constr {
      private elmevio.fileformat.types.erschema.AttrRefs constructed;

      private bool isDone;

      public Constr() {
        constructed = AttrRefs.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AttrRefs.Constr.ElemConstr(this);
      }

      public virtual AttrRefs dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.erschema.AttrRefs.Constr owner;

        /// <summary>
        /// Constructor of the element the caller is currently filling; null until the first
        /// nextElemConstr call.
        /// </summary>
        private elmevio.fileformat.types.erschema.AttrRef.Constr nextOrNull;

        private void disposePrevious() {
          if (nextOrNull != null) {
            // An element joins the list only once the caller has moved on, which keeps elements in
            // the order they were requested. With two elements: the first nextElemConstr appends
            // nothing and creates c1; the second appends c1's result and creates c2; done appends
            // c2, leaving size 2.
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.erschema.AttrRef.constructor();
          return nextOrNull.asUntyped();
        }

        public override void done() {
          // done may run only once; it flushes the last pending element and sets isDone, which
          // Constr.dispose requires.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(AttrRefs.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.erschema.AttrRefs obj;

      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        // index counts elements already returned, so calling next past the end fails ensure
        // instead of reading out of range.
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(AttrRefs obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
