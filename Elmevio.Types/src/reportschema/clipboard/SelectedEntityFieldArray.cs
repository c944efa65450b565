/*
 * Holds an immutable, ordered list of SelectedEntityField values on top of an ObjectArray: every
 * edit returns a new SelectedEntityFieldArray and leaves the receiver as it was. The schema
 * runtime reads the list through schemaArrayTrav, whose ElemTraverser steps over get by index. It
 * builds the list through Constr: asUntyped yields an ElemConstr that takes one
 * SelectedEntityField constructor per element and folds each finished element into the owner with
 * add. done must run before dispose returns the list.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SelectedEntityFieldArray : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "SelectedEntityFieldArray";

    static SelectedEntityFieldArray() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Shared instance over ObjectArray.ZERO; Constr starts from it, so every built list grows from
    /// this value.
    /// </summary>
    public static readonly elmevio.reportschema.clipboard.SelectedEntityFieldArray EMPTY = new SelectedEntityFieldArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private SelectedEntityFieldArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public SelectedEntityFieldArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Two lists are equal when their backing arrays are. Equals calls this only after an is-check,
    /// so an object of another type gives false.
    /// </summary>
    public virtual bool eq(SelectedEntityFieldArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is SelectedEntityFieldArray && eq((SelectedEntityFieldArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// The element is checked with SchemaException.ensure before it reaches the backing array. put
    /// and insert do the same, while remove and move take only positions.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.SelectedEntityFieldArray add(elmevio.reportschema.clipboard.SelectedEntityField elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SelectedEntityFieldArray(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityFieldArray put(int i, elmevio.reportschema.clipboard.SelectedEntityField elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SelectedEntityFieldArray(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityFieldArray insert(int pos, elmevio.reportschema.clipboard.SelectedEntityField elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SelectedEntityFieldArray(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityFieldArray remove(int index) {
      return new SelectedEntityFieldArray(arr.remove(index));
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityFieldArray move(int oldpos, int newpos) {
      return new SelectedEntityFieldArray(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends the argument's elements one at a time through add, so each passes the same check and
    /// each step yields a new wrapper. For a three-element argument the loop makes three
    /// intermediate lists; an empty argument returns this.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.SelectedEntityFieldArray concat(elmevio.reportschema.clipboard.SelectedEntityFieldArray obj) {
      elmevio.reportschema.clipboard.SelectedEntityFieldArray result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityField get(int ix) {
      return (elmevio.reportschema.clipboard.SelectedEntityField) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.clipboard.SelectedEntityField elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Renders the elements comma-separated in brackets, using each element's own text; for
    /// example, two elements print as "[a, b]" and an empty list as "[]". The separator is left out
    /// after the last index, size() - 1.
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

    /// <summary>
    /// Each call returns a fresh traverser starting at index 0, so separate traversals never share
    /// a position.
    /// </summary>
    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new SelectedEntityFieldArray.ElemTraverser(this);
    }

    public static SelectedEntityFieldArray.Constr constructor() {
      return new SelectedEntityFieldArray.Constr();
    }

    /// <summary>
    /// Collects elements into constructed, starting from EMPTY. isDone is set only by
    /// ElemConstr.done and dispose checks it, so the result is only available after done.
    /// </summary>
    public class Constr {
      private elmevio.reportschema.clipboard.SelectedEntityFieldArray constructed;

      private bool isDone;

      public Constr() {
        constructed = SelectedEntityFieldArray.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new SelectedEntityFieldArray.Constr.ElemConstr(this);
      }

      public virtual SelectedEntityFieldArray dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.reportschema.clipboard.SelectedEntityFieldArray.Constr owner;

        private elmevio.reportschema.clipboard.SelectedEntityField.Constr nextOrNull;

        /// <summary>
        /// Folds the pending element constructor, if any, into the owner's list; before the first
        /// element nextOrNull is still null, so nothing is added.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Starting a new element finishes the previous one first, so elements are appended in the
        /// order their constructors were requested.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.reportschema.clipboard.SelectedEntityField.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// Folds in the last pending element, which no later nextElemConstr would flush, and marks
        /// the owner done; a second done fails the ensure on isDone.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(SelectedEntityFieldArray.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.reportschema.clipboard.SelectedEntityFieldArray obj;

      private int index;

      /// <summary>
      /// Advances first and then reads index - 1, so after the call index points at the next unread
      /// element; hasNext is checked before the step.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(SelectedEntityFieldArray obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
