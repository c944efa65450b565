/*
 * Represents one document command as an immutable tagged value: an integer variant from 0 to 20
 * selects the kind of command, and a payload object carries its data, either a boxed Boolean or an
 * argument object. Callers build commands with the create factories, or with the mk helpers that
 * first assemble a record payload from separate arguments, and read them back with the paired is
 * and as methods, where every as method checks the variant before it casts. Equality and hashing
 * combine the variant with the payload. The nested MM, MMIntf and MMConv types let a receiver take
 * commands either as whole values or as one method call per kind, and convert between the two.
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
  public class DocumentCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2120448513;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed; GetHashCode replaces a zero result, so
    /// once filled the cache stays filled.
    /// </summary>
    private int hash;

    /// <summary>
    /// Close carries no payload, so every createClose call returns this one shared instance. It is
    /// the only object built with the one-argument constructor, which makes close the only command
    /// whose value is null.
    /// </summary>
    private static readonly DocumentCmd CONST_CLOSE = new DocumentCmd(7);

    /// <summary>
    /// Selects the kind of command; each factory fixes its own number, for example 0 for
    /// setIsChangedDocument, 7 for close and 20 for setVisualFlags, and the matching is method
    /// compares against that same number.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload for the variant: a java.lang.Boolean for the four flag kinds (variants 0, 1, 13 and
    /// 14), the argument object itself for every other kind except close, and null for close.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Used only for CONST_CLOSE; it leaves value null, which eq and GetHashCode handle as a
    /// separate case.
    /// </summary>
    private DocumentCmd(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload constructor used by every factory except createClose; a null payload fails the
    /// ensure check here, so a call such as createSetODDLArgs(null) is stopped at construction
    /// rather than when the payload is read.
    /// </summary>
    private DocumentCmd(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Flag values are boxed into java.lang.Boolean because value is typed object;
    /// asSetIsChangedDocument unboxes it again with booleanValue.
    /// </summary>
    public static elmevio.logic.intf.appliers.DocumentCmd createSetIsChangedDocument(bool value) {
      return new DocumentCmd(0, new java.lang.Boolean(value));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createSetIsChangedUfn(bool value) {
      return new DocumentCmd(1, new java.lang.Boolean(value));
    }

    /// <summary>
    /// The create factories take a payload that is already built; for record payloads, the mk
    /// helpers further down build that record from its fields first.
    /// </summary>
    public static elmevio.logic.intf.appliers.DocumentCmd createSetFilePath(elmevio.logic.intf.appliers.SetFilePathCmd value) {
      return new DocumentCmd(2, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createSetUfnFilePath(elmevio.logic.intf.appliers.SetUfnFilePathCmd value) {
      return new DocumentCmd(3, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createSetODDLArgs(RSQueryArgs value) {
      return new DocumentCmd(4, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createSetDataLimit(elmevio.odl.intf.types.query.DataLimit value) {
      return new DocumentCmd(5, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createOpenFile(elmevio.logic.intf.appliers.OpenFile value) {
      return new DocumentCmd(6, value);
    }

    /// <summary>
    /// No allocation takes place, so two close commands are the same reference and eq returns at
    /// its identity check.
    /// </summary>
    public static elmevio.logic.intf.appliers.DocumentCmd createClose() {
      return CONST_CLOSE;
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createLogicCmd(elmevio.logic.intf.appliers.LogicCmd value) {
      return new DocumentCmd(8, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createOpenUfnFile(elmevio.logic.intf.appliers.OpenUfnFile value) {
      return new DocumentCmd(9, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createOpenOldFile(elmevio.logic.intf.appliers.OpenOldFile value) {
      return new DocumentCmd(10, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createSetODDL(elmevio.logic.intf.appliers.SetODDLCmd value) {
      return new DocumentCmd(11, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createSetServerState(elmevio.logic.intf.appliers.SetServerStateCmd value) {
      return new DocumentCmd(12, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createSetIsAssociated(bool value) {
      return new DocumentCmd(13, new java.lang.Boolean(value));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createSetIsAssociatedWithChangeDocument(bool value) {
      return new DocumentCmd(14, new java.lang.Boolean(value));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createSetODDLAndArgs(elmevio.logic.intf.appliers.ODDLAndArgs value) {
      return new DocumentCmd(15, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createExternalDrag(elmevio.logic.intf.appliers.ExternalDrag value) {
      return new DocumentCmd(16, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createPasteWithParam(elmevio.logic.intf.appliers.PasteWithParam value) {
      return new DocumentCmd(17, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createSetODDLArgsAndParams(elmevio.logic.intf.appliers.SetODDLArgsAndParams value) {
      return new DocumentCmd(18, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createSetODDLArgsAndArgsNotToUpdate(elmevio.logic.intf.appliers.SetODDLArgsAndArgsNotToUpdate value) {
      return new DocumentCmd(19, value);
    }

    public static elmevio.logic.intf.appliers.DocumentCmd createSetVisualFlags(VisualFlags value) {
      return new DocumentCmd(20, value);
    }

    /// <summary>
    /// Each mk helper takes the record's fields in the order in which ToSimple.invoke reads them
    /// back with the record's getters, so the parameter lists of MMIntf and of these helpers line
    /// up one to one.
    /// </summary>
    public static elmevio.logic.intf.appliers.DocumentCmd mkSetFilePath(FSPath pathOrNull) {
      return createSetFilePath(elmevio.logic.intf.appliers.SetFilePathCmd.create(pathOrNull));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd mkSetUfnFilePath(FSPath pathOrNull) {
      return createSetUfnFilePath(elmevio.logic.intf.appliers.SetUfnFilePathCmd.create(pathOrNull));
    }

    /// <summary>
    /// OpenFile.create receives all five arguments unchanged; the resulting record then goes
    /// through createOpenFile, so its variant is 6.
    /// </summary>
    public static elmevio.logic.intf.appliers.DocumentCmd mkOpenFile(ElmevioGrs grs, FSPathOption path, SimpleDataDict sdd, DatabaseServerResult dsr, VisualFlags vf) {
      return createOpenFile(elmevio.logic.intf.appliers.OpenFile.create(grs, path, sdd, dsr, vf));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd mkOpenUfnFile(UFSchemaCompact ufn, FSPath path, ODDLSchema grsSchema) {
      return createOpenUfnFile(elmevio.logic.intf.appliers.OpenUfnFile.create(ufn, path, grsSchema));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd mkOpenOldFile(DataReport dataReport, FSPath path, SimpleDataDict sdd, VisualFlags vf) {
      return createOpenOldFile(elmevio.logic.intf.appliers.OpenOldFile.create(dataReport, path, sdd, vf));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd mkSetODDL(ServerState state, ODDLValue oddlVal) {
      return createSetODDL(elmevio.logic.intf.appliers.SetODDLCmd.create(state, oddlVal));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd mkSetServerState(ServerState state) {
      return createSetServerState(elmevio.logic.intf.appliers.SetServerStateCmd.create(state));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd mkSetODDLAndArgs(ServerState state, ODDLValue oddlValue, RSQueryArgs args) {
      return createSetODDLAndArgs(elmevio.logic.intf.appliers.ODDLAndArgs.create(state, oddlValue, args));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd mkExternalDrag(RSQueryArgs argsToSet, elmevio.logic.intf.appliers.LogicCmd logicCmd) {
      return createExternalDrag(elmevio.logic.intf.appliers.ExternalDrag.create(argsToSet, logicCmd));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd mkPasteWithParam(RSQueryArgs argsToSet, elmevio.logic.intf.appliers.LogicCmd logicCmd) {
      return createPasteWithParam(elmevio.logic.intf.appliers.PasteWithParam.create(argsToSet, logicCmd));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd mkSetODDLArgsAndParams(RSQueryArgs args, ArgNamesDict argsToUpdate, ArgNamesDict argsNotToUpdate, elmevio.logic.intf.appliers.LogicCmd logicCmd) {
      return createSetODDLArgsAndParams(elmevio.logic.intf.appliers.SetODDLArgsAndParams.create(args, argsToUpdate, argsNotToUpdate, logicCmd));
    }

    public static elmevio.logic.intf.appliers.DocumentCmd mkSetODDLArgsAndArgsNotToUpdate(RSQueryArgs args, ArgNamesDict argsNotToUpdate) {
      return createSetODDLArgsAndArgsNotToUpdate(elmevio.logic.intf.appliers.SetODDLArgsAndArgsNotToUpdate.create(args, argsNotToUpdate));
    }

    /// <summary>
    /// Each is method tests for exactly one variant number; for any instance built by this class,
    /// exactly one is method returns true.
    /// </summary>
    public virtual bool isSetIsChangedDocument() {
      return variant == 0;
    }

    /// <summary>
    /// Each as method first ensures that the variant matches, so calling the wrong accessor fails
    /// at that check rather than at the cast; for the flag kinds the Boolean payload is then
    /// unboxed to bool.
    /// </summary>
    public virtual bool asSetIsChangedDocument() {
      schema.runtime.err.SchemaException.ensure(isSetIsChangedDocument());
      return ((java.lang.Boolean) value).booleanValue();
    }

    public virtual bool isSetIsChangedUfn() {
      return variant == 1;
    }

    public virtual bool asSetIsChangedUfn() {
      schema.runtime.err.SchemaException.ensure(isSetIsChangedUfn());
      return ((java.lang.Boolean) value).booleanValue();
    }

    public virtual bool isSetFilePath() {
      return variant == 2;
    }

    public virtual elmevio.logic.intf.appliers.SetFilePathCmd asSetFilePath() {
      schema.runtime.err.SchemaException.ensure(isSetFilePath());
      return (elmevio.logic.intf.appliers.SetFilePathCmd) value;
    }

    public virtual bool isSetUfnFilePath() {
      return variant == 3;
    }

    public virtual elmevio.logic.intf.appliers.SetUfnFilePathCmd asSetUfnFilePath() {
      schema.runtime.err.SchemaException.ensure(isSetUfnFilePath());
      return (elmevio.logic.intf.appliers.SetUfnFilePathCmd) value;
    }

    public virtual bool isSetODDLArgs() {
      return variant == 4;
    }

    public virtual RSQueryArgs asSetODDLArgs() {
      schema.runtime.err.SchemaException.ensure(isSetODDLArgs());
      return (RSQueryArgs) value;
    }

    public virtual bool isSetDataLimit() {
      return variant == 5;
    }

    public virtual elmevio.odl.intf.types.query.DataLimit asSetDataLimit() {
      schema.runtime.err.SchemaException.ensure(isSetDataLimit());
      return (elmevio.odl.intf.types.query.DataLimit) value;
    }

    public virtual bool isOpenFile() {
      return variant == 6;
    }

    public virtual elmevio.logic.intf.appliers.OpenFile asOpenFile() {
      schema.runtime.err.SchemaException.ensure(isOpenFile());
      return (elmevio.logic.intf.appliers.OpenFile) value;
    }

    /// <summary>
    /// Close has no as method, since its payload is null and there is nothing to read.
    /// </summary>
    public virtual bool isClose() {
      return variant == 7;
    }

    public virtual bool isLogicCmd() {
      return variant == 8;
    }

    public virtual elmevio.logic.intf.appliers.LogicCmd asLogicCmd() {
      schema.runtime.err.SchemaException.ensure(isLogicCmd());
      return (elmevio.logic.intf.appliers.LogicCmd) value;
    }

    public virtual bool isOpenUfnFile() {
      return variant == 9;
    }

    public virtual elmevio.logic.intf.appliers.OpenUfnFile asOpenUfnFile() {
      schema.runtime.err.SchemaException.ensure(isOpenUfnFile());
      return (elmevio.logic.intf.appliers.OpenUfnFile) value;
    }

    public virtual bool isOpenOldFile() {
      return variant == 10;
    }

    public virtual elmevio.logic.intf.appliers.OpenOldFile asOpenOldFile() {
      schema.runtime.err.SchemaException.ensure(isOpenOldFile());
      return (elmevio.logic.intf.appliers.OpenOldFile) value;
    }

    public virtual bool isSetODDL() {
      return variant == 11;
    }

    public virtual elmevio.logic.intf.appliers.SetODDLCmd asSetODDL() {
      schema.runtime.err.SchemaException.ensure(isSetODDL());
      return (elmevio.logic.intf.appliers.SetODDLCmd) value;
    }

    public virtual bool isSetServerState() {
      return variant == 12;
    }

    public virtual elmevio.logic.intf.appliers.SetServerStateCmd asSetServerState() {
      schema.runtime.err.SchemaException.ensure(isSetServerState());
      return (elmevio.logic.intf.appliers.SetServerStateCmd) value;
    }

    public virtual bool isSetIsAssociated() {
      return variant == 13;
    }

    public virtual bool asSetIsAssociated() {
      schema.runtime.err.SchemaException.ensure(isSetIsAssociated());
      return ((java.lang.Boolean) value).booleanValue();
    }

    public virtual bool isSetIsAssociatedWithChangeDocument() {
      return variant == 14;
    }

    public virtual bool asSetIsAssociatedWithChangeDocument() {
      schema.runtime.err.SchemaException.ensure(isSetIsAssociatedWithChangeDocument());
      return ((java.lang.Boolean) value).booleanValue();
    }

    public virtual bool isSetODDLAndArgs() {
      return variant == 15;
    }

    public virtual elmevio.logic.intf.appliers.ODDLAndArgs asSetODDLAndArgs() {
      schema.runtime.err.SchemaException.ensure(isSetODDLAndArgs());
      return (elmevio.logic.intf.appliers.ODDLAndArgs) value;
    }

    public virtual bool isExternalDrag() {
      return variant == 16;
    }

    public virtual elmevio.logic.intf.appliers.ExternalDrag asExternalDrag() {
      schema.runtime.err.SchemaException.ensure(isExternalDrag());
      return (elmevio.logic.intf.appliers.ExternalDrag) value;
    }

    public virtual bool isPasteWithParam() {
      return variant == 17;
    }

    public virtual elmevio.logic.intf.appliers.PasteWithParam asPasteWithParam() {
      schema.runtime.err.SchemaException.ensure(isPasteWithParam());
      return (elmevio.logic.intf.appliers.PasteWithParam) value;
    }

    public virtual bool isSetODDLArgsAndParams() {
      return variant == 18;
    }

    public virtual elmevio.logic.intf.appliers.SetODDLArgsAndParams asSetODDLArgsAndParams() {
      schema.runtime.err.SchemaException.ensure(isSetODDLArgsAndParams());
      return (elmevio.logic.intf.appliers.SetODDLArgsAndParams) value;
    }

    public virtual bool isSetODDLArgsAndArgsNotToUpdate() {
      return variant == 19;
    }

    public virtual elmevio.logic.intf.appliers.SetODDLArgsAndArgsNotToUpdate asSetODDLArgsAndArgsNotToUpdate() {
      schema.runtime.err.SchemaException.ensure(isSetODDLArgsAndArgsNotToUpdate());
      return (elmevio.logic.intf.appliers.SetODDLArgsAndArgsNotToUpdate) value;
    }

    public virtual bool isSetVisualFlags() {
      return variant == 20;
    }

    public virtual VisualFlags asSetVisualFlags() {
      schema.runtime.err.SchemaException.ensure(isSetVisualFlags());
      return (VisualFlags) value;
    }

    public virtual void match() {
      // Every factory here uses a variant from 0 to 20, so this throw is reached only for a
      // variant outside that range.
      if (!isSetIsChangedDocument() && !isSetIsChangedUfn() && !isSetFilePath() && !isSetUfnFilePath() && !isSetODDLArgs() && !isSetDataLimit() && !isOpenFile() && !isClose() && !isLogicCmd() && !isOpenUfnFile() && !isOpenOldFile() && !isSetODDL() && !isSetServerState() && !isSetIsAssociated() && !isSetIsAssociatedWithChangeDocument() && !isSetODDLAndArgs() && !isExternalDrag() && !isPasteWithParam() && !isSetODDLArgsAndParams() && !isSetODDLArgsAndArgsNotToUpdate() && !isSetVisualFlags()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor for the current variant and discards the result, so both the variant check
    /// and the payload cast are carried out once. The close branch stays empty because close has no
    /// accessor.
    /// </summary>
    public virtual void matchUnpack() {
      if (isSetIsChangedDocument()) {
        asSetIsChangedDocument();
      } else if (isSetIsChangedUfn()) {
        asSetIsChangedUfn();
      } else if (isSetFilePath()) {
        asSetFilePath();
      } else if (isSetUfnFilePath()) {
        asSetUfnFilePath();
      } else if (isSetODDLArgs()) {
        asSetODDLArgs();
      } else if (isSetDataLimit()) {
        asSetDataLimit();
      } else if (isOpenFile()) {
        asOpenFile();
      } else if (isClose()) {
      } else if (isLogicCmd()) {
        asLogicCmd();
      } else if (isOpenUfnFile()) {
        asOpenUfnFile();
      } else if (isOpenOldFile()) {
        asOpenOldFile();
      } else if (isSetODDL()) {
        asSetODDL();
      } else if (isSetServerState()) {
        asSetServerState();
      } else if (isSetIsAssociated()) {
        asSetIsAssociated();
      } else if (isSetIsAssociatedWithChangeDocument()) {
        asSetIsAssociatedWithChangeDocument();
      } else if (isSetODDLAndArgs()) {
        asSetODDLAndArgs();
      } else if (isExternalDrag()) {
        asExternalDrag();
      } else if (isPasteWithParam()) {
        asPasteWithParam();
      } else if (isSetODDLArgsAndParams()) {
        asSetODDLArgsAndParams();
      } else if (isSetODDLArgsAndArgsNotToUpdate()) {
        asSetODDLArgsAndArgsNotToUpdate();
      } else if (isSetVisualFlags()) {
        asSetVisualFlags();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Builds label(payload), for example createSetIsAssociated(true) gives setIsAssociated(true)
    /// and createClose gives close. Record payloads are cast to object so that append uses their
    /// own string form, while the Boolean accessors return bool and take append's boolean overload.
    /// </summary>
    public override string ToString() {
      string name;
      if (isSetIsChangedDocument()) {
        name = new java.lang.StringBuffer().append("setIsChangedDocument(").append(asSetIsChangedDocument()).append(")").ToString();
      } else if (isSetIsChangedUfn()) {
        name = new java.lang.StringBuffer().append("setIsChangedUfn(").append(asSetIsChangedUfn()).append(")").ToString();
      } else if (isSetFilePath()) {
        name = new java.lang.StringBuffer().append("setFilePath(").append((object) asSetFilePath()).append(")").ToString();
      } else if (isSetUfnFilePath()) {
        name = new java.lang.StringBuffer().append("setUfnFilePath(").append((object) asSetUfnFilePath()).append(")").ToString();
      } else if (isSetODDLArgs()) {
        name = new java.lang.StringBuffer().append("setODDLArgs(").append((object) asSetODDLArgs()).append(")").ToString();
      } else if (isSetDataLimit()) {
        name = new java.lang.StringBuffer().append("setDataLimit(").append((object) asSetDataLimit()).append(")").ToString();
      } else if (isOpenFile()) {
        name = new java.lang.StringBuffer().append("openFile(").append((object) asOpenFile()).append(")").ToString();
      } else if (isClose()) {
        name = "close";
      } else if (isLogicCmd()) {
        name = new java.lang.StringBuffer().append("logicCmd(").append((object) asLogicCmd()).append(")").ToString();
      } else if (isOpenUfnFile()) {
        name = new java.lang.StringBuffer().append("openUfnFile(").append((object) asOpenUfnFile()).append(")").ToString();
      } else if (isOpenOldFile()) {
        name = new java.lang.StringBuffer().append("openOldFile(").append((object) asOpenOldFile()).append(")").ToString();
      } else if (isSetODDL()) {
        name = new java.lang.StringBuffer().append("setODDL(").append((object) asSetODDL()).append(")").ToString();
      } else if (isSetServerState()) {
        name = new java.lang.StringBuffer().append("setServerState(").append((object) asSetServerState()).append(")").ToString();
      } else if (isSetIsAssociated()) {
        name = new java.lang.StringBuffer().append("setIsAssociated(").append(asSetIsAssociated()).append(")").ToString();
      } else if (isSetIsAssociatedWithChangeDocument()) {
        name = new java.lang.StringBuffer().append("setIsAssociatedWithChangeDocument(").append(asSetIsAssociatedWithChangeDocument()).append(")").ToString();
      } else if (isSetODDLAndArgs()) {
        name = new java.lang.StringBuffer().append("setODDLAndArgs(").append((object) asSetODDLAndArgs()).append(")").ToString();
      } else if (isExternalDrag()) {
        name = new java.lang.StringBuffer().append("externalDrag(").append((object) asExternalDrag()).append(")").ToString();
      } else if (isPasteWithParam()) {
        name = new java.lang.StringBuffer().append("pasteWithParam(").append((object) asPasteWithParam()).append(")").ToString();
      } else if (isSetODDLArgsAndParams()) {
        name = new java.lang.StringBuffer().append("setODDLArgsAndParams(").append((object) asSetODDLArgsAndParams()).append(")").ToString();
      } else if (isSetODDLArgsAndArgsNotToUpdate()) {
        name = new java.lang.StringBuffer().append("setODDLArgsAndArgsNotToUpdate(").append((object) asSetODDLArgsAndArgsNotToUpdate()).append(")").ToString();
      } else if (isSetVisualFlags()) {
        name = new java.lang.StringBuffer().append("setVisualFlags(").append((object) asSetVisualFlags()).append(")").ToString();
      } else {
        // Reached only for a variant outside 0 to 20, which no factory in this class produces.
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise the variant and the payload
    /// decide.
    /// </summary>
    public virtual bool eq(DocumentCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variants must match and the payloads must be equal by Equals. For Boolean payloads
      // this compares the wrapped values, so two separately built createSetIsAssociated(true)
      // commands are equal even though their boxes are different objects.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is DocumentCmd && eq((DocumentCmd) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends only on the variant: variant 0 gives 0 * (0 - 79) + 1601 = 1601, and
        // variant 7 gives 7 * (7 - 79) + 1601 = 1097.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads are hashed with StringImpl.hashCode rather than .NET's GetHashCode;
          // every other payload uses its own GetHashCode, so equal payloads under Equals are
          // expected to hash alike.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // Only close has a null payload, so its hash is its variant seed, 1097, XOR TYPE_HASH.
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH so that the cache check above does not recompute
        // it on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    // Hand-written (not generated): the
    // model-manipulator views of this command. MM takes a whole command; MMIntf has one method per
    // label, a record payload given by its fields; MMConv turns one view into the other.
    public interface MM {
      /// <summary>
      /// Receives one command as a whole value; ToSimple implements it by dispatching on the
      /// variant and calling the matching MMIntf method.
      /// </summary>
      void invoke(elmevio.logic.intf.appliers.DocumentCmd cmd);
    }

    /// <summary>
    /// Each method takes the same parameters, in the same order, as the create factory or mk helper
    /// for its kind, which is what lets ToIntf and ToSimple convert without reordering anything.
    /// </summary>
    public interface MMIntf {
      void setIsChangedDocument(bool value);

      void setIsChangedUfn(bool value);

      /// <summary>
      /// pathOrNull is passed unchanged into SetFilePathCmd.create by mkSetFilePath.
      /// </summary>
      void setFilePath(FSPath pathOrNull);

      void setUfnFilePath(FSPath pathOrNull);

      void setODDLArgs(RSQueryArgs value);

      void setDataLimit(elmevio.odl.intf.types.query.DataLimit value);

      void openFile(ElmevioGrs grs, FSPathOption path, SimpleDataDict sdd, DatabaseServerResult dsr, VisualFlags vf);

      /// <summary>
      /// Close takes no arguments, matching its null payload.
      /// </summary>
      void close();

      void logicCmd(elmevio.logic.intf.appliers.LogicCmd value);

      void openUfnFile(UFSchemaCompact ufn, FSPath path, ODDLSchema grsSchema);

      void openOldFile(DataReport dataReport, FSPath path, SimpleDataDict sdd, VisualFlags vf);

      void setODDL(ServerState state, ODDLValue oddlVal);

      void setServerState(ServerState state);

      void setIsAssociated(bool value);

      void setIsAssociatedWithChangeDocument(bool value);

      void setODDLAndArgs(ServerState state, ODDLValue oddlValue, RSQueryArgs args);

      void externalDrag(RSQueryArgs argsToSet, elmevio.logic.intf.appliers.LogicCmd logicCmd);

      void pasteWithParam(RSQueryArgs argsToSet, elmevio.logic.intf.appliers.LogicCmd logicCmd);

      void setODDLArgsAndParams(RSQueryArgs args, ArgNamesDict argsToUpdate, ArgNamesDict argsNotToUpdate, elmevio.logic.intf.appliers.LogicCmd logicCmd);

      void setODDLArgsAndArgsNotToUpdate(RSQueryArgs args, ArgNamesDict argsNotToUpdate);

      void setVisualFlags(VisualFlags value);
    }

    public class MMConv {
      /// <summary>
      /// Wraps mm so that each MMIntf call is rebuilt into a DocumentCmd and handed to mm.invoke; a
      /// null mm fails the ensure check here rather than on the first forwarded call.
      /// </summary>
      public static DocumentCmd.MMIntf asIntf(DocumentCmd.MM mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToIntf(mm);
      }

      /// <summary>
      /// Wraps an MMIntf so that it can be given whole commands; each command is taken apart by
      /// ToSimple.invoke, and a null mm fails the ensure check here.
      /// </summary>
      public static DocumentCmd.MM asSimple(DocumentCmd.MMIntf mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToSimple(mm);
      }

      /// <summary>
      /// Holds no state besides the wrapped MM. Each method builds its command with the same
      /// factory or mk helper a caller would use and forwards it at once, so the receiver sees
      /// exactly the command that building it by hand would give.
      /// </summary>
      private class ToIntf : DocumentCmd.MMIntf {
        private readonly DocumentCmd.MM mm;

        public ToIntf(DocumentCmd.MM mm) {
          this.mm = mm;
        }

        public virtual void setIsChangedDocument(bool value) {
          // Flag methods use the create factories directly, since their payload is a boxed bool
          // rather than a record.
          mm.invoke(createSetIsChangedDocument(value));
        }

        public virtual void setIsChangedUfn(bool value) {
          mm.invoke(createSetIsChangedUfn(value));
        }

        public virtual void setFilePath(FSPath pathOrNull) {
          // The record-payload methods go through the mk helpers, which build the record and wrap
          // it in one step.
          mm.invoke(mkSetFilePath(pathOrNull));
        }

        public virtual void setUfnFilePath(FSPath pathOrNull) {
          mm.invoke(mkSetUfnFilePath(pathOrNull));
        }

        public virtual void setODDLArgs(RSQueryArgs value) {
          mm.invoke(createSetODDLArgs(value));
        }

        public virtual void setDataLimit(elmevio.odl.intf.types.query.DataLimit value) {
          mm.invoke(createSetDataLimit(value));
        }

        public virtual void openFile(ElmevioGrs grs, FSPathOption path, SimpleDataDict sdd, DatabaseServerResult dsr, VisualFlags vf) {
          mm.invoke(mkOpenFile(grs, path, sdd, dsr, vf));
        }

        public virtual void close() {
          // Forwards the shared CONST_CLOSE instance, so repeated close calls deliver the same
          // reference.
          mm.invoke(createClose());
        }

        public virtual void logicCmd(elmevio.logic.intf.appliers.LogicCmd value) {
          mm.invoke(createLogicCmd(value));
        }

        public virtual void openUfnFile(UFSchemaCompact ufn, FSPath path, ODDLSchema grsSchema) {
          mm.invoke(mkOpenUfnFile(ufn, path, grsSchema));
        }

        public virtual void openOldFile(DataReport dataReport, FSPath path, SimpleDataDict sdd, VisualFlags vf) {
          mm.invoke(mkOpenOldFile(dataReport, path, sdd, vf));
        }

        public virtual void setODDL(ServerState state, ODDLValue oddlVal) {
          mm.invoke(mkSetODDL(state, oddlVal));
        }

        public virtual void setServerState(ServerState state) {
          mm.invoke(mkSetServerState(state));
        }

        public virtual void setIsAssociated(bool value) {
          mm.invoke(createSetIsAssociated(value));
        }

        public virtual void setIsAssociatedWithChangeDocument(bool value) {
          mm.invoke(createSetIsAssociatedWithChangeDocument(value));
        }

        public virtual void setODDLAndArgs(ServerState state, ODDLValue oddlValue, RSQueryArgs args) {
          mm.invoke(mkSetODDLAndArgs(state, oddlValue, args));
        }

        public virtual void externalDrag(RSQueryArgs argsToSet, elmevio.logic.intf.appliers.LogicCmd logicCmd) {
          mm.invoke(mkExternalDrag(argsToSet, logicCmd));
        }

        public virtual void pasteWithParam(RSQueryArgs argsToSet, elmevio.logic.intf.appliers.LogicCmd logicCmd) {
          mm.invoke(mkPasteWithParam(argsToSet, logicCmd));
        }

        public virtual void setODDLArgsAndParams(RSQueryArgs args, ArgNamesDict argsToUpdate, ArgNamesDict argsNotToUpdate, elmevio.logic.intf.appliers.LogicCmd logicCmd) {
          mm.invoke(mkSetODDLArgsAndParams(args, argsToUpdate, argsNotToUpdate, logicCmd));
        }

        public virtual void setODDLArgsAndArgsNotToUpdate(RSQueryArgs args, ArgNamesDict argsNotToUpdate) {
          mm.invoke(mkSetODDLArgsAndArgsNotToUpdate(args, argsNotToUpdate));
        }

        public virtual void setVisualFlags(VisualFlags value) {
          mm.invoke(createSetVisualFlags(value));
        }
      }

      /// <summary>
      /// Holds no state besides the wrapped MMIntf, and turns each incoming command into exactly
      /// one call on it.
      /// </summary>
      private class ToSimple : DocumentCmd.MM {
        private readonly DocumentCmd.MMIntf mm;

        public ToSimple(DocumentCmd.MMIntf mm) {
          this.mm = mm;
        }

        /// <summary>
        /// Tests the variants in the same order as the is methods. Flag and single-object payloads
        /// are passed straight through, while record payloads are split into separate arguments
        /// through their getters. Wrapping with asIntf and then asSimple therefore hands the
        /// receiver the same field values that the caller supplied.
        /// </summary>
        public virtual void invoke(elmevio.logic.intf.appliers.DocumentCmd cmd) {
          if (cmd.isSetIsChangedDocument()) {
            mm.setIsChangedDocument(cmd.asSetIsChangedDocument());
          } else if (cmd.isSetIsChangedUfn()) {
            mm.setIsChangedUfn(cmd.asSetIsChangedUfn());
          } else if (cmd.isSetFilePath()) {
            elmevio.logic.intf.appliers.SetFilePathCmd c = cmd.asSetFilePath();
            // The path is read with tryGetPath and passed on unchanged, matching the pathOrNull
            // parameter of MMIntf.setFilePath.
            mm.setFilePath(c.tryGetPath());
          } else if (cmd.isSetUfnFilePath()) {
            elmevio.logic.intf.appliers.SetUfnFilePathCmd c = cmd.asSetUfnFilePath();
            mm.setUfnFilePath(c.tryGetPath());
          } else if (cmd.isSetODDLArgs()) {
            mm.setODDLArgs(cmd.asSetODDLArgs());
          } else if (cmd.isSetDataLimit()) {
            mm.setDataLimit(cmd.asSetDataLimit());
          } else if (cmd.isOpenFile()) {
            elmevio.logic.intf.appliers.OpenFile c = cmd.asOpenFile();
            // The getters are called in the order mkOpenFile takes its parameters: grs, path, sdd,
            // dsr and then vf.
            mm.openFile(c.getGrs(), c.getPath(), c.getSdd(), c.getDsr(), c.getVf());
          } else if (cmd.isClose()) {
            // Close has no payload to unpack, so it maps to the argument-free close method.
            mm.close();
          } else if (cmd.isLogicCmd()) {
            mm.logicCmd(cmd.asLogicCmd());
          } else if (cmd.isOpenUfnFile()) {
            elmevio.logic.intf.appliers.OpenUfnFile c = cmd.asOpenUfnFile();
            mm.openUfnFile(c.getUfn(), c.getPath(), c.getGrsSchema());
          } else if (cmd.isOpenOldFile()) {
            elmevio.logic.intf.appliers.OpenOldFile c = cmd.asOpenOldFile();
            mm.openOldFile(c.getDataReport(), c.getPath(), c.getSdd(), c.getVf());
          } else if (cmd.isSetODDL()) {
            elmevio.logic.intf.appliers.SetODDLCmd c = cmd.asSetODDL();
            // SetODDLCmd exposes oddlVal while ODDLAndArgs further down exposes oddlValue; each
            // getter name follows its own record.
            mm.setODDL(c.getState(), c.getOddlVal());
          } else if (cmd.isSetServerState()) {
            elmevio.logic.intf.appliers.SetServerStateCmd c = cmd.asSetServerState();
            mm.setServerState(c.getState());
          } else if (cmd.isSetIsAssociated()) {
            mm.setIsAssociated(cmd.asSetIsAssociated());
          } else if (cmd.isSetIsAssociatedWithChangeDocument()) {
            mm.setIsAssociatedWithChangeDocument(cmd.asSetIsAssociatedWithChangeDocument());
          } else if (cmd.isSetODDLAndArgs()) {
            elmevio.logic.intf.appliers.ODDLAndArgs c = cmd.asSetODDLAndArgs();
            mm.setODDLAndArgs(c.getState(), c.getOddlValue(), c.getArgs());
          } else if (cmd.isExternalDrag()) {
            elmevio.logic.intf.appliers.ExternalDrag c = cmd.asExternalDrag();
            mm.externalDrag(c.getArgsToSet(), c.getLogicCmd());
          } else if (cmd.isPasteWithParam()) {
            elmevio.logic.intf.appliers.PasteWithParam c = cmd.asPasteWithParam();
            mm.pasteWithParam(c.getArgsToSet(), c.getLogicCmd());
          } else if (cmd.isSetODDLArgsAndParams()) {
            elmevio.logic.intf.appliers.SetODDLArgsAndParams c = cmd.asSetODDLArgsAndParams();
            // All four fields of SetODDLArgsAndParams are passed in the order
            // mkSetODDLArgsAndParams takes them, including the nested LogicCmd, which is passed on
            // as an object rather than unpacked.
            mm.setODDLArgsAndParams(c.getArgs(), c.getArgsToUpdate(), c.getArgsNotToUpdate(), c.getLogicCmd());
          } else if (cmd.isSetODDLArgsAndArgsNotToUpdate()) {
            elmevio.logic.intf.appliers.SetODDLArgsAndArgsNotToUpdate c = cmd.asSetODDLArgsAndArgsNotToUpdate();
            mm.setODDLArgsAndArgsNotToUpdate(c.getArgs(), c.getArgsNotToUpdate());
          } else if (cmd.isSetVisualFlags()) {
            mm.setVisualFlags(cmd.asSetVisualFlags());
          } else {
            // Reached only for a variant outside 0 to 20, which none of this class's factories
            // creates.
            throw schema.runtime.err.SchemaException.err();
          }
        }
      }
    }
  }
}
