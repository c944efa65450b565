/*
 * Immutable tagged union of viewport commands: an int variant from 0 to 10 selects the kind of
 * command and value holds its payload. Each createX factory fixes the variant, boxing long and int
 * payloads in java.lang.Long or java.lang.Integer, and the matching isX and asX pair tests the tag
 * and casts the payload back. hide carries no payload and is served by one shared instance. The
 * nested MM, MMIntf and MMConv types let a handler take either whole commands or one call per
 * command kind, with MMConv adapting each form to the other.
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
  public class ViewportCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Mixed into the hash of payload-less commands, and also used as the fallback when the
    /// computed hash is 0.
    /// </summary>
    private const int TYPE_HASH = -398512492;

    private int hash;

    /// <summary>
    /// Shared payload-free instance for variant 6, built once when the type is initialised.
    /// createHide returns this same object on every call, so eq's reference check matches two hide
    /// commands at once.
    /// </summary>
    private static readonly ViewportCmd CONST_HIDE = new ViewportCmd(6);

    /// <summary>
    /// Tag selecting the command kind: 0 setLogX, 1 setLogY, 2 setViewSize, 3 setZoom, 4
    /// setPagesCount, 5 show, 6 hide, 7 update, 8 setUserPage, 9 incPageNo, 10 setRewind.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload typed per variant: a boxed Long for 0 and 1, a boxed Integer for 4, 8 and 9, and the
    /// record or option object for the others; it is null only for hide.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Payload-free constructor, used for the hide singleton.
    /// </summary>
    private ViewportCmd(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private ViewportCmd(int variant, object value) {
      hash = 0;
      // Rejects a null payload, so passing null to createSetViewSize, createSetZoom, createShow,
      // createUpdate or createSetRewind fails here.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.logic.intf.appliers.ViewportCmd createSetLogX(long value) {
      // The long is boxed so that every payload fits the single object field; asSetLogX unboxes it
      // again.
      return new ViewportCmd(0, new java.lang.Long(value));
    }

    public static elmevio.logic.intf.appliers.ViewportCmd createSetLogY(long value) {
      return new ViewportCmd(1, new java.lang.Long(value));
    }

    public static elmevio.logic.intf.appliers.ViewportCmd createSetViewSize(elmevio.logic.intf.appliers.SetViewSizeCmd value) {
      return new ViewportCmd(2, value);
    }

    public static elmevio.logic.intf.appliers.ViewportCmd createSetZoom(elmevio.logic.intf.appliers.Zoom value) {
      return new ViewportCmd(3, value);
    }

    public static elmevio.logic.intf.appliers.ViewportCmd createSetPagesCount(int value) {
      return new ViewportCmd(4, new java.lang.Integer(value));
    }

    public static elmevio.logic.intf.appliers.ViewportCmd createShow(elmevio.logic.intf.appliers.Zoom value) {
      return new ViewportCmd(5, value);
    }

    public static elmevio.logic.intf.appliers.ViewportCmd createHide() {
      return CONST_HIDE;
    }

    public static elmevio.logic.intf.appliers.ViewportCmd createUpdate(elmevio.logic.intf.appliers.UpdateCmd value) {
      return new ViewportCmd(7, value);
    }

    public static elmevio.logic.intf.appliers.ViewportCmd createSetUserPage(int value) {
      return new ViewportCmd(8, new java.lang.Integer(value));
    }

    public static elmevio.logic.intf.appliers.ViewportCmd createIncPageNo(int value) {
      return new ViewportCmd(9, new java.lang.Integer(value));
    }

    public static elmevio.logic.intf.appliers.ViewportCmd createSetRewind(PntOption value) {
      return new ViewportCmd(10, value);
    }

    /// <summary>
    /// Builds the SetViewSizeCmd record from width and height before tagging it; ToIntf uses this
    /// so that setViewSize(w, h) becomes one command.
    /// </summary>
    public static elmevio.logic.intf.appliers.ViewportCmd mkSetViewSize(int w, int h) {
      return createSetViewSize(elmevio.logic.intf.appliers.SetViewSizeCmd.create(w, h));
    }

    /// <summary>
    /// Wraps the logic state in an UpdateCmd record before tagging it as variant 7.
    /// </summary>
    public static elmevio.logic.intf.appliers.ViewportCmd mkUpdate(ELState logic) {
      return createUpdate(elmevio.logic.intf.appliers.UpdateCmd.create(logic));
    }

    public virtual bool isSetLogX() {
      return variant == 0;
    }

    /// <summary>
    /// The ensure call makes reading the payload under the wrong variant fail the check instead of
    /// attempting a cast to the wrong type.
    /// </summary>
    public virtual long asSetLogX() {
      schema.runtime.err.SchemaException.ensure(isSetLogX());
      return ((java.lang.Long) value).longValue();
    }

    public virtual bool isSetLogY() {
      return variant == 1;
    }

    public virtual long asSetLogY() {
      schema.runtime.err.SchemaException.ensure(isSetLogY());
      return ((java.lang.Long) value).longValue();
    }

    public virtual bool isSetViewSize() {
      return variant == 2;
    }

    public virtual elmevio.logic.intf.appliers.SetViewSizeCmd asSetViewSize() {
      schema.runtime.err.SchemaException.ensure(isSetViewSize());
      return (elmevio.logic.intf.appliers.SetViewSizeCmd) value;
    }

    public virtual bool isSetZoom() {
      return variant == 3;
    }

    public virtual elmevio.logic.intf.appliers.Zoom asSetZoom() {
      schema.runtime.err.SchemaException.ensure(isSetZoom());
      return (elmevio.logic.intf.appliers.Zoom) value;
    }

    public virtual bool isSetPagesCount() {
      return variant == 4;
    }

    public virtual int asSetPagesCount() {
      schema.runtime.err.SchemaException.ensure(isSetPagesCount());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isShow() {
      return variant == 5;
    }

    public virtual elmevio.logic.intf.appliers.Zoom asShow() {
      schema.runtime.err.SchemaException.ensure(isShow());
      return (elmevio.logic.intf.appliers.Zoom) value;
    }

    /// <summary>
    /// Hide has no payload, so it has no asHide accessor.
    /// </summary>
    public virtual bool isHide() {
      return variant == 6;
    }

    public virtual bool isUpdate() {
      return variant == 7;
    }

    public virtual elmevio.logic.intf.appliers.UpdateCmd asUpdate() {
      schema.runtime.err.SchemaException.ensure(isUpdate());
      return (elmevio.logic.intf.appliers.UpdateCmd) value;
    }

    public virtual bool isSetUserPage() {
      return variant == 8;
    }

    public virtual int asSetUserPage() {
      schema.runtime.err.SchemaException.ensure(isSetUserPage());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isIncPageNo() {
      return variant == 9;
    }

    public virtual int asIncPageNo() {
      schema.runtime.err.SchemaException.ensure(isIncPageNo());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isSetRewind() {
      return variant == 10;
    }

    public virtual PntOption asSetRewind() {
      schema.runtime.err.SchemaException.ensure(isSetRewind());
      return (PntOption) value;
    }

    /// <summary>
    /// Throws via Err.errM when the variant matches none of the eleven kinds; for any variant from
    /// 0 to 10 it does nothing.
    /// </summary>
    public virtual void match() {
      if (!isSetLogX() && !isSetLogY() && !isSetViewSize() && !isSetZoom() && !isSetPagesCount() && !isShow() && !isHide() && !isUpdate() && !isSetUserPage() && !isIncPageNo() && !isSetRewind()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Tests the variant, then calls the matching accessor so its ensure and cast check the
    /// payload. Hide has nothing to unpack, and an unknown variant throws.
    /// </summary>
    public virtual void matchUnpack() {
      if (isSetLogX()) {
        asSetLogX();
      } else if (isSetLogY()) {
        asSetLogY();
      } else if (isSetViewSize()) {
        asSetViewSize();
      } else if (isSetZoom()) {
        asSetZoom();
      } else if (isSetPagesCount()) {
        asSetPagesCount();
      } else if (isShow()) {
        asShow();
      } else if (isHide()) {
      } else if (isUpdate()) {
        asUpdate();
      } else if (isSetUserPage()) {
        asSetUserPage();
      } else if (isIncPageNo()) {
        asIncPageNo();
      } else if (isSetRewind()) {
        asSetRewind();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders the variant name with its payload in parentheses: createSetLogX(5) gives
    /// "setLogX(5)" and createSetPagesCount(3) gives "setPagesCount(3)", while hide prints plain
    /// "hide".
    /// </summary>
    public override string ToString() {
      string name;
      if (isSetLogX()) {
        name = new java.lang.StringBuffer().append("setLogX(").append(asSetLogX()).append(")").ToString();
      } else if (isSetLogY()) {
        name = new java.lang.StringBuffer().append("setLogY(").append(asSetLogY()).append(")").ToString();
      } else if (isSetViewSize()) {
        name = new java.lang.StringBuffer().append("setViewSize(").append((object) asSetViewSize()).append(")").ToString();
      } else if (isSetZoom()) {
        name = new java.lang.StringBuffer().append("setZoom(").append((object) asSetZoom()).append(")").ToString();
      } else if (isSetPagesCount()) {
        name = new java.lang.StringBuffer().append("setPagesCount(").append(asSetPagesCount()).append(")").ToString();
      } else if (isShow()) {
        name = new java.lang.StringBuffer().append("show(").append((object) asShow()).append(")").ToString();
      } else if (isHide()) {
        name = "hide";
      } else if (isUpdate()) {
        name = new java.lang.StringBuffer().append("update(").append((object) asUpdate()).append(")").ToString();
      } else if (isSetUserPage()) {
        name = new java.lang.StringBuffer().append("setUserPage(").append(asSetUserPage()).append(")").ToString();
      } else if (isIncPageNo()) {
        name = new java.lang.StringBuffer().append("incPageNo(").append(asIncPageNo()).append(")").ToString();
      } else if (isSetRewind()) {
        name = new java.lang.StringBuffer().append("setRewind(").append((object) asSetRewind()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Commands are equal when their variants match and the payloads are either both null or equal
    /// by Equals.
    /// </summary>
    public virtual bool eq(ViewportCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ViewportCmd && eq((ViewportCmd) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant-dependent seed: variant 0 gives 1601, variant 6 gives 6*(6-79)+1601 = 1163, and
        // variant 10 gives 10*(10-79)+1601 = 911.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads are hashed with StringImpl.hashCode and other payloads with their own
          // GetHashCode; a payload-less command such as hide XORs in TYPE_HASH instead.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH so the cached value never equals the empty
        // marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    // Hand-written (not generated): the
    // model-manipulator views of this command. MM takes a whole command; MMIntf has one method per
    // label, a record payload given by its fields; MMConv turns one view into the other.
    public interface MM {
      /// <summary>
      /// Receives each command as a single ViewportCmd value.
      /// </summary>
      void invoke(elmevio.logic.intf.appliers.ViewportCmd cmd);
    }

    public interface MMIntf {
      void setLogX(long value);

      void setLogY(long value);

      /// <summary>
      /// Takes the width and height held in SetViewSizeCmd as separate arguments instead of the
      /// record.
      /// </summary>
      void setViewSize(int w, int h);

      void setZoom(elmevio.logic.intf.appliers.Zoom value);

      void setPagesCount(int value);

      void show(elmevio.logic.intf.appliers.Zoom value);

      void hide();

      /// <summary>
      /// Receives the logic state taken from UpdateCmd directly.
      /// </summary>
      void update(ELState logic);

      void setUserPage(int value);

      void incPageNo(int value);

      void setRewind(PntOption value);
    }

    public class MMConv {
      /// <summary>
      /// Wraps a whole-command handler so it can be driven through per-kind calls; a null handler
      /// fails the ensure check.
      /// </summary>
      public static ViewportCmd.MMIntf asIntf(ViewportCmd.MM mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToIntf(mm);
      }

      /// <summary>
      /// Wraps a per-kind handler so it can receive whole commands.
      /// </summary>
      public static ViewportCmd.MM asSimple(ViewportCmd.MMIntf mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToSimple(mm);
      }

      /// <summary>
      /// Each method packs its arguments into a command with the matching factory and hands it to
      /// the wrapped handler's invoke.
      /// </summary>
      private class ToIntf : ViewportCmd.MMIntf {
        private readonly ViewportCmd.MM mm;

        public ToIntf(ViewportCmd.MM mm) {
          this.mm = mm;
        }

        public virtual void setLogX(long value) {
          mm.invoke(createSetLogX(value));
        }

        public virtual void setLogY(long value) {
          mm.invoke(createSetLogY(value));
        }

        public virtual void setViewSize(int w, int h) {
          mm.invoke(mkSetViewSize(w, h));
        }

        public virtual void setZoom(elmevio.logic.intf.appliers.Zoom value) {
          mm.invoke(createSetZoom(value));
        }

        public virtual void setPagesCount(int value) {
          mm.invoke(createSetPagesCount(value));
        }

        public virtual void show(elmevio.logic.intf.appliers.Zoom value) {
          mm.invoke(createShow(value));
        }

        /// <summary>
        /// Forwards the shared hide instance.
        /// </summary>
        public virtual void hide() {
          mm.invoke(createHide());
        }

        public virtual void update(ELState logic) {
          mm.invoke(mkUpdate(logic));
        }

        public virtual void setUserPage(int value) {
          mm.invoke(createSetUserPage(value));
        }

        public virtual void incPageNo(int value) {
          mm.invoke(createIncPageNo(value));
        }

        public virtual void setRewind(PntOption value) {
          mm.invoke(createSetRewind(value));
        }
      }

      private class ToSimple : ViewportCmd.MM {
        private readonly ViewportCmd.MMIntf mm;

        public ToSimple(ViewportCmd.MMIntf mm) {
          this.mm = mm;
        }

        /// <summary>
        /// Dispatches on the variant in the same order as ToString and unpacks record payloads into
        /// plain arguments; a command outside the eleven kinds throws.
        /// </summary>
        public virtual void invoke(elmevio.logic.intf.appliers.ViewportCmd cmd) {
          if (cmd.isSetLogX()) {
            mm.setLogX(cmd.asSetLogX());
          } else if (cmd.isSetLogY()) {
            mm.setLogY(cmd.asSetLogY());
          } else if (cmd.isSetViewSize()) {
            // The view-size record is split into its width and height for the per-kind call.
            elmevio.logic.intf.appliers.SetViewSizeCmd c = cmd.asSetViewSize();
            mm.setViewSize(c.getW(), c.getH());
          } else if (cmd.isSetZoom()) {
            mm.setZoom(cmd.asSetZoom());
          } else if (cmd.isSetPagesCount()) {
            mm.setPagesCount(cmd.asSetPagesCount());
          } else if (cmd.isShow()) {
            mm.show(cmd.asShow());
          } else if (cmd.isHide()) {
            mm.hide();
          } else if (cmd.isUpdate()) {
            // Only the logic state inside UpdateCmd is passed on.
            elmevio.logic.intf.appliers.UpdateCmd c = cmd.asUpdate();
            mm.update(c.getLogic());
          } else if (cmd.isSetUserPage()) {
            mm.setUserPage(cmd.asSetUserPage());
          } else if (cmd.isIncPageNo()) {
            mm.incPageNo(cmd.asIncPageNo());
          } else if (cmd.isSetRewind()) {
            mm.setRewind(cmd.asSetRewind());
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }
      }
    }
  }
}
