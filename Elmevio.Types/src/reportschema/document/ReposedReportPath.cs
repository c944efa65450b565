/*
 * Holds an ordered list of strings in an ObjectArray. Every edit method returns a new
 * ReposedReportPath built from the array operation's result. Constr and its ElemConstr build a
 * path one string element at a time. ElemTraverser walks the elements in order and hands each one
 * out as a ValueTraverser holding a string SimpleVal. EMPTY and the public parameterless
 * constructor both start from ObjectArray.ZERO.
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
  public class ReposedReportPath : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ReposedReportPath";

    static ReposedReportPath() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Shared empty path and the starting point of every Constr.
    /// </summary>
    public static readonly elmevio.reportschema.document.ReposedReportPath EMPTY = new ReposedReportPath();

    /// <summary>
    /// Elements are stored as objects and cast back to string in get; add, put and insert reject
    /// null elements.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ReposedReportPath(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ReposedReportPath() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality and GetHashCode both come from the backing array.
    /// </summary>
    public virtual bool eq(ReposedReportPath obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ReposedReportPath && eq((ReposedReportPath) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects null elements; put and insert below apply the same rule before delegating to the
    /// array.
    /// </summary>
    public virtual elmevio.reportschema.document.ReposedReportPath add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ReposedReportPath(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.document.ReposedReportPath put(int i, string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ReposedReportPath(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.document.ReposedReportPath insert(int pos, string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ReposedReportPath(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.document.ReposedReportPath remove(int index) {
      return new ReposedReportPath(arr.remove(index));
    }

    public virtual elmevio.reportschema.document.ReposedReportPath move(int oldpos, int newpos) {
      return new ReposedReportPath(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one by one through add, so each step builds a new path and every
    /// element passes the null check again. For example, [a] concat [b, c] gives [a, b, c], and
    /// concatenating an empty path returns this same instance.
    /// </summary>
    public virtual elmevio.reportschema.document.ReposedReportPath concat(elmevio.reportschema.document.ReposedReportPath obj) {
      elmevio.reportschema.document.ReposedReportPath result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    public virtual int find(string elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Lists the elements comma-separated without quotes, so elements a and b print as [a, b] and
    /// an empty path as [].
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
      return new ReposedReportPath.ElemTraverser(this);
    }

    public static ReposedReportPath.Constr constructor() {
      return new ReposedReportPath.Constr();
    }

    /// <summary>
    /// Collects elements into constructed, starting from EMPTY; dispose is allowed only after
    /// ElemConstr.done has set isDone.
    /// </summary>
    public class Constr {
      private elmevio.reportschema.document.ReposedReportPath constructed;

      private bool isDone;

      public Constr() {
        constructed = ReposedReportPath.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ReposedReportPath.Constr.ElemConstr(this);
      }

      public virtual ReposedReportPath dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.reportschema.document.ReposedReportPath.Constr owner;

        /// <summary>
        /// The element constructor handed out most recently and not yet folded into the path; it is
        /// null before the first nextElemConstr call.
        /// </summary>
        private schema.runtime.accessors.constructors.SimpleConstr nextOrNull;

        /// <summary>
        /// An element is appended only when the next one is requested or done runs. The caller must
        /// therefore finish filling a SimpleConstr before asking for the next one.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose().asString());
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
          return nextOrNull;
        }

        /// <summary>
        /// done runs once per owner and appends the last pending element. A path of n elements
        /// needs n nextElemConstr calls followed by one done; with zero calls the result stays
        /// EMPTY.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(ReposedReportPath.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.reportschema.document.ReposedReportPath obj;

      private int index;

      /// <summary>
      /// Advances index before building the value, so the element returned is the one at index - 1.
      /// For example, the first call returns element 0 and leaves index at 1, and a call past the
      /// end fails the hasNext ensure.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return new ReposedReportPath.ValueTraverser(schema.runtime.accessors.types.SimpleVal.createString(obj.get(index - 1)));
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(ReposedReportPath obj) {
        this.obj = obj;
        index = 0;
      }
    }

    /// <summary>
    /// Presents one string element as a simple schema value for the array traversal.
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
