/*
 * Holds an immutable rotation record: an angle, a rotation point given as rotatex and rotatey, and
 * a nested DrawCmds value. New instances come only from create or from the set methods. Each set
 * method builds a fresh object and leaves the receiver unchanged, so anyone holding an older value
 * keeps seeing it as it was. Only cmds is checked for null. Equality compares all four fields in
 * order, and cmds is compared through its own eq.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DrawRotatedCmds : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 956337278;

    private int hash;

    private readonly double angle;

    private readonly long rotatex;

    private readonly long rotatey;

    private readonly elmevio.renderschema.DrawCmds cmds;

    /// <summary>
    /// Private, so every instance goes through create or a set method. It stores its arguments as
    /// given, without any checks.
    /// </summary>
    private DrawRotatedCmds(double angle, long rotatex, long rotatey, elmevio.renderschema.DrawCmds cmds) {
      hash = 0;
      this.angle = angle;
      this.rotatex = rotatex;
      this.rotatey = rotatey;
      this.cmds = cmds;
    }

    /// <summary>
    /// The ensure calls given true always pass, so any angle, including NaN or negative values, and
    /// any rotation coordinates are accepted. Only a null cmds reaches ensure with false.
    /// </summary>
    public static elmevio.renderschema.DrawRotatedCmds create(double angle, long rotatex, long rotatey, elmevio.renderschema.DrawCmds cmds) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(cmds != null);
      return new DrawRotatedCmds(angle, rotatex, rotatey, cmds);
    }

    public virtual double getAngle() {
      return angle;
    }

    public virtual long getRotatex() {
      return rotatex;
    }

    public virtual long getRotatey() {
      return rotatey;
    }

    public virtual elmevio.renderschema.DrawCmds getCmds() {
      return cmds;
    }

    /// <summary>
    /// Returns a copy that takes the new angle and reuses rotatex, rotatey and the same cmds
    /// reference. The receiver keeps its old angle.
    /// </summary>
    public virtual elmevio.renderschema.DrawRotatedCmds setAngle(double angle) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawRotatedCmds(angle, rotatex, rotatey, cmds);
    }

    public virtual elmevio.renderschema.DrawRotatedCmds setRotatex(long rotatex) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawRotatedCmds(angle, rotatex, rotatey, cmds);
    }

    public virtual elmevio.renderschema.DrawRotatedCmds setRotatey(long rotatey) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawRotatedCmds(angle, rotatex, rotatey, cmds);
    }

    /// <summary>
    /// This is the one setter with a real check, because cmds is the only reference field. It
    /// matches the rule in create.
    /// </summary>
    public virtual elmevio.renderschema.DrawRotatedCmds setCmds(elmevio.renderschema.DrawCmds cmds) {
      schema.runtime.err.SchemaException.ensure(cmds != null);
      return new DrawRotatedCmds(angle, rotatex, rotatey, cmds);
    }

    /// <summary>
    /// The is test makes a null argument, or an object of another type, return false without
    /// reaching eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is DrawRotatedCmds && eq((DrawRotatedCmds) obj);
    }

    /// <summary>
    /// The identity check is a shortcut for comparing an object with itself. After it, the field
    /// comparisons run in order and stop at the first mismatch.
    /// </summary>
    public virtual bool eq(DrawRotatedCmds obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAngle(this, obj) && eqRotatex(this, obj) && eqRotatey(this, obj) && eqCmds(this, obj);
    }

    private static bool eqAngle(elmevio.renderschema.DrawRotatedCmds o1, elmevio.renderschema.DrawRotatedCmds o2) {
      // This is a plain double comparison. NaN never equals NaN, so two separate instances both
      // holding a NaN angle compare unequal. 0.0 and -0.0 compare equal.
      return o1.getAngle() == o2.getAngle();
    }

    private static bool eqRotatex(elmevio.renderschema.DrawRotatedCmds o1, elmevio.renderschema.DrawRotatedCmds o2) {
      return o1.getRotatex() == o2.getRotatex();
    }

    private static bool eqRotatey(elmevio.renderschema.DrawRotatedCmds o1, elmevio.renderschema.DrawRotatedCmds o2) {
      return o1.getRotatey() == o2.getRotatey();
    }

    /// <summary>
    /// For instances built through create or setCmds, cmds is never null, so the null branches here
    /// only keep the helper total.
    /// </summary>
    private static bool eqCmds(elmevio.renderschema.DrawRotatedCmds o1, elmevio.renderschema.DrawRotatedCmds o2) {
      elmevio.renderschema.DrawCmds cmds1 = o1.getCmds();
      elmevio.renderschema.DrawCmds cmds2 = o2.getCmds();
      if (cmds1 == null) {
        return cmds2 == null;
      }
      return cmds2 != null && cmds1.eq(cmds2);
    }

    /// <summary>
    /// Gives text of the form {angle=..., rotatex=..., rotatey=..., cmds=...}. The cmds part comes
    /// from the nested value's own string conversion.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("angle=");
      buffer.append(getAngle());
      buffer.append(", ");
      buffer.append("rotatex=");
      buffer.append(getRotatex());
      buffer.append(", ");
      buffer.append("rotatey=");
      buffer.append(getRotatey());
      buffer.append(", ");
      buffer.append("cmds=");
      buffer.append((object) getCmds());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
