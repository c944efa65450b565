/*
 * Holds an immutable pair of a function reference and a name string, with equality and a cached
 * hash over both fields. The setters return new instances. Constr builds a pair in field order:
 * the function reference through its own sub-constructor and the name through a SimpleConstr whose
 * value is read back as a string. FieldTraverser exposes the reference directly and wraps the
 * plain string in NameTraverser, so the schema runtime can read it as a simple value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFFunName : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFFunName";

    static UFFunName() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -417768231;

    /// <summary>
    /// Cached hash; 0 means "not computed yet", and GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.FunctionRef fn;

    private readonly string name;

    private UFFunName(elmevio.fileformat.types.erschema.FunctionRef fn, string name) {
      hash = 0;
      this.fn = fn;
      this.name = name;
    }

    /// <summary>
    /// Both fields are checked with ensure for non-null here and in the setters, which are the only
    /// callers of the private constructor.
    /// </summary>
    public static elmevio.fileformat.types.ufn.UFFunName create(elmevio.fileformat.types.erschema.FunctionRef fn, string name) {
      schema.runtime.err.SchemaException.ensure(fn != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFFunName(fn, name);
    }

    public virtual elmevio.fileformat.types.erschema.FunctionRef getFn() {
      return fn;
    }

    public virtual string getName() {
      return name;
    }

    /// <summary>
    /// Returns a new UFFunName with the given reference and the current name; this instance keeps
    /// its own values and hash cache.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFFunName setFn(elmevio.fileformat.types.erschema.FunctionRef fn) {
      schema.runtime.err.SchemaException.ensure(fn != null);
      return new UFFunName(fn, name);
    }

    public virtual elmevio.fileformat.types.ufn.UFFunName setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFFunName(fn, name);
    }

    public override bool Equals(object obj) {
      return obj is UFFunName && eq((UFFunName) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true; otherwise both the reference (through
    /// its eq) and the name must match.
    /// </summary>
    public virtual bool eq(UFFunName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFn(this, obj) && eqName(this, obj);
    }

    private static bool eqFn(elmevio.fileformat.types.ufn.UFFunName o1, elmevio.fileformat.types.ufn.UFFunName o2) {
      elmevio.fileformat.types.erschema.FunctionRef fn1 = o1.getFn();
      elmevio.fileformat.types.erschema.FunctionRef fn2 = o2.getFn();
      if (fn1 == null) {
        return fn2 == null;
      }
      return fn2 != null && fn1.eq(fn2);
    }

    /// <summary>
    /// Compares name text through StringImpl.equals rather than by reference, so two separately
    /// built but equal strings count as equal.
    /// </summary>
    private static bool eqName(elmevio.fileformat.types.ufn.UFFunName o1, elmevio.fileformat.types.ufn.UFFunName o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("fn=");
      buffer.append((object) getFn());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once: TYPE_HASH is XORed with each field's hash plus a per-field constant, using
    /// the StringImpl hash for the name to match the StringImpl comparison in eqName. A result of 0
    /// is stored as TYPE_HASH so that the cache is not taken to be empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= fn.GetHashCode() + -1345880552;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFFunName.FieldTraverser(this);
    }

    public static UFFunName.Constr constructor() {
      return new UFFunName.Constr();
    }

    /// <summary>
    /// Builds a UFFunName in two ordered steps, field 0 the function reference and field 1 the
    /// name. Each value is collected when the next step or done runs, and dispose passes both
    /// values to create.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.erschema.FunctionRef.Constr fnConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private elmevio.fileformat.types.erschema.FunctionRef fnVal;

      private string nameVal;

      public Constr() {
        next = 0;
        isDone = false;
        fnConstrOrNull = null;
        nameConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFFunName.Constr.FieldConstr(this);
      }

      public virtual UFFunName dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UFFunName.create(fnVal, nameVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.UFFunName.Constr owner;

        /// <summary>
        /// Collects the field opened by the previous step at next - 1; -1 means nothing has been
        /// opened yet.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.fnConstrOrNull);
              owner.fnVal = owner.fnConstrOrNull.dispose();
              owner.fnConstrOrNull = null;
              break;
            case 1 :
              // The name arrives as a generic simple value from the SimpleConstr, and asString
              // turns it into the string stored in nameVal.
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, advances next, then opens field 0 or 1. A third call throws
        /// after the counter has already moved to 3.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.fnConstrOrNull = elmevio.fileformat.types.erschema.FunctionRef.constructor();
              result = owner.fnConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              // The SimpleConstr itself serves as the untyped constructor, because the name is a
              // plain value without a builder of its own.
              result = owner.nameConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this always ends in an exception, after the previous field
        /// has been collected and the counter has advanced.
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
        /// Requires both fields opened (next == 2) and no earlier done. It then collects the name
        /// before marking the owner finished.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFFunName.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.UFFunName obj;

      /// <summary>
      /// Field 0 is returned as the reference's own traverser. Field 1 is a plain string, so it is
      /// wrapped in a new NameTraverser on each request.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getFn();
            break;
          case 1 :
            result = new UFFunName.FieldTraverser.NameTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, matching skipNextDefField, which always throws.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UFFunName obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the owner record's name as a simple string value. It reads the name at the time
      /// schemaSimpleTrav is called rather than storing a copy.
      /// </summary>
      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.UFFunName.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(UFFunName.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
