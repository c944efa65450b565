/*
 * Holds a three-case choice, none, sub or sup, as one of three shared immutable objects carrying
 * codes 0, 1 and 2. Unlike the sibling types it offers no named alias field, so values come only
 * from createNone, createSub, createSup or the builder. Schema traversal reads the case name
 * through ChoiceTraverser, and Constr turns such a name back into the shared object.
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
  public class SubSup : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "SubSup";

    static SubSup() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -1807692786;

    /// <summary>
    /// Only these three fields call the private constructor, so every SubSup is one of them and
    /// codes outside 0 to 2 never arise.
    /// </summary>
    private static readonly SubSup CONST_NONE = new SubSup(0);

    private static readonly SubSup CONST_SUB = new SubSup(1);

    private static readonly SubSup CONST_SUP = new SubSup(2);

    private readonly int variant;

    private SubSup(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.@base.SubSup createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.@base.SubSup createSub() {
      return CONST_SUB;
    }

    public static elmevio.reportschema.@base.SubSup createSup() {
      return CONST_SUP;
    }

    public virtual void match() {
      if (!isNone() && !isSub() && !isSup()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isSub() {
      return variant == 1;
    }

    public virtual bool isSup() {
      return variant == 2;
    }

    /// <summary>
    /// Produces the names that untypedVariantConstr matches, so printing and parsing round-trip.
    /// </summary>
    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isSub()) {
        name = "sub";
      } else if (isSup()) {
        name = "sup";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SubSup obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    /// <summary>
    /// Accepts any object; non-SubSup values, including null, give false before eq is reached.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is SubSup && eq((SubSup) obj);
    }

    /// <summary>
    /// For sub (code 1): 1*(1-79) = -78, plus 1601 gives 1523, which is XORed with TYPE_HASH. Equal
    /// codes give equal hashes, as Equals requires.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// Wraps this object in a new ChoiceTraverser on each call; the wrapper keeps no state besides
    /// the object.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new SubSup.ChoiceTraverser(this);
    }

    public static SubSup.Constr constructor() {
      return new SubSup.Constr();
    }

    public class Constr {
      private int chosen;

      private elmevio.reportschema.@base.SubSup resultOrNull;

      /// <summary>
      /// -1 marks that no case name has been accepted yet; both fields change only through
      /// ChoiceConstr.
      /// </summary>
      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new SubSup.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the object stored by done after passing it to SchemaException.errN.
      /// </summary>
      public virtual SubSup dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.@base.SubSup.Constr owner;

        /// <summary>
        /// Always throws, as no case has a payload to construct.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Sets chosen once: the ensure fails if a name was already accepted. The name is matched
        /// against none, sub and sup; anything else throws with chosen unchanged.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "sub")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "sup")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds nothing new; it stores one of the three shared objects, and the ensure makes a
        /// second call on the same builder fail.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.@base.SubSup.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.@base.SubSup.createSub();
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.@base.SubSup.createSup();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(SubSup.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.@base.SubSup obj;

      /// <summary>
      /// Null, since no SubSup case wraps a value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isSub()) {
          name = "sub";
        } else if (obj.isSup()) {
          name = "sup";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(SubSup obj) {
        this.obj = obj;
      }
    }
  }
}
