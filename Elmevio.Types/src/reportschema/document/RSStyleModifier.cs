/*
 * Holds an immutable style modifier whose font part is required and whose alignment, margin and
 * hidden flag may each be absent, and lets the schema runtime both read and build it. Values come
 * from create or from the setters, each of which returns a new instance. Equality compares the
 * four parts in order, with null meaning absent, and the hash is computed once and cached.
 * FieldTraverser reads the parts by field indices 0 to 3. Constr with its FieldConstr builds a
 * value from the same indices, taken in order one field at a time, and must be finished with done
 * before Constr.dispose yields the value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  /// <summary>
  /// An instance never changes after construction: the four parts are readonly and each setter
  /// returns a new object, so only the lazily cached hash is written later.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSStyleModifier : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned from the clipboard meta-schema in the static constructor, so this type shares that
    /// schema object instead of building its own.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSStyleModifier";

    static RSStyleModifier() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed of the hash, and the value stored instead of a zero result, since zero marks an
    /// uncomputed hash.
    /// </summary>
    private const int TYPE_HASH = -1586963737;

    /// <summary>
    /// Zero means not yet computed; GetHashCode fills it on the first call and never stores zero.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.RSFontModifier fontStyle;

    private readonly elmevio.reportschema.document.RSHAlign align;

    private readonly elmevio.reportschema.document.RSMargin margin;

    /// <summary>
    /// Boxed so that null can mean the flag is not set, which is distinct from an explicit false.
    /// </summary>
    private readonly java.lang.Boolean isHidden;

    private RSStyleModifier(elmevio.reportschema.document.RSFontModifier fontStyle, elmevio.reportschema.document.RSHAlign align, elmevio.reportschema.document.RSMargin margin, java.lang.Boolean isHidden) {
      hash = 0;
      this.fontStyle = fontStyle;
      this.align = align;
      this.margin = margin;
      this.isHidden = isHidden;
    }

    /// <summary>
    /// Only the font part is required; align, margin and the hidden flag pass through unchecked,
    /// with null meaning absent. A null font part is rejected through SchemaException.ensure before
    /// any object is built.
    /// </summary>
    public static elmevio.reportschema.document.RSStyleModifier create(elmevio.reportschema.document.RSFontModifier fontStyle, elmevio.reportschema.document.RSHAlign alignOrNull, elmevio.reportschema.document.RSMargin marginOrNull, java.lang.Boolean isHiddenOrNull) {
      schema.runtime.err.SchemaException.ensure(fontStyle != null);
      return new RSStyleModifier(fontStyle, alignOrNull, marginOrNull, isHiddenOrNull);
    }

    public virtual elmevio.reportschema.document.RSFontModifier getFontStyle() {
      return fontStyle;
    }

    public virtual elmevio.reportschema.document.RSHAlign tryGetAlign() {
      return align;
    }

    public virtual elmevio.reportschema.document.RSMargin tryGetMargin() {
      return margin;
    }

    public virtual java.lang.Boolean tryGetIsHidden() {
      return isHidden;
    }

    /// <summary>
    /// Repeats the non-null rule of create because the private constructor it calls checks nothing
    /// itself.
    /// </summary>
    public virtual elmevio.reportschema.document.RSStyleModifier setFontStyle(elmevio.reportschema.document.RSFontModifier fontStyle) {
      schema.runtime.err.SchemaException.ensure(fontStyle != null);
      return new RSStyleModifier(fontStyle, align, margin, isHidden);
    }

    public virtual elmevio.reportschema.document.RSStyleModifier setAlign(elmevio.reportschema.document.RSHAlign alignOrNull) {
      return new RSStyleModifier(fontStyle, alignOrNull, margin, isHidden);
    }

    public virtual elmevio.reportschema.document.RSStyleModifier setMargin(elmevio.reportschema.document.RSMargin marginOrNull) {
      return new RSStyleModifier(fontStyle, align, marginOrNull, isHidden);
    }

    /// <summary>
    /// Null clears the flag, while false and true are both kept as set values.
    /// </summary>
    public virtual elmevio.reportschema.document.RSStyleModifier setIsHidden(java.lang.Boolean isHiddenOrNull) {
      return new RSStyleModifier(fontStyle, align, margin, isHiddenOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RSStyleModifier && eq((RSStyleModifier) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true without looking at the parts. Otherwise
    /// the four parts are compared in declaration order, and the first mismatch ends the check.
    /// </summary>
    public virtual bool eq(RSStyleModifier obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFontStyle(this, obj) && eqAlign(this, obj) && eqMargin(this, obj) && eqIsHidden(this, obj);
    }

    /// <summary>
    /// Null on both sides counts as equal and null on one side as different; otherwise the part's
    /// own eq decides. Align and margin below follow the same pattern.
    /// </summary>
    private static bool eqFontStyle(elmevio.reportschema.document.RSStyleModifier o1, elmevio.reportschema.document.RSStyleModifier o2) {
      elmevio.reportschema.document.RSFontModifier fontStyle1 = o1.getFontStyle();
      elmevio.reportschema.document.RSFontModifier fontStyle2 = o2.getFontStyle();
      if (fontStyle1 == null) {
        return fontStyle2 == null;
      }
      return fontStyle2 != null && fontStyle1.eq(fontStyle2);
    }

    private static bool eqAlign(elmevio.reportschema.document.RSStyleModifier o1, elmevio.reportschema.document.RSStyleModifier o2) {
      elmevio.reportschema.document.RSHAlign align1 = o1.tryGetAlign();
      elmevio.reportschema.document.RSHAlign align2 = o2.tryGetAlign();
      if (align1 == null) {
        return align2 == null;
      }
      return align2 != null && align1.eq(align2);
    }

    private static bool eqMargin(elmevio.reportschema.document.RSStyleModifier o1, elmevio.reportschema.document.RSStyleModifier o2) {
      elmevio.reportschema.document.RSMargin margin1 = o1.tryGetMargin();
      elmevio.reportschema.document.RSMargin margin2 = o2.tryGetMargin();
      if (margin1 == null) {
        return margin2 == null;
      }
      return margin2 != null && margin1.eq(margin2);
    }

    private static bool eqIsHidden(elmevio.reportschema.document.RSStyleModifier o1, elmevio.reportschema.document.RSStyleModifier o2) {
      java.lang.Boolean isHidden1 = o1.tryGetIsHidden();
      java.lang.Boolean isHidden2 = o2.tryGetIsHidden();
      if (isHidden1 == null) {
        return isHidden2 == null;
      }
      // Compared with Equals, so two separately boxed flags with the same truth value are equal
      // even though they are different objects.
      return isHidden2 != null && isHidden1.Equals((object) isHidden2);
    }

    /// <summary>
    /// Produces {fontStyle=..., align=..., margin=..., isHidden=...}, with each part rendered by
    /// the buffer's object append, absent parts included.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("fontStyle=");
      buffer.append((object) getFontStyle());
      buffer.append(", ");
      buffer.append("align=");
      buffer.append((object) tryGetAlign());
      buffer.append(", ");
      buffer.append("margin=");
      buffer.append((object) tryGetMargin());
      buffer.append(", ");
      buffer.append("isHidden=");
      buffer.append((object) tryGetIsHidden());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and mixes in the four parts by XOR, each after adding its own
    /// constant. An absent optional part contributes only its constant, so a modifier with no
    /// alignment XORs in -1612389451 at that step.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // No null test is made here because create and setFontStyle guarantee a font part.
        h ^= fontStyle.GetHashCode() + -787222702;
        h ^= align != null ? align.GetHashCode() + -1612389451 : -1612389451;
        h ^= margin != null ? margin.GetHashCode() + 1889193726 : 1889193726;
        h ^= isHidden != null ? isHidden.GetHashCode() + -2042837820 : -2042837820;
        // A stored zero would look uncomputed and force recomputation on every call, so a zero
        // result is replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Marks the value as a struct whose fields are read through schemaStructTrav rather than as a
    /// simple value.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSStyleModifier.FieldTraverser(this);
    }

    public static RSStyleModifier.Constr constructor() {
      return new RSStyleModifier.Constr();
    }

    /// <summary>
    /// Builds an instance field by field. next is the index of the field to handle next, each
    /// ...ConstrOrNull holds the sub-builder of the field currently open, and each ...Val holds a
    /// finished part until dispose passes them all to create.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.document.RSFontModifier.Constr fontStyleConstrOrNull;

      private elmevio.reportschema.document.RSHAlign.Constr alignConstrOrNull;

      private elmevio.reportschema.document.RSMargin.Constr marginConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr isHiddenConstrOrNull;

      private elmevio.reportschema.document.RSFontModifier fontStyleVal;

      private elmevio.reportschema.document.RSHAlign alignVal;

      private elmevio.reportschema.document.RSMargin marginVal;

      private java.lang.Boolean isHiddenVal;

      public Constr() {
        next = 0;
        isDone = false;
        fontStyleConstrOrNull = null;
        alignConstrOrNull = null;
        marginConstrOrNull = null;
        isHiddenConstrOrNull = null;
      }

      /// <summary>
      /// Each call wraps this same Constr, so every FieldConstr obtained here moves one shared
      /// cursor.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSStyleModifier.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. It goes through create, so a missing font part is rejected again
      /// here.
      /// </summary>
      public virtual RSStyleModifier dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSStyleModifier.create(fontStyleVal, alignVal, marginVal, isHiddenVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSStyleModifier.Constr owner;

        /// <summary>
        /// Finishes the field opened one step earlier, at index next - 1, moving its sub-builder's
        /// result into the matching ...Val and clearing the sub-builder. The optional cases test
        /// for null because a skipped field never got a sub-builder and its value was already set
        /// to null. The font field cannot be skipped, so its sub-builder goes through errN first.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.fontStyleConstrOrNull);
              owner.fontStyleVal = owner.fontStyleConstrOrNull.dispose();
              owner.fontStyleConstrOrNull = null;
              break;
            case 1 :
              if (owner.alignConstrOrNull != null) {
                owner.alignVal = owner.alignConstrOrNull.dispose();
                owner.alignConstrOrNull = null;
              }
              break;
            case 2 :
              if (owner.marginConstrOrNull != null) {
                owner.marginVal = owner.marginConstrOrNull.dispose();
                owner.marginConstrOrNull = null;
              }
              break;
            case 3 :
              if (owner.isHiddenConstrOrNull != null) {
                // The simple sub-builder yields a value whose bool is boxed into the nullable
                // flag.
                owner.isHiddenVal = new java.lang.Boolean(owner.isHiddenConstrOrNull.dispose().asBool());
                owner.isHiddenConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, opens a sub-builder for field next and advances the cursor.
        /// Example: on a fresh builder this opens the font sub-builder at index 0 and sets next to
        /// 1. The following call first disposes that sub-builder into fontStyleVal, then opens
        /// alignment at index 1 and sets next to 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.fontStyleConstrOrNull = elmevio.reportschema.document.RSFontModifier.constructor();
              result = owner.fontStyleConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.alignConstrOrNull = elmevio.reportschema.document.RSHAlign.constructor();
              result = owner.alignConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.marginConstrOrNull = elmevio.reportschema.document.RSMargin.constructor();
              result = owner.marginConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.isHiddenConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.isHiddenConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skips an optional field by storing null for it. Only indices 1 to 3 are accepted; at
        /// index 0 the cursor is advanced and then the default case throws, since the font part is
        /// required.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 1 :
              owner.alignVal = null;
              break;
            case 2 :
              owner.marginVal = null;
              break;
            case 3 :
              owner.isHiddenVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field here has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires the cursor at 4 and may run only once. Example: font, align, skip, skip leaves
        /// next at 4. disposePrevious then finds no sub-builder for the skipped flag and keeps its
        /// null, and the builder is marked done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSStyleModifier.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Exposes an instance by field index in the same 0 to 3 order the builder uses, returning
    /// nested parts as their own traversers.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSStyleModifier obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getFontStyle();
            break;
          case 1 :
            result = obj.tryGetAlign();
            break;
          case 2 :
            result = obj.tryGetMargin();
            break;
          case 3 :
            // An absent flag yields null; a present one is wrapped because a Boolean is not a
            // SchemaTraverser.
            if (obj.tryGetIsHidden() == null) {
              result = null;
            } else {
              result = new RSStyleModifier.FieldTraverser.IsHiddenTraverser(this);
            }
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is reported as default, matching skipNextDefField, which rejects defaults.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSStyleModifier obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the flag from the owning traverser's instance on each call. It is created only when
      /// the flag is set, so booleanValue always has a value to unbox.
      /// </summary>
      public class IsHiddenTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSStyleModifier.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.tryGetIsHidden().booleanValue());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IsHiddenTraverser(RSStyleModifier.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
