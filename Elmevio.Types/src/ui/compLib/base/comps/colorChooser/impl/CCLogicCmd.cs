/*
 * Represents one command for the colour chooser logic as a tagged union: an int tag picks one of
 * twelve variants, and an optional payload carries the argument as a CCSelection,
 * ColorChooserContent, MoreColorsResult or CCLabels. Callers build commands only through the
 * create* factories. They test the tag with the is* methods, then read the payload with the
 * matching as* method, which checks the tag first. match, matchUnpack and ToString walk the same
 * chain of tag tests, while eq and GetHashCode compare and hash the tag together with the payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.ui.compLib.types;

namespace elmevio.ui.compLib.@base.comps.colorChooser.impl {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CCLogicCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 965181820;

    private int hash;

    /// <summary>
    /// Variants 1 to 8 carry no payload, so each is a single shared instance handed out by its
    /// factory; two calls to createMoveSelectionUp return the same object.
    /// </summary>
    private static readonly CCLogicCmd CONST_MOVESELECTIONUP = new CCLogicCmd(1);

    private static readonly CCLogicCmd CONST_MOVESELECTIONDOWN = new CCLogicCmd(2);

    private static readonly CCLogicCmd CONST_MOVESELECTIONLEFT = new CCLogicCmd(3);

    private static readonly CCLogicCmd CONST_MOVESELECTIONRIGHT = new CCLogicCmd(4);

    private static readonly CCLogicCmd CONST_MOVESELECTIONHOME = new CCLogicCmd(5);

    private static readonly CCLogicCmd CONST_MOVESELECTIONEND = new CCLogicCmd(6);

    private static readonly CCLogicCmd CONST_MOVESELECTIONNEXT = new CCLogicCmd(7);

    private static readonly CCLogicCmd CONST_MOVESELECTIONBACK = new CCLogicCmd(8);

    /// <summary>
    /// Tag selecting the command: 0 select, 1 to 8 the selection moves, 9 setContent, 10
    /// moreColorsClosed, 11 setLabels.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload for variants 0, 9, 10 and 11 and null for the move variants; its runtime type
    /// follows the tag and is cast back by the as* accessors.
    /// </summary>
    private readonly object value;

    private CCLogicCmd(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload constructor; a null value fails the SchemaException.ensure check before any field is
    /// set.
    /// </summary>
    private CCLogicCmd(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.impl.CCLogicCmd createSelect(CCSelection value) {
      return new CCLogicCmd(0, value);
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.impl.CCLogicCmd createMoveSelectionUp() {
      return CONST_MOVESELECTIONUP;
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.impl.CCLogicCmd createMoveSelectionDown() {
      return CONST_MOVESELECTIONDOWN;
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.impl.CCLogicCmd createMoveSelectionLeft() {
      return CONST_MOVESELECTIONLEFT;
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.impl.CCLogicCmd createMoveSelectionRight() {
      return CONST_MOVESELECTIONRIGHT;
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.impl.CCLogicCmd createMoveSelectionHome() {
      return CONST_MOVESELECTIONHOME;
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.impl.CCLogicCmd createMoveSelectionEnd() {
      return CONST_MOVESELECTIONEND;
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.impl.CCLogicCmd createMoveSelectionNext() {
      return CONST_MOVESELECTIONNEXT;
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.impl.CCLogicCmd createMoveSelectionBack() {
      return CONST_MOVESELECTIONBACK;
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.impl.CCLogicCmd createSetContent(ColorChooserContent value) {
      return new CCLogicCmd(9, value);
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.impl.CCLogicCmd createMoreColorsClosed(MoreColorsResult value) {
      return new CCLogicCmd(10, value);
    }

    public static elmevio.ui.compLib.@base.comps.colorChooser.impl.CCLogicCmd createSetLabels(CCLabels value) {
      return new CCLogicCmd(11, value);
    }

    public virtual bool isSelect() {
      return variant == 0;
    }

    /// <summary>
    /// Valid only when isSelect holds; on another variant the ensure check fails before the cast is
    /// attempted.
    /// </summary>
    public virtual CCSelection asSelect() {
      schema.runtime.err.SchemaException.ensure(isSelect());
      return (CCSelection) value;
    }

    public virtual bool isMoveSelectionUp() {
      return variant == 1;
    }

    public virtual bool isMoveSelectionDown() {
      return variant == 2;
    }

    public virtual bool isMoveSelectionLeft() {
      return variant == 3;
    }

    public virtual bool isMoveSelectionRight() {
      return variant == 4;
    }

    public virtual bool isMoveSelectionHome() {
      return variant == 5;
    }

    public virtual bool isMoveSelectionEnd() {
      return variant == 6;
    }

    public virtual bool isMoveSelectionNext() {
      return variant == 7;
    }

    public virtual bool isMoveSelectionBack() {
      return variant == 8;
    }

    public virtual bool isSetContent() {
      return variant == 9;
    }

    public virtual ColorChooserContent asSetContent() {
      schema.runtime.err.SchemaException.ensure(isSetContent());
      return (ColorChooserContent) value;
    }

    public virtual bool isMoreColorsClosed() {
      return variant == 10;
    }

    public virtual MoreColorsResult asMoreColorsClosed() {
      schema.runtime.err.SchemaException.ensure(isMoreColorsClosed());
      return (MoreColorsResult) value;
    }

    public virtual bool isSetLabels() {
      return variant == 11;
    }

    public virtual CCLabels asSetLabels() {
      schema.runtime.err.SchemaException.ensure(isSetLabels());
      return (CCLabels) value;
    }

    /// <summary>
    /// Fails through Err.errM when the tag is none of the twelve known variants; the factories only
    /// produce tags 0 to 11, so every instance they create passes.
    /// </summary>
    public virtual void match() {
      if (!isSelect() && !isMoveSelectionUp() && !isMoveSelectionDown() && !isMoveSelectionLeft() && !isMoveSelectionRight() && !isMoveSelectionHome() && !isMoveSelectionEnd() && !isMoveSelectionNext() && !isMoveSelectionBack() && !isSetContent() && !isMoreColorsClosed() && !isSetLabels()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but also runs the accessor of each payload variant, so a payload whose type does
    /// not fit its tag fails on the cast.
    /// </summary>
    public virtual void matchUnpack() {
      if (isSelect()) {
        asSelect();
      } else if (isMoveSelectionUp()) {
      } else if (isMoveSelectionDown()) {
      } else if (isMoveSelectionLeft()) {
      } else if (isMoveSelectionRight()) {
      } else if (isMoveSelectionHome()) {
      } else if (isMoveSelectionEnd()) {
      } else if (isMoveSelectionNext()) {
      } else if (isMoveSelectionBack()) {
      } else if (isSetContent()) {
        asSetContent();
      } else if (isMoreColorsClosed()) {
        asMoreColorsClosed();
      } else if (isSetLabels()) {
        asSetLabels();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isSelect()) {
        // Payload variants render as name(payload), for example select(base(2)) for a select
        // wrapping CCSelection.createBase(2); move variants render as bare names.
        name = new java.lang.StringBuffer().append("select(").append((object) asSelect()).append(")").ToString();
      } else if (isMoveSelectionUp()) {
        name = "moveSelectionUp";
      } else if (isMoveSelectionDown()) {
        name = "moveSelectionDown";
      } else if (isMoveSelectionLeft()) {
        name = "moveSelectionLeft";
      } else if (isMoveSelectionRight()) {
        name = "moveSelectionRight";
      } else if (isMoveSelectionHome()) {
        name = "moveSelectionHome";
      } else if (isMoveSelectionEnd()) {
        name = "moveSelectionEnd";
      } else if (isMoveSelectionNext()) {
        name = "moveSelectionNext";
      } else if (isMoveSelectionBack()) {
        name = "moveSelectionBack";
      } else if (isSetContent()) {
        name = new java.lang.StringBuffer().append("setContent(").append((object) asSetContent()).append(")").ToString();
      } else if (isMoreColorsClosed()) {
        name = new java.lang.StringBuffer().append("moreColorsClosed(").append((object) asMoreColorsClosed()).append(")").ToString();
      } else if (isSetLabels()) {
        name = new java.lang.StringBuffer().append("setLabels(").append((object) asSetLabels()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(CCLogicCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal when the tags match and the payloads are both null or equal by the payload's Equals,
      // which for CCSelection and CCLabels reaches their eq.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is CCLogicCmd && eq((CCLogicCmd) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The base is variant*(variant-79)+1601, which falls strictly from 1601 at variant 0 to
        // 853 at variant 11, e.g. 971 for setContent (9*-70+1601); payload variants then XOR in
        // the payload hash, and the move variants XOR TYPE_HASH instead.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // 0 is the not-yet-computed marker, so a zero result is replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
