/*
 * Models one directory as an immutable record with four required fields: a string id, a list of
 * RRepDataNode reports, a list of child RRepDirectory values and a string label. Children make the
 * structure recursive. The setters copy the record with one field replaced, equality compares all
 * four fields, and the hash is computed lazily and cached. Constr with FieldConstr builds a record
 * field by field in the fixed order id, reports, subDirs, label, and each nextFieldConstr call
 * finalizes the field handed out before it. FieldTraverser exposes the same four fields under the
 * same indices 0 to 3.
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
  public class RRepDirectory : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RRepDirectory";

    static RRepDirectory() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1186115646;

    /// <summary>
    /// Lazily filled hash cache, where 0 means "not computed yet"; unlike the data fields it is not
    /// readonly, because GetHashCode writes it later.
    /// </summary>
    private int hash;

    private readonly string id;

    private readonly elmevio.fileformat.types.repository.RRepDataNodes reports;

    private readonly elmevio.fileformat.types.repository.RRepDirectories subDirs;

    private readonly string label;

    private RRepDirectory(string id, elmevio.fileformat.types.repository.RRepDataNodes reports, elmevio.fileformat.types.repository.RRepDirectories subDirs, string label) {
      hash = 0;
      this.id = id;
      this.reports = reports;
      this.subDirs = subDirs;
      this.label = label;
    }

    /// <summary>
    /// The public way to make a record, since the constructor is private; each of the four values
    /// is checked against null before the instance is built.
    /// </summary>
    public static elmevio.fileformat.types.repository.RRepDirectory create(string id, elmevio.fileformat.types.repository.RRepDataNodes reports, elmevio.fileformat.types.repository.RRepDirectories subDirs, string label) {
      schema.runtime.err.SchemaException.ensure(id != null);
      schema.runtime.err.SchemaException.ensure(reports != null);
      schema.runtime.err.SchemaException.ensure(subDirs != null);
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RRepDirectory(id, reports, subDirs, label);
    }

    public virtual string getId() {
      return id;
    }

    public virtual elmevio.fileformat.types.repository.RRepDataNodes getReports() {
      return reports;
    }

    public virtual elmevio.fileformat.types.repository.RRepDirectories getSubDirs() {
      return subDirs;
    }

    public virtual string getLabel() {
      return label;
    }

    /// <summary>
    /// Each setter checks its argument and returns a new record with only that field replaced; the
    /// copy starts with hash 0, so its hash is computed again on demand.
    /// </summary>
    public virtual elmevio.fileformat.types.repository.RRepDirectory setId(string id) {
      schema.runtime.err.SchemaException.ensure(id != null);
      return new RRepDirectory(id, reports, subDirs, label);
    }

    public virtual elmevio.fileformat.types.repository.RRepDirectory setReports(elmevio.fileformat.types.repository.RRepDataNodes reports) {
      schema.runtime.err.SchemaException.ensure(reports != null);
      return new RRepDirectory(id, reports, subDirs, label);
    }

    public virtual elmevio.fileformat.types.repository.RRepDirectory setSubDirs(elmevio.fileformat.types.repository.RRepDirectories subDirs) {
      schema.runtime.err.SchemaException.ensure(subDirs != null);
      return new RRepDirectory(id, reports, subDirs, label);
    }

    public virtual elmevio.fileformat.types.repository.RRepDirectory setLabel(string label) {
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RRepDirectory(id, reports, subDirs, label);
    }

    public override bool Equals(object obj) {
      return obj is RRepDirectory && eq((RRepDirectory) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise the fields are compared in
    /// order id, reports, subDirs, label, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(RRepDirectory obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqId(this, obj) && eqReports(this, obj) && eqSubDirs(this, obj) && eqLabel(this, obj);
    }

    /// <summary>
    /// Two null ids count as equal and one null counts as unequal; when both are present, their
    /// string contents are compared.
    /// </summary>
    private static bool eqId(elmevio.fileformat.types.repository.RRepDirectory o1, elmevio.fileformat.types.repository.RRepDirectory o2) {
      string id1 = o1.getId();
      string id2 = o2.getId();
      if (id1 == null) {
        return id2 == null;
      }
      return id2 != null && com.ms.vjsharp.lang.StringImpl.equals(id1, (object) id2);
    }

    /// <summary>
    /// Delegates to RRepDataNodes.eq once both lists are known to be non-null.
    /// </summary>
    private static bool eqReports(elmevio.fileformat.types.repository.RRepDirectory o1, elmevio.fileformat.types.repository.RRepDirectory o2) {
      elmevio.fileformat.types.repository.RRepDataNodes reports1 = o1.getReports();
      elmevio.fileformat.types.repository.RRepDataNodes reports2 = o2.getReports();
      if (reports1 == null) {
        return reports2 == null;
      }
      return reports2 != null && reports1.eq(reports2);
    }

    /// <summary>
    /// The child lists are compared with RRepDirectories.eq, which in turn compares the nested
    /// directories.
    /// </summary>
    private static bool eqSubDirs(elmevio.fileformat.types.repository.RRepDirectory o1, elmevio.fileformat.types.repository.RRepDirectory o2) {
      elmevio.fileformat.types.repository.RRepDirectories subDirs1 = o1.getSubDirs();
      elmevio.fileformat.types.repository.RRepDirectories subDirs2 = o2.getSubDirs();
      if (subDirs1 == null) {
        return subDirs2 == null;
      }
      return subDirs2 != null && subDirs1.eq(subDirs2);
    }

    private static bool eqLabel(elmevio.fileformat.types.repository.RRepDirectory o1, elmevio.fileformat.types.repository.RRepDirectory o2) {
      string label1 = o1.getLabel();
      string label2 = o2.getLabel();
      if (label1 == null) {
        return label2 == null;
      }
      return label2 != null && com.ms.vjsharp.lang.StringImpl.equals(label1, (object) label2);
    }

    /// <summary>
    /// Renders a form like {id=a, reports=[...], subDirs=[...], label=b}, with the nested lists
    /// printing their own elements.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("id=");
      buffer.append(getId());
      buffer.append(", ");
      buffer.append("reports=");
      buffer.append((object) getReports());
      buffer.append(", ");
      buffer.append("subDirs=");
      buffer.append((object) getSubDirs());
      buffer.append(", ");
      buffer.append("label=");
      buffer.append(getLabel());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH, then XORs in each field's hash plus a fixed per-field offset; the
    /// additions wrap on overflow in C#'s default unchecked context. If the XOR chain ends at 0,
    /// TYPE_HASH is stored instead, so the cache never holds its "not computed" marker and the work
    /// runs once per instance. It uses the same four fields as eq, so equal records hash alike.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469;
        h ^= reports.GetHashCode() + -1309068689;
        h ^= subDirs.GetHashCode() + 22282390;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(label) + -1602565212;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RRepDirectory.FieldTraverser(this);
    }

    public static RRepDirectory.Constr constructor() {
      return new RRepDirectory.Constr();
    }

    /// <summary>
    /// next is the index of the next field to hand out (0 to 4). Each ...ConstrOrNull slot holds
    /// the builder for a field still in progress, and each ...Val slot holds that field's finished
    /// value.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr idConstrOrNull;

      private elmevio.fileformat.types.repository.RRepDataNodes.Constr reportsConstrOrNull;

      private elmevio.fileformat.types.repository.RRepDirectories.Constr subDirsConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr labelConstrOrNull;

      private string idVal;

      private elmevio.fileformat.types.repository.RRepDataNodes reportsVal;

      private elmevio.fileformat.types.repository.RRepDirectories subDirsVal;

      private string labelVal;

      public Constr() {
        next = 0;
        isDone = false;
        idConstrOrNull = null;
        reportsConstrOrNull = null;
        subDirsConstrOrNull = null;
        labelConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RRepDirectory.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. create checks the four values again, so a field that never produced
      /// a value fails here.
      /// </summary>
      public virtual RRepDirectory dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RRepDirectory.create(idVal, reportsVal, subDirsVal, labelVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.repository.RRepDirectory.Constr owner;

        /// <summary>
        /// Switches on next - 1, the field handed out most recently, and -1 means none has been
        /// handed out yet. For example, after the second nextFieldConstr call next is 2, so case 1
        /// disposes the reports builder into reportsVal. The builder slot is then set to null.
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
              schema.runtime.err.SchemaException.errN(owner.reportsConstrOrNull);
              owner.reportsVal = owner.reportsConstrOrNull.dispose();
              owner.reportsConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.subDirsConstrOrNull);
              owner.subDirsVal = owner.subDirsConstrOrNull.dispose();
              owner.subDirsConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.labelConstrOrNull);
              owner.labelVal = owner.labelConstrOrNull.dispose().asString();
              owner.labelConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finalizes the previous field, then takes the current value of next, increments it, and
        /// returns a builder for that field. Id and label get SimpleConstr builders whose values
        /// are later read as strings; reports and subDirs get the list builders, so subDirs
        /// recurses into RRepDirectory.Constr. A fifth request falls to the default case and
        /// throws.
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
              owner.reportsConstrOrNull = elmevio.fileformat.types.repository.RRepDataNodes.constructor();
              result = owner.reportsConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.subDirsConstrOrNull = elmevio.fileformat.types.repository.RRepDirectories.constructor();
              result = owner.subDirsConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.labelConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.labelConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Finalizes the previous field and moves past the next one, but then throws, so no field
        /// of this record can be skipped.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Default-valued fields are not supported either: this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that all four fields were handed out (next == 4) and that done has not run
        /// already; it then finalizes label, the last pending field, and allows dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RRepDirectory.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Maps a field index to a traverser. The two lists are SchemaTraversers themselves and are
    /// returned directly, while id and label are wrapped so that they appear as simple string
    /// values.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.repository.RRepDirectory obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RRepDirectory.FieldTraverser.IdTraverser(this);
            break;
          case 1 :
            result = obj.getReports();
            break;
          case 2 :
            result = obj.getSubDirs();
            break;
          case 3 :
            result = new RRepDirectory.FieldTraverser.LabelTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RRepDirectory obj) {
        this.obj = obj;
      }

      public class IdTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.repository.RRepDirectory.FieldTraverser owner;

        /// <summary>
        /// Reads the id through owner.obj each time it is called, rather than keeping a copy.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getId());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IdTraverser(RRepDirectory.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class LabelTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.repository.RRepDirectory.FieldTraverser owner;

        /// <summary>
        /// Presents the label as a schema string value, read from the traversed record on each
        /// call.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getLabel());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public LabelTraverser(RRepDirectory.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
