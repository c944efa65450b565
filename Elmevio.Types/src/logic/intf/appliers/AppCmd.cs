/*
 * Represents application commands as a tagged union. An int tag from 0 to 19 selects the case, and
 * value holds the payload for cases that carry one. Cases 6, 13, 14 and 15 (closeGrs, beginLongOp,
 * endLongOp, exit) have no payload and are shared singletons. Every other case is built by a
 * create method that requires a non-null payload, and the mk methods assemble that payload record
 * from its fields first. The is methods test the tag, the as methods check it before casting, and
 * eq and GetHashCode combine tag and payload. MMConv converts between a handler of whole AppCmd
 * values and one with a method per case.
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
  public class AppCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Serves as the payload hash for the four cases without a payload, and replaces any computed
    /// hash of 0.
    /// </summary>
    private const int TYPE_HASH = 1967733625;

    /// <summary>
    /// Cached hash. 0 means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared instances for the cases without payload. Their value stays null, and createCloseGrs,
    /// createBeginLongOp, createEndLongOp and createExit return these same objects, so reference
    /// equality holds among them.
    /// </summary>
    private static readonly AppCmd CONST_CLOSEGRS = new AppCmd(6);

    private static readonly AppCmd CONST_BEGINLONGOP = new AppCmd(13);

    private static readonly AppCmd CONST_ENDLONGOP = new AppCmd(14);

    private static readonly AppCmd CONST_EXIT = new AppCmd(15);

    /// <summary>
    /// Case tag from 0 to 19. The number each create method passes must match the number its is
    /// method tests, or as casts would read the wrong payload type.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload whose type is fixed by the tag. It is null only for the four singletons, and for
    /// case 19 it is a java.lang.Boolean.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Used only by the four singleton fields, leaving value null.
    /// </summary>
    private AppCmd(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private AppCmd(int variant, object value) {
      hash = 0;
      // Every payload-carrying create method passes through here, so a null payload for any of
      // them fails this check.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Wraps an already built OpenGrsCmd. mkOpenGrs builds one from its fields and then calls this.
    /// </summary>
    public static elmevio.logic.intf.appliers.AppCmd createOpenGrs(elmevio.logic.intf.appliers.OpenGrsCmd value) {
      return new AppCmd(0, value);
    }

    public static elmevio.logic.intf.appliers.AppCmd createOpenGrsForPrinting(elmevio.logic.intf.appliers.OpenGrsForPrintingCmd value) {
      return new AppCmd(1, value);
    }

    /// <summary>
    /// Case 2 differs from case 0 by taking an OpenGrsWithoutFSPathCmd payload. The tag alone tells
    /// the as methods which record type to expect.
    /// </summary>
    public static elmevio.logic.intf.appliers.AppCmd createOpenGrsWithoutFSPath(elmevio.logic.intf.appliers.OpenGrsWithoutFSPathCmd value) {
      return new AppCmd(2, value);
    }

    public static elmevio.logic.intf.appliers.AppCmd createOpenEmptyGrs(elmevio.logic.intf.appliers.OpenEmptyGrsCmd value) {
      return new AppCmd(3, value);
    }

    public static elmevio.logic.intf.appliers.AppCmd createOpenNewGrsWithEntity(elmevio.logic.intf.appliers.OpenNewGrsWithEntityCmd value) {
      return new AppCmd(4, value);
    }

    public static elmevio.logic.intf.appliers.AppCmd createSaveGrs(elmevio.logic.intf.appliers.SaveGrsCmd value) {
      return new AppCmd(5, value);
    }

    /// <summary>
    /// Returns the shared singleton rather than a new object, like createBeginLongOp,
    /// createEndLongOp and createExit.
    /// </summary>
    public static elmevio.logic.intf.appliers.AppCmd createCloseGrs() {
      return CONST_CLOSEGRS;
    }

    /// <summary>
    /// DocumentCmd is stored as given. No mk helper exists for it, and MMIntf receives it whole.
    /// </summary>
    public static elmevio.logic.intf.appliers.AppCmd createDocumentCmd(elmevio.logic.intf.appliers.DocumentCmd value) {
      return new AppCmd(7, value);
    }

    public static elmevio.logic.intf.appliers.AppCmd createOpenUfn(elmevio.logic.intf.appliers.OpenUfnCmd value) {
      return new AppCmd(8, value);
    }

    public static elmevio.logic.intf.appliers.AppCmd createOpenUfnWithoutFSPath(elmevio.logic.intf.appliers.OpenUfnWithoutFSPathCmd value) {
      return new AppCmd(9, value);
    }

    public static elmevio.logic.intf.appliers.AppCmd createOpenEmptyUfn(elmevio.logic.intf.appliers.OpenEmptyUfnCmd value) {
      return new AppCmd(10, value);
    }

    public static elmevio.logic.intf.appliers.AppCmd createSaveUfn(elmevio.logic.intf.appliers.SaveUfnCmd value) {
      return new AppCmd(11, value);
    }

    /// <summary>
    /// Case 12 carries an OpenDateReportCmd payload. asOpenDataReport casts back to the same type,
    /// and the printed label is openDataReport.
    /// </summary>
    public static elmevio.logic.intf.appliers.AppCmd createOpenDataReport(elmevio.logic.intf.appliers.OpenDateReportCmd value) {
      return new AppCmd(12, value);
    }

    public static elmevio.logic.intf.appliers.AppCmd createBeginLongOp() {
      return CONST_BEGINLONGOP;
    }

    public static elmevio.logic.intf.appliers.AppCmd createEndLongOp() {
      return CONST_ENDLONGOP;
    }

    public static elmevio.logic.intf.appliers.AppCmd createExit() {
      return CONST_EXIT;
    }

    /// <summary>
    /// RepositoryCmd and ConfigCmd, like DocumentCmd, are taken and later handed out whole rather
    /// than unpacked into fields.
    /// </summary>
    public static elmevio.logic.intf.appliers.AppCmd createSetRepositoryCmd(elmevio.logic.intf.appliers.RepositoryCmd value) {
      return new AppCmd(16, value);
    }

    public static elmevio.logic.intf.appliers.AppCmd createConfigCmd(elmevio.logic.intf.appliers.ConfigCmd value) {
      return new AppCmd(17, value);
    }

    public static elmevio.logic.intf.appliers.AppCmd createAddRegistrationKey(elmevio.logic.intf.appliers.AddRegistrationKey value) {
      return new AppCmd(18, value);
    }

    /// <summary>
    /// Boxes the flag as java.lang.Boolean so it fits the object payload. asSetStoreServerPasswd
    /// unboxes it again.
    /// </summary>
    public static elmevio.logic.intf.appliers.AppCmd createSetStoreServerPasswd(bool value) {
      return new AppCmd(19, new java.lang.Boolean(value));
    }

    /// <summary>
    /// Each mk method builds the payload record with that record's create method and then wraps it.
    /// For example, mkSaveGrs(path) is createSaveGrs(SaveGrsCmd.create(path)).
    /// </summary>
    public static elmevio.logic.intf.appliers.AppCmd mkOpenGrs(ElmevioGrs report, FSPath path, SimpleDataDict sdd, DatabaseServerResult dsr) {
      return createOpenGrs(elmevio.logic.intf.appliers.OpenGrsCmd.create(report, path, sdd, dsr));
    }

    public static elmevio.logic.intf.appliers.AppCmd mkOpenGrsForPrinting(ElmevioGrs report, FSPath path, SimpleDataDict sdd) {
      return createOpenGrsForPrinting(elmevio.logic.intf.appliers.OpenGrsForPrintingCmd.create(report, path, sdd));
    }

    public static elmevio.logic.intf.appliers.AppCmd mkOpenGrsWithoutFSPath(ElmevioGrs grs, SimpleDataDict sdd) {
      return createOpenGrsWithoutFSPath(elmevio.logic.intf.appliers.OpenGrsWithoutFSPathCmd.create(grs, sdd));
    }

    public static elmevio.logic.intf.appliers.AppCmd mkOpenEmptyGrs(elmevio.reportschema.SimpleDataDict rs) {
      return createOpenEmptyGrs(elmevio.logic.intf.appliers.OpenEmptyGrsCmd.create(rs));
    }

    public static elmevio.logic.intf.appliers.AppCmd mkOpenNewGrsWithEntity(EntityWithAttrs grid, RSQueryArgs args, SimpleDataDict sdd) {
      return createOpenNewGrsWithEntity(elmevio.logic.intf.appliers.OpenNewGrsWithEntityCmd.create(grid, args, sdd));
    }

    public static elmevio.logic.intf.appliers.AppCmd mkSaveGrs(FSPath path) {
      return createSaveGrs(elmevio.logic.intf.appliers.SaveGrsCmd.create(path));
    }

    /// <summary>
    /// Builds an OpenUfnCmd from the three values and wraps it as case 8. ToSimple reads them back
    /// through getUfn, getPath and getGrsSchema.
    /// </summary>
    public static elmevio.logic.intf.appliers.AppCmd mkOpenUfn(UFSchemaCompact ufn, FSPath path, ODDLSchema grsSchema) {
      return createOpenUfn(elmevio.logic.intf.appliers.OpenUfnCmd.create(ufn, path, grsSchema));
    }

    public static elmevio.logic.intf.appliers.AppCmd mkOpenUfnWithoutFSPath(UFSchemaCompact ufc, ODDLSchema grsSchema) {
      return createOpenUfnWithoutFSPath(elmevio.logic.intf.appliers.OpenUfnWithoutFSPathCmd.create(ufc, grsSchema));
    }

    public static elmevio.logic.intf.appliers.AppCmd mkOpenEmptyUfn(ODDLSchema grsSchema) {
      return createOpenEmptyUfn(elmevio.logic.intf.appliers.OpenEmptyUfnCmd.create(grsSchema));
    }

    public static elmevio.logic.intf.appliers.AppCmd mkSaveUfn(FSPath path) {
      return createSaveUfn(elmevio.logic.intf.appliers.SaveUfnCmd.create(path));
    }

    public static elmevio.logic.intf.appliers.AppCmd mkOpenDataReport(DataReport report, FSPath path, SimpleDataDict sdd) {
      return createOpenDataReport(elmevio.logic.intf.appliers.OpenDateReportCmd.create(report, path, sdd));
    }

    /// <summary>
    /// Wraps the RegistrationKey in an AddRegistrationKey record, which is the payload type of case
    /// 18.
    /// </summary>
    public static elmevio.logic.intf.appliers.AppCmd mkAddRegistrationKey(RegistrationKey data) {
      return createAddRegistrationKey(elmevio.logic.intf.appliers.AddRegistrationKey.create(data));
    }

    public virtual bool isOpenGrs() {
      return variant == 0;
    }

    /// <summary>
    /// Checks the tag through ensure before casting. Every as method below follows this pattern,
    /// and each casts to the type its create method accepted.
    /// </summary>
    public virtual elmevio.logic.intf.appliers.OpenGrsCmd asOpenGrs() {
      schema.runtime.err.SchemaException.ensure(isOpenGrs());
      return (elmevio.logic.intf.appliers.OpenGrsCmd) value;
    }

    public virtual bool isOpenGrsForPrinting() {
      return variant == 1;
    }

    public virtual elmevio.logic.intf.appliers.OpenGrsForPrintingCmd asOpenGrsForPrinting() {
      schema.runtime.err.SchemaException.ensure(isOpenGrsForPrinting());
      return (elmevio.logic.intf.appliers.OpenGrsForPrintingCmd) value;
    }

    public virtual bool isOpenGrsWithoutFSPath() {
      return variant == 2;
    }

    public virtual elmevio.logic.intf.appliers.OpenGrsWithoutFSPathCmd asOpenGrsWithoutFSPath() {
      schema.runtime.err.SchemaException.ensure(isOpenGrsWithoutFSPath());
      return (elmevio.logic.intf.appliers.OpenGrsWithoutFSPathCmd) value;
    }

    public virtual bool isOpenEmptyGrs() {
      return variant == 3;
    }

    public virtual elmevio.logic.intf.appliers.OpenEmptyGrsCmd asOpenEmptyGrs() {
      schema.runtime.err.SchemaException.ensure(isOpenEmptyGrs());
      return (elmevio.logic.intf.appliers.OpenEmptyGrsCmd) value;
    }

    public virtual bool isOpenNewGrsWithEntity() {
      return variant == 4;
    }

    public virtual elmevio.logic.intf.appliers.OpenNewGrsWithEntityCmd asOpenNewGrsWithEntity() {
      schema.runtime.err.SchemaException.ensure(isOpenNewGrsWithEntity());
      return (elmevio.logic.intf.appliers.OpenNewGrsWithEntityCmd) value;
    }

    public virtual bool isSaveGrs() {
      return variant == 5;
    }

    public virtual elmevio.logic.intf.appliers.SaveGrsCmd asSaveGrs() {
      schema.runtime.err.SchemaException.ensure(isSaveGrs());
      return (elmevio.logic.intf.appliers.SaveGrsCmd) value;
    }

    /// <summary>
    /// There is no as method for closeGrs, beginLongOp, endLongOp or exit because those cases hold
    /// no payload.
    /// </summary>
    public virtual bool isCloseGrs() {
      return variant == 6;
    }

    public virtual bool isDocumentCmd() {
      return variant == 7;
    }

    public virtual elmevio.logic.intf.appliers.DocumentCmd asDocumentCmd() {
      schema.runtime.err.SchemaException.ensure(isDocumentCmd());
      return (elmevio.logic.intf.appliers.DocumentCmd) value;
    }

    public virtual bool isOpenUfn() {
      return variant == 8;
    }

    public virtual elmevio.logic.intf.appliers.OpenUfnCmd asOpenUfn() {
      schema.runtime.err.SchemaException.ensure(isOpenUfn());
      return (elmevio.logic.intf.appliers.OpenUfnCmd) value;
    }

    public virtual bool isOpenUfnWithoutFSPath() {
      return variant == 9;
    }

    public virtual elmevio.logic.intf.appliers.OpenUfnWithoutFSPathCmd asOpenUfnWithoutFSPath() {
      schema.runtime.err.SchemaException.ensure(isOpenUfnWithoutFSPath());
      return (elmevio.logic.intf.appliers.OpenUfnWithoutFSPathCmd) value;
    }

    public virtual bool isOpenEmptyUfn() {
      return variant == 10;
    }

    public virtual elmevio.logic.intf.appliers.OpenEmptyUfnCmd asOpenEmptyUfn() {
      schema.runtime.err.SchemaException.ensure(isOpenEmptyUfn());
      return (elmevio.logic.intf.appliers.OpenEmptyUfnCmd) value;
    }

    public virtual bool isSaveUfn() {
      return variant == 11;
    }

    public virtual elmevio.logic.intf.appliers.SaveUfnCmd asSaveUfn() {
      schema.runtime.err.SchemaException.ensure(isSaveUfn());
      return (elmevio.logic.intf.appliers.SaveUfnCmd) value;
    }

    public virtual bool isOpenDataReport() {
      return variant == 12;
    }

    public virtual elmevio.logic.intf.appliers.OpenDateReportCmd asOpenDataReport() {
      schema.runtime.err.SchemaException.ensure(isOpenDataReport());
      return (elmevio.logic.intf.appliers.OpenDateReportCmd) value;
    }

    public virtual bool isBeginLongOp() {
      return variant == 13;
    }

    public virtual bool isEndLongOp() {
      return variant == 14;
    }

    public virtual bool isExit() {
      return variant == 15;
    }

    public virtual bool isSetRepositoryCmd() {
      return variant == 16;
    }

    public virtual elmevio.logic.intf.appliers.RepositoryCmd asSetRepositoryCmd() {
      schema.runtime.err.SchemaException.ensure(isSetRepositoryCmd());
      return (elmevio.logic.intf.appliers.RepositoryCmd) value;
    }

    public virtual bool isConfigCmd() {
      return variant == 17;
    }

    public virtual elmevio.logic.intf.appliers.ConfigCmd asConfigCmd() {
      schema.runtime.err.SchemaException.ensure(isConfigCmd());
      return (elmevio.logic.intf.appliers.ConfigCmd) value;
    }

    public virtual bool isAddRegistrationKey() {
      return variant == 18;
    }

    public virtual elmevio.logic.intf.appliers.AddRegistrationKey asAddRegistrationKey() {
      schema.runtime.err.SchemaException.ensure(isAddRegistrationKey());
      return (elmevio.logic.intf.appliers.AddRegistrationKey) value;
    }

    public virtual bool isSetStoreServerPasswd() {
      return variant == 19;
    }

    /// <summary>
    /// Unboxes the java.lang.Boolean stored by createSetStoreServerPasswd.
    /// </summary>
    public virtual bool asSetStoreServerPasswd() {
      schema.runtime.err.SchemaException.ensure(isSetStoreServerPasswd());
      return ((java.lang.Boolean) value).booleanValue();
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM unless the tag is one of the 20 cases, 0 to 19.
    /// </summary>
    public virtual void match() {
      if (!isOpenGrs() && !isOpenGrsForPrinting() && !isOpenGrsWithoutFSPath() && !isOpenEmptyGrs() && !isOpenNewGrsWithEntity() && !isSaveGrs() && !isCloseGrs() && !isDocumentCmd() && !isOpenUfn() && !isOpenUfnWithoutFSPath() && !isOpenEmptyUfn() && !isSaveUfn() && !isOpenDataReport() && !isBeginLongOp() && !isEndLongOp() && !isExit() && !isSetRepositoryCmd() && !isConfigCmd() && !isAddRegistrationKey() && !isSetStoreServerPasswd()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but each payload case also calls its as method, which checks the tag and casts
    /// the payload. The four no-payload cases have empty branches.
    /// </summary>
    public virtual void matchUnpack() {
      if (isOpenGrs()) {
        asOpenGrs();
      } else if (isOpenGrsForPrinting()) {
        asOpenGrsForPrinting();
      } else if (isOpenGrsWithoutFSPath()) {
        asOpenGrsWithoutFSPath();
      } else if (isOpenEmptyGrs()) {
        asOpenEmptyGrs();
      } else if (isOpenNewGrsWithEntity()) {
        asOpenNewGrsWithEntity();
      } else if (isSaveGrs()) {
        asSaveGrs();
      } else if (isCloseGrs()) {
      } else if (isDocumentCmd()) {
        asDocumentCmd();
      } else if (isOpenUfn()) {
        asOpenUfn();
      } else if (isOpenUfnWithoutFSPath()) {
        asOpenUfnWithoutFSPath();
      } else if (isOpenEmptyUfn()) {
        asOpenEmptyUfn();
      } else if (isSaveUfn()) {
        asSaveUfn();
      } else if (isOpenDataReport()) {
        asOpenDataReport();
      } else if (isBeginLongOp()) {
      } else if (isEndLongOp()) {
      } else if (isExit()) {
      } else if (isSetRepositoryCmd()) {
        asSetRepositoryCmd();
      } else if (isConfigCmd()) {
        asConfigCmd();
      } else if (isAddRegistrationKey()) {
        asAddRegistrationKey();
      } else if (isSetStoreServerPasswd()) {
        asSetStoreServerPasswd();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Payload cases print as label(payload) using the payload's ToString, for example saveGrs(...)
    /// for case 5. No-payload cases print a bare label such as closeGrs, and case 19 prints
    /// setStoreServerPasswd(true) or setStoreServerPasswd(false).
    /// </summary>
    public override string ToString() {
      string name;
      if (isOpenGrs()) {
        name = new java.lang.StringBuffer().append("openGrs(").append((object) asOpenGrs()).append(")").ToString();
      } else if (isOpenGrsForPrinting()) {
        name = new java.lang.StringBuffer().append("openGrsForPrinting(").append((object) asOpenGrsForPrinting()).append(")").ToString();
      } else if (isOpenGrsWithoutFSPath()) {
        name = new java.lang.StringBuffer().append("openGrsWithoutFSPath(").append((object) asOpenGrsWithoutFSPath()).append(")").ToString();
      } else if (isOpenEmptyGrs()) {
        name = new java.lang.StringBuffer().append("openEmptyGrs(").append((object) asOpenEmptyGrs()).append(")").ToString();
      } else if (isOpenNewGrsWithEntity()) {
        name = new java.lang.StringBuffer().append("openNewGrsWithEntity(").append((object) asOpenNewGrsWithEntity()).append(")").ToString();
      } else if (isSaveGrs()) {
        name = new java.lang.StringBuffer().append("saveGrs(").append((object) asSaveGrs()).append(")").ToString();
      } else if (isCloseGrs()) {
        name = "closeGrs";
      } else if (isDocumentCmd()) {
        name = new java.lang.StringBuffer().append("documentCmd(").append((object) asDocumentCmd()).append(")").ToString();
      } else if (isOpenUfn()) {
        name = new java.lang.StringBuffer().append("openUfn(").append((object) asOpenUfn()).append(")").ToString();
      } else if (isOpenUfnWithoutFSPath()) {
        name = new java.lang.StringBuffer().append("openUfnWithoutFSPath(").append((object) asOpenUfnWithoutFSPath()).append(")").ToString();
      } else if (isOpenEmptyUfn()) {
        name = new java.lang.StringBuffer().append("openEmptyUfn(").append((object) asOpenEmptyUfn()).append(")").ToString();
      } else if (isSaveUfn()) {
        name = new java.lang.StringBuffer().append("saveUfn(").append((object) asSaveUfn()).append(")").ToString();
      } else if (isOpenDataReport()) {
        name = new java.lang.StringBuffer().append("openDataReport(").append((object) asOpenDataReport()).append(")").ToString();
      } else if (isBeginLongOp()) {
        name = "beginLongOp";
      } else if (isEndLongOp()) {
        name = "endLongOp";
      } else if (isExit()) {
        name = "exit";
      } else if (isSetRepositoryCmd()) {
        name = new java.lang.StringBuffer().append("setRepositoryCmd(").append((object) asSetRepositoryCmd()).append(")").ToString();
      } else if (isConfigCmd()) {
        name = new java.lang.StringBuffer().append("configCmd(").append((object) asConfigCmd()).append(")").ToString();
      } else if (isAddRegistrationKey()) {
        name = new java.lang.StringBuffer().append("addRegistrationKey(").append((object) asAddRegistrationKey()).append(")").ToString();
      } else if (isSetStoreServerPasswd()) {
        name = new java.lang.StringBuffer().append("setStoreServerPasswd(").append(asSetStoreServerPasswd()).append(")").ToString();
      } else {
        // Reached only for a tag outside 0 to 19.
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(AppCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Tags must match. Two null payloads, as in the no-payload cases, count as equal; otherwise
      // the payloads are compared with Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is AppCmd && eq((AppCmd) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seed from the tag: case 0 gives 1601, case 6 gives 6 * (6 - 79) + 1601 = 1163, and case
        // 19 gives 19 * (19 - 79) + 1601 = 461. Payload cases XOR in the payload's hash.
        // No-payload cases XOR in TYPE_HASH, so closeGrs hashes to 1163 ^ TYPE_HASH.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed 0 is stored as TYPE_HASH, keeping 0 free as the not-yet-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    // Hand-written (not generated): the
    // model-manipulator views of this command. MM takes a whole command; MMIntf has one method per
    // label, a record payload given by its fields; MMConv turns one view into the other.
    public interface MM {
      /// <summary>
      /// The single entry point takes one AppCmd. ToSimple implements it by dispatching on the tag.
      /// </summary>
      void invoke(elmevio.logic.intf.appliers.AppCmd cmd);
    }

    /// <summary>
    /// One method per case, taking the same parameters as the matching mk or create method. Cases
    /// without payload take no arguments.
    /// </summary>
    public interface MMIntf {
      void openGrs(ElmevioGrs report, FSPath path, SimpleDataDict sdd, DatabaseServerResult dsr);

      void openGrsForPrinting(ElmevioGrs report, FSPath path, SimpleDataDict sdd);

      void openGrsWithoutFSPath(ElmevioGrs grs, SimpleDataDict sdd);

      void openEmptyGrs(elmevio.reportschema.SimpleDataDict rs);

      void openNewGrsWithEntity(EntityWithAttrs grid, RSQueryArgs args, SimpleDataDict sdd);

      void saveGrs(FSPath path);

      void closeGrs();

      void documentCmd(elmevio.logic.intf.appliers.DocumentCmd value);

      void openUfn(UFSchemaCompact ufn, FSPath path, ODDLSchema grsSchema);

      void openUfnWithoutFSPath(UFSchemaCompact ufc, ODDLSchema grsSchema);

      void openEmptyUfn(ODDLSchema grsSchema);

      void saveUfn(FSPath path);

      void openDataReport(DataReport report, FSPath path, SimpleDataDict sdd);

      void beginLongOp();

      void endLongOp();

      void exit();

      void setRepositoryCmd(elmevio.logic.intf.appliers.RepositoryCmd value);

      void configCmd(elmevio.logic.intf.appliers.ConfigCmd value);

      void addRegistrationKey(RegistrationKey data);

      void setStoreServerPasswd(bool value);
    }

    public class MMConv {
      /// <summary>
      /// Adapts an MM to MMIntf. Each call on the result builds the matching AppCmd and passes it
      /// to mm.invoke.
      /// </summary>
      public static AppCmd.MMIntf asIntf(AppCmd.MM mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToIntf(mm);
      }

      /// <summary>
      /// Adapts an MMIntf to MM. Each invoke on the result is dispatched by tag to the matching
      /// MMIntf method.
      /// </summary>
      public static AppCmd.MM asSimple(AppCmd.MMIntf mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToSimple(mm);
      }

      /// <summary>
      /// Its only state is the wrapped mm. Every interface call is forwarded as exactly one
      /// constructed command.
      /// </summary>
      private class ToIntf : AppCmd.MMIntf {
        private readonly AppCmd.MM mm;

        public ToIntf(AppCmd.MM mm) {
          this.mm = mm;
        }

        public virtual void openGrs(ElmevioGrs report, FSPath path, SimpleDataDict sdd, DatabaseServerResult dsr) {
          mm.invoke(mkOpenGrs(report, path, sdd, dsr));
        }

        public virtual void openGrsForPrinting(ElmevioGrs report, FSPath path, SimpleDataDict sdd) {
          mm.invoke(mkOpenGrsForPrinting(report, path, sdd));
        }

        public virtual void openGrsWithoutFSPath(ElmevioGrs grs, SimpleDataDict sdd) {
          mm.invoke(mkOpenGrsWithoutFSPath(grs, sdd));
        }

        public virtual void openEmptyGrs(elmevio.reportschema.SimpleDataDict rs) {
          mm.invoke(mkOpenEmptyGrs(rs));
        }

        public virtual void openNewGrsWithEntity(EntityWithAttrs grid, RSQueryArgs args, SimpleDataDict sdd) {
          mm.invoke(mkOpenNewGrsWithEntity(grid, args, sdd));
        }

        public virtual void saveGrs(FSPath path) {
          mm.invoke(mkSaveGrs(path));
        }

        /// <summary>
        /// Passes the shared closeGrs singleton, so repeated calls hand mm the same object.
        /// </summary>
        public virtual void closeGrs() {
          mm.invoke(createCloseGrs());
        }

        /// <summary>
        /// documentCmd, setRepositoryCmd and configCmd take their payload whole, so they call the
        /// create method directly instead of an mk method.
        /// </summary>
        public virtual void documentCmd(elmevio.logic.intf.appliers.DocumentCmd value) {
          mm.invoke(createDocumentCmd(value));
        }

        public virtual void openUfn(UFSchemaCompact ufn, FSPath path, ODDLSchema grsSchema) {
          mm.invoke(mkOpenUfn(ufn, path, grsSchema));
        }

        public virtual void openUfnWithoutFSPath(UFSchemaCompact ufc, ODDLSchema grsSchema) {
          mm.invoke(mkOpenUfnWithoutFSPath(ufc, grsSchema));
        }

        public virtual void openEmptyUfn(ODDLSchema grsSchema) {
          mm.invoke(mkOpenEmptyUfn(grsSchema));
        }

        public virtual void saveUfn(FSPath path) {
          mm.invoke(mkSaveUfn(path));
        }

        public virtual void openDataReport(DataReport report, FSPath path, SimpleDataDict sdd) {
          mm.invoke(mkOpenDataReport(report, path, sdd));
        }

        public virtual void beginLongOp() {
          mm.invoke(createBeginLongOp());
        }

        public virtual void endLongOp() {
          mm.invoke(createEndLongOp());
        }

        public virtual void exit() {
          mm.invoke(createExit());
        }

        public virtual void setRepositoryCmd(elmevio.logic.intf.appliers.RepositoryCmd value) {
          mm.invoke(createSetRepositoryCmd(value));
        }

        public virtual void configCmd(elmevio.logic.intf.appliers.ConfigCmd value) {
          mm.invoke(createConfigCmd(value));
        }

        /// <summary>
        /// Receives the inner RegistrationKey. mkAddRegistrationKey wraps it in an
        /// AddRegistrationKey before invoking.
        /// </summary>
        public virtual void addRegistrationKey(RegistrationKey data) {
          mm.invoke(mkAddRegistrationKey(data));
        }

        public virtual void setStoreServerPasswd(bool value) {
          mm.invoke(createSetStoreServerPasswd(value));
        }
      }

      /// <summary>
      /// Its only state is the wrapped mm. invoke is the only place that unpacks payload records
      /// into method arguments.
      /// </summary>
      private class ToSimple : AppCmd.MM {
        private readonly AppCmd.MMIntf mm;

        public ToSimple(AppCmd.MMIntf mm) {
          this.mm = mm;
        }

        /// <summary>
        /// Tests the tag in case order and unpacks each payload record with its getters. For
        /// example, a saveGrs command becomes mm.saveGrs(c.getPath()). The as methods re-check the
        /// tag just tested, so each branch casts to the type its case was built with.
        /// </summary>
        public virtual void invoke(elmevio.logic.intf.appliers.AppCmd cmd) {
          if (cmd.isOpenGrs()) {
            elmevio.logic.intf.appliers.OpenGrsCmd c = cmd.asOpenGrs();
            mm.openGrs(c.getReport(), c.getPath(), c.getSdd(), c.getDsr());
          } else if (cmd.isOpenGrsForPrinting()) {
            elmevio.logic.intf.appliers.OpenGrsForPrintingCmd c = cmd.asOpenGrsForPrinting();
            mm.openGrsForPrinting(c.getReport(), c.getPath(), c.getSdd());
          } else if (cmd.isOpenGrsWithoutFSPath()) {
            elmevio.logic.intf.appliers.OpenGrsWithoutFSPathCmd c = cmd.asOpenGrsWithoutFSPath();
            mm.openGrsWithoutFSPath(c.getGrs(), c.getSdd());
          } else if (cmd.isOpenEmptyGrs()) {
            elmevio.logic.intf.appliers.OpenEmptyGrsCmd c = cmd.asOpenEmptyGrs();
            mm.openEmptyGrs(c.getRs());
          } else if (cmd.isOpenNewGrsWithEntity()) {
            elmevio.logic.intf.appliers.OpenNewGrsWithEntityCmd c = cmd.asOpenNewGrsWithEntity();
            mm.openNewGrsWithEntity(c.getGrid(), c.getArgs(), c.getSdd());
          } else if (cmd.isSaveGrs()) {
            elmevio.logic.intf.appliers.SaveGrsCmd c = cmd.asSaveGrs();
            mm.saveGrs(c.getPath());
          } else if (cmd.isCloseGrs()) {
            mm.closeGrs();
          } else if (cmd.isDocumentCmd()) {
            // The payload is passed whole, matching ToIntf.documentCmd.
            mm.documentCmd(cmd.asDocumentCmd());
          } else if (cmd.isOpenUfn()) {
            elmevio.logic.intf.appliers.OpenUfnCmd c = cmd.asOpenUfn();
            mm.openUfn(c.getUfn(), c.getPath(), c.getGrsSchema());
          } else if (cmd.isOpenUfnWithoutFSPath()) {
            elmevio.logic.intf.appliers.OpenUfnWithoutFSPathCmd c = cmd.asOpenUfnWithoutFSPath();
            mm.openUfnWithoutFSPath(c.getUfc(), c.getGrsSchema());
          } else if (cmd.isOpenEmptyUfn()) {
            elmevio.logic.intf.appliers.OpenEmptyUfnCmd c = cmd.asOpenEmptyUfn();
            mm.openEmptyUfn(c.getGrsSchema());
          } else if (cmd.isSaveUfn()) {
            elmevio.logic.intf.appliers.SaveUfnCmd c = cmd.asSaveUfn();
            mm.saveUfn(c.getPath());
          } else if (cmd.isOpenDataReport()) {
            elmevio.logic.intf.appliers.OpenDateReportCmd c = cmd.asOpenDataReport();
            mm.openDataReport(c.getReport(), c.getPath(), c.getSdd());
          } else if (cmd.isBeginLongOp()) {
            mm.beginLongOp();
          } else if (cmd.isEndLongOp()) {
            mm.endLongOp();
          } else if (cmd.isExit()) {
            mm.exit();
          } else if (cmd.isSetRepositoryCmd()) {
            mm.setRepositoryCmd(cmd.asSetRepositoryCmd());
          } else if (cmd.isConfigCmd()) {
            mm.configCmd(cmd.asConfigCmd());
          } else if (cmd.isAddRegistrationKey()) {
            // Unwraps AddRegistrationKey to its data, the reverse of mkAddRegistrationKey in
            // ToIntf.
            elmevio.logic.intf.appliers.AddRegistrationKey c = cmd.asAddRegistrationKey();
            mm.addRegistrationKey(c.getData());
          } else if (cmd.isSetStoreServerPasswd()) {
            // asSetStoreServerPasswd unboxes the stored flag before the call.
            mm.setStoreServerPasswd(cmd.asSetStoreServerPasswd());
          } else {
            // Reached only for a tag outside 0 to 19.
            throw schema.runtime.err.SchemaException.err();
          }
        }
      }
    }
  }
}
