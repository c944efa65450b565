/*
 * Holds an ordered, immutable list of XSDKey values over an ObjectArray, with array-style access
 * for the schema runtime. ElemTraverser returns the keys in order by position. To build a list,
 * Constr's ElemConstr opens one XSDKey builder per nextElemConstr call. Before opening each new
 * builder it disposes the previous one and appends the result. done flushes the last pending key,
 * and only after that does Constr.dispose return the list. Equality and hashing come from the
 * underlying array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.xml {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDKeys : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XSDKeys";

    static XSDKeys() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Empty list that every Constr starts from. Sharing it works because arr is readonly and add
    /// always wraps a new XSDKeys.
    /// </summary>
    public static readonly elmevio.fileformat.types.xml.XSDKeys EMPTY = new XSDKeys();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private XSDKeys(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public XSDKeys() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(XSDKeys obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is XSDKeys && eq((XSDKeys) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null key is rejected. The returned list is a new XSDKeys around arr.add's result, and this
    /// instance keeps its readonly arr.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDKeys add(elmevio.fileformat.types.xml.XSDKey elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XSDKeys(arr.add((object) elem));
    }

    public virtual elmevio.fileformat.types.xml.XSDKey get(int ix) {
      return (elmevio.fileformat.types.xml.XSDKey) arr.get(ix);
    }

    /// <summary>
    /// Writes ", " only between items. Keys k1 and k2 render as "[k1, k2]", and an empty list
    /// renders as "[]".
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
      return new XSDKeys.ElemTraverser(this);
    }

    public static XSDKeys.Constr constructor() {
      return new XSDKeys.Constr();
    }

    public class Constr {
      private elmevio.fileformat.types.xml.XSDKeys constructed;

      private bool isDone;

      public Constr() {
        constructed = XSDKeys.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XSDKeys.Constr.ElemConstr(this);
      }

      /// <summary>
      /// ensure rejects the call until done has set isDone.
      /// </summary>
      public virtual XSDKeys dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.xml.XSDKeys.Constr owner;

        private elmevio.fileformat.types.xml.XSDKey.Constr nextOrNull;

        /// <summary>
        /// On the first call nextOrNull is still null, so nothing is appended. After that, each
        /// call appends the finished key from the builder opened by the previous nextElemConstr.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.xml.XSDKey.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// A second done is rejected. For two keys, the second nextElemConstr call appends the
        /// first key and done appends the second.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(XSDKeys.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.xml.XSDKeys obj;

      private int index;

      /// <summary>
      /// index is incremented before the read, so get(index - 1) returns the element at the old
      /// position. From 0, the first call yields key 0. Once index reaches size, ensure rejects
      /// further calls.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(XSDKeys obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
