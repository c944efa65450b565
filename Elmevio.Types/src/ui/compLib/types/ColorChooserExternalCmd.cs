/*
 * Models what a colour chooser emits to its surroundings: a redraw with drawing commands, a
 * request for more colours, an acceptance with its content, or a cancel. It uses the tagged layout
 * of the other command types, with tags 0 to 3 and one shared payload-free cancel instance. The
 * nested MM and MMIntf interfaces offer two ways to receive these commands. MMConv adapts either
 * one into the other, so a receiver written in one style can be driven by a sender using the
 * other.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ColorChooserExternalCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 742012375;

    private int hash;

    /// <summary>
    /// Tag 3 has no payload, so one shared instance serves every cancel.
    /// </summary>
    private static readonly ColorChooserExternalCmd CONST_CANCEL = new ColorChooserExternalCmd(3);

    private readonly int variant;

    private readonly object value;

    private ColorChooserExternalCmd(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private ColorChooserExternalCmd(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ui.compLib.types.ColorChooserExternalCmd createRedraw(SSDrawCmds value) {
      return new ColorChooserExternalCmd(0, value);
    }

    public static elmevio.ui.compLib.types.ColorChooserExternalCmd createMoreColors(RGBColors value) {
      return new ColorChooserExternalCmd(1, value);
    }

    public static elmevio.ui.compLib.types.ColorChooserExternalCmd createAccept(elmevio.ui.compLib.types.ColorChooserContent value) {
      return new ColorChooserExternalCmd(2, value);
    }

    public static elmevio.ui.compLib.types.ColorChooserExternalCmd createCancel() {
      return CONST_CANCEL;
    }

    /// <summary>
    /// Builds the content first, so ColorChooserContent.create rejects a null userColors before any
    /// command exists; the colour may still be null.
    /// </summary>
    public static elmevio.ui.compLib.types.ColorChooserExternalCmd mkAccept(elmevio.ui.compLib.types.ChoosedColor colorOrNull, RGBColors userColors) {
      return createAccept(elmevio.ui.compLib.types.ColorChooserContent.create(colorOrNull, userColors));
    }

    public virtual bool isRedraw() {
      return variant == 0;
    }

    public virtual SSDrawCmds asRedraw() {
      schema.runtime.err.SchemaException.ensure(isRedraw());
      return (SSDrawCmds) value;
    }

    public virtual bool isMoreColors() {
      return variant == 1;
    }

    public virtual RGBColors asMoreColors() {
      schema.runtime.err.SchemaException.ensure(isMoreColors());
      return (RGBColors) value;
    }

    public virtual bool isAccept() {
      return variant == 2;
    }

    public virtual elmevio.ui.compLib.types.ColorChooserContent asAccept() {
      schema.runtime.err.SchemaException.ensure(isAccept());
      // Ensure fails unless the tag is 2, guarding the cast to ColorChooserContent.
      return (elmevio.ui.compLib.types.ColorChooserContent) value;
    }

    public virtual bool isCancel() {
      return variant == 3;
    }

    public virtual void match() {
      if (!isRedraw() && !isMoreColors() && !isAccept() && !isCancel()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isRedraw()) {
        asRedraw();
      } else if (isMoreColors()) {
        asMoreColors();
      } else if (isAccept()) {
        asAccept();
      } else if (isCancel()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isRedraw()) {
        name = new java.lang.StringBuffer().append("redraw(").append((object) asRedraw()).append(")").ToString();
      } else if (isMoreColors()) {
        name = new java.lang.StringBuffer().append("moreColors(").append((object) asMoreColors()).append(")").ToString();
      } else if (isAccept()) {
        name = new java.lang.StringBuffer().append("accept(").append((object) asAccept()).append(")").ToString();
      } else if (isCancel()) {
        name = "cancel";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ColorChooserExternalCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // A cancel has a null payload, so any two cancels compare equal even without reference
      // identity.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ColorChooserExternalCmd && eq((ColorChooserExternalCmd) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Cancel, with tag 3 and no payload, hashes as 3*(3-79)+1601 = 1373 XORed with TYPE_HASH.
        // The other cases XOR their seed with the payload hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    // Hand-written (not generated): the model-manipulator views of this command. MM takes a whole
    // command; MMIntf has one method per label, a record payload given by its fields; MMConv
    // turns one view into the other.
    public interface MM {
      /// <summary>
      /// Receives one complete command value.
      /// </summary>
      void invoke(elmevio.ui.compLib.types.ColorChooserExternalCmd cmd);
    }

    /// <summary>
    /// Has one method per case; accept takes the content's two fields rather than a
    /// ColorChooserContent.
    /// </summary>
    public interface MMIntf {
      void redraw(SSDrawCmds value);

      void moreColors(RGBColors value);

      void accept(elmevio.ui.compLib.types.ChoosedColor colorOrNull, RGBColors userColors);

      void cancel();
    }

    public class MMConv {
      /// <summary>
      /// A null receiver is refused here rather than on the first forwarded call.
      /// </summary>
      public static ColorChooserExternalCmd.MMIntf asIntf(ColorChooserExternalCmd.MM mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToIntf(mm);
      }

      public static ColorChooserExternalCmd.MM asSimple(ColorChooserExternalCmd.MMIntf mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToSimple(mm);
      }

      /// <summary>
      /// Turns each per-case call into a command and forwards it to the wrapped MM.
      /// </summary>
      private class ToIntf : ColorChooserExternalCmd.MMIntf {
        private readonly ColorChooserExternalCmd.MM mm;

        public ToIntf(ColorChooserExternalCmd.MM mm) {
          this.mm = mm;
        }

        public virtual void redraw(SSDrawCmds value) {
          mm.invoke(createRedraw(value));
        }

        public virtual void moreColors(RGBColors value) {
          mm.invoke(createMoreColors(value));
        }

        public virtual void accept(elmevio.ui.compLib.types.ChoosedColor colorOrNull, RGBColors userColors) {
          // Goes through mkAccept, so a null userColors fails in ensure before the wrapped
          // receiver is called.
          mm.invoke(mkAccept(colorOrNull, userColors));
        }

        public virtual void cancel() {
          mm.invoke(createCancel());
        }
      }

      private class ToSimple : ColorChooserExternalCmd.MM {
        private readonly ColorChooserExternalCmd.MMIntf mm;

        public ToSimple(ColorChooserExternalCmd.MMIntf mm) {
          this.mm = mm;
        }

        /// <summary>
        /// Tests tags in factory order and forwards each payload to the matching MMIntf method.
        /// </summary>
        public virtual void invoke(ColorChooserExternalCmd cmd) {
          if (cmd.isRedraw()) {
            mm.redraw(cmd.asRedraw());
          } else if (cmd.isMoreColors()) {
            mm.moreColors(cmd.asMoreColors());
          } else if (cmd.isAccept()) {
            // Splits the accept payload into its colour, which may be null, and the user colours.
            // This reverses what ToIntf.accept does through mkAccept.
            elmevio.ui.compLib.types.ColorChooserContent c = cmd.asAccept();
            mm.accept(c.tryGetColor(), c.getUserColors());
          } else if (cmd.isCancel()) {
            mm.cancel();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }
      }
    }
  }
}
