/*
 * Holds ten boolean toolbar settings as one immutable struct value and links it to the schema
 * runtime. Values come from create, or from a setter that copies all ten fields into a new
 * instance with one changed; nothing is changed in place. The runtime reads the struct through
 * FieldTraverser, which maps field indices 0 to 9, in constructor parameter order, to small
 * traversers that each wrap one flag as a simple bool. It builds one through Constr and
 * FieldConstr, which must receive all ten fields in that same order, then done, then dispose. The
 * hash is computed on first request and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ToolbarFlags : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ToolbarFlags";

    static ToolbarFlags() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    /// <summary>
    /// Starting value of the hash, and the value used when the mixed result comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 607108076;

    /// <summary>
    /// Cache for GetHashCode. A value of 0 means not yet computed, which is why GetHashCode never
    /// stores 0. The field is not readonly because it is filled on first use.
    /// </summary>
    private int hash;

    private readonly bool repository;

    private readonly bool standard;

    private readonly bool format;

    private readonly bool border;

    private readonly bool expr;

    private readonly bool view;

    private readonly bool oddl;

    private readonly bool advancedFormat;

    private readonly bool page;

    private readonly bool dataToolbar;

    /// <summary>
    /// The parameter order here is the field order used throughout: repository is field 0 and
    /// dataToolbar is field 9, matching the indices in nextFieldConstr, disposePrevious and
    /// tryGetField.
    /// </summary>
    private ToolbarFlags(bool repository, bool standard, bool format, bool border, bool expr, bool view, bool oddl, bool advancedFormat, bool page, bool dataToolbar) {
      hash = 0;
      this.repository = repository;
      this.standard = standard;
      this.format = format;
      this.border = border;
      this.expr = expr;
      this.view = view;
      this.oddl = oddl;
      this.advancedFormat = advancedFormat;
      this.page = page;
      this.dataToolbar = dataToolbar;
    }

    /// <summary>
    /// Any combination of the ten flags is accepted; every ensure here is passed true, so create
    /// rejects nothing.
    /// </summary>
    public static elmevio.fileformat.types.config.ToolbarFlags create(bool repository, bool standard, bool format, bool border, bool expr, bool view, bool oddl, bool advancedFormat, bool page, bool dataToolbar) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
    }

    public virtual bool getRepository() {
      return repository;
    }

    public virtual bool getStandard() {
      return standard;
    }

    public virtual bool getFormat() {
      return format;
    }

    public virtual bool getBorder() {
      return border;
    }

    public virtual bool getExpr() {
      return expr;
    }

    public virtual bool getView() {
      return view;
    }

    public virtual bool getOddl() {
      return oddl;
    }

    public virtual bool getAdvancedFormat() {
      return advancedFormat;
    }

    public virtual bool getPage() {
      return page;
    }

    public virtual bool getDataToolbar() {
      return dataToolbar;
    }

    /// <summary>
    /// Each setter returns a new ToolbarFlags with only the named flag replaced. The parameter
    /// shadows the field of the same name, so the other nine flags come from this instance. The
    /// copy starts with hash 0 and computes its own hash.
    /// </summary>
    public virtual elmevio.fileformat.types.config.ToolbarFlags setRepository(bool repository) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
    }

    public virtual elmevio.fileformat.types.config.ToolbarFlags setStandard(bool standard) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
    }

    public virtual elmevio.fileformat.types.config.ToolbarFlags setFormat(bool format) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
    }

    public virtual elmevio.fileformat.types.config.ToolbarFlags setBorder(bool border) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
    }

    public virtual elmevio.fileformat.types.config.ToolbarFlags setExpr(bool expr) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
    }

    public virtual elmevio.fileformat.types.config.ToolbarFlags setView(bool view) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
    }

    public virtual elmevio.fileformat.types.config.ToolbarFlags setOddl(bool oddl) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
    }

    public virtual elmevio.fileformat.types.config.ToolbarFlags setAdvancedFormat(bool advancedFormat) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
    }

    public virtual elmevio.fileformat.types.config.ToolbarFlags setPage(bool page) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
    }

    public virtual elmevio.fileformat.types.config.ToolbarFlags setDataToolbar(bool dataToolbar) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
    }

    public override bool Equals(object obj) {
      return obj is ToolbarFlags && eq((ToolbarFlags) obj);
    }

    public virtual bool eq(ToolbarFlags obj) {
      if (obj == null) {
        return false;
      }
      // If both references point to the same object, it returns true without comparing the ten
      // fields.
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares the flags in field order and stops at the first difference, since &&
      // short-circuits. Two instances built separately from the same ten values are equal.
      return eqRepository(this, obj) && eqStandard(this, obj) && eqFormat(this, obj) && eqBorder(this, obj) && eqExpr(this, obj) && eqView(this, obj) && eqOddl(this, obj) && eqAdvancedFormat(this, obj) && eqPage(this, obj) && eqDataToolbar(this, obj);
    }

    private static bool eqRepository(elmevio.fileformat.types.config.ToolbarFlags o1, elmevio.fileformat.types.config.ToolbarFlags o2) {
      return o1.getRepository() == o2.getRepository();
    }

    private static bool eqStandard(elmevio.fileformat.types.config.ToolbarFlags o1, elmevio.fileformat.types.config.ToolbarFlags o2) {
      return o1.getStandard() == o2.getStandard();
    }

    private static bool eqFormat(elmevio.fileformat.types.config.ToolbarFlags o1, elmevio.fileformat.types.config.ToolbarFlags o2) {
      return o1.getFormat() == o2.getFormat();
    }

    private static bool eqBorder(elmevio.fileformat.types.config.ToolbarFlags o1, elmevio.fileformat.types.config.ToolbarFlags o2) {
      return o1.getBorder() == o2.getBorder();
    }

    private static bool eqExpr(elmevio.fileformat.types.config.ToolbarFlags o1, elmevio.fileformat.types.config.ToolbarFlags o2) {
      return o1.getExpr() == o2.getExpr();
    }

    private static bool eqView(elmevio.fileformat.types.config.ToolbarFlags o1, elmevio.fileformat.types.config.ToolbarFlags o2) {
      return o1.getView() == o2.getView();
    }

    private static bool eqOddl(elmevio.fileformat.types.config.ToolbarFlags o1, elmevio.fileformat.types.config.ToolbarFlags o2) {
      return o1.getOddl() == o2.getOddl();
    }

    private static bool eqAdvancedFormat(elmevio.fileformat.types.config.ToolbarFlags o1, elmevio.fileformat.types.config.ToolbarFlags o2) {
      return o1.getAdvancedFormat() == o2.getAdvancedFormat();
    }

    private static bool eqPage(elmevio.fileformat.types.config.ToolbarFlags o1, elmevio.fileformat.types.config.ToolbarFlags o2) {
      return o1.getPage() == o2.getPage();
    }

    private static bool eqDataToolbar(elmevio.fileformat.types.config.ToolbarFlags o1, elmevio.fileformat.types.config.ToolbarFlags o2) {
      return o1.getDataToolbar() == o2.getDataToolbar();
    }

    /// <summary>
    /// Writes each flag as name=value in field order inside braces, for example "{repository=true,
    /// standard=false, " and so on through all ten entries to "dataToolbar=...}".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("repository=");
      buffer.append(getRepository());
      buffer.append(", ");
      buffer.append("standard=");
      buffer.append(getStandard());
      buffer.append(", ");
      buffer.append("format=");
      buffer.append(getFormat());
      buffer.append(", ");
      buffer.append("border=");
      buffer.append(getBorder());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append(getExpr());
      buffer.append(", ");
      buffer.append("view=");
      buffer.append(getView());
      buffer.append(", ");
      buffer.append("oddl=");
      buffer.append(getOddl());
      buffer.append(", ");
      buffer.append("advancedFormat=");
      buffer.append(getAdvancedFormat());
      buffer.append(", ");
      buffer.append("page=");
      buffer.append(getPage());
      buffer.append(", ");
      buffer.append("dataToolbar=");
      buffer.append(getDataToolbar());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Computed on the first call and reused afterwards. Caching holds because every field the
      // hash reads is readonly and cannot change after construction.
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each flag XORs in one of two constants. In every pair the second constant is the bitwise
        // complement of the first, for example ~143655781 equals -143655782, so flipping one flag
        // flips every bit of that flag's term.
        h ^= !repository ? 143655781 : -143655782;
        h ^= !standard ? 186756082 : -186756083;
        h ^= !format ? -1701724488 : 1701724487;
        h ^= !border ? -1587199357 : 1587199356;
        h ^= !expr ? 606070970 : -606070971;
        h ^= !view ? 605579274 : -605579275;
        h ^= !oddl ? 605792658 : -605792659;
        h ^= !advancedFormat ? 999676918 : -999676919;
        h ^= !page ? 605765664 : -605765665;
        h ^= !dataToolbar ? -1170024738 : 1170024737;
        // A result of 0 would look like "not computed" to the check above, so TYPE_HASH is stored
        // instead; hash is never 0 after this line.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// A new FieldTraverser is returned for each call, and it creates field traversers only when
    /// they are requested.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ToolbarFlags.FieldTraverser(this);
    }

    public static ToolbarFlags.Constr constructor() {
      return new ToolbarFlags.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to open, from 0 to 10. FieldConstr.disposePrevious reads next - 1
      /// to find the field whose value is still pending.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Each ...ConstrOrNull field holds the SimpleConstr of one field from its nextFieldConstr
      /// call until disposePrevious reads its value, after which it is set back to null.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr repositoryConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr standardConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr formatConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr borderConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr exprConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr viewConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr oddlConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr advancedFormatConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr pageConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr dataToolbarConstrOrNull;

      /// <summary>
      /// The finished flag values, copied out of the SimpleConstr objects by disposePrevious and
      /// handed to create by dispose.
      /// </summary>
      private bool repositoryVal;

      private bool standardVal;

      private bool formatVal;

      private bool borderVal;

      private bool exprVal;

      private bool viewVal;

      private bool oddlVal;

      private bool advancedFormatVal;

      private bool pageVal;

      private bool dataToolbarVal;

      /// <summary>
      /// A new Constr has no field open and is not done. The ...Val fields keep the C# default of
      /// false until disposePrevious fills them.
      /// </summary>
      public Constr() {
        next = 0;
        isDone = false;
        repositoryConstrOrNull = null;
        standardConstrOrNull = null;
        formatConstrOrNull = null;
        borderConstrOrNull = null;
        exprConstrOrNull = null;
        viewConstrOrNull = null;
        oddlConstrOrNull = null;
        advancedFormatConstrOrNull = null;
        pageConstrOrNull = null;
        dataToolbarConstrOrNull = null;
      }

      /// <summary>
      /// The FieldConstr reaches this Constr through owner, so all build progress is kept here,
      /// where dispose can read it.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ToolbarFlags.Constr.FieldConstr(this);
      }

      public virtual ToolbarFlags dispose() {
        // Valid only after FieldConstr.done, which requires all ten fields to have been opened and
        // closes the last one.
        schema.runtime.err.SchemaException.ensure(isDone);
        // Goes through create, so a built value is no different from one made directly from the
        // same ten flags.
        return ToolbarFlags.create(repositoryVal, standardVal, formatVal, borderVal, exprVal, viewVal, oddlVal, advancedFormatVal, pageVal, dataToolbarVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.ToolbarFlags.Constr owner;

        private void disposePrevious() {
          // Closes the field opened by the last nextFieldConstr call, found as next - 1. With next
          // 0 nothing has been opened, so case -1 does nothing. With next 3, case 2 stores format,
          // the third field. Values of next above 10 reach the default case and throw.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              // errN receives the pending constructor first. The built simple value is then read
              // as a bool into repositoryVal, and the slot is cleared.
              schema.runtime.err.SchemaException.errN(owner.repositoryConstrOrNull);
              owner.repositoryVal = owner.repositoryConstrOrNull.dispose().asBool();
              owner.repositoryConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.standardConstrOrNull);
              owner.standardVal = owner.standardConstrOrNull.dispose().asBool();
              owner.standardConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.formatConstrOrNull);
              owner.formatVal = owner.formatConstrOrNull.dispose().asBool();
              owner.formatConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.borderConstrOrNull);
              owner.borderVal = owner.borderConstrOrNull.dispose().asBool();
              owner.borderConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose().asBool();
              owner.exprConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.viewConstrOrNull);
              owner.viewVal = owner.viewConstrOrNull.dispose().asBool();
              owner.viewConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.oddlConstrOrNull);
              owner.oddlVal = owner.oddlConstrOrNull.dispose().asBool();
              owner.oddlConstrOrNull = null;
              break;
            case 7 :
              schema.runtime.err.SchemaException.errN(owner.advancedFormatConstrOrNull);
              owner.advancedFormatVal = owner.advancedFormatConstrOrNull.dispose().asBool();
              owner.advancedFormatConstrOrNull = null;
              break;
            case 8 :
              schema.runtime.err.SchemaException.errN(owner.pageConstrOrNull);
              owner.pageVal = owner.pageConstrOrNull.dispose().asBool();
              owner.pageConstrOrNull = null;
              break;
            case 9 :
              schema.runtime.err.SchemaException.errN(owner.dataToolbarConstrOrNull);
              // Reached only from done, or from an eleventh nextFieldConstr call, because field 9
              // is the last one opened.
              owner.dataToolbarVal = owner.dataToolbarConstrOrNull.dispose().asBool();
              owner.dataToolbarConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Each call closes the previous field and opens the next, so fields must be requested
        /// strictly in order 0 to 9. On the first call, next is 0, nothing is closed, next becomes
        /// 1 and the repository constructor is returned.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          // next is advanced before the switch. An eleventh call therefore closes dataToolbar,
          // then sees field 10 and throws in the default case, with next already at 11.
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.repositoryConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.repositoryConstrOrNull;
              break;
            case 1 :
              owner.standardConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.standardConstrOrNull;
              break;
            case 2 :
              owner.formatConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.formatConstrOrNull;
              break;
            case 3 :
              owner.borderConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.borderConstrOrNull;
              break;
            case 4 :
              owner.exprConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.exprConstrOrNull;
              break;
            case 5 :
              owner.viewConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.viewConstrOrNull;
              break;
            case 6 :
              owner.oddlConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.oddlConstrOrNull;
              break;
            case 7 :
              owner.advancedFormatConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.advancedFormatConstrOrNull;
              break;
            case 8 :
              owner.pageConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.pageConstrOrNull;
              break;
            case 9 :
              owner.dataToolbarConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.dataToolbarConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Closes the pending field and steps past the next one, then throws in every case, so no
        /// field can be left out this way.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          // No field has a default value, in line with isDefault always returning false, so
          // skipping a default field always throws.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          // done requires next to be 10, meaning all ten fields have been opened, and it may run
          // only once. It then closes the tenth field, dataToolbar, through disposePrevious with
          // next - 1 = 9.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 10);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ToolbarFlags.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.ToolbarFlags obj;

      /// <summary>
      /// Creates a new traverser on each call. Each one reads its flag through owner.obj when
      /// schemaSimpleTrav is called, not when it is created. Indices outside 0 to 9 throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new ToolbarFlags.FieldTraverser.RepositoryTraverser(this);
            break;
          case 1 :
            result = new ToolbarFlags.FieldTraverser.StandardTraverser(this);
            break;
          case 2 :
            result = new ToolbarFlags.FieldTraverser.FormatTraverser(this);
            break;
          case 3 :
            result = new ToolbarFlags.FieldTraverser.BorderTraverser(this);
            break;
          case 4 :
            result = new ToolbarFlags.FieldTraverser.ExprTraverser(this);
            break;
          case 5 :
            result = new ToolbarFlags.FieldTraverser.ViewTraverser(this);
            break;
          case 6 :
            result = new ToolbarFlags.FieldTraverser.OddlTraverser(this);
            break;
          case 7 :
            result = new ToolbarFlags.FieldTraverser.AdvancedFormatTraverser(this);
            break;
          case 8 :
            result = new ToolbarFlags.FieldTraverser.PageTraverser(this);
            break;
          case 9 :
            result = new ToolbarFlags.FieldTraverser.DataToolbarTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        // Every field counts as explicitly present; no flag is reported as holding a default
        // value.
        return false;
      }

      public FieldTraverser(ToolbarFlags obj) {
        this.obj = obj;
      }

      /// <summary>
      /// This and the nine traversers after it differ only in which getter they call. Each reports
      /// itself as simple and yields one bool.
      /// </summary>
      public class RepositoryTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ToolbarFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Wraps the flag as a simple bool value, read from the ToolbarFlags that the owning
          // FieldTraverser was created for.
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getRepository());
        }

        /// <summary>
        /// Directs the runtime to read this field through schemaSimpleTrav rather than as a struct,
        /// array or variant.
        /// </summary>
        public override bool schemaIsSimple() {
          return true;
        }

        public RepositoryTraverser(ToolbarFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class StandardTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ToolbarFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getStandard());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public StandardTraverser(ToolbarFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class FormatTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ToolbarFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getFormat());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public FormatTraverser(ToolbarFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class BorderTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ToolbarFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getBorder());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public BorderTraverser(ToolbarFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class ExprTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ToolbarFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getExpr());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ExprTraverser(ToolbarFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class ViewTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ToolbarFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getView());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ViewTraverser(ToolbarFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class OddlTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ToolbarFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getOddl());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public OddlTraverser(ToolbarFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class AdvancedFormatTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ToolbarFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getAdvancedFormat());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AdvancedFormatTraverser(ToolbarFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class PageTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ToolbarFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getPage());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public PageTraverser(ToolbarFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class DataToolbarTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ToolbarFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Field 9, the last field. Its index matches case 9 in tryGetField, nextFieldConstr and
          // disposePrevious.
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getDataToolbar());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public DataToolbarTraverser(ToolbarFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
