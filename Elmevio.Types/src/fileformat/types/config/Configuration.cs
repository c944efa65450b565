/*
 * Holds one immutable configuration record made of ten required parts and links it to the schema
 * runtime for both building and reading. An instance is built in one of two ways: directly through
 * create, which checks each part for null, or field by field through Constr and its FieldConstr,
 * which fill the ten parts in a fixed order and call create at the end. Changes go through the set
 * methods, and each returns a new instance with one part replaced. FieldTraverser exposes the
 * parts by the same indices 0 to 9 for reading, and Equals and GetHashCode compare and hash all
 * ten parts.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  /// <summary>
  /// No instance changes after construction: every field is readonly except the cached hash, so one
  /// instance can be shared freely while the set methods produce modified copies.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Configuration : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor from MetaSchemaConfiguration, whose Configuration struct
    /// lists the same ten fields in the order used by the index switches below.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    /// <summary>
    /// Matches the name under which MetaSchemaConfiguration defines this struct and the schema
    /// itself.
    /// </summary>
    public const string TYPE_NAME = "Configuration";

    static Configuration() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and also the value stored instead when the mixed hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -1563253546;

    /// <summary>
    /// Lazily cached hash code. A value of 0 means it has not been computed yet, which is why
    /// GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.config.ExportPaths exportPaths;

    private readonly elmevio.fileformat.types.config.GrsHistory grsHistory;

    private readonly elmevio.fileformat.types.config.FSPathHistory ufsHistory;

    private readonly elmevio.fileformat.types.config.ServerHistory serverHistory;

    private readonly elmevio.fileformat.types.config.VisualFlags visualFlags;

    private readonly elmevio.fileformat.types.config.ToolbarFlags toolbarFlags;

    private readonly string lang;

    private readonly elmevio.fileformat.types.config.UFSCompConfig ufsCompConfig;

    private readonly elmevio.fileformat.types.config.ConfigMode mode;

    private readonly elmevio.fileformat.types.config.RGBColors colors;

    /// <summary>
    /// Private, so every instance comes from create, a set method or Constr.dispose. It stores the
    /// references it is given and starts with no cached hash.
    /// </summary>
    private Configuration(elmevio.fileformat.types.config.ExportPaths exportPaths, elmevio.fileformat.types.config.GrsHistory grsHistory, elmevio.fileformat.types.config.FSPathHistory ufsHistory, elmevio.fileformat.types.config.ServerHistory serverHistory, elmevio.fileformat.types.config.VisualFlags visualFlags, elmevio.fileformat.types.config.ToolbarFlags toolbarFlags, string lang, elmevio.fileformat.types.config.UFSCompConfig ufsCompConfig, elmevio.fileformat.types.config.ConfigMode mode, elmevio.fileformat.types.config.RGBColors colors) {
      hash = 0;
      this.exportPaths = exportPaths;
      this.grsHistory = grsHistory;
      this.ufsHistory = ufsHistory;
      this.serverHistory = serverHistory;
      this.visualFlags = visualFlags;
      this.toolbarFlags = toolbarFlags;
      this.lang = lang;
      this.ufsCompConfig = ufsCompConfig;
      this.mode = mode;
      this.colors = colors;
    }

    /// <summary>
    /// The public way to build an instance from ready-made parts. Each of the ten arguments goes
    /// through its non-null check with SchemaException.ensure before the private constructor runs.
    /// </summary>
    public static elmevio.fileformat.types.config.Configuration create(elmevio.fileformat.types.config.ExportPaths exportPaths, elmevio.fileformat.types.config.GrsHistory grsHistory, elmevio.fileformat.types.config.FSPathHistory ufsHistory, elmevio.fileformat.types.config.ServerHistory serverHistory, elmevio.fileformat.types.config.VisualFlags visualFlags, elmevio.fileformat.types.config.ToolbarFlags toolbarFlags, string lang, elmevio.fileformat.types.config.UFSCompConfig ufsCompConfig, elmevio.fileformat.types.config.ConfigMode mode, elmevio.fileformat.types.config.RGBColors colors) {
      schema.runtime.err.SchemaException.ensure(exportPaths != null);
      schema.runtime.err.SchemaException.ensure(grsHistory != null);
      schema.runtime.err.SchemaException.ensure(ufsHistory != null);
      schema.runtime.err.SchemaException.ensure(serverHistory != null);
      schema.runtime.err.SchemaException.ensure(visualFlags != null);
      schema.runtime.err.SchemaException.ensure(toolbarFlags != null);
      schema.runtime.err.SchemaException.ensure(lang != null);
      schema.runtime.err.SchemaException.ensure(ufsCompConfig != null);
      schema.runtime.err.SchemaException.ensure(mode != null);
      schema.runtime.err.SchemaException.ensure(colors != null);
      return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig, mode, colors);
    }

    /// <summary>
    /// The getters return the stored references themselves, not copies, so callers share the part
    /// objects with this instance.
    /// </summary>
    public virtual elmevio.fileformat.types.config.ExportPaths getExportPaths() {
      return exportPaths;
    }

    public virtual elmevio.fileformat.types.config.GrsHistory getGrsHistory() {
      return grsHistory;
    }

    public virtual elmevio.fileformat.types.config.FSPathHistory getUfsHistory() {
      return ufsHistory;
    }

    public virtual elmevio.fileformat.types.config.ServerHistory getServerHistory() {
      return serverHistory;
    }

    public virtual elmevio.fileformat.types.config.VisualFlags getVisualFlags() {
      return visualFlags;
    }

    public virtual elmevio.fileformat.types.config.ToolbarFlags getToolbarFlags() {
      return toolbarFlags;
    }

    public virtual string getLang() {
      return lang;
    }

    public virtual elmevio.fileformat.types.config.UFSCompConfig getUfsCompConfig() {
      return ufsCompConfig;
    }

    public virtual elmevio.fileformat.types.config.ConfigMode getMode() {
      return mode;
    }

    public virtual elmevio.fileformat.types.config.RGBColors getColors() {
      return colors;
    }

    /// <summary>
    /// Each set method checks the new value the same way create does and returns a new
    /// Configuration with only that part replaced. This instance is left unchanged, and the copy
    /// starts with hash 0, so it computes its own hash.
    /// </summary>
    public virtual elmevio.fileformat.types.config.Configuration setExportPaths(elmevio.fileformat.types.config.ExportPaths exportPaths) {
      schema.runtime.err.SchemaException.ensure(exportPaths != null);
      return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig, mode, colors);
    }

    public virtual elmevio.fileformat.types.config.Configuration setGrsHistory(elmevio.fileformat.types.config.GrsHistory grsHistory) {
      schema.runtime.err.SchemaException.ensure(grsHistory != null);
      return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig, mode, colors);
    }

    public virtual elmevio.fileformat.types.config.Configuration setUfsHistory(elmevio.fileformat.types.config.FSPathHistory ufsHistory) {
      schema.runtime.err.SchemaException.ensure(ufsHistory != null);
      return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig, mode, colors);
    }

    public virtual elmevio.fileformat.types.config.Configuration setServerHistory(elmevio.fileformat.types.config.ServerHistory serverHistory) {
      schema.runtime.err.SchemaException.ensure(serverHistory != null);
      return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig, mode, colors);
    }

    public virtual elmevio.fileformat.types.config.Configuration setVisualFlags(elmevio.fileformat.types.config.VisualFlags visualFlags) {
      schema.runtime.err.SchemaException.ensure(visualFlags != null);
      return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig, mode, colors);
    }

    public virtual elmevio.fileformat.types.config.Configuration setToolbarFlags(elmevio.fileformat.types.config.ToolbarFlags toolbarFlags) {
      schema.runtime.err.SchemaException.ensure(toolbarFlags != null);
      return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig, mode, colors);
    }

    public virtual elmevio.fileformat.types.config.Configuration setLang(string lang) {
      schema.runtime.err.SchemaException.ensure(lang != null);
      return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig, mode, colors);
    }

    public virtual elmevio.fileformat.types.config.Configuration setUfsCompConfig(elmevio.fileformat.types.config.UFSCompConfig ufsCompConfig) {
      schema.runtime.err.SchemaException.ensure(ufsCompConfig != null);
      return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig, mode, colors);
    }

    public virtual elmevio.fileformat.types.config.Configuration setMode(elmevio.fileformat.types.config.ConfigMode mode) {
      schema.runtime.err.SchemaException.ensure(mode != null);
      return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig, mode, colors);
    }

    public virtual elmevio.fileformat.types.config.Configuration setColors(elmevio.fileformat.types.config.RGBColors colors) {
      schema.runtime.err.SchemaException.ensure(colors != null);
      return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig, mode, colors);
    }

    /// <summary>
    /// Any object that is not a Configuration, including null, gives false. Otherwise the
    /// comparison is done by eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is Configuration && eq((Configuration) obj);
    }

    /// <summary>
    /// A reference to the same instance returns true at once. Otherwise the ten parts are compared
    /// in field order, and the first mismatch ends the &amp;&amp; chain.
    /// </summary>
    public virtual bool eq(Configuration obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExportPaths(this, obj) && eqGrsHistory(this, obj) && eqUfsHistory(this, obj) && eqServerHistory(this, obj) && eqVisualFlags(this, obj) && eqToolbarFlags(this, obj) && eqLang(this, obj) && eqUfsCompConfig(this, obj) && eqMode(this, obj) && eqColors(this, obj);
    }

    /// <summary>
    /// Each eqX helper treats two null parts as equal and a null part against a non-null one as
    /// unequal. When both parts are present, it defers to the part's own eq.
    /// </summary>
    private static bool eqExportPaths(elmevio.fileformat.types.config.Configuration o1, elmevio.fileformat.types.config.Configuration o2) {
      elmevio.fileformat.types.config.ExportPaths exportPaths1 = o1.getExportPaths();
      elmevio.fileformat.types.config.ExportPaths exportPaths2 = o2.getExportPaths();
      if (exportPaths1 == null) {
        return exportPaths2 == null;
      }
      return exportPaths2 != null && exportPaths1.eq(exportPaths2);
    }

    private static bool eqGrsHistory(elmevio.fileformat.types.config.Configuration o1, elmevio.fileformat.types.config.Configuration o2) {
      elmevio.fileformat.types.config.GrsHistory grsHistory1 = o1.getGrsHistory();
      elmevio.fileformat.types.config.GrsHistory grsHistory2 = o2.getGrsHistory();
      if (grsHistory1 == null) {
        return grsHistory2 == null;
      }
      return grsHistory2 != null && grsHistory1.eq(grsHistory2);
    }

    private static bool eqUfsHistory(elmevio.fileformat.types.config.Configuration o1, elmevio.fileformat.types.config.Configuration o2) {
      elmevio.fileformat.types.config.FSPathHistory ufsHistory1 = o1.getUfsHistory();
      elmevio.fileformat.types.config.FSPathHistory ufsHistory2 = o2.getUfsHistory();
      if (ufsHistory1 == null) {
        return ufsHistory2 == null;
      }
      return ufsHistory2 != null && ufsHistory1.eq(ufsHistory2);
    }

    private static bool eqServerHistory(elmevio.fileformat.types.config.Configuration o1, elmevio.fileformat.types.config.Configuration o2) {
      elmevio.fileformat.types.config.ServerHistory serverHistory1 = o1.getServerHistory();
      elmevio.fileformat.types.config.ServerHistory serverHistory2 = o2.getServerHistory();
      if (serverHistory1 == null) {
        return serverHistory2 == null;
      }
      return serverHistory2 != null && serverHistory1.eq(serverHistory2);
    }

    private static bool eqVisualFlags(elmevio.fileformat.types.config.Configuration o1, elmevio.fileformat.types.config.Configuration o2) {
      elmevio.fileformat.types.config.VisualFlags visualFlags1 = o1.getVisualFlags();
      elmevio.fileformat.types.config.VisualFlags visualFlags2 = o2.getVisualFlags();
      if (visualFlags1 == null) {
        return visualFlags2 == null;
      }
      return visualFlags2 != null && visualFlags1.eq(visualFlags2);
    }

    private static bool eqToolbarFlags(elmevio.fileformat.types.config.Configuration o1, elmevio.fileformat.types.config.Configuration o2) {
      elmevio.fileformat.types.config.ToolbarFlags toolbarFlags1 = o1.getToolbarFlags();
      elmevio.fileformat.types.config.ToolbarFlags toolbarFlags2 = o2.getToolbarFlags();
      if (toolbarFlags1 == null) {
        return toolbarFlags2 == null;
      }
      return toolbarFlags2 != null && toolbarFlags1.eq(toolbarFlags2);
    }

    /// <summary>
    /// lang is the only string part, so it is compared through StringImpl.equals rather than an eq
    /// method.
    /// </summary>
    private static bool eqLang(elmevio.fileformat.types.config.Configuration o1, elmevio.fileformat.types.config.Configuration o2) {
      string lang1 = o1.getLang();
      string lang2 = o2.getLang();
      if (lang1 == null) {
        return lang2 == null;
      }
      return lang2 != null && com.ms.vjsharp.lang.StringImpl.equals(lang1, (object) lang2);
    }

    private static bool eqUfsCompConfig(elmevio.fileformat.types.config.Configuration o1, elmevio.fileformat.types.config.Configuration o2) {
      elmevio.fileformat.types.config.UFSCompConfig ufsCompConfig1 = o1.getUfsCompConfig();
      elmevio.fileformat.types.config.UFSCompConfig ufsCompConfig2 = o2.getUfsCompConfig();
      if (ufsCompConfig1 == null) {
        return ufsCompConfig2 == null;
      }
      return ufsCompConfig2 != null && ufsCompConfig1.eq(ufsCompConfig2);
    }

    private static bool eqMode(elmevio.fileformat.types.config.Configuration o1, elmevio.fileformat.types.config.Configuration o2) {
      elmevio.fileformat.types.config.ConfigMode mode1 = o1.getMode();
      elmevio.fileformat.types.config.ConfigMode mode2 = o2.getMode();
      if (mode1 == null) {
        return mode2 == null;
      }
      return mode2 != null && mode1.eq(mode2);
    }

    private static bool eqColors(elmevio.fileformat.types.config.Configuration o1, elmevio.fileformat.types.config.Configuration o2) {
      elmevio.fileformat.types.config.RGBColors colors1 = o1.getColors();
      elmevio.fileformat.types.config.RGBColors colors2 = o2.getColors();
      if (colors1 == null) {
        return colors2 == null;
      }
      return colors2 != null && colors1.eq(colors2);
    }

    /// <summary>
    /// Produces {exportPaths=..., grsHistory=..., ..., colors=...} with the parts in field order.
    /// Each part is appended through StringBuffer.append, with lang going through the string
    /// overload.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("exportPaths=");
      buffer.append((object) getExportPaths());
      buffer.append(", ");
      buffer.append("grsHistory=");
      buffer.append((object) getGrsHistory());
      buffer.append(", ");
      buffer.append("ufsHistory=");
      buffer.append((object) getUfsHistory());
      buffer.append(", ");
      buffer.append("serverHistory=");
      buffer.append((object) getServerHistory());
      buffer.append(", ");
      buffer.append("visualFlags=");
      buffer.append((object) getVisualFlags());
      buffer.append(", ");
      buffer.append("toolbarFlags=");
      buffer.append((object) getToolbarFlags());
      buffer.append(", ");
      buffer.append("lang=");
      buffer.append(getLang());
      buffer.append(", ");
      buffer.append("ufsCompConfig=");
      buffer.append((object) getUfsCompConfig());
      buffer.append(", ");
      buffer.append("mode=");
      buffer.append((object) getMode());
      buffer.append(", ");
      buffer.append("colors=");
      buffer.append((object) getColors());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on the first call and then cached. Starting from TYPE_HASH, each part's hash plus a
    /// fixed per-field constant is XORed in, so two parts with equal hashes do not simply cancel
    /// each other out. lang's hash comes from StringImpl.hashCode. The parts are used without null
    /// checks, which relies on create having checked them.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= exportPaths.GetHashCode() + 1682134602;
        h ^= grsHistory.GetHashCode() + 399423452;
        h ^= ufsHistory.GetHashCode() + -2137148542;
        h ^= serverHistory.GetHashCode() + -1061304191;
        h ^= visualFlags.GetHashCode() + -1849620521;
        h ^= toolbarFlags.GetHashCode() + 2009756956;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(lang) + -605884610;
        h ^= ufsCompConfig.GetHashCode() + 1441069443;
        h ^= mode.GetHashCode() + -605841677;
        h ^= colors.GetHashCode() + 1615660736;
        // Because 0 in hash means "not computed", a mix that ends at 0 is stored as TYPE_HASH
        // instead (-1563253546). This keeps later calls from recomputing it every time.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells traversal code to read this value as a struct through schemaStructTrav, while lang is
    /// exposed as a simple value by LangTraverser.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call returns a new traverser over this instance. The traverser keeps no position, so
    /// any field can be requested in any order.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new Configuration.FieldTraverser(this);
    }

    /// <summary>
    /// Entry point for building a Configuration field by field. Each call returns an independent
    /// builder.
    /// </summary>
    public static Configuration.Constr constructor() {
      return new Configuration.Constr();
    }

    /// <summary>
    /// Collects the ten parts one at a time. At most one child builder is pending, held in the
    /// matching ...ConstrOrNull field. When the next field is started or done is called, that child
    /// is disposed and its result is moved into the matching ...Val field. dispose is allowed only
    /// after done, and it then hands all ten values to create.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the field the next nextFieldConstr call will open, so next - 1 is the field whose
      /// child builder may still be pending. In normal use it runs from 0 to 10.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done once all ten fields are finished. dispose requires it to be set,
      /// and done refuses to run a second time.
      /// </summary>
      private bool isDone;

      private elmevio.fileformat.types.config.ExportPaths.Constr exportPathsConstrOrNull;

      private elmevio.fileformat.types.config.GrsHistory.Constr grsHistoryConstrOrNull;

      private elmevio.fileformat.types.config.FSPathHistory.Constr ufsHistoryConstrOrNull;

      private elmevio.fileformat.types.config.ServerHistory.Constr serverHistoryConstrOrNull;

      private elmevio.fileformat.types.config.VisualFlags.Constr visualFlagsConstrOrNull;

      private elmevio.fileformat.types.config.ToolbarFlags.Constr toolbarFlagsConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr langConstrOrNull;

      private elmevio.fileformat.types.config.UFSCompConfig.Constr ufsCompConfigConstrOrNull;

      private elmevio.fileformat.types.config.ConfigMode.Constr modeConstrOrNull;

      private elmevio.fileformat.types.config.RGBColors.Constr colorsConstrOrNull;

      private elmevio.fileformat.types.config.ExportPaths exportPathsVal;

      private elmevio.fileformat.types.config.GrsHistory grsHistoryVal;

      private elmevio.fileformat.types.config.FSPathHistory ufsHistoryVal;

      private elmevio.fileformat.types.config.ServerHistory serverHistoryVal;

      private elmevio.fileformat.types.config.VisualFlags visualFlagsVal;

      private elmevio.fileformat.types.config.ToolbarFlags toolbarFlagsVal;

      private string langVal;

      private elmevio.fileformat.types.config.UFSCompConfig ufsCompConfigVal;

      private elmevio.fileformat.types.config.ConfigMode modeVal;

      private elmevio.fileformat.types.config.RGBColors colorsVal;

      public Constr() {
        next = 0;
        isDone = false;
        exportPathsConstrOrNull = null;
        grsHistoryConstrOrNull = null;
        ufsHistoryConstrOrNull = null;
        serverHistoryConstrOrNull = null;
        visualFlagsConstrOrNull = null;
        toolbarFlagsConstrOrNull = null;
        langConstrOrNull = null;
        ufsCompConfigConstrOrNull = null;
        modeConstrOrNull = null;
        colorsConstrOrNull = null;
      }

      /// <summary>
      /// The returned FieldConstr holds only a reference to this builder, so all state lives here.
      /// Wrappers from repeated calls all advance the same next.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Configuration.Constr.FieldConstr(this);
      }

      /// <summary>
      /// done must have run first; create then checks the ten collected values for null.
      /// </summary>
      public virtual Configuration dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return Configuration.create(exportPathsVal, grsHistoryVal, ufsHistoryVal, serverHistoryVal, visualFlagsVal, toolbarFlagsVal, langVal, ufsCompConfigVal, modeVal, colorsVal);
      }

      /// <summary>
      /// Untyped view used by the schema runtime. It opens child builders in field order 0 to 9,
      /// the same order as the schema struct and FieldTraverser.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.Configuration.Constr owner;

        /// <summary>
        /// Finishes the child builder of field next - 1. When next is 0 there is nothing to finish.
        /// When next is 3, the ufsHistory builder is disposed into ufsHistoryVal and its slot is
        /// cleared. A next above 10 falls to default and throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.exportPathsConstrOrNull);
              owner.exportPathsVal = owner.exportPathsConstrOrNull.dispose();
              owner.exportPathsConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.grsHistoryConstrOrNull);
              owner.grsHistoryVal = owner.grsHistoryConstrOrNull.dispose();
              owner.grsHistoryConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.ufsHistoryConstrOrNull);
              owner.ufsHistoryVal = owner.ufsHistoryConstrOrNull.dispose();
              owner.ufsHistoryConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.serverHistoryConstrOrNull);
              owner.serverHistoryVal = owner.serverHistoryConstrOrNull.dispose();
              owner.serverHistoryConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.visualFlagsConstrOrNull);
              owner.visualFlagsVal = owner.visualFlagsConstrOrNull.dispose();
              owner.visualFlagsConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.toolbarFlagsConstrOrNull);
              owner.toolbarFlagsVal = owner.toolbarFlagsConstrOrNull.dispose();
              owner.toolbarFlagsConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.langConstrOrNull);
              // lang has no dedicated builder type. Its SimpleConstr yields a simple value, which
              // is turned into the string with asString.
              owner.langVal = owner.langConstrOrNull.dispose().asString();
              owner.langConstrOrNull = null;
              break;
            case 7 :
              schema.runtime.err.SchemaException.errN(owner.ufsCompConfigConstrOrNull);
              owner.ufsCompConfigVal = owner.ufsCompConfigConstrOrNull.dispose();
              owner.ufsCompConfigConstrOrNull = null;
              break;
            case 8 :
              schema.runtime.err.SchemaException.errN(owner.modeConstrOrNull);
              owner.modeVal = owner.modeConstrOrNull.dispose();
              owner.modeConstrOrNull = null;
              break;
            case 9 :
              schema.runtime.err.SchemaException.errN(owner.colorsConstrOrNull);
              owner.colorsVal = owner.colorsConstrOrNull.dispose();
              owner.colorsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, advances next, then opens a fresh builder for the field
        /// next pointed at. On a new Constr, the first call opens ExportPaths (field 0) and leaves
        /// next at 1; the second call disposes it into exportPathsVal and opens GrsHistory. An
        /// eleventh call still finishes colors, then throws in default with next already at 11.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.exportPathsConstrOrNull = elmevio.fileformat.types.config.ExportPaths.constructor();
              result = owner.exportPathsConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.grsHistoryConstrOrNull = elmevio.fileformat.types.config.GrsHistory.constructor();
              result = owner.grsHistoryConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.ufsHistoryConstrOrNull = elmevio.fileformat.types.config.FSPathHistory.constructor();
              result = owner.ufsHistoryConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.serverHistoryConstrOrNull = elmevio.fileformat.types.config.ServerHistory.constructor();
              result = owner.serverHistoryConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.visualFlagsConstrOrNull = elmevio.fileformat.types.config.VisualFlags.constructor();
              result = owner.visualFlagsConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.toolbarFlagsConstrOrNull = elmevio.fileformat.types.config.ToolbarFlags.constructor();
              result = owner.toolbarFlagsConstrOrNull.asUntyped();
              break;
            case 6 :
              // For lang, the SimpleConstr itself is returned as the untyped builder, with no
              // asUntyped step.
              owner.langConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.langConstrOrNull;
              break;
            case 7 :
              owner.ufsCompConfigConstrOrNull = elmevio.fileformat.types.config.UFSCompConfig.constructor();
              result = owner.ufsCompConfigConstrOrNull.asUntyped();
              break;
            case 8 :
              owner.modeConstrOrNull = elmevio.fileformat.types.config.ConfigMode.constructor();
              result = owner.modeConstrOrNull.asUntyped();
              break;
            case 9 :
              owner.colorsConstrOrNull = elmevio.fileformat.types.config.RGBColors.constructor();
              result = owner.colorsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field of this struct can be skipped, so this always throws. Before it throws, the
        /// previous field is finished and next is advanced past the skipped field.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Throws at once, in line with FieldTraverser.isDefault reporting that no field holds a
        /// default value.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Allowed only once, and only after all ten fields have been opened (next == 10). It then
        /// finishes the colors builder, which nextFieldConstr never disposes on the normal path,
        /// and marks the builder done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 10);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(Configuration.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the same field layout: index i returns the part that Constr fills as field i.
    /// The nested parts are returned directly as traversers, and only lang needs a wrapper.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.Configuration obj;

      /// <summary>
      /// Indices outside 0 to 9 throw. A new LangTraverser is created on every request for field 6.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getExportPaths();
            break;
          case 1 :
            result = obj.getGrsHistory();
            break;
          case 2 :
            result = obj.getUfsHistory();
            break;
          case 3 :
            result = obj.getServerHistory();
            break;
          case 4 :
            result = obj.getVisualFlags();
            break;
          case 5 :
            result = obj.getToolbarFlags();
            break;
          case 6 :
            result = new Configuration.FieldTraverser.LangTraverser(this);
            break;
          case 7 :
            result = obj.getUfsCompConfig();
            break;
          case 8 :
            result = obj.getMode();
            break;
          case 9 :
            result = obj.getColors();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Every index, valid or not, is reported as not holding a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(Configuration obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the lang string as a simple schema value. It reads lang from the owner's
      /// Configuration on each call rather than storing it.
      /// </summary>
      public class LangTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.Configuration.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getLang());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public LangTraverser(Configuration.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
