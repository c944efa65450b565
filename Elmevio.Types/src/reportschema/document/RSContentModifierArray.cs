/*
 * Keeps an immutable, ordered list of RSContentModifier records in an ObjectArray. add, put,
 * insert, remove, move and concat each produce a new RSContentModifierArray instead of changing
 * the receiver. In the schema runtime the list reports itself as an array: ElemTraverser hands out
 * the records in index order, and Constr with ElemConstr assembles a list from RSContentModifier
 * builders requested one after another. The Constr result is available only after done.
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
  public class RSContentModifierArray : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned once in the static constructor from the clipboard meta-schema shared by this
    /// namespace.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSContentModifierArray";

    static RSContentModifierArray() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Shared empty list, which is the starting point for every Constr.
    /// </summary>
    public static readonly elmevio.reportschema.document.RSContentModifierArray EMPTY = new RSContentModifierArray();

    /// <summary>
    /// Never reassigned after construction; the mutating methods wrap the ObjectArray result in a
    /// new instance.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSContentModifierArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RSContentModifierArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Two lists are equal exactly when their backing arrays are equal, and GetHashCode comes from
    /// the same array; a null obj is not handled here.
    /// </summary>
    public virtual bool eq(RSContentModifierArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSContentModifierArray && eq((RSContentModifierArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null record fails SchemaException.ensure, and put and insert apply the same check.
    /// </summary>
    public virtual elmevio.reportschema.document.RSContentModifierArray add(elmevio.reportschema.document.RSContentModifier elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentModifierArray(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.RSContentModifierArray put(int i, elmevio.reportschema.document.RSContentModifier elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentModifierArray(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSContentModifierArray insert(int pos, elmevio.reportschema.document.RSContentModifier elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSContentModifierArray(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.RSContentModifierArray remove(int index) {
      return new RSContentModifierArray(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.RSContentModifierArray move(int oldpos, int newpos) {
      return new RSContentModifierArray(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Adds obj's records to the end one by one through add; for example, [m1] concat [m2] yields
    /// [m1, m2], and concatenating an empty list returns this same instance.
    /// </summary>
    public virtual elmevio.reportschema.document.RSContentModifierArray concat(elmevio.reportschema.document.RSContentModifierArray obj) {
      elmevio.reportschema.document.RSContentModifierArray result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.document.RSContentModifier get(int ix) {
      return (elmevio.reportschema.document.RSContentModifier) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.document.RSContentModifier elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Each record prints through RSContentModifier.ToString, so one record gives "[{title=...,
    /// ...}]" and no records give "[]".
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
      return new RSContentModifierArray.ElemTraverser(this);
    }

    public static RSContentModifierArray.Constr constructor() {
      return new RSContentModifierArray.Constr();
    }

    /// <summary>
    /// Collects the finished records in constructed; isDone flips only in ElemConstr.done, and
    /// dispose refuses to return anything before that.
    /// </summary>
    public class Constr {
      private elmevio.reportschema.document.RSContentModifierArray constructed;

      private bool isDone;

      public Constr() {
        constructed = RSContentModifierArray.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSContentModifierArray.Constr.ElemConstr(this);
      }

      public virtual RSContentModifierArray dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.reportschema.document.RSContentModifierArray.Constr owner;

        private elmevio.reportschema.document.RSContentModifier.Constr nextOrNull;

        /// <summary>
        /// Disposes the record builder handed out last, which requires that builder's own done to
        /// have run, and appends the record; nothing is pending before the first element.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        /// <summary>
        /// The previous record is finished before a fresh builder replaces it, so records land in
        /// the order their builders were requested.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.reportschema.document.RSContentModifier.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// Refuses a repeated done, then adds the final pending record.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(RSContentModifierArray.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    /// <summary>
    /// Sequential reader over the records; index is the position of the next one to return.
    /// </summary>
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.reportschema.document.RSContentModifierArray obj;

      private int index;

      /// <summary>
      /// Requires hasNext, then returns the record at the current index and moves past it; on a
      /// one-record list the first call returns get(0) and hasNext becomes false.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(RSContentModifierArray obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
