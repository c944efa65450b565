/*
 * Holds an immutable chart image as a width, a heigth and a block of binary data, readable and
 * buildable through the schema runtime. create and the setters are the only ways to get an
 * instance; only data is checked for null, and the two ints take any value, negative or zero
 * included. Equality compares width, heigth and data in that order, and the hash mixes the same
 * three. Reading goes through FieldTraverser, which wraps each field in a small nested traverser
 * exposing a simple value. Building goes through Constr, which opens fields 0 to 2 strictly in
 * order with SimpleConstr sub-builders, converts their results with asInt or asBinary, and hands
 * the collected values to create once done has been called.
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
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartImage : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set by the static constructor to the clipboard meta-schema object rather than to a schema
    /// built for this type.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartImage";

    static RSChartImage() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed of the hash mix, and also the fallback value stored when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1659574978;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// Stored exactly as given, because no range is enforced.
    /// </summary>
    private readonly int width;

    private readonly int heigth;

    private readonly schema.runtime.datatypes.SchemaBinary data;

    /// <summary>
    /// Stores the values without checks, so callers reach it only through create or through setters
    /// that check their own argument.
    /// </summary>
    private RSChartImage(int width, int heigth, schema.runtime.datatypes.SchemaBinary data) {
      hash = 0;
      this.width = width;
      this.heigth = heigth;
      this.data = data;
    }

    /// <summary>
    /// Only data is required to be non-null, so any int is accepted for width and heigth.
    /// </summary>
    public static elmevio.reportschema.document.RSChartImage create(int width, int heigth, schema.runtime.datatypes.SchemaBinary data) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(data != null);
      return new RSChartImage(width, heigth, data);
    }

    public virtual int getWidth() {
      return width;
    }

    public virtual int getHeigth() {
      return heigth;
    }

    public virtual schema.runtime.datatypes.SchemaBinary getData() {
      return data;
    }

    /// <summary>
    /// Returns a copy with the new width and the current heigth and data, leaving this instance
    /// unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartImage setWidth(int width) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartImage(width, heigth, data);
    }

    /// <summary>
    /// Returns a copy with the new heigth and the current width and data, leaving this instance
    /// unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartImage setHeigth(int heigth) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartImage(width, heigth, data);
    }

    /// <summary>
    /// Rejects null data, then returns a copy that holds the new data and keeps the existing width
    /// and heigth.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartImage setData(schema.runtime.datatypes.SchemaBinary data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new RSChartImage(width, heigth, data);
    }

    public override bool Equals(object obj) {
      return obj is RSChartImage && eq((RSChartImage) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise the fields are compared
    /// cheapest first, both ints before the binary data, and the first mismatch ends the check.
    /// </summary>
    public virtual bool eq(RSChartImage obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj) && eqHeigth(this, obj) && eqData(this, obj);
    }

    private static bool eqWidth(elmevio.reportschema.document.RSChartImage o1, elmevio.reportschema.document.RSChartImage o2) {
      return o1.getWidth() == o2.getWidth();
    }

    private static bool eqHeigth(elmevio.reportschema.document.RSChartImage o1, elmevio.reportschema.document.RSChartImage o2) {
      return o1.getHeigth() == o2.getHeigth();
    }

    /// <summary>
    /// Two null blocks count as equal and one null as unequal; otherwise the result of
    /// SchemaBinary.eq decides.
    /// </summary>
    private static bool eqData(elmevio.reportschema.document.RSChartImage o1, elmevio.reportschema.document.RSChartImage o2) {
      schema.runtime.datatypes.SchemaBinary data1 = o1.getData();
      schema.runtime.datatypes.SchemaBinary data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    /// <summary>
    /// Produces text of the form {width=640, heigth=480, data=&lt;binary&gt;}, with the ints
    /// printed as numbers and data in its own string form.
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
      buffer.append("data=");
      buffer.append((object) getData());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on first call and cached. Each int is added to its own constant before the XOR. For
    /// example, width 0 contributes -1592165770, and heigth 0 contributes 1749474271.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= width + -1592165770;
        h ^= heigth + 1749474271;
        h ^= data.GetHashCode() + -606122758;
        // A zero result is replaced by TYPE_HASH so the cache sentinel 0 is never stored.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells traversing code to read this value as a struct with indexed fields through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSChartImage.FieldTraverser(this);
    }

    public static RSChartImage.Constr constructor() {
      return new RSChartImage.Constr();
    }

    /// <summary>
    /// Mutable builder that fills width, heigth and data in that order. Its FieldConstr views share
    /// this state.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Number of fields opened so far, from 0 to 3; field next-1 is the one still waiting to be
      /// finished.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Pending SimpleConstr for width, reset to null once its value has been read.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr widthConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr heigthConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr dataConstrOrNull;

      /// <summary>
      /// Holds the finished values until dispose hands them to create. widthVal and heigthVal stay
      /// 0 until their fields are closed.
      /// </summary>
      private int widthVal;

      private int heigthVal;

      private schema.runtime.datatypes.SchemaBinary dataVal;

      public Constr() {
        next = 0;
        isDone = false;
        widthConstrOrNull = null;
        heigthConstrOrNull = null;
        dataConstrOrNull = null;
      }

      /// <summary>
      /// Each call returns a new view, and every view shares this builder's progress.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartImage.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. create then rejects data that came back null.
      /// </summary>
      public virtual RSChartImage dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChartImage.create(widthVal, heigthVal, dataVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSChartImage.Constr owner;

        /// <summary>
        /// Finishes the field opened last. It converts the simple value to the field's type, int
        /// for 0 and 1 and binary for 2, and clears the sub-builder. With next at 0 there is
        /// nothing to finish.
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
              schema.runtime.err.SchemaException.errN(owner.dataConstrOrNull);
              owner.dataVal = owner.dataConstrOrNull.dispose().asBinary();
              owner.dataConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field and opens the next one, always in the order width, heigth,
        /// data. A fourth call throws after next has already moved to 4.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              // Width is a simple value, so the SimpleConstr itself is returned as the untyped
              // builder, with no asUntyped step.
              owner.widthConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.widthConstrOrNull;
              break;
            case 1 :
              owner.heigthConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.heigthConstrOrNull;
              break;
            case 2 :
              owner.dataConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.dataConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field can be skipped: the previous field is closed and next raised, then the call
        /// always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires a first call to done with exactly three fields opened. It then finishes the
        /// data field and marks the builder done for dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChartImage.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSChartImage obj;

      /// <summary>
      /// Each call builds a fresh wrapper traverser for the requested field; indexes outside 0 to 2
      /// throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSChartImage.FieldTraverser.WidthTraverser(this);
            break;
          case 1 :
            result = new RSChartImage.FieldTraverser.HeigthTraverser(this);
            break;
          case 2 :
            result = new RSChartImage.FieldTraverser.DataTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports false for every index, including indexes that tryGetField rejects.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSChartImage obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes data as a binary simple value. It reads through owner.obj each time it is asked,
      /// so it always reflects that one instance.
      /// </summary>
      public class DataTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSChartImage.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBinary(owner.obj.getData());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public DataTraverser(RSChartImage.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Exposes width as an int simple value read from the owner's instance.
      /// </summary>
      public class WidthTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSChartImage.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getWidth());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public WidthTraverser(RSChartImage.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Exposes heigth as an int simple value read from the owner's instance.
      /// </summary>
      public class HeigthTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSChartImage.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getHeigth());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public HeigthTraverser(RSChartImage.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
