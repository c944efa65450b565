/*
 * Models an immutable colour made of three int channels, r, g and b, with value equality and a
 * lazily cached hash. The schema runtime reads it through FieldTraverser, where index 0, 1 and 2
 * give the channels as int SimpleVals. It builds one through Constr, which takes the three channel
 * sub-constructors in that order and then requires done before dispose. The set methods return new
 * colours with one channel swapped. No range is checked on any channel, so any int is accepted.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RGBColor : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// The same schema object as MetaSchemaConfiguration.SCHEMA, set once when the type is first
    /// used.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RGBColor";

    static RGBColor() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    /// <summary>
    /// Hash seed, and the substitute stored when the mixed hash is zero.
    /// </summary>
    private const int TYPE_HASH = 1719592630;

    /// <summary>
    /// Cache for GetHashCode; zero stands for not computed. The channel fields are readonly.
    /// </summary>
    private int hash;

    private readonly int r;

    private readonly int g;

    private readonly int b;

    private RGBColor(int r, int g, int b) {
      hash = 0;
      this.r = r;
      this.g = g;
      this.b = b;
    }

    /// <summary>
    /// Accepts any int for each channel, including negative values and values above 255.
    /// </summary>
    public static elmevio.fileformat.types.config.RGBColor create(int r, int g, int b) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RGBColor(r, g, b);
    }

    public virtual int getR() {
      return r;
    }

    public virtual int getG() {
      return g;
    }

    public virtual int getB() {
      return b;
    }

    /// <summary>
    /// Builds a new colour with r replaced and g and b copied. The receiver stays as it is.
    /// </summary>
    public virtual elmevio.fileformat.types.config.RGBColor setR(int r) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RGBColor(r, g, b);
    }

    public virtual elmevio.fileformat.types.config.RGBColor setG(int g) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RGBColor(r, g, b);
    }

    public virtual elmevio.fileformat.types.config.RGBColor setB(int b) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RGBColor(r, g, b);
    }

    /// <summary>
    /// Equal only to another RGBColor with the same three channel values.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is RGBColor && eq((RGBColor) obj);
    }

    public virtual bool eq(RGBColor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Channels are compared in order r, g, b and stop at the first difference.
      return eqR(this, obj) && eqG(this, obj) && eqB(this, obj);
    }

    private static bool eqR(elmevio.fileformat.types.config.RGBColor o1, elmevio.fileformat.types.config.RGBColor o2) {
      return o1.getR() == o2.getR();
    }

    private static bool eqG(elmevio.fileformat.types.config.RGBColor o1, elmevio.fileformat.types.config.RGBColor o2) {
      return o1.getG() == o2.getG();
    }

    private static bool eqB(elmevio.fileformat.types.config.RGBColor o1, elmevio.fileformat.types.config.RGBColor o2) {
      return o1.getB() == o2.getB();
    }

    /// <summary>
    /// For r=255, g=0, b=0 this yields {r=255, g=0, b=0}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("r=");
      buffer.append(getR());
      buffer.append(", ");
      buffer.append("g=");
      buffer.append(getG());
      buffer.append(", ");
      buffer.append("b=");
      buffer.append(getB());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once: each channel plus its own constant is XORed into TYPE_HASH. The distinct
    /// constants keep, for example, r=1,g=0 and r=0,g=1 from cancelling to the same mix. A zero
    /// outcome is replaced by TYPE_HASH so the cache stays non-zero.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= r + -874699486;
        h ^= g + -874699497;
        h ^= b + -874699502;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RGBColor.FieldTraverser(this);
    }

    public static RGBColor.Constr constructor() {
      return new RGBColor.Constr();
    }

    /// <summary>
    /// Assembles a colour channel by channel. next counts the channel sub-constructors issued, and
    /// rVal, gVal and bVal receive each channel's int when the builder advances past it.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr rConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr gConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr bConstrOrNull;

      private int rVal;

      private int gVal;

      private int bVal;

      public Constr() {
        next = 0;
        isDone = false;
        rConstrOrNull = null;
        gConstrOrNull = null;
        bConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RGBColor.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Allowed only once done has run, so all three channel values have been collected.
      /// </summary>
      public virtual RGBColor dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RGBColor.create(rVal, gVal, bVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.RGBColor.Constr owner;

        /// <summary>
        /// Turns the sub-constructor at index next minus one into an int via asInt and clears it.
        /// When next is 0 there is nothing to collect.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.rConstrOrNull);
              owner.rVal = owner.rConstrOrNull.dispose().asInt();
              owner.rConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.gConstrOrNull);
              owner.gVal = owner.gConstrOrNull.dispose().asInt();
              owner.gConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.bConstrOrNull);
              owner.bVal = owner.bConstrOrNull.dispose().asInt();
              owner.bConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: calls one, two and three return the r, g and b sub-constructors and leave next at
        /// 1, 2 and 3. Each call after the first first stores the previous channel. A fourth call
        /// stores bVal and then throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.rConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.rConstrOrNull;
              break;
            case 1 :
              owner.gConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.gConstrOrNull;
              break;
            case 2 :
              owner.bConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.bConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Needs exactly three channels started, and rejects a second call. The last
        /// disposePrevious stores the pending b channel.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RGBColor.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Reads a colour's channels by index: 0 is r, 1 is g and 2 is b. Other indexes throw.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.RGBColor obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RGBColor.FieldTraverser.RTraverser(this);
            break;
          case 1 :
            result = new RGBColor.FieldTraverser.GTraverser(this);
            break;
          case 2 :
            result = new RGBColor.FieldTraverser.BTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No channel is treated as holding a default, so skipNextDefField in Constr has no valid
      /// use.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RGBColor obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Returns the red channel as an int SimpleVal, read from the colour when schemaSimpleTrav is
      /// called.
      /// </summary>
      public class RTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.RGBColor.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getR());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public RTraverser(RGBColor.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Returns the green channel, index 1, as an int SimpleVal.
      /// </summary>
      public class GTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.RGBColor.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getG());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public GTraverser(RGBColor.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Returns the blue channel, index 2, as an int SimpleVal.
      /// </summary>
      public class BTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.RGBColor.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getB());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public BTraverser(RGBColor.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
