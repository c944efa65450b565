/*
 * Holds an immutable image record. Its parts are required int width and heigth, optional boxed
 * horizontal and vertical scales, optional horizontal and vertical sizes as Length, and required
 * binary data. It maps that record to the schema runtime as a seven-field struct, with indexes 0
 * to 6 in that order throughout the builder, traverser, eq, ToString and GetHashCode. An absent
 * optional is stored as null. The builder lets a reader leave an optional out with
 * skipNextOptField, and the traverser reports an absent one as null. Setters return new instances,
 * and only data is checked against null.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.@base {
  /// <summary>
  /// Fields 2 to 5 are optional, and their tryGet accessors return null when a field is absent;
  /// width, heigth and data are always present.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSImage : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSImage";

    static RSImage() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -2087129190;

    /// <summary>
    /// Cached hash code; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly int width;

    private readonly int heigth;

    /// <summary>
    /// Boxed so that null can mean absent; the values are compared with Integer.Equals, which
    /// compares the int values.
    /// </summary>
    private readonly java.lang.Integer horizontalScale;

    private readonly java.lang.Integer verticalScale;

    private readonly elmevio.fileformat.types.@base.Length horizontalSize;

    private readonly elmevio.fileformat.types.@base.Length verticalSize;

    /// <summary>
    /// Required; create and setData both reject null, so this is never null.
    /// </summary>
    private readonly schema.runtime.datatypes.SchemaBinary data;

    /// <summary>
    /// Stores everything without checks; create and the setters are the only callers and do the
    /// checks.
    /// </summary>
    private RSImage(int width, int heigth, java.lang.Integer horizontalScale, java.lang.Integer verticalScale, elmevio.fileformat.types.@base.Length horizontalSize, elmevio.fileformat.types.@base.Length verticalSize, schema.runtime.datatypes.SchemaBinary data) {
      hash = 0;
      this.width = width;
      this.heigth = heigth;
      this.horizontalScale = horizontalScale;
      this.verticalScale = verticalScale;
      this.horizontalSize = horizontalSize;
      this.verticalSize = verticalSize;
      this.data = data;
    }

    /// <summary>
    /// Only data is checked. The ...OrNull parameters may be null for absent optionals, and width
    /// and heigth accept any int, including zero or negative values.
    /// </summary>
    public static elmevio.fileformat.types.@base.RSImage create(int width, int heigth, java.lang.Integer horizontalScaleOrNull, java.lang.Integer verticalScaleOrNull, elmevio.fileformat.types.@base.Length horizontalSizeOrNull, elmevio.fileformat.types.@base.Length verticalSizeOrNull, schema.runtime.datatypes.SchemaBinary data) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(data != null);
      return new RSImage(width, heigth, horizontalScaleOrNull, verticalScaleOrNull, horizontalSizeOrNull, verticalSizeOrNull, data);
    }

    public virtual int getWidth() {
      return width;
    }

    public virtual int getHeigth() {
      return heigth;
    }

    /// <summary>
    /// Returns null when the horizontal scale is absent; the other tryGet accessors follow the same
    /// rule.
    /// </summary>
    public virtual java.lang.Integer tryGetHorizontalScale() {
      return horizontalScale;
    }

    public virtual java.lang.Integer tryGetVerticalScale() {
      return verticalScale;
    }

    public virtual elmevio.fileformat.types.@base.Length tryGetHorizontalSize() {
      return horizontalSize;
    }

    public virtual elmevio.fileformat.types.@base.Length tryGetVerticalSize() {
      return verticalSize;
    }

    public virtual schema.runtime.datatypes.SchemaBinary getData() {
      return data;
    }

    /// <summary>
    /// Each setter rebuilds the whole record through the private constructor and shares the
    /// unchanged references, including data.
    /// </summary>
    public virtual elmevio.fileformat.types.@base.RSImage setWidth(int width) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSImage(width, heigth, horizontalScale, verticalScale, horizontalSize, verticalSize, data);
    }

    public virtual elmevio.fileformat.types.@base.RSImage setHeigth(int heigth) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSImage(width, heigth, horizontalScale, verticalScale, horizontalSize, verticalSize, data);
    }

    /// <summary>
    /// Passing null removes the horizontal scale; no check is made, and the same holds for the
    /// other three optional setters.
    /// </summary>
    public virtual elmevio.fileformat.types.@base.RSImage setHorizontalScale(java.lang.Integer horizontalScaleOrNull) {
      return new RSImage(width, heigth, horizontalScaleOrNull, verticalScale, horizontalSize, verticalSize, data);
    }

    public virtual elmevio.fileformat.types.@base.RSImage setVerticalScale(java.lang.Integer verticalScaleOrNull) {
      return new RSImage(width, heigth, horizontalScale, verticalScaleOrNull, horizontalSize, verticalSize, data);
    }

    public virtual elmevio.fileformat.types.@base.RSImage setHorizontalSize(elmevio.fileformat.types.@base.Length horizontalSizeOrNull) {
      return new RSImage(width, heigth, horizontalScale, verticalScale, horizontalSizeOrNull, verticalSize, data);
    }

    public virtual elmevio.fileformat.types.@base.RSImage setVerticalSize(elmevio.fileformat.types.@base.Length verticalSizeOrNull) {
      return new RSImage(width, heigth, horizontalScale, verticalScale, horizontalSize, verticalSizeOrNull, data);
    }

    /// <summary>
    /// data stays required, so null is rejected here just as in create.
    /// </summary>
    public virtual elmevio.fileformat.types.@base.RSImage setData(schema.runtime.datatypes.SchemaBinary data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new RSImage(width, heigth, horizontalScale, verticalScale, horizontalSize, verticalSize, data);
    }

    public override bool Equals(object obj) {
      return obj is RSImage && eq((RSImage) obj);
    }

    /// <summary>
    /// Compares the int fields first and data last, and stops at the first difference.
    /// </summary>
    public virtual bool eq(RSImage obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj) && eqHeigth(this, obj) && eqHorizontalScale(this, obj) && eqVerticalScale(this, obj) && eqHorizontalSize(this, obj) && eqVerticalSize(this, obj) && eqData(this, obj);
    }

    private static bool eqWidth(elmevio.fileformat.types.@base.RSImage o1, elmevio.fileformat.types.@base.RSImage o2) {
      return o1.getWidth() == o2.getWidth();
    }

    private static bool eqHeigth(elmevio.fileformat.types.@base.RSImage o1, elmevio.fileformat.types.@base.RSImage o2) {
      return o1.getHeigth() == o2.getHeigth();
    }

    /// <summary>
    /// Two separately boxed scales with the same int value are equal, because Integer.Equals
    /// compares values. Absent on both sides counts as equal; absent on one side does not.
    /// </summary>
    private static bool eqHorizontalScale(elmevio.fileformat.types.@base.RSImage o1, elmevio.fileformat.types.@base.RSImage o2) {
      java.lang.Integer horizontalScale1 = o1.tryGetHorizontalScale();
      java.lang.Integer horizontalScale2 = o2.tryGetHorizontalScale();
      if (horizontalScale1 == null) {
        return horizontalScale2 == null;
      }
      return horizontalScale2 != null && horizontalScale1.Equals((object) horizontalScale2);
    }

    private static bool eqVerticalScale(elmevio.fileformat.types.@base.RSImage o1, elmevio.fileformat.types.@base.RSImage o2) {
      java.lang.Integer verticalScale1 = o1.tryGetVerticalScale();
      java.lang.Integer verticalScale2 = o2.tryGetVerticalScale();
      if (verticalScale1 == null) {
        return verticalScale2 == null;
      }
      return verticalScale2 != null && verticalScale1.Equals((object) verticalScale2);
    }

    /// <summary>
    /// Sizes are compared with Length.eq, so two sizes of value 2.0 in the same unit are equal even
    /// as different objects.
    /// </summary>
    private static bool eqHorizontalSize(elmevio.fileformat.types.@base.RSImage o1, elmevio.fileformat.types.@base.RSImage o2) {
      elmevio.fileformat.types.@base.Length horizontalSize1 = o1.tryGetHorizontalSize();
      elmevio.fileformat.types.@base.Length horizontalSize2 = o2.tryGetHorizontalSize();
      if (horizontalSize1 == null) {
        return horizontalSize2 == null;
      }
      return horizontalSize2 != null && horizontalSize1.eq(horizontalSize2);
    }

    private static bool eqVerticalSize(elmevio.fileformat.types.@base.RSImage o1, elmevio.fileformat.types.@base.RSImage o2) {
      elmevio.fileformat.types.@base.Length verticalSize1 = o1.tryGetVerticalSize();
      elmevio.fileformat.types.@base.Length verticalSize2 = o2.tryGetVerticalSize();
      if (verticalSize1 == null) {
        return verticalSize2 == null;
      }
      return verticalSize2 != null && verticalSize1.eq(verticalSize2);
    }

    private static bool eqData(elmevio.fileformat.types.@base.RSImage o1, elmevio.fileformat.types.@base.RSImage o2) {
      schema.runtime.datatypes.SchemaBinary data1 = o1.getData();
      schema.runtime.datatypes.SchemaBinary data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.Equals(data2);
    }

    /// <summary>
    /// An absent optional prints as null, for example horizontalScale=null. Sizes print through
    /// Length's own {value=..., unit=...} form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("width=");
      buffer.append(getWidth());
      buffer.append(", ");
      buffer.append("heigth=");
      buffer.append(getHeigth());
      buffer.append(", ");
      buffer.append("horizontalScale=");
      buffer.append((object) tryGetHorizontalScale());
      buffer.append(", ");
      buffer.append("verticalScale=");
      buffer.append((object) tryGetVerticalScale());
      buffer.append(", ");
      buffer.append("horizontalSize=");
      buffer.append((object) tryGetHorizontalSize());
      buffer.append(", ");
      buffer.append("verticalSize=");
      buffer.append((object) tryGetVerticalSize());
      buffer.append(", ");
      buffer.append("data=");
      buffer.append((object) getData());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash is offset by its own constant before being XORed into h, in the same field
    /// order as eq.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= width + -1592165770;
        h ^= heigth + 1749474271;
        // An absent optional contributes only its offset, and a present one adds its own hash to
        // that offset; the same rule applies to the other three optionals.
        h ^= horizontalScale != null ? horizontalScale.GetHashCode() + 636990518 : 636990518;
        h ^= verticalScale != null ? verticalScale.GetHashCode() + 207849508 : 207849508;
        h ^= horizontalSize != null ? horizontalSize.GetHashCode() + 1128933269 : 1128933269;
        h ^= verticalSize != null ? verticalSize.GetHashCode() + 1530732007 : 1530732007;
        // data is never null after create or setData, so no null check is needed here.
        h ^= data.GetHashCode() + -606122758;
        // A computed 0 becomes TYPE_HASH so that the cache field's 0 keeps meaning not computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSImage.FieldTraverser(this);
    }

    public static RSImage.Constr constructor() {
      return new RSImage.Constr();
    }

    /// <summary>
    /// next counts fields opened or skipped, from 0 to 7. Each ...ConstrOrNull holds the builder
    /// for the field in progress, and the ...Val fields collect finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr widthConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr heigthConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr horizontalScaleConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr verticalScaleConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr horizontalSizeConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr verticalSizeConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr dataConstrOrNull;

      /// <summary>
      /// widthVal and heigthVal are plain ints filled when their fields are closed.
      /// </summary>
      private int widthVal;

      private int heigthVal;

      /// <summary>
      /// The boxed and Length ...Val fields stay null when their optional field is skipped.
      /// </summary>
      private java.lang.Integer horizontalScaleVal;

      private java.lang.Integer verticalScaleVal;

      private elmevio.fileformat.types.@base.Length horizontalSizeVal;

      private elmevio.fileformat.types.@base.Length verticalSizeVal;

      private schema.runtime.datatypes.SchemaBinary dataVal;

      public Constr() {
        next = 0;
        isDone = false;
        widthConstrOrNull = null;
        heigthConstrOrNull = null;
        horizontalScaleConstrOrNull = null;
        verticalScaleConstrOrNull = null;
        horizontalSizeConstrOrNull = null;
        verticalSizeConstrOrNull = null;
        dataConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSImage.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done, which guarantees all seven fields were visited; create then
      /// rechecks that data is not null.
      /// </summary>
      public virtual RSImage dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSImage.create(widthVal, heigthVal, horizontalScaleVal, verticalScaleVal, horizontalSizeVal, verticalSizeVal, dataVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.@base.RSImage.Constr owner;

        /// <summary>
        /// Closes whichever field was opened or skipped last, using next - 1 as its index. Required
        /// fields 0, 1 and 6 must have a builder. Optional fields 2 to 5 first test for one, since
        /// a skipped field has none and its value was already set to null. Example: width is opened
        /// and filled with 640, then nextFieldConstr is called; next - 1 is 0, so widthVal becomes
        /// 640.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.widthConstrOrNull);
              owner.widthVal = owner.widthConstrOrNull.dispose().asInt();
              owner.widthConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.heigthConstrOrNull);
              owner.heigthVal = owner.heigthConstrOrNull.dispose().asInt();
              owner.heigthConstrOrNull = null;
              break;
            case 2 :
              if (owner.horizontalScaleConstrOrNull != null) {
                // Boxes the int so a present scale can be told apart from an absent null; the
                // vertical scale does the same.
                owner.horizontalScaleVal = new java.lang.Integer(owner.horizontalScaleConstrOrNull.dispose().asInt());
                owner.horizontalScaleConstrOrNull = null;
              }
              break;
            case 3 :
              if (owner.verticalScaleConstrOrNull != null) {
                owner.verticalScaleVal = new java.lang.Integer(owner.verticalScaleConstrOrNull.dispose().asInt());
                owner.verticalScaleConstrOrNull = null;
              }
              break;
            case 4 :
              if (owner.horizontalSizeConstrOrNull != null) {
                owner.horizontalSizeVal = owner.horizontalSizeConstrOrNull.dispose();
                owner.horizontalSizeConstrOrNull = null;
              }
              break;
            case 5 :
              if (owner.verticalSizeConstrOrNull != null) {
                owner.verticalSizeVal = owner.verticalSizeConstrOrNull.dispose();
                owner.verticalSizeConstrOrNull = null;
              }
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.dataConstrOrNull);
              owner.dataVal = owner.dataConstrOrNull.dispose().asBinary();
              owner.dataConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Opens field number next after closing the previous one. Fields 4 and 5 use Length's own
        /// builder through asUntyped, and the others use a SimpleConstr directly. Asking for an
        /// eighth field throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.widthConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.widthConstrOrNull;
              break;
            case 1 :
              owner.heigthConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.heigthConstrOrNull;
              break;
            case 2 :
              owner.horizontalScaleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.horizontalScaleConstrOrNull;
              break;
            case 3 :
              owner.verticalScaleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.verticalScaleConstrOrNull;
              break;
            case 4 :
              owner.horizontalSizeConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.horizontalSizeConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.verticalSizeConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.verticalSizeConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.dataConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.dataConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skips field number next, which is allowed only for 2 to 5. It sets that field's value to
        /// null and advances, and the following disposePrevious finds no builder for it. Example:
        /// after width and heigth are opened, next is 2; two skips leave both scales null and next
        /// at 4. Skipping width, heigth or data throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 2 :
              owner.horizontalScaleVal = null;
              break;
            case 3 :
              owner.verticalScaleVal = null;
              break;
            case 4 :
              owner.horizontalSizeVal = null;
              break;
            case 5 :
              owner.verticalSizeVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all seven fields opened or skipped and no earlier done. It closes data, which
        /// dispose needs.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 7);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSImage.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Simple fields get small wrapper traversers that read from obj when asked. The Length sizes
    /// are returned directly. An absent scale or size gives null, so a null result means that
    /// optional field is missing.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.@base.RSImage obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSImage.FieldTraverser.WidthTraverser(this);
            break;
          case 1 :
            result = new RSImage.FieldTraverser.HeigthTraverser(this);
            break;
          case 2 :
            // Returning null for an absent scale guarantees that HorizontalScaleTraverser is only
            // built when the boxed value exists.
            if (obj.tryGetHorizontalScale() == null) {
              result = null;
            } else {
              result = new RSImage.FieldTraverser.HorizontalScaleTraverser(this);
            }
            break;
          case 3 :
            if (obj.tryGetVerticalScale() == null) {
              result = null;
            } else {
              result = new RSImage.FieldTraverser.VerticalScaleTraverser(this);
            }
            break;
          case 4 :
            // The stored Length is itself a traverser, so it is returned as is, or null when
            // absent.
            result = obj.tryGetHorizontalSize();
            break;
          case 5 :
            result = obj.tryGetVerticalSize();
            break;
          case 6 :
            result = new RSImage.FieldTraverser.DataTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, consistent with skipNextDefField rejecting defaults.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSImage obj) {
        this.obj = obj;
      }

      public class WidthTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.@base.RSImage.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getWidth());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public WidthTraverser(RSImage.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class HeigthTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.@base.RSImage.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getHeigth());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public HeigthTraverser(RSImage.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Built only when the scale is present, so intValue never meets a null here;
      /// VerticalScaleTraverser relies on the same rule.
      /// </summary>
      public class HorizontalScaleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.@base.RSImage.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.tryGetHorizontalScale().intValue());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public HorizontalScaleTraverser(RSImage.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class VerticalScaleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.@base.RSImage.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.tryGetVerticalScale().intValue());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public VerticalScaleTraverser(RSImage.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Exposes the required data as a binary simple value, read from obj on each call.
      /// </summary>
      public class DataTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.@base.RSImage.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBinary(owner.obj.getData());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public DataTraverser(RSImage.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
