/*
 * Represents an immutable tagged union describing an XSD content model. Its active case is one of
 * simple (an XMLType), sequence (an XSDElems list), choice or all (both an XSDComplexGroup). The
 * four factories set the integer tag and the value. The is and as accessors test that tag, and
 * each as accessor checks its tag before casting. ChoiceTraverser reports the case name and value
 * to the schema runtime. Constr's ChoiceConstr builds a value by accepting one of the same four
 * names, opening the matching payload builder, and creating the variant in done. dispose then
 * returns that variant.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.xml {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDTypeVariant : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XSDTypeVariant";

    static XSDTypeVariant() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1597611134;

    private int hash;

    /// <summary>
    /// Tag of the active case. The four factories set it to 0 for simple, 1 for sequence, 2 for
    /// choice and 3 for all.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// The payload must be non-null. The tag is stored as given and is checked only by the
    /// accessors.
    /// </summary>
    private XSDTypeVariant(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.xml.XSDTypeVariant createSimple(elmevio.fileformat.types.xml.XMLType value) {
      return new XSDTypeVariant(0, value);
    }

    public static elmevio.fileformat.types.xml.XSDTypeVariant createSequence(elmevio.fileformat.types.xml.XSDElems value) {
      return new XSDTypeVariant(1, value);
    }

    /// <summary>
    /// choice and all carry the same payload type and differ only in the tag. So createChoice(g)
    /// and createAll(g) are not equal, and they render differently.
    /// </summary>
    public static elmevio.fileformat.types.xml.XSDTypeVariant createChoice(elmevio.fileformat.types.xml.XSDComplexGroup value) {
      return new XSDTypeVariant(2, value);
    }

    public static elmevio.fileformat.types.xml.XSDTypeVariant createAll(elmevio.fileformat.types.xml.XSDComplexGroup value) {
      return new XSDTypeVariant(3, value);
    }

    public virtual bool isSimple() {
      return variant == 0;
    }

    /// <summary>
    /// ensure rejects the call unless the tag is 0, so the cast below only runs on the matching
    /// case. The other as methods follow the same pattern with tags 1, 2 and 3.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XMLType asSimple() {
      schema.runtime.err.SchemaException.ensure(isSimple());
      return (elmevio.fileformat.types.xml.XMLType) value;
    }

    public virtual bool isSequence() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.xml.XSDElems asSequence() {
      schema.runtime.err.SchemaException.ensure(isSequence());
      return (elmevio.fileformat.types.xml.XSDElems) value;
    }

    public virtual bool isChoice() {
      return variant == 2;
    }

    public virtual elmevio.fileformat.types.xml.XSDComplexGroup asChoice() {
      schema.runtime.err.SchemaException.ensure(isChoice());
      return (elmevio.fileformat.types.xml.XSDComplexGroup) value;
    }

    public virtual bool isAll() {
      return variant == 3;
    }

    public virtual elmevio.fileformat.types.xml.XSDComplexGroup asAll() {
      schema.runtime.err.SchemaException.ensure(isAll());
      return (elmevio.fileformat.types.xml.XSDComplexGroup) value;
    }

    /// <summary>
    /// Throws through Err.errM when the tag is none of the four known cases.
    /// </summary>
    public virtual void match() {
      if (!isSimple() && !isSequence() && !isChoice() && !isAll()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isSimple()) {
        asSimple();
      } else if (isSequence()) {
        asSequence();
      } else if (isChoice()) {
        asChoice();
      } else if (isAll()) {
        asAll();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders as the case name wrapped around the payload, for example "sequence([a, b])" for a
    /// sequence holding two elements.
    /// </summary>
    public override string ToString() {
      string name;
      if (isSimple()) {
        name = new java.lang.StringBuffer().append("simple(").append((object) asSimple()).append(")").ToString();
      } else if (isSequence()) {
        name = new java.lang.StringBuffer().append("sequence(").append((object) asSequence()).append(")").ToString();
      } else if (isChoice()) {
        name = new java.lang.StringBuffer().append("choice(").append((object) asChoice()).append(")").ToString();
      } else if (isAll()) {
        name = new java.lang.StringBuffer().append("all(").append((object) asAll()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// The tag is compared first, so payloads of different cases never count as equal even when
    /// they hold the same group. Payloads are then compared with Equals.
    /// </summary>
    public virtual bool eq(XSDTypeVariant obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XSDTypeVariant && eq((XSDTypeVariant) obj);
    }

    /// <summary>
    /// The base depends only on the tag: variant * (variant - 79) + 1601 gives 1601, 1523, 1447 and
    /// 1373 for tags 0 to 3. The payload hash is then XORed in. A zero result is replaced by
    /// TYPE_HASH so the cache check keeps working.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new XSDTypeVariant.ChoiceTraverser(this);
    }

    public static XSDTypeVariant.Constr constructor() {
      return new XSDTypeVariant.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the case picked by typedVariantConstr. It stays -1 until a case is picked, and
      /// done rejects -1.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.xml.XMLType.Constr simpleConstr;

      private elmevio.fileformat.types.xml.XSDElems.Constr sequenceConstr;

      private elmevio.fileformat.types.xml.XSDComplexGroup.Constr choiceConstr;

      private elmevio.fileformat.types.xml.XSDComplexGroup.Constr allConstr;

      private elmevio.fileformat.types.xml.XSDTypeVariant resultOrNull;

      public Constr() {
        chosen = -1;
        simpleConstr = null;
        sequenceConstr = null;
        choiceConstr = null;
        allConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XSDTypeVariant.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull is passed to errN first. It stays null until done has run.
      /// </summary>
      public virtual XSDTypeVariant dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.xml.XSDTypeVariant.Constr owner;

        /// <summary>
        /// Accepts exactly one case per builder, because it requires chosen to still be -1. The
        /// names "simple", "sequence", "choice" and "all" map to tags 0 to 3, the same names
        /// getVariantName returns during traversal. Any other name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "simple")) {
            owner.chosen = 0;
            owner.simpleConstr = elmevio.fileformat.types.xml.XMLType.constructor();
            result = owner.simpleConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "sequence")) {
            owner.chosen = 1;
            owner.sequenceConstr = elmevio.fileformat.types.xml.XSDElems.constructor();
            result = owner.sequenceConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "choice")) {
            owner.chosen = 2;
            owner.choiceConstr = elmevio.fileformat.types.xml.XSDComplexGroup.constructor();
            result = owner.choiceConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "all")) {
            owner.chosen = 3;
            owner.allConstr = elmevio.fileformat.types.xml.XSDComplexGroup.constructor();
            result = owner.allConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Throws for any name, since every case here carries a payload that has to be built
        /// through typedVariantConstr.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Rejects a second done. It then disposes the payload builder for the chosen case and
        /// wraps its result with the matching factory. If no case was picked, chosen is still -1
        /// and the default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XSDTypeVariant.createSimple(owner.simpleConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XSDTypeVariant.createSequence(owner.sequenceConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XSDTypeVariant.createChoice(owner.choiceConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XSDTypeVariant.createAll(owner.allConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(XSDTypeVariant.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.xml.XSDTypeVariant obj;

      /// <summary>
      /// Returns the payload through the accessor that matches the tag, so the traversal value
      /// always has the type of the active case.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isSimple()) {
          value = obj.asSimple();
        } else if (obj.isSequence()) {
          value = obj.asSequence();
        } else if (obj.isChoice()) {
          value = obj.asChoice();
        } else if (obj.isAll()) {
          value = obj.asAll();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same four names that typedVariantConstr accepts, so a traversal result can be
      /// fed straight back into construction.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isSimple()) {
          name = "simple";
        } else if (obj.isSequence()) {
          name = "sequence";
        } else if (obj.isChoice()) {
          name = "choice";
        } else if (obj.isAll()) {
          name = "all";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(XSDTypeVariant obj) {
        this.obj = obj;
      }
    }
  }
}
