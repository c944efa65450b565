/*
 * Models the six commands a colour chooser accepts as one immutable tagged value: keyboard and
 * mouse events, content and label updates, look settings, and the result of the more-colours step.
 * Each factory fixes a tag from 0 to 5 and stores the payload untyped. Each is-method compares the
 * tag, and each as-method checks it before casting back. match and matchUnpack walk the tags in
 * factory order and throw for any other tag, and ToString renders the case name with its payload
 * in parentheses.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ColorChooserCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1506176606;

    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// The only constructor, and it requires a payload, so unlike the other tagged types here every
    /// case carries a non-null value.
    /// </summary>
    private ColorChooserCmd(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ui.compLib.types.ColorChooserCmd createKeyboardEvent(KeyboardEvent value) {
      return new ColorChooserCmd(0, value);
    }

    public static elmevio.ui.compLib.types.ColorChooserCmd createMouseEvent(MouseEvent value) {
      return new ColorChooserCmd(1, value);
    }

    public static elmevio.ui.compLib.types.ColorChooserCmd createSetContent(SetContentCmd value) {
      return new ColorChooserCmd(2, value);
    }

    /// <summary>
    /// Tag 3 wraps the outcome of the more-colours step as a command sent back into the chooser.
    /// </summary>
    public static elmevio.ui.compLib.types.ColorChooserCmd createMoreColorsClosed(MoreColorsResult value) {
      return new ColorChooserCmd(3, value);
    }

    public static elmevio.ui.compLib.types.ColorChooserCmd createSetLabels(elmevio.ui.compLib.types.CCLabels value) {
      return new ColorChooserCmd(4, value);
    }

    public static elmevio.ui.compLib.types.ColorChooserCmd createSetLook(elmevio.ui.compLib.types.CCLookSettings value) {
      return new ColorChooserCmd(5, value);
    }

    public virtual bool isKeyboardEvent() {
      return variant == 0;
    }

    public virtual KeyboardEvent asKeyboardEvent() {
      // Ensure fails when the tag is not 0, so callers must test isKeyboardEvent first.
      schema.runtime.err.SchemaException.ensure(isKeyboardEvent());
      return (KeyboardEvent) value;
    }

    public virtual bool isMouseEvent() {
      return variant == 1;
    }

    public virtual MouseEvent asMouseEvent() {
      schema.runtime.err.SchemaException.ensure(isMouseEvent());
      return (MouseEvent) value;
    }

    public virtual bool isSetContent() {
      return variant == 2;
    }

    public virtual SetContentCmd asSetContent() {
      schema.runtime.err.SchemaException.ensure(isSetContent());
      return (SetContentCmd) value;
    }

    public virtual bool isMoreColorsClosed() {
      return variant == 3;
    }

    public virtual MoreColorsResult asMoreColorsClosed() {
      schema.runtime.err.SchemaException.ensure(isMoreColorsClosed());
      return (MoreColorsResult) value;
    }

    public virtual bool isSetLabels() {
      return variant == 4;
    }

    public virtual elmevio.ui.compLib.types.CCLabels asSetLabels() {
      schema.runtime.err.SchemaException.ensure(isSetLabels());
      return (elmevio.ui.compLib.types.CCLabels) value;
    }

    public virtual bool isSetLook() {
      return variant == 5;
    }

    public virtual elmevio.ui.compLib.types.CCLookSettings asSetLook() {
      schema.runtime.err.SchemaException.ensure(isSetLook());
      return (elmevio.ui.compLib.types.CCLookSettings) value;
    }

    public virtual void match() {
      // Validates only the tag, without reading the payload.
      if (!isKeyboardEvent() && !isMouseEvent() && !isSetContent() && !isMoreColorsClosed() && !isSetLabels() && !isSetLook()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Tests tags in factory order and unpacks the matching payload so that its as-method's tag
    /// check runs; the result is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isKeyboardEvent()) {
        asKeyboardEvent();
      } else if (isMouseEvent()) {
        asMouseEvent();
      } else if (isSetContent()) {
        asSetContent();
      } else if (isMoreColorsClosed()) {
        asMoreColorsClosed();
      } else if (isSetLabels()) {
        asSetLabels();
      } else if (isSetLook()) {
        asSetLook();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isKeyboardEvent()) {
        // Builds, for example, "keyboardEvent(" followed by the payload's text and ")".
        name = new java.lang.StringBuffer().append("keyboardEvent(").append((object) asKeyboardEvent()).append(")").ToString();
      } else if (isMouseEvent()) {
        name = new java.lang.StringBuffer().append("mouseEvent(").append((object) asMouseEvent()).append(")").ToString();
      } else if (isSetContent()) {
        name = new java.lang.StringBuffer().append("setContent(").append((object) asSetContent()).append(")").ToString();
      } else if (isMoreColorsClosed()) {
        name = new java.lang.StringBuffer().append("moreColorsClosed(").append((object) asMoreColorsClosed()).append(")").ToString();
      } else if (isSetLabels()) {
        name = new java.lang.StringBuffer().append("setLabels(").append((object) asSetLabels()).append(")").ToString();
      } else if (isSetLook()) {
        name = new java.lang.StringBuffer().append("setLook(").append((object) asSetLook()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ColorChooserCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal only when both tag and payload match, so two mouse events with equal MouseEvent
      // payloads are equal even as different objects.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ColorChooserCmd && eq((ColorChooserCmd) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds per tag are 1601 for 0, 1523 for 1, 1447 for 2, 1373 for 3, 1301 for 4 and 1231
        // for 5. The seed is then XORed with the payload hash, which is present for every case of
        // this type.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed zero becomes TYPE_HASH so the zero sentinel keeps meaning not yet computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
