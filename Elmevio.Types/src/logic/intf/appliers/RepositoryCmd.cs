/*
 * Models a repository or report command as a tagged union: the private variant number, 0 to 14,
 * selects one of fifteen labels, and value holds that label's payload or null. Callers build
 * instances through the create and mk factories, test the label with an is method, then read the
 * payload with the matching as method. ToString, eq and GetHashCode all check the label first,
 * then the payload. The nested MM, MMIntf and MMConv types let a handler take either whole
 * commands through one invoke or one call per label, and MMConv adapts between the two.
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
  public class RepositoryCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1900618096;

    /// <summary>
    /// Cached hash, 0 meaning not yet computed. It is set on the first GetHashCode call and never
    /// reset, which holds because variant and value are readonly.
    /// </summary>
    private int hash;

    /// <summary>
    /// Labels without a payload (1, 3, 4 and 6) each have one shared instance. Their create methods
    /// hand back that object every time and never allocate.
    /// </summary>
    private static readonly RepositoryCmd CONST_SETNEWEMPTYREPOSITORY = new RepositoryCmd(1);

    private static readonly RepositoryCmd CONST_CLOSEREPOSITORY = new RepositoryCmd(3);

    private static readonly RepositoryCmd CONST_SETREPOSITORYUNCHANGED = new RepositoryCmd(4);

    private static readonly RepositoryCmd CONST_CLOSEREPORT = new RepositoryCmd(6);

    /// <summary>
    /// Label number, fixed at construction. Each factory passes its own constant from 0 to 14, and
    /// the is methods compare against the same constants.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload for labels 0, 2, 5 and 7 to 14, and null for the four payload-free labels. Its
    /// runtime type depends on the label and is recovered only by the casts in the as methods.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Used only for the payload-free labels, so value stays null.
    /// </summary>
    private RepositoryCmd(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Every label that carries a payload is built through this constructor, so
    /// SchemaException.ensure checks that the payload is non-null before any field is set.
    /// </summary>
    private RepositoryCmd(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Wraps an already built OpenRepositoryCmd as label 0. mkOpenRepository builds that record
    /// from its fields first.
    /// </summary>
    public static elmevio.logic.intf.appliers.RepositoryCmd createOpenRepository(elmevio.logic.intf.appliers.OpenRepositoryCmd value) {
      return new RepositoryCmd(0, value);
    }

    /// <summary>
    /// Returns the shared instance, so two calls give the same reference and eq succeeds at its
    /// reference check.
    /// </summary>
    public static elmevio.logic.intf.appliers.RepositoryCmd createSetNewEmptyRepository() {
      return CONST_SETNEWEMPTYREPOSITORY;
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd createSaveRepositoryAs(elmevio.logic.intf.appliers.SaveRepositoryAsCmd value) {
      return new RepositoryCmd(2, value);
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd createCloseRepository() {
      return CONST_CLOSEREPOSITORY;
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd createSetRepositoryUnchanged() {
      return CONST_SETREPOSITORYUNCHANGED;
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd createSetOpenedReport(elmevio.logic.intf.appliers.SetOpenedReportCmd value) {
      return new RepositoryCmd(5, value);
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd createCloseReport() {
      return CONST_CLOSEREPORT;
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd createCreateDirectory(elmevio.logic.intf.appliers.CreateRepositoryDirectoryCmd value) {
      return new RepositoryCmd(7, value);
    }

    /// <summary>
    /// Delete and moveTreeNode (label 12) take a ReposedReportPath directly rather than a record.
    /// The two labels share a payload type and differ only in variant.
    /// </summary>
    public static elmevio.logic.intf.appliers.RepositoryCmd createDelete(elmevio.reportschema.document.ReposedReportPath value) {
      return new RepositoryCmd(8, value);
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd createCreateEmptyReport(elmevio.logic.intf.appliers.CreateRepEmptyReportCmd value) {
      return new RepositoryCmd(9, value);
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd createSetReportInPath(elmevio.logic.intf.appliers.SetReportInPathCmd value) {
      return new RepositoryCmd(10, value);
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd createSetLabel(elmevio.logic.intf.appliers.SetLabelCmd value) {
      return new RepositoryCmd(11, value);
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd createMoveTreeNode(elmevio.reportschema.document.ReposedReportPath value) {
      return new RepositoryCmd(12, value);
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd createPasteTreeNode(elmevio.logic.intf.appliers.PasteTreeNodeCmd value) {
      return new RepositoryCmd(13, value);
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd createCreateReport(elmevio.logic.intf.appliers.CreateRepReportCmd value) {
      return new RepositoryCmd(14, value);
    }

    /// <summary>
    /// Each mk method builds the payload record through that record's create method and hands it to
    /// the matching create factory. Callers can therefore pass the record's fields instead of
    /// constructing the record themselves.
    /// </summary>
    public static elmevio.logic.intf.appliers.RepositoryCmd mkOpenRepository(elmevio.reportschema.repository.ReportRepository rep, elmevio.logic.intf.appliers.FSPath path) {
      return createOpenRepository(elmevio.logic.intf.appliers.OpenRepositoryCmd.create(rep, path));
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd mkSaveRepositoryAs(elmevio.logic.intf.appliers.FSPath path) {
      return createSaveRepositoryAs(elmevio.logic.intf.appliers.SaveRepositoryAsCmd.create(path));
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd mkSetOpenedReport(elmevio.reportschema.document.ReposedReportPath path) {
      return createSetOpenedReport(elmevio.logic.intf.appliers.SetOpenedReportCmd.create(path));
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd mkCreateDirectory(elmevio.reportschema.document.ReposedReportPath path, string label) {
      return createCreateDirectory(elmevio.logic.intf.appliers.CreateRepositoryDirectoryCmd.create(path, label));
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd mkCreateEmptyReport(elmevio.reportschema.document.ReposedReportPath path, string label) {
      return createCreateEmptyReport(elmevio.logic.intf.appliers.CreateRepEmptyReportCmd.create(path, label));
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd mkSetReportInPath(elmevio.reportschema.repository.ReposedReport rep, elmevio.reportschema.document.ReposedReportPath path) {
      return createSetReportInPath(elmevio.logic.intf.appliers.SetReportInPathCmd.create(rep, path));
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd mkSetLabel(elmevio.reportschema.document.ReposedReportPath path, string label) {
      return createSetLabel(elmevio.logic.intf.appliers.SetLabelCmd.create(path, label));
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd mkPasteTreeNode(elmevio.reportschema.document.ReposedReportPath from, elmevio.reportschema.document.ReposedReportPath to) {
      return createPasteTreeNode(elmevio.logic.intf.appliers.PasteTreeNodeCmd.create(from, to));
    }

    public static elmevio.logic.intf.appliers.RepositoryCmd mkCreateReport(elmevio.reportschema.repository.ReposedReport rep, elmevio.reportschema.document.ReposedReportPath path, string label, bool setAsCurrent) {
      return createCreateReport(elmevio.logic.intf.appliers.CreateRepReportCmd.create(rep, path, label, setAsCurrent));
    }

    public virtual bool isOpenRepository() {
      return variant == 0;
    }

    /// <summary>
    /// Each as accessor checks the label with SchemaException.ensure before casting, so asking for
    /// the wrong payload fails that check instead of attempting the cast. Payload-free labels have
    /// no as accessor.
    /// </summary>
    public virtual elmevio.logic.intf.appliers.OpenRepositoryCmd asOpenRepository() {
      schema.runtime.err.SchemaException.ensure(isOpenRepository());
      return (elmevio.logic.intf.appliers.OpenRepositoryCmd) value;
    }

    public virtual bool isSetNewEmptyRepository() {
      return variant == 1;
    }

    public virtual bool isSaveRepositoryAs() {
      return variant == 2;
    }

    public virtual elmevio.logic.intf.appliers.SaveRepositoryAsCmd asSaveRepositoryAs() {
      schema.runtime.err.SchemaException.ensure(isSaveRepositoryAs());
      return (elmevio.logic.intf.appliers.SaveRepositoryAsCmd) value;
    }

    public virtual bool isCloseRepository() {
      return variant == 3;
    }

    public virtual bool isSetRepositoryUnchanged() {
      return variant == 4;
    }

    public virtual bool isSetOpenedReport() {
      return variant == 5;
    }

    public virtual elmevio.logic.intf.appliers.SetOpenedReportCmd asSetOpenedReport() {
      schema.runtime.err.SchemaException.ensure(isSetOpenedReport());
      return (elmevio.logic.intf.appliers.SetOpenedReportCmd) value;
    }

    public virtual bool isCloseReport() {
      return variant == 6;
    }

    public virtual bool isCreateDirectory() {
      return variant == 7;
    }

    public virtual elmevio.logic.intf.appliers.CreateRepositoryDirectoryCmd asCreateDirectory() {
      schema.runtime.err.SchemaException.ensure(isCreateDirectory());
      return (elmevio.logic.intf.appliers.CreateRepositoryDirectoryCmd) value;
    }

    public virtual bool isDelete() {
      return variant == 8;
    }

    public virtual elmevio.reportschema.document.ReposedReportPath asDelete() {
      schema.runtime.err.SchemaException.ensure(isDelete());
      return (elmevio.reportschema.document.ReposedReportPath) value;
    }

    public virtual bool isCreateEmptyReport() {
      return variant == 9;
    }

    public virtual elmevio.logic.intf.appliers.CreateRepEmptyReportCmd asCreateEmptyReport() {
      schema.runtime.err.SchemaException.ensure(isCreateEmptyReport());
      return (elmevio.logic.intf.appliers.CreateRepEmptyReportCmd) value;
    }

    public virtual bool isSetReportInPath() {
      return variant == 10;
    }

    public virtual elmevio.logic.intf.appliers.SetReportInPathCmd asSetReportInPath() {
      schema.runtime.err.SchemaException.ensure(isSetReportInPath());
      return (elmevio.logic.intf.appliers.SetReportInPathCmd) value;
    }

    public virtual bool isSetLabel() {
      return variant == 11;
    }

    public virtual elmevio.logic.intf.appliers.SetLabelCmd asSetLabel() {
      schema.runtime.err.SchemaException.ensure(isSetLabel());
      return (elmevio.logic.intf.appliers.SetLabelCmd) value;
    }

    public virtual bool isMoveTreeNode() {
      return variant == 12;
    }

    public virtual elmevio.reportschema.document.ReposedReportPath asMoveTreeNode() {
      schema.runtime.err.SchemaException.ensure(isMoveTreeNode());
      return (elmevio.reportschema.document.ReposedReportPath) value;
    }

    public virtual bool isPasteTreeNode() {
      return variant == 13;
    }

    public virtual elmevio.logic.intf.appliers.PasteTreeNodeCmd asPasteTreeNode() {
      schema.runtime.err.SchemaException.ensure(isPasteTreeNode());
      return (elmevio.logic.intf.appliers.PasteTreeNodeCmd) value;
    }

    public virtual bool isCreateReport() {
      return variant == 14;
    }

    public virtual elmevio.logic.intf.appliers.CreateRepReportCmd asCreateReport() {
      schema.runtime.err.SchemaException.ensure(isCreateReport());
      return (elmevio.logic.intf.appliers.CreateRepReportCmd) value;
    }

    /// <summary>
    /// Accepts any of the fifteen labels and throws the exception built by Err.errM(this) for any
    /// other variant. It reads no payload.
    /// </summary>
    public virtual void match() {
      if (!isOpenRepository() && !isSetNewEmptyRepository() && !isSaveRepositoryAs() && !isCloseRepository() && !isSetRepositoryUnchanged() && !isSetOpenedReport() && !isCloseReport() && !isCreateDirectory() && !isDelete() && !isCreateEmptyReport() && !isSetReportInPath() && !isSetLabel() && !isMoveTreeNode() && !isPasteTreeNode() && !isCreateReport()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the labels in variant order and calls the as accessor for every payload label, so both
    /// the label check and the payload cast run. Payload-free labels have empty branches.
    /// </summary>
    public virtual void matchUnpack() {
      if (isOpenRepository()) {
        asOpenRepository();
      } else if (isSetNewEmptyRepository()) {
      } else if (isSaveRepositoryAs()) {
        asSaveRepositoryAs();
      } else if (isCloseRepository()) {
      } else if (isSetRepositoryUnchanged()) {
      } else if (isSetOpenedReport()) {
        asSetOpenedReport();
      } else if (isCloseReport()) {
      } else if (isCreateDirectory()) {
        asCreateDirectory();
      } else if (isDelete()) {
        asDelete();
      } else if (isCreateEmptyReport()) {
        asCreateEmptyReport();
      } else if (isSetReportInPath()) {
        asSetReportInPath();
      } else if (isSetLabel()) {
        asSetLabel();
      } else if (isMoveTreeNode()) {
        asMoveTreeNode();
      } else if (isPasteTreeNode()) {
        asPasteTreeNode();
      } else if (isCreateReport()) {
        asCreateReport();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders a payload label as name(payload) using the payload's own text, and a payload-free
    /// label as its bare name. For example, createDelete(p) prints "delete(" followed by p's text
    /// and ")", while createCloseReport() prints "closeReport". A variant outside the fifteen
    /// throws SchemaException.err().
    /// </summary>
    public override string ToString() {
      string name;
      if (isOpenRepository()) {
        name = new java.lang.StringBuffer().append("openRepository(").append((object) asOpenRepository()).append(")").ToString();
      } else if (isSetNewEmptyRepository()) {
        name = "setNewEmptyRepository";
      } else if (isSaveRepositoryAs()) {
        name = new java.lang.StringBuffer().append("saveRepositoryAs(").append((object) asSaveRepositoryAs()).append(")").ToString();
      } else if (isCloseRepository()) {
        name = "closeRepository";
      } else if (isSetRepositoryUnchanged()) {
        name = "setRepositoryUnchanged";
      } else if (isSetOpenedReport()) {
        name = new java.lang.StringBuffer().append("setOpenedReport(").append((object) asSetOpenedReport()).append(")").ToString();
      } else if (isCloseReport()) {
        name = "closeReport";
      } else if (isCreateDirectory()) {
        name = new java.lang.StringBuffer().append("createDirectory(").append((object) asCreateDirectory()).append(")").ToString();
      } else if (isDelete()) {
        name = new java.lang.StringBuffer().append("delete(").append((object) asDelete()).append(")").ToString();
      } else if (isCreateEmptyReport()) {
        name = new java.lang.StringBuffer().append("createEmptyReport(").append((object) asCreateEmptyReport()).append(")").ToString();
      } else if (isSetReportInPath()) {
        name = new java.lang.StringBuffer().append("setReportInPath(").append((object) asSetReportInPath()).append(")").ToString();
      } else if (isSetLabel()) {
        name = new java.lang.StringBuffer().append("setLabel(").append((object) asSetLabel()).append(")").ToString();
      } else if (isMoveTreeNode()) {
        name = new java.lang.StringBuffer().append("moveTreeNode(").append((object) asMoveTreeNode()).append(")").ToString();
      } else if (isPasteTreeNode()) {
        name = new java.lang.StringBuffer().append("pasteTreeNode(").append((object) asPasteTreeNode()).append(")").ToString();
      } else if (isCreateReport()) {
        name = new java.lang.StringBuffer().append("createReport(").append((object) asCreateReport()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Two commands are equal when their labels match and their payloads are both null or equal by
    /// the payload's own Equals. Payload-free labels are shared instances, so comparing two of the
    /// same label returns at the reference check.
    /// </summary>
    public virtual bool eq(RepositoryCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RepositoryCmd && eq((RepositoryCmd) obj);
    }

    /// <summary>
    /// Computed once and cached in hash. It starts from a seed that depends only on the label,
    /// variant * (variant - 79) + 1601: label 0 seeds 1601, and label 5 seeds 5 * -74 + 1601 =
    /// 1231.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads are hashed with StringImpl.hashCode instead of string.GetHashCode;
          // other payloads use their own GetHashCode. Equal commands therefore hash alike whenever
          // the payload's Equals and GetHashCode agree.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // Payload-free labels XOR in TYPE_HASH in place of a payload hash.
          h ^= TYPE_HASH;
        }
        // A result of 0 would be indistinguishable from the not-yet-computed state, so TYPE_HASH
        // is stored instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    // Hand-written (not generated): the
    // model-manipulator views of this command. MM takes a whole command; MMIntf has one method per
    // label, a record payload given by its fields; MMConv turns one view into the other.
    public interface MM {
      /// <summary>
      /// Receives whole commands, so the implementer must dispatch on the label itself, for example
      /// with the is and as methods.
      /// </summary>
      void invoke(elmevio.logic.intf.appliers.RepositoryCmd cmd);
    }

    /// <summary>
    /// Each method's parameters are the fields of that label's payload record, in the order its mk
    /// factory takes them. Delete and moveTreeNode take the bare path.
    /// </summary>
    public interface MMIntf {
      void openRepository(elmevio.reportschema.repository.ReportRepository rep, elmevio.logic.intf.appliers.FSPath path);

      void setNewEmptyRepository();

      void saveRepositoryAs(elmevio.logic.intf.appliers.FSPath path);

      void closeRepository();

      void setRepositoryUnchanged();

      void setOpenedReport(elmevio.reportschema.document.ReposedReportPath path);

      void closeReport();

      void createDirectory(elmevio.reportschema.document.ReposedReportPath path, string label);

      void delete(elmevio.reportschema.document.ReposedReportPath value);

      void createEmptyReport(elmevio.reportschema.document.ReposedReportPath path, string label);

      void setReportInPath(elmevio.reportschema.repository.ReposedReport rep, elmevio.reportschema.document.ReposedReportPath path);

      void setLabel(elmevio.reportschema.document.ReposedReportPath path, string label);

      void moveTreeNode(elmevio.reportschema.document.ReposedReportPath value);

      void pasteTreeNode(elmevio.reportschema.document.ReposedReportPath from, elmevio.reportschema.document.ReposedReportPath to);

      void createReport(elmevio.reportschema.repository.ReposedReport rep, elmevio.reportschema.document.ReposedReportPath path, string label, bool setAsCurrent);
    }

    public class MMConv {
      /// <summary>
      /// Checks the handler with SchemaException.ensure, then returns an adapter that rebuilds a
      /// command from each per-label call.
      /// </summary>
      public static RepositoryCmd.MMIntf asIntf(RepositoryCmd.MM mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToIntf(mm);
      }

      /// <summary>
      /// Makes the same null check, then returns an adapter that turns each invoke back into a
      /// per-label call.
      /// </summary>
      public static RepositoryCmd.MM asSimple(RepositoryCmd.MMIntf mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToSimple(mm);
      }

      /// <summary>
      /// Each method rebuilds the command with the same mk or create factory a direct caller would
      /// use and forwards it to the wrapped invoke. The non-null payload check in the private
      /// constructor still applies, so delete(null) never reaches the handler.
      /// </summary>
      private class ToIntf : RepositoryCmd.MMIntf {
        private readonly RepositoryCmd.MM mm;

        public ToIntf(RepositoryCmd.MM mm) {
          this.mm = mm;
        }

        public virtual void openRepository(elmevio.reportschema.repository.ReportRepository rep, elmevio.logic.intf.appliers.FSPath path) {
          mm.invoke(mkOpenRepository(rep, path));
        }

        public virtual void setNewEmptyRepository() {
          mm.invoke(createSetNewEmptyRepository());
        }

        public virtual void saveRepositoryAs(elmevio.logic.intf.appliers.FSPath path) {
          mm.invoke(mkSaveRepositoryAs(path));
        }

        public virtual void closeRepository() {
          mm.invoke(createCloseRepository());
        }

        public virtual void setRepositoryUnchanged() {
          mm.invoke(createSetRepositoryUnchanged());
        }

        public virtual void setOpenedReport(elmevio.reportschema.document.ReposedReportPath path) {
          mm.invoke(mkSetOpenedReport(path));
        }

        public virtual void closeReport() {
          mm.invoke(createCloseReport());
        }

        public virtual void createDirectory(elmevio.reportschema.document.ReposedReportPath path, string label) {
          mm.invoke(mkCreateDirectory(path, label));
        }

        public virtual void delete(elmevio.reportschema.document.ReposedReportPath value) {
          mm.invoke(createDelete(value));
        }

        public virtual void createEmptyReport(elmevio.reportschema.document.ReposedReportPath path, string label) {
          mm.invoke(mkCreateEmptyReport(path, label));
        }

        public virtual void setReportInPath(elmevio.reportschema.repository.ReposedReport rep, elmevio.reportschema.document.ReposedReportPath path) {
          mm.invoke(mkSetReportInPath(rep, path));
        }

        public virtual void setLabel(elmevio.reportschema.document.ReposedReportPath path, string label) {
          mm.invoke(mkSetLabel(path, label));
        }

        public virtual void moveTreeNode(elmevio.reportschema.document.ReposedReportPath value) {
          mm.invoke(createMoveTreeNode(value));
        }

        public virtual void pasteTreeNode(elmevio.reportschema.document.ReposedReportPath from, elmevio.reportschema.document.ReposedReportPath to) {
          mm.invoke(mkPasteTreeNode(from, to));
        }

        public virtual void createReport(elmevio.reportschema.repository.ReposedReport rep, elmevio.reportschema.document.ReposedReportPath path, string label, bool setAsCurrent) {
          mm.invoke(mkCreateReport(rep, path, label, setAsCurrent));
        }
      }

      /// <summary>
      /// Unpacks each command and calls the MMIntf method for its label, passing the payload's
      /// fields as arguments.
      /// </summary>
      private class ToSimple : RepositoryCmd.MM {
        private readonly RepositoryCmd.MMIntf mm;

        public ToSimple(RepositoryCmd.MMIntf mm) {
          this.mm = mm;
        }

        /// <summary>
        /// Tests labels in variant order; a command has exactly one label, so the order affects
        /// only how many tests run. A null cmd throws NullReferenceException at the first is call,
        /// and an unknown label reaches SchemaException.err().
        /// </summary>
        public virtual void invoke(elmevio.logic.intf.appliers.RepositoryCmd cmd) {
          if (cmd.isOpenRepository()) {
            elmevio.logic.intf.appliers.OpenRepositoryCmd c = cmd.asOpenRepository();
            // Splits the OpenRepositoryCmd record into rep and path, the reverse of what
            // mkOpenRepository does in ToIntf.
            mm.openRepository(c.getRep(), c.getPath());
          } else if (cmd.isSetNewEmptyRepository()) {
            mm.setNewEmptyRepository();
          } else if (cmd.isSaveRepositoryAs()) {
            elmevio.logic.intf.appliers.SaveRepositoryAsCmd c = cmd.asSaveRepositoryAs();
            mm.saveRepositoryAs(c.getPath());
          } else if (cmd.isCloseRepository()) {
            mm.closeRepository();
          } else if (cmd.isSetRepositoryUnchanged()) {
            mm.setRepositoryUnchanged();
          } else if (cmd.isSetOpenedReport()) {
            elmevio.logic.intf.appliers.SetOpenedReportCmd c = cmd.asSetOpenedReport();
            mm.setOpenedReport(c.getPath());
          } else if (cmd.isCloseReport()) {
            mm.closeReport();
          } else if (cmd.isCreateDirectory()) {
            elmevio.logic.intf.appliers.CreateRepositoryDirectoryCmd c = cmd.asCreateDirectory();
            mm.createDirectory(c.getPath(), c.getLabel());
          } else if (cmd.isDelete()) {
            // Delete carries the path itself, so it is passed on without unpacking. moveTreeNode
            // below works the same way.
            mm.delete(cmd.asDelete());
          } else if (cmd.isCreateEmptyReport()) {
            elmevio.logic.intf.appliers.CreateRepEmptyReportCmd c = cmd.asCreateEmptyReport();
            mm.createEmptyReport(c.getPath(), c.getLabel());
          } else if (cmd.isSetReportInPath()) {
            elmevio.logic.intf.appliers.SetReportInPathCmd c = cmd.asSetReportInPath();
            mm.setReportInPath(c.getRep(), c.getPath());
          } else if (cmd.isSetLabel()) {
            elmevio.logic.intf.appliers.SetLabelCmd c = cmd.asSetLabel();
            mm.setLabel(c.getPath(), c.getLabel());
          } else if (cmd.isMoveTreeNode()) {
            mm.moveTreeNode(cmd.asMoveTreeNode());
          } else if (cmd.isPasteTreeNode()) {
            elmevio.logic.intf.appliers.PasteTreeNodeCmd c = cmd.asPasteTreeNode();
            mm.pasteTreeNode(c.getFrom(), c.getTo());
          } else if (cmd.isCreateReport()) {
            elmevio.logic.intf.appliers.CreateRepReportCmd c = cmd.asCreateReport();
            // getSetAsCurrent is passed through unchanged, so the bool given to mkCreateReport
            // reaches the handler's createReport.
            mm.createReport(c.getRep(), c.getPath(), c.getLabel(), c.getSetAsCurrent());
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }
      }
    }
  }
}
