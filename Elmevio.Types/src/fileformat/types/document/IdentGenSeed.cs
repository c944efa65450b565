/*
 * Holds a string prefix and an int index as a record that is never changed after creation. create
 * rejects a null prefix but takes any int, and the setters build a new instance instead of
 * changing this one. Readers use FieldTraverser, which wraps each field in a simple traverser that
 * turns it into a string or int schema value. Builders use Constr through FieldConstr: the prefix
 * builder is opened first and the index builder second. Each builder is read when the next field
 * opens or when done runs, and Constr.dispose then calls create with the collected values.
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
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class IdentGenSeed : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "IdentGenSeed";

    static IdentGenSeed() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -506403343;

    /// <summary>
    /// Cached hash; 0 means it has not been computed yet, and GetHashCode never leaves 0 here once
    /// it has run.
    /// </summary>
    private int hash;

    private readonly string prefix;

    private readonly int ix;

    /// <summary>
    /// Does no check of its own; create and the setters do the checks before calling it.
    /// </summary>
    private IdentGenSeed(string prefix, int ix) {
      hash = 0;
      this.prefix = prefix;
      this.ix = ix;
    }

    /// <summary>
    /// Only the prefix is checked; the second ensure accepts every int, including negative ones and
    /// zero.
    /// </summary>
    public static elmevio.fileformat.types.document.IdentGenSeed create(string prefix, int ix) {
      schema.runtime.err.SchemaException.ensure(prefix != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new IdentGenSeed(prefix, ix);
    }

    public virtual string getPrefix() {
      return prefix;
    }

    public virtual int getIx() {
      return ix;
    }

    /// <summary>
    /// Returns a copy with the new prefix and the same ix, keeping the non-null rule for prefix.
    /// </summary>
    public virtual elmevio.fileformat.types.document.IdentGenSeed setPrefix(string prefix) {
      schema.runtime.err.SchemaException.ensure(prefix != null);
      return new IdentGenSeed(prefix, ix);
    }

    /// <summary>
    /// Returns a copy with the new ix and the same prefix; the ensure accepts every value.
    /// </summary>
    public virtual elmevio.fileformat.types.document.IdentGenSeed setIx(int ix) {
      schema.runtime.err.SchemaException.ensure(true);
      return new IdentGenSeed(prefix, ix);
    }

    public override bool Equals(object obj) {
      return obj is IdentGenSeed && eq((IdentGenSeed) obj);
    }

    public virtual bool eq(IdentGenSeed obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Prefix and ix must both match; prefixes are compared by content, not by reference.
      return eqPrefix(this, obj) && eqIx(this, obj);
    }

    /// <summary>
    /// The null branches only matter for an instance that bypassed create, since create rejects a
    /// null prefix.
    /// </summary>
    private static bool eqPrefix(elmevio.fileformat.types.document.IdentGenSeed o1, elmevio.fileformat.types.document.IdentGenSeed o2) {
      string prefix1 = o1.getPrefix();
      string prefix2 = o2.getPrefix();
      if (prefix1 == null) {
        return prefix2 == null;
      }
      return prefix2 != null && com.ms.vjsharp.lang.StringImpl.equals(prefix1, (object) prefix2);
    }

    private static bool eqIx(elmevio.fileformat.types.document.IdentGenSeed o1, elmevio.fileformat.types.document.IdentGenSeed o2) {
      return o1.getIx() == o2.getIx();
    }

    /// <summary>
    /// Produces text such as "{prefix=p, ix=4}" for prefix "p" and ix 4.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("prefix=");
      buffer.append(getPrefix());
      buffer.append(", ");
      buffer.append("ix=");
      buffer.append(getIx());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with the prefix's string hash plus one constant and with ix plus another
    /// constant. Equal prefix and ix therefore always give the same value, matching eq. A result of
    /// 0 is replaced by TYPE_HASH to keep the cache marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(prefix) + 1990392802;
        h ^= ix + -1345880449;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new IdentGenSeed.FieldTraverser(this);
    }

    public static IdentGenSeed.Constr constructor() {
      return new IdentGenSeed.Constr();
    }

    public class Constr {
      /// <summary>
      /// Field cursor: 0 means nothing has been opened, 1 means prefix is open, and 2 means ix is
      /// open.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Simple builder for prefix while it is open; set to null after its value has been read.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr prefixConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr ixConstrOrNull;

      /// <summary>
      /// Values taken from the simple builders; dispose hands them to create.
      /// </summary>
      private string prefixVal;

      private int ixVal;

      public Constr() {
        next = 0;
        isDone = false;
        prefixConstrOrNull = null;
        ixConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new IdentGenSeed.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done; create then rejects a prefix that was never supplied
      /// and is still null.
      /// </summary>
      public virtual IdentGenSeed dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return IdentGenSeed.create(prefixVal, ixVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.IdentGenSeed.Constr owner;

        /// <summary>
        /// Reads the builder of the field before owner.next. At next 1 the prefix builder is read
        /// as a string, and at next 2 the ix builder is read as an int. At next 0 nothing happens,
        /// and any other position throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.prefixConstrOrNull);
              owner.prefixVal = owner.prefixConstrOrNull.dispose().asString();
              owner.prefixConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.ixConstrOrNull);
              owner.ixVal = owner.ixConstrOrNull.dispose().asInt();
              owner.ixConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, then opens a fresh SimpleConstr for the field at the
        /// cursor. A call after both fields have been opened reads ix and then throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.prefixConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.prefixConstrOrNull;
              break;
            case 1 :
              owner.ixConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.ixConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this closes the previous field, moves the cursor, and then
        /// throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so this throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Allowed once, and only after both fields have been opened; the final disposePrevious
        /// stores ixVal.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(IdentGenSeed.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.IdentGenSeed obj;

      /// <summary>
      /// Returns a new wrapper on each call: index 0 gives the prefix, index 1 gives ix, and any
      /// other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new IdentGenSeed.FieldTraverser.PrefixTraverser(this);
            break;
          case 1 :
            result = new IdentGenSeed.FieldTraverser.IxTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(IdentGenSeed obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Turns the prefix into a string schema value on each call.
      /// </summary>
      public class PrefixTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.IdentGenSeed.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getPrefix());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public PrefixTraverser(IdentGenSeed.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Turns ix into an int schema value on each call.
      /// </summary>
      public class IxTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.IdentGenSeed.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getIx());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IxTraverser(IdentGenSeed.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
