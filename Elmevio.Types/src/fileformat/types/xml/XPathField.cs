/*
 * Holds an immutable record of three fields: a prefix flag, a sequence of XPath steps and a final
 * accessor. The record is exposed to the schema runtime both for reading and for building.
 * Instances come from create or from the setters, and each setter returns a new object instead of
 * changing the receiver. schemaStructTrav hands out a FieldTraverser that serves the fields by
 * index 0, 1 and 2. Constr, driven through its FieldConstr, collects the same fields in that fixed
 * order, finishing each nested constructor before starting the next, and dispose yields the record
 * once done has run.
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
  public class XPathField : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// The sibling types in this namespace assign the same shared schema object in their static
    /// constructors.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XPathField";

    static XPathField() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1489641053;

    /// <summary>
    /// Holds the lazily computed hash. Zero means not yet computed, which is why GetHashCode
    /// replaces a computed zero.
    /// </summary>
    private int hash;

    private readonly bool isAllPrefixed;

    private readonly elmevio.fileformat.types.xml.XPathSteps steps;

    private readonly elmevio.fileformat.types.xml.XPathFieldAccessor last;

    /// <summary>
    /// This constructor does no null checks, so it is reached only through create and the setters,
    /// which require steps and last to be non-null.
    /// </summary>
    private XPathField(bool isAllPrefixed, elmevio.fileformat.types.xml.XPathSteps steps, elmevio.fileformat.types.xml.XPathFieldAccessor last) {
      hash = 0;
      this.isAllPrefixed = isAllPrefixed;
      this.steps = steps;
      this.last = last;
    }

    public static elmevio.fileformat.types.xml.XPathField create(bool isAllPrefixed, elmevio.fileformat.types.xml.XPathSteps steps, elmevio.fileformat.types.xml.XPathFieldAccessor last) {
      schema.runtime.err.SchemaException.ensure(true);
      // steps and last are both required. GetHashCode dereferences both without a check, so a null
      // would otherwise fail there much later.
      schema.runtime.err.SchemaException.ensure(steps != null);
      schema.runtime.err.SchemaException.ensure(last != null);
      return new XPathField(isAllPrefixed, steps, last);
    }

    public virtual bool getIsAllPrefixed() {
      return isAllPrefixed;
    }

    public virtual elmevio.fileformat.types.xml.XPathSteps getSteps() {
      return steps;
    }

    public virtual elmevio.fileformat.types.xml.XPathFieldAccessor getLast() {
      return last;
    }

    /// <summary>
    /// Builds a new instance from the two unchanged fields and the new flag; the receiver and its
    /// cached hash stay as they were.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XPathField setIsAllPrefixed(bool isAllPrefixed) {
      schema.runtime.err.SchemaException.ensure(true);
      return new XPathField(isAllPrefixed, steps, last);
    }

    public virtual elmevio.fileformat.types.xml.XPathField setSteps(elmevio.fileformat.types.xml.XPathSteps steps) {
      schema.runtime.err.SchemaException.ensure(steps != null);
      return new XPathField(isAllPrefixed, steps, last);
    }

    public virtual elmevio.fileformat.types.xml.XPathField setLast(elmevio.fileformat.types.xml.XPathFieldAccessor last) {
      schema.runtime.err.SchemaException.ensure(last != null);
      return new XPathField(isAllPrefixed, steps, last);
    }

    public override bool Equals(object obj) {
      return obj is XPathField && eq((XPathField) obj);
    }

    public virtual bool eq(XPathField obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares the flag first, then steps and last through their own eq methods, stopping at the
      // first mismatch.
      return eqIsAllPrefixed(this, obj) && eqSteps(this, obj) && eqLast(this, obj);
    }

    private static bool eqIsAllPrefixed(elmevio.fileformat.types.xml.XPathField o1, elmevio.fileformat.types.xml.XPathField o2) {
      return o1.getIsAllPrefixed() == o2.getIsAllPrefixed();
    }

    /// <summary>
    /// Two null step lists count as equal and one null as unequal; otherwise eq is called on the
    /// first list.
    /// </summary>
    private static bool eqSteps(elmevio.fileformat.types.xml.XPathField o1, elmevio.fileformat.types.xml.XPathField o2) {
      elmevio.fileformat.types.xml.XPathSteps steps1 = o1.getSteps();
      elmevio.fileformat.types.xml.XPathSteps steps2 = o2.getSteps();
      if (steps1 == null) {
        return steps2 == null;
      }
      return steps2 != null && steps1.eq(steps2);
    }

    private static bool eqLast(elmevio.fileformat.types.xml.XPathField o1, elmevio.fileformat.types.xml.XPathField o2) {
      elmevio.fileformat.types.xml.XPathFieldAccessor last1 = o1.getLast();
      elmevio.fileformat.types.xml.XPathFieldAccessor last2 = o2.getLast();
      if (last1 == null) {
        return last2 == null;
      }
      return last2 != null && last1.eq(last2);
    }

    /// <summary>
    /// Produces text such as {isAllPrefixed=true, steps=..., last=...}, where the nested parts come
    /// from the field types' own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("isAllPrefixed=");
      buffer.append(getIsAllPrefixed());
      buffer.append(", ");
      buffer.append("steps=");
      buffer.append((object) getSteps());
      buffer.append(", ");
      buffer.append("last=");
      buffer.append((object) getLast());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field is XORed in with its own offset over the type constant. The flag picks one of
        // two fixed values, and steps and last add their own hash codes.
        h ^= !isAllPrefixed ? 1193326439 : -1193326440;
        h ^= steps.GetHashCode() + -1595531305;
        h ^= last.GetHashCode() + -605884442;
        // A zero result would look like an empty cache and be recomputed on every call, so zero is
        // replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new XPathField.FieldTraverser(this);
    }

    public static XPathField.Constr constructor() {
      return new XPathField.Constr();
    }

    /// <summary>
    /// next counts the fields begun so far. At most one nested constructor is live at a time, in
    /// its ...ConstrOrNull slot, and its result moves into the matching ...Val field when the
    /// following field starts or done runs.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr isAllPrefixedConstrOrNull;

      private elmevio.fileformat.types.xml.XPathSteps.Constr stepsConstrOrNull;

      private elmevio.fileformat.types.xml.XPathFieldAccessor.Constr lastConstrOrNull;

      private bool isAllPrefixedVal;

      private elmevio.fileformat.types.xml.XPathSteps stepsVal;

      private elmevio.fileformat.types.xml.XPathFieldAccessor lastVal;

      public Constr() {
        next = 0;
        isDone = false;
        isAllPrefixedConstrOrNull = null;
        stepsConstrOrNull = null;
        lastConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XPathField.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run. A nested constructor that yielded null is rejected by create's
      /// checks.
      /// </summary>
      public virtual XPathField dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return XPathField.create(isAllPrefixedVal, stepsVal, lastVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.xml.XPathField.Constr owner;

        private void disposePrevious() {
          // owner.next - 1 is the index of the field most recently begun. For example, after two
          // calls to nextFieldConstr next is 2, so case 1 finishes the steps constructor. Before
          // any field has begun the value is -1 and nothing is finished.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.isAllPrefixedConstrOrNull);
              owner.isAllPrefixedVal = owner.isAllPrefixedConstrOrNull.dispose().asBool();
              // Clearing the slot records that no nested constructor for this field remains in
              // progress.
              owner.isAllPrefixedConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.stepsConstrOrNull);
              owner.stepsVal = owner.stepsConstrOrNull.dispose();
              owner.stepsConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.lastConstrOrNull);
              owner.lastVal = owner.lastConstrOrNull.dispose();
              owner.lastConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields must be requested in the order 0, 1, 2. On the first call next is 0,
        /// disposePrevious does nothing, next becomes 1, and a SimpleConstr for the flag is
        /// returned. A fourth call reaches the default case and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.isAllPrefixedConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.isAllPrefixedConstrOrNull;
              break;
            case 1 :
              owner.stepsConstrOrNull = elmevio.fileformat.types.xml.XPathSteps.constructor();
              result = owner.stepsConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.lastConstrOrNull = elmevio.fileformat.types.xml.XPathFieldAccessor.constructor();
              result = owner.lastConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// None of the three fields is optional, so skipping one ends in an exception.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, which matches FieldTraverser.isDefault returning false.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// All three fields must have been begun. With next at 3, disposePrevious finishes field 2,
        /// the accessor. A second done fails the isDone check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(XPathField.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.xml.XPathField obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          // The flag is a plain bool, so it is wrapped in a traverser. steps and last are
          // SchemaTraversers themselves and are returned directly.
          case 0 :
            result = new XPathField.FieldTraverser.IsAllPrefixedTraverser(this);
            break;
          case 1 :
            result = obj.getSteps();
            break;
          case 2 :
            result = obj.getLast();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(XPathField obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the flag through the owning traverser's object each time it is asked, reporting it
      /// as a simple bool value.
      /// </summary>
      public class IsAllPrefixedTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.xml.XPathField.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getIsAllPrefixed());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IsAllPrefixedTraverser(XPathField.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
