/*
 * Wraps one required label string in an immutable value that follows the same pattern as the other
 * types here. create and setLabel reject null, and setLabel returns a new object rather than
 * changing this one. The nested Constr collects the label through a single SimpleConstr handed out
 * by its FieldConstr view, and dispose builds the object only after done. FieldTraverser exposes
 * the label as field 0, wrapped as a simple string value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSAnchorData : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSAnchorData";

    static RSAnchorData() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Fixed seed for GetHashCode, and the stored value whenever the mixed hash would be zero.
    /// </summary>
    private const int TYPE_HASH = -427324128;

    private int hash;

    private readonly string label;

    private RSAnchorData(string label) {
      hash = 0;
      this.label = label;
    }

    /// <summary>
    /// A null label fails ensure here, so every instance holds a non-null label.
    /// </summary>
    public static elmevio.fileformat.types.document.RSAnchorData create(string label) {
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RSAnchorData(label);
    }

    public virtual string getLabel() {
      return label;
    }

    /// <summary>
    /// Since label is the only field, the result has nothing in common with this object except its
    /// type.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSAnchorData setLabel(string label) {
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RSAnchorData(label);
    }

    public override bool Equals(object obj) {
      return obj is RSAnchorData && eq((RSAnchorData) obj);
    }

    public virtual bool eq(RSAnchorData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLabel(this, obj);
    }

    private static bool eqLabel(elmevio.fileformat.types.document.RSAnchorData o1, elmevio.fileformat.types.document.RSAnchorData o2) {
      string label1 = o1.getLabel();
      string label2 = o2.getLabel();
      if (label1 == null) {
        return label2 == null;
      }
      // Labels are equal when their contents match, so two separately built objects with the same
      // text compare equal.
      return label2 != null && com.ms.vjsharp.lang.StringImpl.equals(label1, (object) label2);
    }

    /// <summary>
    /// Gives text such as {label=Top}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("label=");
      buffer.append(getLabel());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Cached after the first call. The seed is XORed with the label's hash plus a fixed offset; a
    /// result of zero is replaced by the seed so the cache check on zero still works.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(label) + -1602565212;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSAnchorData.FieldTraverser(this);
    }

    public static RSAnchorData.Constr constructor() {
      return new RSAnchorData.Constr();
    }

    /// <summary>
    /// Builder for the single label field; next moves from 0 to 1 when the label's sub-constructor
    /// is handed out.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr labelConstrOrNull;

      private string labelVal;

      public Constr() {
        next = 0;
        isDone = false;
        labelConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSAnchorData.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run; create then rejects a null labelVal.
      /// </summary>
      public virtual RSAnchorData dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSAnchorData.create(labelVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSAnchorData.Constr owner;

        /// <summary>
        /// With next at 0 nothing is open yet (case -1); with next at 1 the label SimpleConstr is
        /// finished into labelVal and released.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.labelConstrOrNull);
              owner.labelVal = owner.labelConstrOrNull.dispose().asString();
              owner.labelConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Only one call can succeed: the first returns the label's SimpleConstr and moves next to
        /// 1, and a second call finishes that constructor, moves next to 2 and throws from the
        /// default case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.labelConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.labelConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// The label cannot be skipped; this always ends by throwing.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires exactly one nextFieldConstr call beforehand and rejects a second done through
        /// the isDone check that runs first.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSAnchorData.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSAnchorData obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            // A fresh wrapper is made on each call; it reads the label from the owner's object
            // when asked.
            result = new RSAnchorData.FieldTraverser.LabelTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSAnchorData obj) {
        this.obj = obj;
      }

      public class LabelTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSAnchorData.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getLabel());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public LabelTraverser(RSAnchorData.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
