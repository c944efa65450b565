/*
 * Holds an immutable record of a string id, a ReposedReport and a string label, with a three-step
 * builder and a struct traverser for the schema runtime. Values come from create or from Constr.
 * Constr hands out sub-constructors in the order id, report, label, and builds only after done has
 * checked that all three were handed out. The set methods each return a new instance with one
 * field replaced. FieldTraverser wraps the two strings in IdTraverser and LabelTraverser, and
 * returns the report directly. Equality compares the three fields in order, and the hash code is
 * computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.repository {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RRepDataNode : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RRepDataNode";

    static RRepDataNode() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -712180521;

    /// <summary>
    /// Cache for GetHashCode, where 0 means not yet computed. GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly string id;

    private readonly elmevio.fileformat.types.repository.ReposedReport report;

    private readonly string label;

    /// <summary>
    /// Does no checks. create, the setters and Constr.dispose (through create) check for null
    /// before reaching it.
    /// </summary>
    private RRepDataNode(string id, elmevio.fileformat.types.repository.ReposedReport report, string label) {
      hash = 0;
      this.id = id;
      this.report = report;
      this.label = label;
    }

    /// <summary>
    /// All three fields must be non-null, and each is checked with SchemaException.ensure before
    /// construction.
    /// </summary>
    public static elmevio.fileformat.types.repository.RRepDataNode create(string id, elmevio.fileformat.types.repository.ReposedReport report, string label) {
      schema.runtime.err.SchemaException.ensure(id != null);
      schema.runtime.err.SchemaException.ensure(report != null);
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RRepDataNode(id, report, label);
    }

    public virtual string getId() {
      return id;
    }

    public virtual elmevio.fileformat.types.repository.ReposedReport getReport() {
      return report;
    }

    public virtual string getLabel() {
      return label;
    }

    /// <summary>
    /// Returns a new instance with the new id and the current report and label. This instance and
    /// its cached hash are unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.repository.RRepDataNode setId(string id) {
      schema.runtime.err.SchemaException.ensure(id != null);
      return new RRepDataNode(id, report, label);
    }

    /// <summary>
    /// Returns a new instance with only the report replaced.
    /// </summary>
    public virtual elmevio.fileformat.types.repository.RRepDataNode setReport(elmevio.fileformat.types.repository.ReposedReport report) {
      schema.runtime.err.SchemaException.ensure(report != null);
      return new RRepDataNode(id, report, label);
    }

    /// <summary>
    /// Returns a new instance with only the label replaced.
    /// </summary>
    public virtual elmevio.fileformat.types.repository.RRepDataNode setLabel(string label) {
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RRepDataNode(id, report, label);
    }

    public override bool Equals(object obj) {
      return obj is RRepDataNode && eq((RRepDataNode) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares id, report and
    /// label in that order and stops at the first mismatch.
    /// </summary>
    public virtual bool eq(RRepDataNode obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqId(this, obj) && eqReport(this, obj) && eqLabel(this, obj);
    }

    private static bool eqId(elmevio.fileformat.types.repository.RRepDataNode o1, elmevio.fileformat.types.repository.RRepDataNode o2) {
      string id1 = o1.getId();
      string id2 = o2.getId();
      // Two null ids count as equal, though create does not admit a null id.
      if (id1 == null) {
        return id2 == null;
      }
      // Ids are compared by string content, not by reference.
      return id2 != null && com.ms.vjsharp.lang.StringImpl.equals(id1, (object) id2);
    }

    private static bool eqReport(elmevio.fileformat.types.repository.RRepDataNode o1, elmevio.fileformat.types.repository.RRepDataNode o2) {
      elmevio.fileformat.types.repository.ReposedReport report1 = o1.getReport();
      elmevio.fileformat.types.repository.ReposedReport report2 = o2.getReport();
      if (report1 == null) {
        return report2 == null;
      }
      // Report equality is whatever ReposedReport.eq decides.
      return report2 != null && report1.eq(report2);
    }

    private static bool eqLabel(elmevio.fileformat.types.repository.RRepDataNode o1, elmevio.fileformat.types.repository.RRepDataNode o2) {
      string label1 = o1.getLabel();
      string label2 = o2.getLabel();
      if (label1 == null) {
        return label2 == null;
      }
      // Labels, like ids, are compared by content.
      return label2 != null && com.ms.vjsharp.lang.StringImpl.equals(label1, (object) label2);
    }

    /// <summary>
    /// Renders as {id=..., report=..., label=...}. For example, id "7", a report whose ToString
    /// gives R, and label "x" yield {id=7, report=R, label=x}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("id=");
      buffer.append(getId());
      buffer.append(", ");
      buffer.append("report=");
      buffer.append((object) getReport());
      buffer.append(", ");
      buffer.append("label=");
      buffer.append(getLabel());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Only while the cache is 0: starts from TYPE_HASH and XORs in, in turn, the hashes of id,
      // report and label, each plus its own fixed offset.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469;
        h ^= report.GetHashCode() + 2035981956;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(label) + -1602565212;
        // A mixed result of 0 is replaced by TYPE_HASH, keeping 0 as the not-computed marker so
        // the hash is built once.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Marks this value as a struct, read through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RRepDataNode.FieldTraverser(this);
    }

    public static RRepDataNode.Constr constructor() {
      return new RRepDataNode.Constr();
    }

    /// <summary>
    /// Builder used in this order: asUntyped(), then nextFieldConstr() three times (id, report,
    /// label), filling each returned constructor before the next call, then done(), then dispose().
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to hand out, from 0 to 3. next - 1 is the field still open.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Set only while the id's SimpleConstr is open. It is set back to null once the id string
      /// has been read from it.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr idConstrOrNull;

      private elmevio.fileformat.types.repository.ReposedReport.Constr reportConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr labelConstrOrNull;

      /// <summary>
      /// Collected field values. They are filled one by one as each field is finished, and read
      /// only by dispose.
      /// </summary>
      private string idVal;

      private elmevio.fileformat.types.repository.ReposedReport reportVal;

      private string labelVal;

      public Constr() {
        next = 0;
        isDone = false;
        idConstrOrNull = null;
        reportConstrOrNull = null;
        labelConstrOrNull = null;
      }

      /// <summary>
      /// All wrappers share this Constr, so they advance one common cursor.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RRepDataNode.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Builds only after done(). create then checks that all three collected values are non-null.
      /// </summary>
      public virtual RRepDataNode dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RRepDataNode.create(idVal, reportVal, labelVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.repository.RRepDataNode.Constr owner;

        /// <summary>
        /// Collects the field handed out last, chosen by next - 1. Case -1 does nothing. Cases 0
        /// and 2 finish a SimpleConstr and read it as a string into idVal or labelVal. Case 1
        /// finishes the ReposedReport constructor. Each open sub-constructor goes through errN
        /// first.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.idConstrOrNull);
              owner.idVal = owner.idConstrOrNull.dispose().asString();
              owner.idConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.reportConstrOrNull);
              owner.reportVal = owner.reportConstrOrNull.dispose();
              owner.reportConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.labelConstrOrNull);
              owner.labelVal = owner.labelConstrOrNull.dispose().asString();
              owner.labelConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, then returns a constructor for the next one. Trace: calls
        /// with next 0, 1 and 2 return a SimpleConstr for id, a ReposedReport constructor and a
        /// SimpleConstr for label, collecting id and report along the way. A fourth call collects
        /// the label and then throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.idConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.idConstrOrNull;
              break;
            case 1 :
              owner.reportConstrOrNull = elmevio.fileformat.types.repository.ReposedReport.constructor();
              result = owner.reportConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.labelConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.labelConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field is optional, so this always throws after collecting the previous field and
        /// advancing the cursor.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Refuses a second call and requires all three fields handed out (next == 3). It collects
        /// the still-open label, then marks the owner done so dispose can build.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RRepDataNode.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.repository.RRepDataNode obj;

      /// <summary>
      /// The id and the label are strings, so each is wrapped in a small traverser. The report is
      /// returned directly, because ReposedReport is assignable to SchemaTraverser. Other indexes
      /// throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RRepDataNode.FieldTraverser.IdTraverser(this);
            break;
          case 1 :
            result = obj.getReport();
            break;
          case 2 :
            result = new RRepDataNode.FieldTraverser.LabelTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field carries a default value, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RRepDataNode obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the node's id as a simple string value. The id is read from the node on each
      /// call.
      /// </summary>
      public class IdTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.repository.RRepDataNode.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getId());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IdTraverser(RRepDataNode.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Presents the node's label as a simple string value, in the same way IdTraverser does for
      /// the id.
      /// </summary>
      public class LabelTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.repository.RRepDataNode.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getLabel());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public LabelTraverser(RRepDataNode.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
