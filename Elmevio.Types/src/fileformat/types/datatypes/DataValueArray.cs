/*
 * An immutable, ordered list of non-null strings that the schema runtime can build and walk as an
 * array. Constr starts from EMPTY and hands out one SimpleConstr per element through ElemConstr.
 * Each element's string is appended when the next one is requested or when done is called, and
 * dispose then returns the result. On the traversal side, ElemTraverser wraps each stored string
 * in a ValueTraverser, since a plain string cannot itself be returned as a traverser.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DataValueArray : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DataValueArray";

    static DataValueArray() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    public static readonly elmevio.fileformat.types.datatypes.DataValueArray EMPTY = new DataValueArray();

    /// <summary>
    /// Holds the elements as objects; get casts each one back to string, which holds because add
    /// accepts only strings.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private DataValueArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public DataValueArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(DataValueArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is DataValueArray && eq((DataValueArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects null. The result is a new list around whatever arr.add returns, and the receiver
    /// keeps its own field.
    /// </summary>
    public virtual elmevio.fileformat.types.datatypes.DataValueArray add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new DataValueArray(arr.add((object) elem));
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    /// <summary>
    /// Strings are appended raw, with no quotes or escaping. For example, the two elements "a" and
    /// "b" print as "[a, b]", and so does the single element "a, b".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append(get(i));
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
      return new DataValueArray.ElemTraverser(this);
    }

    public static DataValueArray.Constr constructor() {
      return new DataValueArray.Constr();
    }

    public class Constr {
      private elmevio.fileformat.types.datatypes.DataValueArray constructed;

      private bool isDone;

      public Constr() {
        constructed = DataValueArray.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DataValueArray.Constr.ElemConstr(this);
      }

      public virtual DataValueArray dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.datatypes.DataValueArray.Constr owner;

        /// <summary>
        /// The simple-value constructor handed out last, whose value has not yet been appended to
        /// the result.
        /// </summary>
        private schema.runtime.accessors.constructors.SimpleConstr nextOrNull;

        /// <summary>
        /// Reads the pending element as a string and appends it. This runs before a new element
        /// constructor is handed out and in done, which keeps the elements in request order.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose().asString());
          }
        }

        /// <summary>
        /// The SimpleConstr is returned directly, because it is already an untyped constructor.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
          return nextOrNull;
        }

        /// <summary>
        /// Fails on a second call; the last element is appended before isDone allows dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(DataValueArray.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.datatypes.DataValueArray obj;

      private int index;

      /// <summary>
      /// Each call wraps the element at the old index in a new string SimpleVal. With two elements
      /// the calls yield elements 0 and 1, and a third call fails the hasNext check.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return new DataValueArray.ValueTraverser(schema.runtime.accessors.types.SimpleVal.createString(obj.get(index - 1)));
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(DataValueArray obj) {
        this.obj = obj;
        index = 0;
      }
    }

    /// <summary>
    /// Adapts one SimpleVal to the traverser interface and reports itself as a simple value.
    /// </summary>
    public class ValueTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
      private schema.runtime.accessors.types.SimpleVal val;

      public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
        return val;
      }

      public override bool schemaIsSimple() {
        return true;
      }

      public ValueTraverser(schema.runtime.accessors.types.SimpleVal val) {
        this.val = val;
      }
    }
  }
}
