/*
 * Stores an ordered list of RSLinkParam values as an immutable wrapper around ObjectArray. Every
 * change returns a new list and leaves this one untouched. EMPTY is the shared empty list and the
 * starting point of every build. ElemTraverser walks the elements in index order for the schema
 * runtime. Constr with ElemConstr rebuilds a list by filling element constructors one after
 * another, appending each finished element before the next one opens.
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
  public class RSLinkParams : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSLinkParams";

    static RSLinkParams() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Shared starting point for Constr; sharing it works because a list never changes.
    /// </summary>
    public static readonly elmevio.reportschema.document.RSLinkParams EMPTY = new RSLinkParams();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSLinkParams(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RSLinkParams() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares element by element through ObjectArray.Equals. obj must not be null, since its arr
    /// is read directly.
    /// </summary>
    public virtual bool eq(RSLinkParams obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSLinkParams && eq((RSLinkParams) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected, so every stored element is an RSLinkParam and get can cast it
    /// directly.
    /// </summary>
    public virtual elmevio.reportschema.document.RSLinkParams add(elmevio.reportschema.document.RSLinkParam elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSLinkParams(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.RSLinkParams put(int i, elmevio.reportschema.document.RSLinkParam elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSLinkParams(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSLinkParams insert(int pos, elmevio.reportschema.document.RSLinkParam elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSLinkParams(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSLinkParams remove(int index) {
      return new RSLinkParams(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.RSLinkParams move(int oldpos, int newpos) {
      return new RSLinkParams(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends the other list's elements one by one, building a new list at each step.
    /// Concatenating with EMPTY returns this same instance, because the loop never runs.
    /// </summary>
    public virtual elmevio.reportschema.document.RSLinkParams concat(elmevio.reportschema.document.RSLinkParams obj) {
      elmevio.reportschema.document.RSLinkParams result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.RSLinkParam get(int ix) {
      return (elmevio.reportschema.document.RSLinkParam) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.document.RSLinkParam elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Prints as [a, b, c], leaving out the separator after the last element.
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
      return new RSLinkParams.ElemTraverser(this);
    }

    public static RSLinkParams.Constr constructor() {
      return new RSLinkParams.Constr();
    }

    public class Constr {
      private elmevio.reportschema.document.RSLinkParams constructed;

      private bool isDone;

      public Constr() {
        constructed = RSLinkParams.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSLinkParams.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Requires done. A list built with no elements is EMPTY itself.
      /// </summary>
      public virtual RSLinkParams dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.reportschema.document.RSLinkParams.Constr owner;

        private elmevio.reportschema.document.RSLinkParam.Constr nextOrNull;

        /// <summary>
        /// Appends the element whose constructor was opened last, if there is one.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Each call closes the previous element and opens a new one, so elements land in the order
        /// they were opened. Trace for two elements: the first call opens A, the second appends A
        /// and opens B, and done appends B.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.reportschema.document.RSLinkParam.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// Runs once per builder and appends the last open element, which no later call would add.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(RSLinkParams.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.reportschema.document.RSLinkParams obj;

      private int index;

      /// <summary>
      /// Advances index before reading, so the element returned is the one at the old index. Past
      /// the end, the call fails through the hasNext check.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(RSLinkParams obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
