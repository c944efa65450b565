/*
 * Holds an immutable, ordered pair of column names, col1 and col2, and exposes it to the schema
 * runtime for both reading and building. FieldTraverser exposes field 0 as col1 and field 1 as
 * col2, each as a string value. The nested Constr rebuilds an EqCond by handing out one
 * SimpleConstr per field in that order, collecting each value when the next step begins. It
 * produces the object in dispose once done has run. Equality, a cached hash and a brace-delimited
 * ToString cover both columns.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EqCond : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set once in the static constructor to the shared MetaSchemaDatatypes schema.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EqCond";

    static EqCond() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = 2081875470;

    /// <summary>
    /// Lazily cached hash, where 0 means not yet computed; both columns are readonly, so the cached
    /// value stays valid.
    /// </summary>
    private int hash;

    private readonly string col1;

    private readonly string col2;

    private EqCond(string col1, string col2) {
      hash = 0;
      this.col1 = col1;
      this.col2 = col2;
    }

    public static elmevio.odl.intf.types.erschema.EqCond create(string col1, string col2) {
      schema.runtime.err.SchemaException.ensure(col1 != null);
      schema.runtime.err.SchemaException.ensure(col2 != null);
      return new EqCond(col1, col2);
    }

    public virtual string getCol1() {
      return col1;
    }

    public virtual string getCol2() {
      return col2;
    }

    /// <summary>
    /// Returns a new condition with col1 replaced; col2 is carried over and this instance is
    /// unchanged.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.EqCond setCol1(string col1) {
      schema.runtime.err.SchemaException.ensure(col1 != null);
      return new EqCond(col1, col2);
    }

    public virtual elmevio.odl.intf.types.erschema.EqCond setCol2(string col2) {
      schema.runtime.err.SchemaException.ensure(col2 != null);
      return new EqCond(col1, col2);
    }

    public override bool Equals(object obj) {
      return obj is EqCond && eq((EqCond) obj);
    }

    /// <summary>
    /// The columns are compared in order, so col2 is not examined when col1 differs. The pair is
    /// ordered, so (a, b) and (b, a) are not equal.
    /// </summary>
    public virtual bool eq(EqCond obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCol1(this, obj) && eqCol2(this, obj);
    }

    private static bool eqCol1(elmevio.odl.intf.types.erschema.EqCond o1, elmevio.odl.intf.types.erschema.EqCond o2) {
      string col11 = o1.getCol1();
      string col12 = o2.getCol1();
      if (col11 == null) {
        return col12 == null;
      }
      return col12 != null && com.ms.vjsharp.lang.StringImpl.equals(col11, (object) col12);
    }

    private static bool eqCol2(elmevio.odl.intf.types.erschema.EqCond o1, elmevio.odl.intf.types.erschema.EqCond o2) {
      string col21 = o1.getCol2();
      string col22 = o2.getCol2();
      if (col21 == null) {
        return col22 == null;
      }
      return col22 != null && com.ms.vjsharp.lang.StringImpl.equals(col21, (object) col22);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("col1=");
      buffer.append(getCol1());
      buffer.append(", ");
      buffer.append("col2=");
      buffer.append(getCol2());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The two columns use different offsets, so swapping col1 and col2 in general gives a
        // different hash, in line with eq treating the pair as ordered.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(col1) + -606139391;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(col2) + -606139390;
        // If the XORs cancel to 0, TYPE_HASH is stored, so the value is not recomputed on the next
        // call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new EqCond.FieldTraverser(this);
    }

    public static EqCond.Constr constructor() {
      return new EqCond.Constr();
    }

    /// <summary>
    /// Two-field builder. next counts the field constructors handed out, each ConstrOrNull field
    /// holds the constructor still being filled for that column, and each Val field holds a value
    /// already collected.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr col1ConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr col2ConstrOrNull;

      private string col1Val;

      private string col2Val;

      public Constr() {
        next = 0;
        isDone = false;
        col1ConstrOrNull = null;
        col2ConstrOrNull = null;
      }

      /// <summary>
      /// Every wrapper made here shares this Constr's fields, so calls through any of them advance
      /// the same build.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EqCond.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run, because col2Val is stored only there. create then checks both
      /// values for null again.
      /// </summary>
      public virtual EqCond dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return EqCond.create(col1Val, col2Val);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.erschema.EqCond.Constr owner;

        /// <summary>
        /// Collects the field handed out last, chosen by next - 1. A value of -1 means nothing has
        /// been handed out yet, 0 collects col1, 1 collects col2, and any other value throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.col1ConstrOrNull);
              owner.col1Val = owner.col1ConstrOrNull.dispose().asString();
              owner.col1ConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.col2ConstrOrNull);
              owner.col2Val = owner.col2ConstrOrNull.dispose().asString();
              owner.col2ConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call sees next at 0, collects nothing and returns col1's constructor
        /// with next now 1. The second call stores col1Val, returns col2's constructor and sets
        /// next to 2. A third call would store col2Val, then throw on index 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.col1ConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.col1ConstrOrNull;
              break;
            case 1 :
              owner.col2ConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.col2ConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Disposes the pending field and advances next, but then throws in every case, so neither
        /// column can be skipped.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Throws in every case; neither column has a default.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Valid path: two nextFieldConstr calls leave next at 2 with col2's constructor pending.
        /// done checks this, stores col2Val and marks the builder finished. Calling it after only
        /// one field, or a second time, fails the ensure checks.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(EqCond.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.erschema.EqCond obj;

      /// <summary>
      /// Index 0 maps to col1 and index 1 to col2, the same order the builder uses; any other index
      /// throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new EqCond.FieldTraverser.Col1Traverser(this);
            break;
          case 1 :
            result = new EqCond.FieldTraverser.Col2Traverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, including the ones tryGetField rejects.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(EqCond obj) {
        this.obj = obj;
      }

      public class Col1Traverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.erschema.EqCond.FieldTraverser owner;

        /// <summary>
        /// Reads col1 from the traversed instance at call time and wraps it as a string value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getCol1());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public Col1Traverser(EqCond.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class Col2Traverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.erschema.EqCond.FieldTraverser owner;

        /// <summary>
        /// Reads col2 at call time in the same way, so a traverser reflects the instance it was
        /// created for.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getCol2());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public Col2Traverser(EqCond.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
