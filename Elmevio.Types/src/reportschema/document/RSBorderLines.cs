/*
 * Holds an immutable ordered list of border lines on top of an ObjectArray. Every editing method
 * wraps the array returned by the matching ObjectArray call in a new RSBorderLines and leaves this
 * instance's field as it was; add, put and insert refuse null elements. For the schema runtime the
 * list presents itself as an array: ElemTraverser walks the elements in order, and Constr with
 * ElemConstr rebuild a list by appending one finished RSBorderLine per nextElemConstr call, closed
 * by done and then Constr.dispose.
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
  public class RSBorderLines : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSBorderLines";

    static RSBorderLines() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Shared empty list backed by ObjectArray.ZERO; every Constr run starts from it.
    /// </summary>
    public static readonly elmevio.reportschema.document.RSBorderLines EMPTY = new RSBorderLines();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSBorderLines(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RSBorderLines() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality and GetHashCode both defer to the ObjectArray, so they stay consistent with each
    /// other.
    /// </summary>
    public virtual bool eq(RSBorderLines obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSBorderLines && eq((RSBorderLines) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.reportschema.document.RSBorderLines add(elmevio.reportschema.@base.RSBorderLine elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSBorderLines(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.RSBorderLines put(int i, elmevio.reportschema.@base.RSBorderLine elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSBorderLines(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSBorderLines insert(int pos, elmevio.reportschema.@base.RSBorderLine elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSBorderLines(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSBorderLines remove(int index) {
      return new RSBorderLines(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.RSBorderLines move(int oldpos, int newpos) {
      return new RSBorderLines(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements in order through add, creating one intermediate list per element; an
    /// empty obj returns this same instance. Example: [a, b].concat([c]) gives [a, b, c].
    /// </summary>
    public virtual elmevio.reportschema.document.RSBorderLines concat(elmevio.reportschema.document.RSBorderLines obj) {
      elmevio.reportschema.document.RSBorderLines result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine get(int ix) {
      return (elmevio.reportschema.@base.RSBorderLine) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.@base.RSBorderLine elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Writes the elements as [x, y], with the separator only between elements; an empty list gives
    /// [].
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
      return new RSBorderLines.ElemTraverser(this);
    }

    public static RSBorderLines.Constr constructor() {
      return new RSBorderLines.Constr();
    }

    /// <summary>
    /// constructed grows one element at a time during a run and is returned by dispose once done
    /// has set isDone.
    /// </summary>
    public class Constr {
      private elmevio.reportschema.document.RSBorderLines constructed;

      private bool isDone;

      public Constr() {
        constructed = RSBorderLines.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSBorderLines.Constr.ElemConstr(this);
      }

      public virtual RSBorderLines dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.reportschema.document.RSBorderLines.Constr owner;

        private elmevio.reportschema.@base.RSBorderLine.Constr nextOrNull;

        /// <summary>
        /// Appends the result of the element constructor handed out last, if there is one; before
        /// the first nextElemConstr call nothing is pending.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// Trace for two elements: the first call appends nothing and hands out constructor A, the
        /// second appends A's result and hands out B, and done appends B's result, giving [A, B].
        /// If nextElemConstr is never called, done leaves the list EMPTY.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.reportschema.@base.RSBorderLine.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// A second done is rejected; the pending element is appended before the run is marked
        /// finished.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(RSBorderLines.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.reportschema.document.RSBorderLines obj;

      private int index;

      /// <summary>
      /// index is advanced before reading, so index - 1 is the element being returned; calling past
      /// the end fails the hasNext check.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(RSBorderLines obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
