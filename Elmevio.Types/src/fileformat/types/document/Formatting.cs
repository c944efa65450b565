/*
 * Combines an ExprFormat and a BreakSymbolFormat into one immutable, null-free value that serves
 * as the formatting part of a FormatExpr. Values are made through create or copied with one part
 * replaced by setFormat or setBreakSymbol. For the schema runtime, FieldTraverser exposes format
 * at index 0 and breakSymbol at index 1. Constr builds the same two fields in that order through
 * FieldConstr, finishing each child constructor before the next one starts; done and then dispose
 * produce the value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  /// <summary>
  /// Exposed to the schema runtime as a struct, so traversal always goes through FieldTraverser.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Formatting : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Formatting";

    static Formatting() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1976740987;

    /// <summary>
    /// Holds the hash once it has been computed; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.ExprFormat format;

    private readonly elmevio.fileformat.types.document.BreakSymbolFormat breakSymbol;

    /// <summary>
    /// Private; every caller goes through create or a set method, which reject null parts.
    /// </summary>
    private Formatting(elmevio.fileformat.types.document.ExprFormat format, elmevio.fileformat.types.document.BreakSymbolFormat breakSymbol) {
      hash = 0;
      this.format = format;
      this.breakSymbol = breakSymbol;
    }

    public static elmevio.fileformat.types.document.Formatting create(elmevio.fileformat.types.document.ExprFormat format, elmevio.fileformat.types.document.BreakSymbolFormat breakSymbol) {
      schema.runtime.err.SchemaException.ensure(format != null);
      schema.runtime.err.SchemaException.ensure(breakSymbol != null);
      return new Formatting(format, breakSymbol);
    }

    public virtual elmevio.fileformat.types.document.ExprFormat getFormat() {
      return format;
    }

    public virtual elmevio.fileformat.types.document.BreakSymbolFormat getBreakSymbol() {
      return breakSymbol;
    }

    /// <summary>
    /// Returns a new Formatting with the given format and the current breakSymbol; this instance
    /// does not change.
    /// </summary>
    public virtual elmevio.fileformat.types.document.Formatting setFormat(elmevio.fileformat.types.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(format != null);
      return new Formatting(format, breakSymbol);
    }

    public virtual elmevio.fileformat.types.document.Formatting setBreakSymbol(elmevio.fileformat.types.document.BreakSymbolFormat breakSymbol) {
      schema.runtime.err.SchemaException.ensure(breakSymbol != null);
      return new Formatting(format, breakSymbol);
    }

    public override bool Equals(object obj) {
      return obj is Formatting && eq((Formatting) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise format and breakSymbol must
    /// both be equal under their own eq methods.
    /// </summary>
    public virtual bool eq(Formatting obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFormat(this, obj) && eqBreakSymbol(this, obj);
    }

    private static bool eqFormat(elmevio.fileformat.types.document.Formatting o1, elmevio.fileformat.types.document.Formatting o2) {
      elmevio.fileformat.types.document.ExprFormat format1 = o1.getFormat();
      elmevio.fileformat.types.document.ExprFormat format2 = o2.getFormat();
      if (format1 == null) {
        return format2 == null;
      }
      return format2 != null && format1.eq(format2);
    }

    private static bool eqBreakSymbol(elmevio.fileformat.types.document.Formatting o1, elmevio.fileformat.types.document.Formatting o2) {
      elmevio.fileformat.types.document.BreakSymbolFormat breakSymbol1 = o1.getBreakSymbol();
      elmevio.fileformat.types.document.BreakSymbolFormat breakSymbol2 = o2.getBreakSymbol();
      if (breakSymbol1 == null) {
        return breakSymbol2 == null;
      }
      return breakSymbol2 != null && breakSymbol1.eq(breakSymbol2);
    }

    /// <summary>
    /// Output has the form {format=..., breakSymbol=...}, each part rendered by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("format=");
      buffer.append((object) getFormat());
      buffer.append(", ");
      buffer.append("breakSymbol=");
      buffer.append((object) getBreakSymbol());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Since the parts never change, the hash is worked out on the first call and kept: TYPE_HASH
    /// is XOR-ed with each part's hash plus a fixed offset. If the result is 0 it is stored as
    /// TYPE_HASH, because a stored 0 would mean not yet computed and cause recomputation on every
    /// call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= format.GetHashCode() + 1701724487;
        h ^= breakSymbol.GetHashCode() + 910608423;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new Formatting.FieldTraverser(this);
    }

    public static Formatting.Constr constructor() {
      return new Formatting.Constr();
    }

    /// <summary>
    /// next counts the field constructors issued, formatConstrOrNull and breakSymbolConstrOrNull
    /// hold the child currently being filled, and formatVal and breakSymbolVal keep the finished
    /// parts.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.ExprFormat.Constr formatConstrOrNull;

      private elmevio.fileformat.types.document.BreakSymbolFormat.Constr breakSymbolConstrOrNull;

      private elmevio.fileformat.types.document.ExprFormat formatVal;

      private elmevio.fileformat.types.document.BreakSymbolFormat breakSymbolVal;

      public Constr() {
        next = 0;
        isDone = false;
        formatConstrOrNull = null;
        breakSymbolConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Formatting.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Throws unless done has completed; create then checks both collected parts for null again.
      /// </summary>
      public virtual Formatting dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return Formatting.create(formatVal, breakSymbolVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.Formatting.Constr owner;

        /// <summary>
        /// Finishes the child constructor for field next - 1, the most recently issued one, and
        /// moves its result into the matching Val field. Case -1 covers the state before any field
        /// was issued.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.formatConstrOrNull);
              owner.formatVal = owner.formatConstrOrNull.dispose();
              owner.formatConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.breakSymbolConstrOrNull);
              owner.breakSymbolVal = owner.breakSymbolConstrOrNull.dispose();
              owner.breakSymbolConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: with next at 0 the call finishes nothing, returns an ExprFormat constructor and
        /// sets next to 1. The next call finishes the ExprFormat into formatVal, sets next to 2 and
        /// returns a BreakSymbolFormat constructor. A third call finishes that, advances next to 3
        /// and throws, because there is no field 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.formatConstrOrNull = elmevio.fileformat.types.document.ExprFormat.constructor();
              result = owner.formatConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.breakSymbolConstrOrNull = elmevio.fileformat.types.document.BreakSymbolFormat.constructor();
              result = owner.breakSymbolConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so after finishing the previous child and advancing next this
        /// throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Neither field has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Rejects a second call and requires both fields to have been issued (next is 2).
        /// Finishing the BreakSymbolFormat child here is what fills breakSymbolVal for dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(Formatting.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Reads fields by the indexes FieldConstr builds them in: 0 is format, 1 is breakSymbol, and
    /// any other index throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.Formatting obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getFormat();
            break;
          case 1 :
            result = obj.getBreakSymbol();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field of Formatting has a default, so every index answers false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(Formatting obj) {
        this.obj = obj;
      }
    }
  }
}
