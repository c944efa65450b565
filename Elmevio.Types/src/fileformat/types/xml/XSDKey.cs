/*
 * Represents an immutable key made of an XPathSelector and an XPathFields, both required to be
 * non-null. It has value equality and a cached hash, and the schema runtime sees it as a two-field
 * struct. FieldTraverser exposes the parts by index: selector is 0 and fields is 1. Constr and its
 * FieldConstr rebuild a key one field at a time. Each nextFieldConstr call finishes the previous
 * field's builder, stores that value in Constr, and opens the builder for the next index; done
 * finishes the last one. dispose then passes the stored values to create, so built keys pass the
 * same non-null checks as hand-made ones.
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
  public class XSDKey : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XSDKey";

    static XSDKey() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1696848650;

    /// <summary>
    /// Cached hash. The value 0 means it has not been computed yet, which is why GetHashCode never
    /// stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.xml.XPathSelector selector;

    private readonly elmevio.fileformat.types.xml.XPathFields fields;

    private XSDKey(elmevio.fileformat.types.xml.XPathSelector selector, elmevio.fileformat.types.xml.XPathFields fields) {
      hash = 0;
      this.selector = selector;
      this.fields = fields;
    }

    /// <summary>
    /// Public factory for keys. Both parts must be non-null, and GetHashCode relies on that when it
    /// hashes them without a null check.
    /// </summary>
    public static elmevio.fileformat.types.xml.XSDKey create(elmevio.fileformat.types.xml.XPathSelector selector, elmevio.fileformat.types.xml.XPathFields fields) {
      schema.runtime.err.SchemaException.ensure(selector != null);
      schema.runtime.err.SchemaException.ensure(fields != null);
      return new XSDKey(selector, fields);
    }

    public virtual elmevio.fileformat.types.xml.XPathSelector getSelector() {
      return selector;
    }

    public virtual elmevio.fileformat.types.xml.XPathFields getFields() {
      return fields;
    }

    /// <summary>
    /// The parts are readonly, so each setter returns a new key with one part replaced and the
    /// other reused. The new key starts with an empty hash cache.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDKey setSelector(elmevio.fileformat.types.xml.XPathSelector selector) {
      schema.runtime.err.SchemaException.ensure(selector != null);
      return new XSDKey(selector, fields);
    }

    public virtual elmevio.fileformat.types.xml.XSDKey setFields(elmevio.fileformat.types.xml.XPathFields fields) {
      schema.runtime.err.SchemaException.ensure(fields != null);
      return new XSDKey(selector, fields);
    }

    public override bool Equals(object obj) {
      return obj is XSDKey && eq((XSDKey) obj);
    }

    /// <summary>
    /// Returns early on null and on the same reference. Otherwise it compares selectors first, and
    /// compares fields only when the selectors match.
    /// </summary>
    public virtual bool eq(XSDKey obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSelector(this, obj) && eqFields(this, obj);
    }

    /// <summary>
    /// Two null selectors count as equal and a single null counts as unequal. In every other case
    /// the result comes from XPathSelector.eq.
    /// </summary>
    private static bool eqSelector(elmevio.fileformat.types.xml.XSDKey o1, elmevio.fileformat.types.xml.XSDKey o2) {
      elmevio.fileformat.types.xml.XPathSelector selector1 = o1.getSelector();
      elmevio.fileformat.types.xml.XPathSelector selector2 = o2.getSelector();
      if (selector1 == null) {
        return selector2 == null;
      }
      return selector2 != null && selector1.eq(selector2);
    }

    private static bool eqFields(elmevio.fileformat.types.xml.XSDKey o1, elmevio.fileformat.types.xml.XSDKey o2) {
      elmevio.fileformat.types.xml.XPathFields fields1 = o1.getFields();
      elmevio.fileformat.types.xml.XPathFields fields2 = o2.getFields();
      if (fields1 == null) {
        return fields2 == null;
      }
      return fields2 != null && fields1.eq(fields2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("selector=");
      buffer.append((object) getSelector());
      buffer.append(", ");
      buffer.append("fields=");
      buffer.append((object) getFields());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed lazily and only once. It starts from TYPE_HASH and XORs in each part's hash, each
    /// offset by its own fixed constant. If the mix comes out as 0, TYPE_HASH is stored instead, so
    /// the cache check sees a nonzero value and does not recompute on later calls.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= selector.GetHashCode() + -307812049;
        h ^= fields.GetHashCode() + 1695795209;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new XSDKey.FieldTraverser(this);
    }

    public static XSDKey.Constr constructor() {
      return new XSDKey.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to open. next - 1 is the field whose builder is still pending,
      /// which is how disposePrevious knows what to finish.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.xml.XPathSelector.Constr selectorConstrOrNull;

      private elmevio.fileformat.types.xml.XPathFields.Constr fieldsConstrOrNull;

      private elmevio.fileformat.types.xml.XPathSelector selectorVal;

      private elmevio.fileformat.types.xml.XPathFields fieldsVal;

      public Constr() {
        next = 0;
        isDone = false;
        selectorConstrOrNull = null;
        fieldsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XSDKey.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run. create then checks again that both stored values are non-null.
      /// </summary>
      public virtual XSDKey dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return XSDKey.create(selectorVal, fieldsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.xml.XSDKey.Constr owner;

        /// <summary>
        /// Finishes the most recently opened builder, chosen by next - 1. The value -1 means
        /// nothing has been opened yet, 0 stores the selector and 1 stores the fields. The builder
        /// reference is cleared once its value is taken, and any other index throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.selectorConstrOrNull);
              owner.selectorVal = owner.selectorConstrOrNull.dispose();
              owner.selectorConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.fieldsConstrOrNull);
              owner.fieldsVal = owner.fieldsConstrOrNull.dispose();
              owner.fieldsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then claims the current index and opens its builder. For a
        /// full key, call one opens selector and sets next to 1. Call two stores selector, opens
        /// fields and sets next to 2. A third call falls to the default branch and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.selectorConstrOrNull = elmevio.fileformat.types.xml.XPathSelector.constructor();
              result = owner.selectorConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.fieldsConstrOrNull = elmevio.fileformat.types.xml.XPathFields.constructor();
              result = owner.fieldsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that no earlier done has run and that both fields were opened (next == 2).
        /// disposePrevious then takes case 1 and stores the fields value before the builder is
        /// marked done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(XSDKey.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.xml.XSDKey obj;

      /// <summary>
      /// The indexes follow the same order as nextFieldConstr: 0 returns selector and 1 returns
      /// fields. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getSelector();
            break;
          case 1 :
            result = obj.getFields();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, consistent with skipNextDefField, which always throws.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(XSDKey obj) {
        this.obj = obj;
      }
    }
  }
}
