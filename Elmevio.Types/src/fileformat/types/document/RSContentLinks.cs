/*
 * Holds an immutable, ordered list of RSContentLink values for the schema runtime. Reading goes
 * through schemaArrayTrav and ElemTraverser, which return each link by index. Building starts with
 * constructor(): the Constr begins from EMPTY, and its ElemConstr hands out one
 * RSContentLink.Constr per element. It adds each finished link when the next one is requested or
 * when done is called, and dispose returns the list only after done.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSContentLinks : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSContentLinks";

    static RSContentLinks() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty list, which every Constr also uses as its starting point.
    /// </summary>
    public static readonly elmevio.fileformat.types.document.RSContentLinks EMPTY = new RSContentLinks();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSContentLinks(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RSContentLinks() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equal when the backing arrays compare equal. GetHashCode hashes the same array, so equal
    /// lists hash alike.
    /// </summary>
    public virtual bool eq(RSContentLinks obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSContentLinks && eq((RSContentLinks) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects null links and returns a new RSContentLinks built around the array from arr.add,
    /// while this instance keeps its own array reference.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSContentLinks add(elmevio.fileformat.types.document.RSContentLink elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentLinks(arr.add((object) elem));
    }

    public virtual elmevio.fileformat.types.document.RSContentLink get(int ix) {
      return (elmevio.fileformat.types.document.RSContentLink) arr.get(ix);
    }

    /// <summary>
    /// Prints [l0, l1] with a separator only between items, and an empty list prints []. Each link
    /// prints in its own {title=..., ...} form.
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
      return new RSContentLinks.ElemTraverser(this);
    }

    public static RSContentLinks.Constr constructor() {
      return new RSContentLinks.Constr();
    }

    public class Constr {
      private elmevio.fileformat.types.document.RSContentLinks constructed;

      private bool isDone;

      public Constr() {
        constructed = RSContentLinks.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSContentLinks.Constr.ElemConstr(this);
      }

      public virtual RSContentLinks dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.document.RSContentLinks.Constr owner;

        private elmevio.fileformat.types.document.RSContentLink.Constr nextOrNull;

        /// <summary>
        /// Adds the link constructor handed out last, if there is one. RSContentLink.Constr.dispose
        /// requires that link's own FieldConstr.done to have run. So each link must be finished
        /// before the next call to nextElemConstr or done here, or building the list fails.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Example with two links: the first call adds nothing, the second adds link 0, and done
        /// adds link 1.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.document.RSContentLink.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// A second done is rejected, so the last link is not added twice.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(RSContentLinks.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.document.RSContentLinks obj;

      private int index;

      /// <summary>
      /// Advances index before returning, so successive calls return get(0), get(1) and so on, and
      /// a call fails once hasNext is false.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(RSContentLinks obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
