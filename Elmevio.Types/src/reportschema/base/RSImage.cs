/*
 * Describes a report image: an integer width and heigth, a horizontal and a vertical physical size
 * as Length values, and the image bytes as a SchemaBinary. create and the setters require the two
 * sizes and the data to be non-null and put no limits on the integers, and each setter returns a
 * new RSImage with one field changed. Constr rebuilds an image in the field order width, heigth,
 * horizontalSize, verticalSize, data. It mixes SimpleConstr pieces for the integers and bytes with
 * nested Length constructors for the sizes. FieldTraverser reads the same five fields back by
 * index 0 to 4, wrapping simple fields in small traversers and returning the Length sizes
 * themselves.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSImage : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSImage";

    static RSImage() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -2087129190;

    /// <summary>
    /// Hash cache; 0 marks not yet computed, so GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Integer width; unlike the sizes it carries no unit, and any int is accepted, including zero
    /// or negative values.
    /// </summary>
    private readonly int width;

    private readonly int heigth;

    /// <summary>
    /// Physical sizes with their units, e.g. Length.createMM(50.0); kept separately from width and
    /// heigth.
    /// </summary>
    private readonly elmevio.reportschema.@base.Length horizontalSize;

    private readonly elmevio.reportschema.@base.Length verticalSize;

    /// <summary>
    /// Image bytes; compared through SchemaBinary.eq and hashed through its GetHashCode.
    /// </summary>
    private readonly schema.runtime.datatypes.SchemaBinary data;

    private RSImage(int width, int heigth, elmevio.reportschema.@base.Length horizontalSize, elmevio.reportschema.@base.Length verticalSize, schema.runtime.datatypes.SchemaBinary data) {
      hash = 0;
      this.width = width;
      this.heigth = heigth;
      this.horizontalSize = horizontalSize;
      this.verticalSize = verticalSize;
      this.data = data;
    }

    /// <summary>
    /// Only the reference-typed arguments are checked; width and heigth are accepted as given.
    /// </summary>
    public static elmevio.reportschema.@base.RSImage create(int width, int heigth, elmevio.reportschema.@base.Length horizontalSize, elmevio.reportschema.@base.Length verticalSize, schema.runtime.datatypes.SchemaBinary data) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(horizontalSize != null);
      schema.runtime.err.SchemaException.ensure(verticalSize != null);
      schema.runtime.err.SchemaException.ensure(data != null);
      return new RSImage(width, heigth, horizontalSize, verticalSize, data);
    }

    public virtual int getWidth() {
      return width;
    }

    public virtual int getHeigth() {
      return heigth;
    }

    public virtual elmevio.reportschema.@base.Length getHorizontalSize() {
      return horizontalSize;
    }

    public virtual elmevio.reportschema.@base.Length getVerticalSize() {
      return verticalSize;
    }

    public virtual schema.runtime.datatypes.SchemaBinary getData() {
      return data;
    }

    public virtual elmevio.reportschema.@base.RSImage setWidth(int width) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSImage(width, heigth, horizontalSize, verticalSize, data);
    }

    public virtual elmevio.reportschema.@base.RSImage setHeigth(int heigth) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSImage(width, heigth, horizontalSize, verticalSize, data);
    }

    public virtual elmevio.reportschema.@base.RSImage setHorizontalSize(elmevio.reportschema.@base.Length horizontalSize) {
      schema.runtime.err.SchemaException.ensure(horizontalSize != null);
      return new RSImage(width, heigth, horizontalSize, verticalSize, data);
    }

    public virtual elmevio.reportschema.@base.RSImage setVerticalSize(elmevio.reportschema.@base.Length verticalSize) {
      schema.runtime.err.SchemaException.ensure(verticalSize != null);
      return new RSImage(width, heigth, horizontalSize, verticalSize, data);
    }

    public virtual elmevio.reportschema.@base.RSImage setData(schema.runtime.datatypes.SchemaBinary data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new RSImage(width, heigth, horizontalSize, verticalSize, data);
    }

    public override bool Equals(object obj) {
      return obj is RSImage && eq((RSImage) obj);
    }

    public virtual bool eq(RSImage obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares the fields in declaration order and stops at the first mismatch, so the integer
      // checks run before the Length and binary comparisons.
      return eqWidth(this, obj) && eqHeigth(this, obj) && eqHorizontalSize(this, obj) && eqVerticalSize(this, obj) && eqData(this, obj);
    }

    private static bool eqWidth(elmevio.reportschema.@base.RSImage o1, elmevio.reportschema.@base.RSImage o2) {
      return o1.getWidth() == o2.getWidth();
    }

    private static bool eqHeigth(elmevio.reportschema.@base.RSImage o1, elmevio.reportschema.@base.RSImage o2) {
      return o1.getHeigth() == o2.getHeigth();
    }

    private static bool eqHorizontalSize(elmevio.reportschema.@base.RSImage o1, elmevio.reportschema.@base.RSImage o2) {
      elmevio.reportschema.@base.Length horizontalSize1 = o1.getHorizontalSize();
      elmevio.reportschema.@base.Length horizontalSize2 = o2.getHorizontalSize();
      if (horizontalSize1 == null) {
        return horizontalSize2 == null;
      }
      return horizontalSize2 != null && horizontalSize1.eq(horizontalSize2);
    }

    private static bool eqVerticalSize(elmevio.reportschema.@base.RSImage o1, elmevio.reportschema.@base.RSImage o2) {
      elmevio.reportschema.@base.Length verticalSize1 = o1.getVerticalSize();
      elmevio.reportschema.@base.Length verticalSize2 = o2.getVerticalSize();
      if (verticalSize1 == null) {
        return verticalSize2 == null;
      }
      return verticalSize2 != null && verticalSize1.eq(verticalSize2);
    }

    /// <summary>
    /// The bytes are compared with SchemaBinary.eq rather than Equals.
    /// </summary>
    private static bool eqData(elmevio.reportschema.@base.RSImage o1, elmevio.reportschema.@base.RSImage o2) {
      schema.runtime.datatypes.SchemaBinary data1 = o1.getData();
      schema.runtime.datatypes.SchemaBinary data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    /// <summary>
    /// Prints "{width=..., heigth=..., horizontalSize=..., verticalSize=..., data=...}", with the
    /// sizes in Length's own "{value=..., unit=...}" form and data in SchemaBinary's text form.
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
      buffer.append("horizontalSize=");
      buffer.append((object) getHorizontalSize());
      buffer.append(", ");
      buffer.append("verticalSize=");
      buffer.append((object) getVerticalSize());
      buffer.append(", ");
      buffer.append("data=");
      buffer.append((object) getData());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field plus a distinct fixed offset, using the
    /// integers directly and the objects through GetHashCode; a zero result becomes TYPE_HASH so
    /// the cache test works.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= width + -1592165770;
        h ^= heigth + 1749474271;
        h ^= horizontalSize.GetHashCode() + 1128933269;
        h ^= verticalSize.GetHashCode() + 1530732007;
        h ^= data.GetHashCode() + -606122758;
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

    public class Constr {
      /// <summary>
      /// Index of the next field to hand out, from 0 for width through 4 for data, and 5 once all
      /// have been handed out.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Constructors for fields currently being filled; each goes back to null once its value is
      /// collected.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr widthConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr heigthConstrOrNull;

      private elmevio.reportschema.@base.Length.Constr horizontalSizeConstrOrNull;

      private elmevio.reportschema.@base.Length.Constr verticalSizeConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr dataConstrOrNull;

      /// <summary>
      /// Collected field values, each filled in by disposePrevious when the following step starts.
      /// </summary>
      private int widthVal;

      private int heigthVal;

      private elmevio.reportschema.@base.Length horizontalSizeVal;

      private elmevio.reportschema.@base.Length verticalSizeVal;

      private schema.runtime.datatypes.SchemaBinary dataVal;

      public Constr() {
        next = 0;
        isDone = false;
        widthConstrOrNull = null;
        heigthConstrOrNull = null;
        horizontalSizeConstrOrNull = null;
        verticalSizeConstrOrNull = null;
        dataConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSImage.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done; create then rechecks the sizes and data for null.
      /// </summary>
      public virtual RSImage dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSImage.create(widthVal, heigthVal, horizontalSizeVal, verticalSizeVal, dataVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.@base.RSImage.Constr owner;

        /// <summary>
        /// Collects the field handed out last: the integers through asInt, the sizes through the
        /// nested Length.Constr.dispose, which needs that constructor's done to have run, and the
        /// bytes through asBinary.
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
              schema.runtime.err.SchemaException.errN(owner.horizontalSizeConstrOrNull);
              owner.horizontalSizeVal = owner.horizontalSizeConstrOrNull.dispose();
              owner.horizontalSizeConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.verticalSizeConstrOrNull);
              owner.verticalSizeVal = owner.verticalSizeConstrOrNull.dispose();
              owner.verticalSizeConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.dataConstrOrNull);
              owner.dataVal = owner.dataConstrOrNull.dispose().asBinary();
              owner.dataConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call returns width's SimpleConstr. The third collects heigth as an int
        /// and returns an untyped Length constructor for horizontalSize. The fifth collects
        /// verticalSize and returns data's SimpleConstr, and a sixth collects data and then throws
        /// at index 5.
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
              owner.horizontalSizeConstrOrNull = elmevio.reportschema.@base.Length.constructor();
              result = owner.horizontalSizeConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.verticalSizeConstrOrNull = elmevio.reportschema.@base.Length.constructor();
              result = owner.verticalSizeConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.dataConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.dataConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field is required, so skipping one always ends in a thrown SchemaException.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so this always throws too.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // All five fields must have been handed out; the data bytes are collected here because
          // no later step would collect them.
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSImage.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.@base.RSImage obj;

      /// <summary>
      /// The indexes match the Constr order; 2 and 3 return the stored Length objects, which
      /// traverse themselves, while 0, 1 and 4 get wrappers that turn the raw value into a
      /// SimpleVal.
      /// </summary>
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
            result = obj.getHorizontalSize();
            break;
          case 3 :
            result = obj.getVerticalSize();
            break;
          case 4 :
            result = new RSImage.FieldTraverser.DataTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSImage obj) {
        this.obj = obj;
      }

      public class DataTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.@base.RSImage.FieldTraverser owner;

        /// <summary>
        /// Field 4: the stored bytes as a binary simple value.
        /// </summary>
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

      public class WidthTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.@base.RSImage.FieldTraverser owner;

        /// <summary>
        /// Field 0: width as an int simple value.
        /// </summary>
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
        private elmevio.reportschema.@base.RSImage.FieldTraverser owner;

        /// <summary>
        /// Field 1: heigth as an int simple value.
        /// </summary>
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
    }
  }
}
