/*
 * Immutable tagged union of configuration commands with seventeen variants, tagged 0 to 16. A
 * variant either carries one non-null payload or none. The six payload-less variants (tags 3–7 and
 * 11) are shared singletons; the others are allocated by the create* factories. Callers test the
 * tag with is* and read the payload with the matching as* accessor. Equality and hashing use tag
 * plus payload. The nested MM, MMIntf and MMConv types convert between a handler that takes a
 * whole command and one with a method per variant; MMConv adapts in both directions.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.types;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.convertschema;
using elmevio.config;
using elmevio.reportschema;
using elmevio.odl.intf.types.server;
using elmevio.reportschema.fileFormat;
using elmevio.sybelia.intf.types;
using elmevio.registration.types;
using elmevio.renderschema;
using elmevio.reportschema.repository;

namespace elmevio.logic.intf.appliers {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConfigCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Used twice by GetHashCode: it is mixed into the hash of payload-less variants, and it
    /// replaces a computed hash of 0, because 0 in the cache means "not yet computed".
    /// </summary>
    private const int TYPE_HASH = 1199490680;

    /// <summary>
    /// Lazily cached result of GetHashCode, where 0 means not computed yet. It is not readonly
    /// because it is filled on first use, and every computation yields the same value for a given
    /// instance.
    /// </summary>
    private int hash;

    /// <summary>
    /// The payload-less variants get one shared instance each, built with the one-argument
    /// constructor. Their factories return these objects instead of allocating, so two calls to
    /// createConfigToggleShowSpecialSigns() give the same reference.
    /// </summary>
    private static readonly ConfigCmd CONST_CONFIGTOGGLESHOWSPECIALSIGNS = new ConfigCmd(3);

    private static readonly ConfigCmd CONST_CONFIGTOGGLESHOWTABLELINES = new ConfigCmd(4);

    private static readonly ConfigCmd CONST_CONFIGTOGGLESHOWALLVARIABLES = new ConfigCmd(5);

    private static readonly ConfigCmd CONST_CONFIGTOGGLESHOWFORMULAS = new ConfigCmd(6);

    private static readonly ConfigCmd CONST_CONFIGTOGGLETOOLBOXVISIBLE = new ConfigCmd(7);

    private static readonly ConfigCmd CONST_CONFIGTOGGLEMODE = new ConfigCmd(11);

    /// <summary>
    /// Tag chosen by the factory, from 0 (openConfig) to 16 (setUfnPath). Each is* method compares
    /// against one of these numbers, so the numbers must stay in step across factories, tests and
    /// match.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload, cast back to its real type by the matching as* accessor. It is null only for the
    /// singleton variants, whose constructor leaves it empty.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Only the static singleton fields call this, so a payload-less instance exists once per tag.
    /// </summary>
    private ConfigCmd(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Rejects a null payload at construction, so for example createSetLang(null) fails here rather
    /// than in a later as* call or in ToString.
    /// </summary>
    private ConfigCmd(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Tag 0 stores an OpenConfigCmd, not a FullConfig; mkOpenConfig builds that wrapper from a
    /// FullConfig.
    /// </summary>
    public static elmevio.logic.intf.appliers.ConfigCmd createOpenConfig(elmevio.logic.intf.appliers.OpenConfigCmd value) {
      return new ConfigCmd(0, value);
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createAddServerToHistory(ServerWithState value) {
      return new ConfigCmd(1, value);
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createSetToolbarFlags(ToolbarFlags value) {
      return new ConfigCmd(2, value);
    }

    /// <summary>
    /// Returns the shared instance without allocating; the same holds for the other toggle
    /// factories and createConfigToggleMode.
    /// </summary>
    public static elmevio.logic.intf.appliers.ConfigCmd createConfigToggleShowSpecialSigns() {
      return CONST_CONFIGTOGGLESHOWSPECIALSIGNS;
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createConfigToggleShowTableLines() {
      return CONST_CONFIGTOGGLESHOWTABLELINES;
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createConfigToggleShowAllVariables() {
      return CONST_CONFIGTOGGLESHOWALLVARIABLES;
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createConfigToggleShowFormulas() {
      return CONST_CONFIGTOGGLESHOWFORMULAS;
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createConfigToggleToolboxVisible() {
      return CONST_CONFIGTOGGLETOOLBOXVISIBLE;
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createConfigSetZoom(elmevio.config.Zoom value) {
      return new ConfigCmd(8, value);
    }

    /// <summary>
    /// The string payload goes through the same non-null check as object payloads; an empty string
    /// is accepted.
    /// </summary>
    public static elmevio.logic.intf.appliers.ConfigCmd createSetLang(string value) {
      return new ConfigCmd(9, value);
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createSetUFSCompConf(UFSCompConfig value) {
      return new ConfigCmd(10, value);
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createConfigToggleMode() {
      return CONST_CONFIGTOGGLEMODE;
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createSetUserColors(elmevio.logic.intf.types.RGBColors value) {
      return new ConfigCmd(12, value);
    }

    /// <summary>
    /// Tags 13 to 16 all carry an FSPath, so only the tag tells an export, images, grs or ufn path
    /// command apart.
    /// </summary>
    public static elmevio.logic.intf.appliers.ConfigCmd createSetExportPath(FSPath value) {
      return new ConfigCmd(13, value);
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createSetImagesPath(FSPath value) {
      return new ConfigCmd(14, value);
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createSetGrsPath(FSPath value) {
      return new ConfigCmd(15, value);
    }

    public static elmevio.logic.intf.appliers.ConfigCmd createSetUfnPath(FSPath value) {
      return new ConfigCmd(16, value);
    }

    /// <summary>
    /// Builds the OpenConfigCmd through OpenConfigCmd.create and then wraps it as tag 0.
    /// ToIntf.openConfig uses this so that callers of the per-variant view can pass a FullConfig
    /// directly.
    /// </summary>
    public static elmevio.logic.intf.appliers.ConfigCmd mkOpenConfig(FullConfig config) {
      return createOpenConfig(elmevio.logic.intf.appliers.OpenConfigCmd.create(config));
    }

    /// <summary>
    /// Every is* method only compares the tag. Because the constructors are private and the
    /// factories use tags 0 to 16, exactly one is* test is true for any instance.
    /// </summary>
    public virtual bool isOpenConfig() {
      return variant == 0;
    }

    /// <summary>
    /// Each as* accessor first calls SchemaException.ensure on its own is* test. A wrong accessor,
    /// for example asSetLang on a zoom command, therefore fails through that check before the cast
    /// is tried.
    /// </summary>
    public virtual elmevio.logic.intf.appliers.OpenConfigCmd asOpenConfig() {
      schema.runtime.err.SchemaException.ensure(isOpenConfig());
      return (elmevio.logic.intf.appliers.OpenConfigCmd) value;
    }

    public virtual bool isAddServerToHistory() {
      return variant == 1;
    }

    public virtual ServerWithState asAddServerToHistory() {
      schema.runtime.err.SchemaException.ensure(isAddServerToHistory());
      return (ServerWithState) value;
    }

    public virtual bool isSetToolbarFlags() {
      return variant == 2;
    }

    public virtual ToolbarFlags asSetToolbarFlags() {
      schema.runtime.err.SchemaException.ensure(isSetToolbarFlags());
      return (ToolbarFlags) value;
    }

    public virtual bool isConfigToggleShowSpecialSigns() {
      return variant == 3;
    }

    public virtual bool isConfigToggleShowTableLines() {
      return variant == 4;
    }

    public virtual bool isConfigToggleShowAllVariables() {
      return variant == 5;
    }

    public virtual bool isConfigToggleShowFormulas() {
      return variant == 6;
    }

    public virtual bool isConfigToggleToolboxVisible() {
      return variant == 7;
    }

    public virtual bool isConfigSetZoom() {
      return variant == 8;
    }

    public virtual elmevio.config.Zoom asConfigSetZoom() {
      schema.runtime.err.SchemaException.ensure(isConfigSetZoom());
      return (elmevio.config.Zoom) value;
    }

    public virtual bool isSetLang() {
      return variant == 9;
    }

    public virtual string asSetLang() {
      schema.runtime.err.SchemaException.ensure(isSetLang());
      return (string) value;
    }

    public virtual bool isSetUFSCompConf() {
      return variant == 10;
    }

    public virtual UFSCompConfig asSetUFSCompConf() {
      schema.runtime.err.SchemaException.ensure(isSetUFSCompConf());
      return (UFSCompConfig) value;
    }

    public virtual bool isConfigToggleMode() {
      return variant == 11;
    }

    public virtual bool isSetUserColors() {
      return variant == 12;
    }

    public virtual elmevio.logic.intf.types.RGBColors asSetUserColors() {
      schema.runtime.err.SchemaException.ensure(isSetUserColors());
      return (elmevio.logic.intf.types.RGBColors) value;
    }

    public virtual bool isSetExportPath() {
      return variant == 13;
    }

    /// <summary>
    /// The tag check matters here more than elsewhere: asSetExportPath on a setImagesPath command
    /// would otherwise cast without complaint, since both payloads are FSPath.
    /// </summary>
    public virtual FSPath asSetExportPath() {
      schema.runtime.err.SchemaException.ensure(isSetExportPath());
      return (FSPath) value;
    }

    public virtual bool isSetImagesPath() {
      return variant == 14;
    }

    public virtual FSPath asSetImagesPath() {
      schema.runtime.err.SchemaException.ensure(isSetImagesPath());
      return (FSPath) value;
    }

    public virtual bool isSetGrsPath() {
      return variant == 15;
    }

    public virtual FSPath asSetGrsPath() {
      schema.runtime.err.SchemaException.ensure(isSetGrsPath());
      return (FSPath) value;
    }

    public virtual bool isSetUfnPath() {
      return variant == 16;
    }

    public virtual FSPath asSetUfnPath() {
      schema.runtime.err.SchemaException.ensure(isSetUfnPath());
      return (FSPath) value;
    }

    /// <summary>
    /// Confirms that the tag is one of the seventeen known variants and throws Err.errM(this) if
    /// not. For instances built by this class's factories the check always passes.
    /// </summary>
    public virtual void match() {
      if (!isOpenConfig() && !isAddServerToHistory() && !isSetToolbarFlags() && !isConfigToggleShowSpecialSigns() && !isConfigToggleShowTableLines() && !isConfigToggleShowAllVariables() && !isConfigToggleShowFormulas() && !isConfigToggleToolboxVisible() && !isConfigSetZoom() && !isSetLang() && !isSetUFSCompConf() && !isConfigToggleMode() && !isSetUserColors() && !isSetExportPath() && !isSetImagesPath() && !isSetGrsPath() && !isSetUfnPath()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Goes further than match: for payload variants it also calls the matching accessor, which
    /// runs its ensure check and its cast. Payload-less branches do nothing. An unknown tag throws
    /// as in match.
    /// </summary>
    public virtual void matchUnpack() {
      if (isOpenConfig()) {
        asOpenConfig();
      } else if (isAddServerToHistory()) {
        asAddServerToHistory();
      } else if (isSetToolbarFlags()) {
        asSetToolbarFlags();
      } else if (isConfigToggleShowSpecialSigns()) {
      } else if (isConfigToggleShowTableLines()) {
      } else if (isConfigToggleShowAllVariables()) {
      } else if (isConfigToggleShowFormulas()) {
      } else if (isConfigToggleToolboxVisible()) {
      } else if (isConfigSetZoom()) {
        asConfigSetZoom();
      } else if (isSetLang()) {
        asSetLang();
      } else if (isSetUFSCompConf()) {
        asSetUFSCompConf();
      } else if (isConfigToggleMode()) {
      } else if (isSetUserColors()) {
        asSetUserColors();
      } else if (isSetExportPath()) {
        asSetExportPath();
      } else if (isSetImagesPath()) {
        asSetImagesPath();
      } else if (isSetGrsPath()) {
        asSetGrsPath();
      } else if (isSetUfnPath()) {
        asSetUfnPath();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Payload variants print as label(payload) using the payload's own string form, and
    /// payload-less ones print the bare label. For example, createSetLang("en") gives
    /// "setLang(en)", and createConfigToggleMode() gives "configToggleMode".
    /// </summary>
    public override string ToString() {
      string name;
      if (isOpenConfig()) {
        name = new java.lang.StringBuffer().append("openConfig(").append((object) asOpenConfig()).append(")").ToString();
      } else if (isAddServerToHistory()) {
        name = new java.lang.StringBuffer().append("addServerToHistory(").append((object) asAddServerToHistory()).append(")").ToString();
      } else if (isSetToolbarFlags()) {
        name = new java.lang.StringBuffer().append("setToolbarFlags(").append((object) asSetToolbarFlags()).append(")").ToString();
      } else if (isConfigToggleShowSpecialSigns()) {
        name = "configToggleShowSpecialSigns";
      } else if (isConfigToggleShowTableLines()) {
        name = "configToggleShowTableLines";
      } else if (isConfigToggleShowAllVariables()) {
        name = "configToggleShowAllVariables";
      } else if (isConfigToggleShowFormulas()) {
        name = "configToggleShowFormulas";
      } else if (isConfigToggleToolboxVisible()) {
        name = "configToggleToolboxVisible";
      } else if (isConfigSetZoom()) {
        name = new java.lang.StringBuffer().append("configSetZoom(").append((object) asConfigSetZoom()).append(")").ToString();
      } else if (isSetLang()) {
        name = new java.lang.StringBuffer().append("setLang(").append(asSetLang()).append(")").ToString();
      } else if (isSetUFSCompConf()) {
        name = new java.lang.StringBuffer().append("setUFSCompConf(").append((object) asSetUFSCompConf()).append(")").ToString();
      } else if (isConfigToggleMode()) {
        name = "configToggleMode";
      } else if (isSetUserColors()) {
        name = new java.lang.StringBuffer().append("setUserColors(").append((object) asSetUserColors()).append(")").ToString();
      } else if (isSetExportPath()) {
        name = new java.lang.StringBuffer().append("setExportPath(").append((object) asSetExportPath()).append(")").ToString();
      } else if (isSetImagesPath()) {
        name = new java.lang.StringBuffer().append("setImagesPath(").append((object) asSetImagesPath()).append(")").ToString();
      } else if (isSetGrsPath()) {
        name = new java.lang.StringBuffer().append("setGrsPath(").append((object) asSetGrsPath()).append(")").ToString();
      } else if (isSetUfnPath()) {
        name = new java.lang.StringBuffer().append("setUfnPath(").append((object) asSetUfnPath()).append(")").ToString();
      } else {
        // This is reached only for a tag outside 0 to 16.
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Null is never equal. The same reference is equal at once. Otherwise both tag and payload
    /// must match, and two null payloads count as equal. For example, setExportPath(p) and
    /// setImagesPath(p) differ because their tags are 13 and 14.
    /// </summary>
    public virtual bool eq(ConfigCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    /// <summary>
    /// Non-ConfigCmd arguments, including null, give false before eq is reached.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ConfigCmd && eq((ConfigCmd) obj);
    }

    /// <summary>
    /// The seed is variant*(variant-79)+1601. For setLang (tag 9) that is 9*(-70)+1601 = 971, which
    /// is then XORed with the string's hash. For tag 3 it is 3*(-76)+1601 = 1373, XORed with
    /// TYPE_HASH. With tags of at most 16 the seed cannot overflow.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // Strings are hashed with com.ms.vjsharp.lang.StringImpl.hashCode instead of
          // string.GetHashCode. Other payloads use their own GetHashCode, which must agree with
          // their Equals for eq and this method to stay consistent.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of exactly 0 is stored as TYPE_HASH. Otherwise the cache would look empty and
        // the hash would be recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    // Hand-written (not generated): the
    // model-manipulator views of this command. MM takes a whole command; MMIntf has one method per
    // label, a record payload given by its fields; MMConv turns one view into the other.
    public interface MM {
      /// <summary>
      /// Receives every variant through one entry point; the handler tells them apart with the is*
      /// tests.
      /// </summary>
      void invoke(elmevio.logic.intf.appliers.ConfigCmd cmd);
    }

    public interface MMIntf {
      /// <summary>
      /// Takes the FullConfig itself. ToSimple unwraps it from the OpenConfigCmd with getConfig,
      /// and ToIntf wraps it again with mkOpenConfig.
      /// </summary>
      void openConfig(FullConfig config);

      void addServerToHistory(ServerWithState value);

      void setToolbarFlags(ToolbarFlags value);

      void configToggleShowSpecialSigns();

      void configToggleShowTableLines();

      void configToggleShowAllVariables();

      void configToggleShowFormulas();

      void configToggleToolboxVisible();

      void configSetZoom(elmevio.config.Zoom value);

      void setLang(string value);

      void setUFSCompConf(UFSCompConfig value);

      void configToggleMode();

      void setUserColors(elmevio.logic.intf.types.RGBColors value);

      void setExportPath(FSPath value);

      void setImagesPath(FSPath value);

      void setGrsPath(FSPath value);

      void setUfnPath(FSPath value);
    }

    /// <summary>
    /// Converts between the two handler views. Going from the per-variant view to the whole-command
    /// view and back leaves the commands a handler sees unchanged in kind and payload.
    /// </summary>
    public class MMConv {
      /// <summary>
      /// Rejects a null handler here, so a missing MM is caught when the adapter is created rather
      /// than on the first command.
      /// </summary>
      public static ConfigCmd.MMIntf asIntf(ConfigCmd.MM mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToIntf(mm);
      }

      /// <summary>
      /// Same null check as asIntf, applied to a per-variant handler.
      /// </summary>
      public static ConfigCmd.MM asSimple(ConfigCmd.MMIntf mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToSimple(mm);
      }

      /// <summary>
      /// Implements each per-variant method by building the command with the matching factory and
      /// passing it to the wrapped MM. Toggle methods therefore forward the shared singletons, and
      /// a null payload fails in the factory's constructor check.
      /// </summary>
      private class ToIntf : ConfigCmd.MMIntf {
        private readonly ConfigCmd.MM mm;

        public ToIntf(ConfigCmd.MM mm) {
          this.mm = mm;
        }

        /// <summary>
        /// Goes through mkOpenConfig because tag 0 holds an OpenConfigCmd, not the FullConfig this
        /// method receives.
        /// </summary>
        public virtual void openConfig(FullConfig config) {
          mm.invoke(mkOpenConfig(config));
        }

        public virtual void addServerToHistory(ServerWithState value) {
          mm.invoke(createAddServerToHistory(value));
        }

        public virtual void setToolbarFlags(ToolbarFlags value) {
          mm.invoke(createSetToolbarFlags(value));
        }

        public virtual void configToggleShowSpecialSigns() {
          mm.invoke(createConfigToggleShowSpecialSigns());
        }

        public virtual void configToggleShowTableLines() {
          mm.invoke(createConfigToggleShowTableLines());
        }

        public virtual void configToggleShowAllVariables() {
          mm.invoke(createConfigToggleShowAllVariables());
        }

        public virtual void configToggleShowFormulas() {
          mm.invoke(createConfigToggleShowFormulas());
        }

        public virtual void configToggleToolboxVisible() {
          mm.invoke(createConfigToggleToolboxVisible());
        }

        public virtual void configSetZoom(elmevio.config.Zoom value) {
          mm.invoke(createConfigSetZoom(value));
        }

        public virtual void setLang(string value) {
          mm.invoke(createSetLang(value));
        }

        public virtual void setUFSCompConf(UFSCompConfig value) {
          mm.invoke(createSetUFSCompConf(value));
        }

        public virtual void configToggleMode() {
          mm.invoke(createConfigToggleMode());
        }

        public virtual void setUserColors(elmevio.logic.intf.types.RGBColors value) {
          mm.invoke(createSetUserColors(value));
        }

        public virtual void setExportPath(FSPath value) {
          mm.invoke(createSetExportPath(value));
        }

        public virtual void setImagesPath(FSPath value) {
          mm.invoke(createSetImagesPath(value));
        }

        public virtual void setGrsPath(FSPath value) {
          mm.invoke(createSetGrsPath(value));
        }

        public virtual void setUfnPath(FSPath value) {
          mm.invoke(createSetUfnPath(value));
        }
      }

      /// <summary>
      /// Takes a whole command, finds its tag with the is* tests and calls the one matching MMIntf
      /// method with the unpacked payload.
      /// </summary>
      private class ToSimple : ConfigCmd.MM {
        private readonly ConfigCmd.MMIntf mm;

        public ToSimple(ConfigCmd.MMIntf mm) {
          this.mm = mm;
        }

        /// <summary>
        /// A null cmd fails at the first is* call with a NullReferenceException. The branch order
        /// follows the tags 0 to 16, and only the first true test runs.
        /// </summary>
        public virtual void invoke(elmevio.logic.intf.appliers.ConfigCmd cmd) {
          if (cmd.isOpenConfig()) {
            // The OpenConfigCmd is unwrapped to its FullConfig so that MMIntf.openConfig receives
            // the same type ToIntf accepts.
            elmevio.logic.intf.appliers.OpenConfigCmd c = cmd.asOpenConfig();
            mm.openConfig(c.getConfig());
          } else if (cmd.isAddServerToHistory()) {
            mm.addServerToHistory(cmd.asAddServerToHistory());
          } else if (cmd.isSetToolbarFlags()) {
            mm.setToolbarFlags(cmd.asSetToolbarFlags());
          } else if (cmd.isConfigToggleShowSpecialSigns()) {
            mm.configToggleShowSpecialSigns();
          } else if (cmd.isConfigToggleShowTableLines()) {
            mm.configToggleShowTableLines();
          } else if (cmd.isConfigToggleShowAllVariables()) {
            mm.configToggleShowAllVariables();
          } else if (cmd.isConfigToggleShowFormulas()) {
            mm.configToggleShowFormulas();
          } else if (cmd.isConfigToggleToolboxVisible()) {
            mm.configToggleToolboxVisible();
          } else if (cmd.isConfigSetZoom()) {
            mm.configSetZoom(cmd.asConfigSetZoom());
          } else if (cmd.isSetLang()) {
            mm.setLang(cmd.asSetLang());
          } else if (cmd.isSetUFSCompConf()) {
            mm.setUFSCompConf(cmd.asSetUFSCompConf());
          } else if (cmd.isConfigToggleMode()) {
            mm.configToggleMode();
          } else if (cmd.isSetUserColors()) {
            mm.setUserColors(cmd.asSetUserColors());
          } else if (cmd.isSetExportPath()) {
            mm.setExportPath(cmd.asSetExportPath());
          } else if (cmd.isSetImagesPath()) {
            mm.setImagesPath(cmd.asSetImagesPath());
          } else if (cmd.isSetGrsPath()) {
            mm.setGrsPath(cmd.asSetGrsPath());
          } else if (cmd.isSetUfnPath()) {
            mm.setUfnPath(cmd.asSetUfnPath());
          } else {
            // This is reached only for a tag outside 0 to 16, which the factories never produce.
            throw schema.runtime.err.SchemaException.err();
          }
        }
      }
    }
  }
}
