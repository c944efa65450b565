/*
 * Defines an immutable command record with a data source, a report file path, a ufn file path,
 * RSQueryArgs parameters and a language, all required to be non-null. Besides getters,
 * copy-on-write setters, equality and a cached hash, it plugs into the schema runtime in two
 * directions. FieldTraverser exposes the five fields by index for reading, and Constr rebuilds an
 * instance field by field from sub-constructors. Both use the same field order, 0 to 4, as the
 * DesignerCommand struct in MetaSchemaDesigner's schema, so that order must stay in step across
 * all three places.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.designer.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DesignerCommand : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared schema for the Designer types, assigned from MetaSchemaDesigner in the static
    /// constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DesignerCommand";

    static DesignerCommand() {
      SCHEMA = elmevio.designer.types.MetaSchemaDesigner.SCHEMA;
    }

    private const int TYPE_HASH = -2076685888;

    /// <summary>
    /// Lazily computed hash, where zero means uncomputed.
    /// </summary>
    private int hash;

    private readonly string dataSource;

    private readonly string reportFilePath;

    private readonly string ufnFilePath;

    private readonly elmevio.odl.intf.types.query.RSQueryArgs @params;

    private readonly string language;

    /// <summary>
    /// Private so that instances come only from create, the setters or Constr.dispose, each of
    /// which checks the values it introduces for null.
    /// </summary>
    private DesignerCommand(string dataSource, string reportFilePath, string ufnFilePath, elmevio.odl.intf.types.query.RSQueryArgs @params, string language) {
      hash = 0;
      this.dataSource = dataSource;
      this.reportFilePath = reportFilePath;
      this.ufnFilePath = ufnFilePath;
      this.@params = @params;
      this.language = language;
    }

    /// <summary>
    /// Every argument is checked with SchemaException.ensure, so no command with a null field can
    /// be created through this path.
    /// </summary>
    public static elmevio.designer.types.DesignerCommand create(string dataSource, string reportFilePath, string ufnFilePath, elmevio.odl.intf.types.query.RSQueryArgs @params, string language) {
      schema.runtime.err.SchemaException.ensure(dataSource != null);
      schema.runtime.err.SchemaException.ensure(reportFilePath != null);
      schema.runtime.err.SchemaException.ensure(ufnFilePath != null);
      schema.runtime.err.SchemaException.ensure(@params != null);
      schema.runtime.err.SchemaException.ensure(language != null);
      return new DesignerCommand(dataSource, reportFilePath, ufnFilePath, @params, language);
    }

    public virtual string getDataSource() {
      return dataSource;
    }

    public virtual string getReportFilePath() {
      return reportFilePath;
    }

    public virtual string getUfnFilePath() {
      return ufnFilePath;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryArgs getParams() {
      return @params;
    }

    public virtual string getLanguage() {
      return language;
    }

    /// <summary>
    /// Each setter checks only its new value and copies the other four fields from this instance
    /// into a new command.
    /// </summary>
    public virtual elmevio.designer.types.DesignerCommand setDataSource(string dataSource) {
      schema.runtime.err.SchemaException.ensure(dataSource != null);
      return new DesignerCommand(dataSource, reportFilePath, ufnFilePath, @params, language);
    }

    public virtual elmevio.designer.types.DesignerCommand setReportFilePath(string reportFilePath) {
      schema.runtime.err.SchemaException.ensure(reportFilePath != null);
      return new DesignerCommand(dataSource, reportFilePath, ufnFilePath, @params, language);
    }

    public virtual elmevio.designer.types.DesignerCommand setUfnFilePath(string ufnFilePath) {
      schema.runtime.err.SchemaException.ensure(ufnFilePath != null);
      return new DesignerCommand(dataSource, reportFilePath, ufnFilePath, @params, language);
    }

    public virtual elmevio.designer.types.DesignerCommand setParams(elmevio.odl.intf.types.query.RSQueryArgs @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new DesignerCommand(dataSource, reportFilePath, ufnFilePath, @params, language);
    }

    public virtual elmevio.designer.types.DesignerCommand setLanguage(string language) {
      schema.runtime.err.SchemaException.ensure(language != null);
      return new DesignerCommand(dataSource, reportFilePath, ufnFilePath, @params, language);
    }

    public override bool Equals(object obj) {
      return obj is DesignerCommand && eq((DesignerCommand) obj);
    }

    public virtual bool eq(DesignerCommand obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in declaration order, and evaluation stops at the first mismatch. The
      // parameters use RSQueryArgs.eq and the strings use the vjsharp runtime's string equality.
      return eqDataSource(this, obj) && eqReportFilePath(this, obj) && eqUfnFilePath(this, obj) && eqParams(this, obj) && eqLanguage(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal and one null as unequal, the same pattern every field comparer here
    /// follows.
    /// </summary>
    private static bool eqDataSource(elmevio.designer.types.DesignerCommand o1, elmevio.designer.types.DesignerCommand o2) {
      string dataSource1 = o1.getDataSource();
      string dataSource2 = o2.getDataSource();
      if (dataSource1 == null) {
        return dataSource2 == null;
      }
      return dataSource2 != null && com.ms.vjsharp.lang.StringImpl.equals(dataSource1, (object) dataSource2);
    }

    private static bool eqReportFilePath(elmevio.designer.types.DesignerCommand o1, elmevio.designer.types.DesignerCommand o2) {
      string reportFilePath1 = o1.getReportFilePath();
      string reportFilePath2 = o2.getReportFilePath();
      if (reportFilePath1 == null) {
        return reportFilePath2 == null;
      }
      return reportFilePath2 != null && com.ms.vjsharp.lang.StringImpl.equals(reportFilePath1, (object) reportFilePath2);
    }

    private static bool eqUfnFilePath(elmevio.designer.types.DesignerCommand o1, elmevio.designer.types.DesignerCommand o2) {
      string ufnFilePath1 = o1.getUfnFilePath();
      string ufnFilePath2 = o2.getUfnFilePath();
      if (ufnFilePath1 == null) {
        return ufnFilePath2 == null;
      }
      return ufnFilePath2 != null && com.ms.vjsharp.lang.StringImpl.equals(ufnFilePath1, (object) ufnFilePath2);
    }

    private static bool eqParams(elmevio.designer.types.DesignerCommand o1, elmevio.designer.types.DesignerCommand o2) {
      elmevio.odl.intf.types.query.RSQueryArgs params1 = o1.getParams();
      elmevio.odl.intf.types.query.RSQueryArgs params2 = o2.getParams();
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    private static bool eqLanguage(elmevio.designer.types.DesignerCommand o1, elmevio.designer.types.DesignerCommand o2) {
      string language1 = o1.getLanguage();
      string language2 = o2.getLanguage();
      if (language1 == null) {
        return language2 == null;
      }
      return language2 != null && com.ms.vjsharp.lang.StringImpl.equals(language1, (object) language2);
    }

    /// <summary>
    /// The output looks like {dataSource=a, reportFilePath=b, ufnFilePath=c, params=...,
    /// language=d}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("dataSource=");
      buffer.append(getDataSource());
      buffer.append(", ");
      buffer.append("reportFilePath=");
      buffer.append(getReportFilePath());
      buffer.append(", ");
      buffer.append("ufnFilePath=");
      buffer.append(getUfnFilePath());
      buffer.append(", ");
      buffer.append("params=");
      buffer.append((object) getParams());
      buffer.append(", ");
      buffer.append("language=");
      buffer.append(getLanguage());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Each field hash gets its own offset before the XOR, so equal values in two string fields
      // do not cancel out. A zero result is stored as TYPE_HASH instead.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(dataSource) + -821985867;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(reportFilePath) + 119991909;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ufnFilePath) + -785607794;
        h ^= @params.GetHashCode() + 1975075542;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(language) + 1181993128;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this value as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new DesignerCommand.FieldTraverser(this);
    }

    /// <summary>
    /// Entry point for building a DesignerCommand step by step. The sequence is asUntyped, then
    /// nextFieldConstr once per field in order, then done on the FieldConstr, and finally dispose
    /// on this Constr.
    /// </summary>
    public static DesignerCommand.Constr constructor() {
      return new DesignerCommand.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to start. next - 1 is the field whose sub-constructor may still be
      /// open.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done once all five fields are finalised; dispose requires it to be
      /// true.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Holds the open sub-constructor for a field between nextFieldConstr and the following
      /// disposePrevious. It is reset to null once its value has been taken.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr dataSourceConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr reportFilePathConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr ufnFilePathConstrOrNull;

      private elmevio.odl.intf.types.query.RSQueryArgs.Constr paramsConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr languageConstrOrNull;

      /// <summary>
      /// Finished field values, filled one at a time by disposePrevious and passed to create by
      /// dispose.
      /// </summary>
      private string dataSourceVal;

      private string reportFilePathVal;

      private string ufnFilePathVal;

      private elmevio.odl.intf.types.query.RSQueryArgs paramsVal;

      private string languageVal;

      public Constr() {
        next = 0;
        isDone = false;
        dataSourceConstrOrNull = null;
        reportFilePathConstrOrNull = null;
        ufnFilePathConstrOrNull = null;
        paramsConstrOrNull = null;
        languageConstrOrNull = null;
      }

      /// <summary>
      /// Each call makes a new FieldConstr, but all of them read and write this Constr's state, so
      /// they share one field position.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DesignerCommand.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run. create then rechecks that every collected value is non-null.
      /// </summary>
      public virtual DesignerCommand dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return DesignerCommand.create(dataSourceVal, reportFilePathVal, ufnFilePathVal, paramsVal, languageVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.designer.types.DesignerCommand.Constr owner;

        /// <summary>
        /// Finalises the field started by the previous nextFieldConstr call. With next = 0 nothing
        /// has started yet and case -1 does nothing; with next = 3, case 2 takes the ufn file path
        /// string out of its SimpleConstr. The params case keeps the RSQueryArgs that its
        /// constructor returns, without any string conversion.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.dataSourceConstrOrNull);
              owner.dataSourceVal = owner.dataSourceConstrOrNull.dispose().asString();
              owner.dataSourceConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.reportFilePathConstrOrNull);
              owner.reportFilePathVal = owner.reportFilePathConstrOrNull.dispose().asString();
              owner.reportFilePathConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.ufnFilePathConstrOrNull);
              owner.ufnFilePathVal = owner.ufnFilePathConstrOrNull.dispose().asString();
              owner.ufnFilePathConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.paramsConstrOrNull);
              owner.paramsVal = owner.paramsConstrOrNull.dispose();
              owner.paramsConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.languageConstrOrNull);
              owner.languageVal = owner.languageConstrOrNull.dispose().asString();
              owner.languageConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening the next, then advances next. For example, the
        /// fourth call (field 3) receives an RSQueryArgs constructor viewed as untyped, while the
        /// other calls receive SimpleConstr instances whose results are later read as strings. A
        /// sixth call reaches field 5 and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.dataSourceConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.dataSourceConstrOrNull;
              break;
            case 1 :
              owner.reportFilePathConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.reportFilePathConstrOrNull;
              break;
            case 2 :
              owner.ufnFilePathConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.ufnFilePathConstrOrNull;
              break;
            case 3 :
              owner.paramsConstrOrNull = elmevio.odl.intf.types.query.RSQueryArgs.constructor();
              result = owner.paramsConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.languageConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.languageConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field of DesignerCommand is optional, so after closing the previous field and
        /// advancing, this always ends in an error.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default either, so this call is rejected outright.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires exactly five nextFieldConstr calls and no earlier done. The last field,
        /// language, is closed here because no further nextFieldConstr call would close it.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(DesignerCommand.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the schema runtime: tryGetField returns a traverser for one field by index,
    /// using the same 0 to 4 order as Constr.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.designer.types.DesignerCommand obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new DesignerCommand.FieldTraverser.DataSourceTraverser(this);
            break;
          case 1 :
            result = new DesignerCommand.FieldTraverser.ReportFilePathTraverser(this);
            break;
          case 2 :
            result = new DesignerCommand.FieldTraverser.UfnFilePathTraverser(this);
            break;
          case 3 :
            // RSQueryArgs is returned directly because it is itself a SchemaTraverser. The string
            // fields get small wrapper traversers instead.
            result = obj.getParams();
            break;
          case 4 :
            result = new DesignerCommand.FieldTraverser.LanguageTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Every field is required and none has a default, so no index reports as default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(DesignerCommand obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Each string wrapper reports itself as simple and, when asked, wraps the field's current
      /// value in a string SimpleVal. It reads through its owner on each call rather than holding
      /// its own copy of the value.
      /// </summary>
      public class DataSourceTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.designer.types.DesignerCommand.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getDataSource());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public DataSourceTraverser(DesignerCommand.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same pattern as DataSourceTraverser, applied to the report file path.
      /// </summary>
      public class ReportFilePathTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.designer.types.DesignerCommand.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getReportFilePath());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ReportFilePathTraverser(DesignerCommand.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class UfnFilePathTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.designer.types.DesignerCommand.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getUfnFilePath());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UfnFilePathTraverser(DesignerCommand.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class LanguageTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.designer.types.DesignerCommand.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getLanguage());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public LanguageTraverser(DesignerCommand.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
