/*
 * Holds an immutable list of strings backed by an ObjectArray. The list offers add, indexed
 * access, and equality and hashing delegated to the array, plus the array-style hooks the schema
 * runtime uses to traverse and build it. Constr starts from EMPTY and hands out one SimpleConstr
 * per element; each finished value is converted with asString and added when the next element
 * starts or when done is called. ElemTraverser wraps each string in a SimpleVal inside a
 * ValueTraverser, so the runtime sees the elements as simple values.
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
  public class EntitiesAsRels : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntitiesAsRels";

    static EntitiesAsRels() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty list that Constr starts from; the public constructor also produces an empty
    /// list over ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.fileformat.types.erschema.EntitiesAsRels EMPTY = new EntitiesAsRels();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private EntitiesAsRels(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public EntitiesAsRels() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality is whatever ObjectArray.Equals decides for the two backing arrays; Equals checks
    /// the type first.
    /// </summary>
    public virtual bool eq(EntitiesAsRels obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is EntitiesAsRels && eq((EntitiesAsRels) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// The string must be non-null. The result is a new list built from arr.add, and the receiver
    /// is unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntitiesAsRels add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new EntitiesAsRels(arr.add((object) elem));
    }

    /// <summary>
    /// Casts the element at ix to string; how an out-of-range index is handled is left to
    /// ObjectArray.get.
    /// </summary>
    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    /// <summary>
    /// Gives "[a, b]" for the strings a and b, written without quotes or escaping.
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

    /// <summary>
    /// Not cached; each call asks the backing array again, which keeps the hash consistent with eq.
    /// </summary>
    public override int GetHashCode() {
      return arr.GetHashCode();
    }

    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new EntitiesAsRels.ElemTraverser(this);
    }

    public static EntitiesAsRels.Constr constructor() {
      return new EntitiesAsRels.Constr();
    }

    /// <summary>
    /// Single-use builder: constructed grows by one string per finished element, and isDone guards
    /// dispose.
    /// </summary>
    public class Constr {
      private elmevio.fileformat.types.erschema.EntitiesAsRels constructed;

      private bool isDone;

      public Constr() {
        constructed = EntitiesAsRels.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntitiesAsRels.Constr.ElemConstr(this);
      }

      public virtual EntitiesAsRels dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.erschema.EntitiesAsRels.Constr owner;

        private schema.runtime.accessors.constructors.SimpleConstr nextOrNull;

        /// <summary>
        /// Converts the pending simple value to a string and appends it. It runs when the next
        /// element starts and in done, so the last string is added only when done is called.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose().asString());
          }
        }

        /// <summary>
        /// Each element is built by a fresh SimpleConstr, which is returned directly as the untyped
        /// constructor.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
          return nextOrNull;
        }

        /// <summary>
        /// A second done fails the ensure; otherwise the last pending string is added and dispose
        /// is unlocked.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(EntitiesAsRels.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.erschema.EntitiesAsRels obj;

      private int index;

      /// <summary>
      /// Fails once hasNext is false; otherwise it returns the string at the old index, wrapped as
      /// a simple string value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return new EntitiesAsRels.ValueTraverser(schema.runtime.accessors.types.SimpleVal.createString(obj.get(index - 1)));
      }

      public override bool hasNext() {
        // Reads obj.size() on each call; obj is immutable, so the size cannot change during a
        // traversal.
        return index < obj.size();
      }

      public ElemTraverser(EntitiesAsRels obj) {
        this.obj = obj;
        index = 0;
      }
    }

    /// <summary>
    /// Leaf traverser: it reports itself as simple and hands the runtime the wrapped SimpleVal.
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
