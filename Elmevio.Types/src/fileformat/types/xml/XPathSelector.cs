/*
 * Holds an immutable ordered list of XPathPath elements backed by an ObjectArray. add returns a
 * new selector wrapping whatever arr.add returns. Constr builds a list by starting from EMPTY and
 * appending each element as the next one begins or as done is called. ElemTraverser walks the
 * elements in index order.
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
  public class XPathSelector : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XPathSelector";

    static XPathSelector() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Shared empty instance and the starting value for every builder.
    /// </summary>
    public static readonly elmevio.fileformat.types.xml.XPathSelector EMPTY = new XPathSelector();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private XPathSelector(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public XPathSelector() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality is decided entirely by the backing array's Equals.
    /// </summary>
    public virtual bool eq(XPathSelector obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is XPathSelector && eq((XPathSelector) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null element throws a SchemaException. Otherwise the result is a new selector that wraps
    /// the array returned by arr.add.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XPathSelector add(elmevio.fileformat.types.xml.XPathPath elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new XPathSelector(arr.add((object) elem));
    }

    /// <summary>
    /// Casts the stored object back to XPathPath. Indexes are checked by the backing array.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XPathPath get(int ix) {
      return (elmevio.fileformat.types.xml.XPathPath) arr.get(ix);
    }

    /// <summary>
    /// Joins the elements with ", " inside brackets, so an empty list prints as [] and two paths
    /// print as [a, b].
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
      return new XPathSelector.ElemTraverser(this);
    }

    public static XPathSelector.Constr constructor() {
      return new XPathSelector.Constr();
    }

    /// <summary>
    /// constructed grows one element at a time. isDone guards dispose against reading a list that
    /// is only partly built.
    /// </summary>
    public class Constr {
      private elmevio.fileformat.types.xml.XPathSelector constructed;

      private bool isDone;

      public Constr() {
        constructed = XPathSelector.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XPathSelector.Constr.ElemConstr(this);
      }

      public virtual XPathSelector dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      /// <summary>
      /// Keeps the element builder it handed out last in nextOrNull. That builder is disposed and
      /// appended only when the next element starts or done runs. Trace: next, next, done appends
      /// two elements in that order.
      /// </summary>
      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.fileformat.types.xml.XPathSelector.Constr owner;

        private elmevio.fileformat.types.xml.XPathPath.Constr nextOrNull;

        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.fileformat.types.xml.XPathPath.constructor();
          return nextOrNull.asUntyped();
        }

        /// <summary>
        /// May run only once. It appends the last open element before marking the list finished.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(XPathSelector.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.fileformat.types.xml.XPathSelector obj;

      private int index;

      /// <summary>
      /// Throws when the list is exhausted. index is advanced before the read, so get(index - 1)
      /// returns the element at the old position.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(XPathSelector obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}
