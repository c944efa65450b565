/*
 * Pairs a non-null ident string with an int itemIx as an immutable record. The setters return new
 * instances, equality compares both fields, and the hash is cached after first use. The schema
 * runtime reads the record through FieldTraverser as a struct of two simple fields: field 0 the
 * string, field 1 the int. It builds the record through Constr: FieldConstr hands out one
 * SimpleConstr per field in that order and turns each into its value when the next field starts or
 * when done runs. dispose then passes both values to create.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TailIdentWithItemIx : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "TailIdentWithItemIx";

    static TailIdentWithItemIx() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -671387768;

    /// <summary>
    /// Cached hash; 0 marks it as not computed, and GetHashCode replaces a computed 0 with
    /// TYPE_HASH.
    /// </summary>
    private int hash;

    private readonly string ident;

    private readonly int itemIx;

    /// <summary>
    /// Takes values unchecked. create and setIdent check ident before calling it, and setItemIx
    /// reuses the existing ident, so built instances never hold a null ident.
    /// </summary>
    private TailIdentWithItemIx(string ident, int itemIx) {
      hash = 0;
      this.ident = ident;
      this.itemIx = itemIx;
    }

    public static elmevio.reportschema.clipboard.TailIdentWithItemIx create(string ident, int itemIx) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new TailIdentWithItemIx(ident, itemIx);
    }

    public virtual string getIdent() {
      return ident;
    }

    public virtual int getItemIx() {
      return itemIx;
    }

    /// <summary>
    /// Returns a copy with the new ident and the same itemIx; setItemIx does the reverse, and the
    /// receiver is left as it was.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.TailIdentWithItemIx setIdent(string ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new TailIdentWithItemIx(ident, itemIx);
    }

    public virtual elmevio.reportschema.clipboard.TailIdentWithItemIx setItemIx(int itemIx) {
      schema.runtime.err.SchemaException.ensure(true);
      return new TailIdentWithItemIx(ident, itemIx);
    }

    public override bool Equals(object obj) {
      return obj is TailIdentWithItemIx && eq((TailIdentWithItemIx) obj);
    }

    public virtual bool eq(TailIdentWithItemIx obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIdent(this, obj) && eqItemIx(this, obj);
    }

    /// <summary>
    /// Null-tolerant string comparison: two nulls match, one null does not, otherwise the texts are
    /// compared. Instances from create never hold null, so the text comparison is the usual path.
    /// </summary>
    private static bool eqIdent(elmevio.reportschema.clipboard.TailIdentWithItemIx o1, elmevio.reportschema.clipboard.TailIdentWithItemIx o2) {
      string ident1 = o1.getIdent();
      string ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && com.ms.vjsharp.lang.StringImpl.equals(ident1, (object) ident2);
    }

    private static bool eqItemIx(elmevio.reportschema.clipboard.TailIdentWithItemIx o1, elmevio.reportschema.clipboard.TailIdentWithItemIx o2) {
      return o1.getItemIx() == o2.getItemIx();
    }

    /// <summary>
    /// Produces text such as "{ident=abc, itemIx=3}".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ident=");
      buffer.append(getIdent());
      buffer.append(", ");
      buffer.append("itemIx=");
      buffer.append(getItemIx());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with the offset string hash of ident and with the offset itemIx; the itemIx
    /// term is itemIx + 1791841522, so an itemIx of 0 contributes 1791841522. A result of 0 is
    /// replaced by TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ident) + -1605243232;
        h ^= itemIx + 1791841522;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new TailIdentWithItemIx.FieldTraverser(this);
    }

    public static TailIdentWithItemIx.Constr constructor() {
      return new TailIdentWithItemIx.Constr();
    }

    /// <summary>
    /// next counts field constructors handed out (0, 1 or 2). identVal and itemIxVal receive their
    /// values as each field's SimpleConstr is disposed, and isDone is set only by FieldConstr.done.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr identConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr itemIxConstrOrNull;

      private string identVal;

      private int itemIxVal;

      public Constr() {
        next = 0;
        isDone = false;
        identConstrOrNull = null;
        itemIxConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new TailIdentWithItemIx.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done. create rechecks that identVal is non-null, so a build that ended without a
      /// string value fails here.
      /// </summary>
      public virtual TailIdentWithItemIx dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return TailIdentWithItemIx.create(identVal, itemIxVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.clipboard.TailIdentWithItemIx.Constr owner;

        /// <summary>
        /// Finishes the constructor handed out by the previous nextFieldConstr, chosen by
        /// owner.next - 1. A value of -1 means none has been handed out yet, 0 stores the string,
        /// and 1 stores the int; each used slot is reset to null.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.identConstrOrNull);
              owner.identVal = owner.identConstrOrNull.dispose().asString();
              owner.identConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.itemIxConstrOrNull);
              owner.itemIxVal = owner.itemIxConstrOrNull.dispose().asInt();
              owner.itemIxConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace of a full build. The first call sees next 0, disposes nothing and returns the
        /// ident constructor, leaving next at 1. The second call disposes that constructor into
        /// identVal and returns the itemIx constructor, leaving next at 2. done then disposes it
        /// into itemIxVal. A third call would fail in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.identConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.identConstrOrNull;
              break;
            case 1 :
              owner.itemIxConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.itemIxConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional or defaulted: skipping in either way ends in
        /// SchemaException.err, in line with isDefault returning false for every field.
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
        /// Both fields must have been started (next == 2) before done. disposePrevious then stores
        /// the int, which no later nextFieldConstr would flush.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(TailIdentWithItemIx.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.clipboard.TailIdentWithItemIx obj;

      /// <summary>
      /// Builds a fresh field traverser on each call. Each one reads the record through owner.obj
      /// only when asked for its value: field 0 yields a string SimpleVal, field 1 an int
      /// SimpleVal, and any other index fails.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new TailIdentWithItemIx.FieldTraverser.IdentTraverser(this);
            break;
          case 1 :
            result = new TailIdentWithItemIx.FieldTraverser.ItemIxTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(TailIdentWithItemIx obj) {
        this.obj = obj;
      }

      public class IdentTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.clipboard.TailIdentWithItemIx.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getIdent());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IdentTraverser(TailIdentWithItemIx.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class ItemIxTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.clipboard.TailIdentWithItemIx.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getItemIx());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ItemIxTraverser(TailIdentWithItemIx.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
