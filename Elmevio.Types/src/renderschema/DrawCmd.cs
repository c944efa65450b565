/*
 * Wraps one of eight drawing payloads as a tagged union. The int variant records which kind it is,
 * and value holds the payload as an object. Each createX factory fixes the tag, each isX method
 * tests it, and each asX method checks it with ensure before casting value to the payload type.
 * match, matchUnpack and ToString walk the variants in tag order. eq and GetHashCode combine the
 * tag with the payload's own Equals and GetHashCode.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DrawCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -717341386;

    private int hash;

    /// <summary>
    /// The tags are 0 line, 1 bgRect, 2 text, 3 bgFillRect, 4 image, 5 path, 6 bgPath and 7
    /// rotatedCmds. Only the factories below set it, because the constructor is private.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private DrawCmd(int variant, object value) {
      hash = 0;
      // Every factory passes through this constructor, so the non-null check on the payload
      // applies to all eight variants.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.renderschema.DrawCmd createLine(elmevio.renderschema.DrawLine value) {
      return new DrawCmd(0, value);
    }

    public static elmevio.renderschema.DrawCmd createBgRect(elmevio.renderschema.DrawBgRect value) {
      return new DrawCmd(1, value);
    }

    public static elmevio.renderschema.DrawCmd createText(elmevio.renderschema.DrawText value) {
      return new DrawCmd(2, value);
    }

    public static elmevio.renderschema.DrawCmd createBgFillRect(elmevio.renderschema.DrawBgFillRect value) {
      return new DrawCmd(3, value);
    }

    public static elmevio.renderschema.DrawCmd createImage(elmevio.renderschema.DrawImage value) {
      return new DrawCmd(4, value);
    }

    public static elmevio.renderschema.DrawCmd createPath(elmevio.renderschema.DrawPath value) {
      return new DrawCmd(5, value);
    }

    public static elmevio.renderschema.DrawCmd createBgPath(elmevio.renderschema.DrawBgPath value) {
      return new DrawCmd(6, value);
    }

    public static elmevio.renderschema.DrawCmd createRotatedCmds(elmevio.renderschema.DrawRotatedCmds value) {
      return new DrawCmd(7, value);
    }

    public virtual bool isLine() {
      return variant == 0;
    }

    /// <summary>
    /// Callers should test isLine first. The ensure call guards the cast so the payload type
    /// matches the tag, and each of the other asX methods repeats this pattern for its own tag.
    /// </summary>
    public virtual elmevio.renderschema.DrawLine asLine() {
      schema.runtime.err.SchemaException.ensure(isLine());
      return (elmevio.renderschema.DrawLine) value;
    }

    public virtual bool isBgRect() {
      return variant == 1;
    }

    public virtual elmevio.renderschema.DrawBgRect asBgRect() {
      schema.runtime.err.SchemaException.ensure(isBgRect());
      return (elmevio.renderschema.DrawBgRect) value;
    }

    public virtual bool isText() {
      return variant == 2;
    }

    public virtual elmevio.renderschema.DrawText asText() {
      schema.runtime.err.SchemaException.ensure(isText());
      return (elmevio.renderschema.DrawText) value;
    }

    public virtual bool isBgFillRect() {
      return variant == 3;
    }

    public virtual elmevio.renderschema.DrawBgFillRect asBgFillRect() {
      schema.runtime.err.SchemaException.ensure(isBgFillRect());
      return (elmevio.renderschema.DrawBgFillRect) value;
    }

    public virtual bool isImage() {
      return variant == 4;
    }

    public virtual elmevio.renderschema.DrawImage asImage() {
      schema.runtime.err.SchemaException.ensure(isImage());
      return (elmevio.renderschema.DrawImage) value;
    }

    public virtual bool isPath() {
      return variant == 5;
    }

    public virtual elmevio.renderschema.DrawPath asPath() {
      schema.runtime.err.SchemaException.ensure(isPath());
      return (elmevio.renderschema.DrawPath) value;
    }

    public virtual bool isBgPath() {
      return variant == 6;
    }

    public virtual elmevio.renderschema.DrawBgPath asBgPath() {
      schema.runtime.err.SchemaException.ensure(isBgPath());
      return (elmevio.renderschema.DrawBgPath) value;
    }

    public virtual bool isRotatedCmds() {
      return variant == 7;
    }

    public virtual elmevio.renderschema.DrawRotatedCmds asRotatedCmds() {
      schema.runtime.err.SchemaException.ensure(isRotatedCmds());
      return (elmevio.renderschema.DrawRotatedCmds) value;
    }

    /// <summary>
    /// Checks that the tag is one of the eight. The factories only use tags 0 to 7 and the
    /// constructor is private, so instances made here never reach errM.
    /// </summary>
    public virtual void match() {
      if (!isLine() && !isBgRect() && !isText() && !isBgFillRect() && !isImage() && !isPath() && !isBgPath() && !isRotatedCmds()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Tests the tags in order and calls the matching asX, discarding the result. This runs the tag
    /// check and the cast for whichever variant is held.
    /// </summary>
    public virtual void matchUnpack() {
      if (isLine()) {
        asLine();
      } else if (isBgRect()) {
        asBgRect();
      } else if (isText()) {
        asText();
      } else if (isBgFillRect()) {
        asBgFillRect();
      } else if (isImage()) {
        asImage();
      } else if (isPath()) {
        asPath();
      } else if (isBgPath()) {
        asBgPath();
      } else if (isRotatedCmds()) {
        asRotatedCmds();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// The output is the variant name followed by the payload's ToString in parentheses, for
    /// example line({...}) for a DrawLine payload.
    /// </summary>
    public override string ToString() {
      string name;
      if (isLine()) {
        name = new java.lang.StringBuffer().append("line(").append((object) asLine()).append(")").ToString();
      } else if (isBgRect()) {
        name = new java.lang.StringBuffer().append("bgRect(").append((object) asBgRect()).append(")").ToString();
      } else if (isText()) {
        name = new java.lang.StringBuffer().append("text(").append((object) asText()).append(")").ToString();
      } else if (isBgFillRect()) {
        name = new java.lang.StringBuffer().append("bgFillRect(").append((object) asBgFillRect()).append(")").ToString();
      } else if (isImage()) {
        name = new java.lang.StringBuffer().append("image(").append((object) asImage()).append(")").ToString();
      } else if (isPath()) {
        name = new java.lang.StringBuffer().append("path(").append((object) asPath()).append(")").ToString();
      } else if (isBgPath()) {
        name = new java.lang.StringBuffer().append("bgPath(").append((object) asBgPath()).append(")").ToString();
      } else if (isRotatedCmds()) {
        name = new java.lang.StringBuffer().append("rotatedCmds(").append((object) asRotatedCmds()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(DrawCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The tags must match first. Then value.Equals decides, and for payloads such as DrawImage
      // or DrawPath that override Equals, this calls their eq.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is DrawCmd && eq((DrawCmd) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // For variant 2 (text), h starts at 2*(2-79)+1601 = 1447 and is then XORed with the
        // payload's hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced with TYPE_HASH so that 0 in hash still means not computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
