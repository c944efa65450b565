/*
 * Represents a privileges message as an immutable tagged union of six cases chosen by an integer
 * variant: two cases carry nothing and are shared singletons, three carry a string and one carries
 * an AttributeFixerMsg. Values are built with the static create/mk factories, or by the schema
 * runtime through Constr. Constr's ChoiceConstr takes one variant name and, for payload cases,
 * returns an inner constructor to fill; done() then builds the value and dispose() hands it out.
 * Reading goes the other way: schemaVariantTrav() returns a ChoiceTraverser that reports the case
 * name and exposes the payload as a nested traverser. Equality and hashing depend only on the
 * variant and the payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.fixer {
  /// <summary>
  /// Instances do not change once built: variant and value are readonly, and the only mutable field
  /// is the lazily cached hash.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PrivilegesFixerMsgType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// The static constructor points this at MetaSchemaDatatypes.SCHEMA rather than giving the type
    /// a schema of its own.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "PrivilegesFixerMsgType";

    static PrivilegesFixerMsgType() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = -1511671397;

    /// <summary>
    /// Cached result of GetHashCode, where 0 means not yet computed; GetHashCode never stores 0 for
    /// that reason.
    /// </summary>
    private int hash;

    /// <summary>
    /// The two payload-free cases are singletons, so createNoSQLAccess and createNoSQLWhereAccess
    /// return the same instance on every call, and the reference check in eq short-circuits for
    /// them.
    /// </summary>
    private static readonly PrivilegesFixerMsgType CONST_NOSQLACCESS = new PrivilegesFixerMsgType(0);

    private static readonly PrivilegesFixerMsgType CONST_NOSQLWHEREACCESS = new PrivilegesFixerMsgType(1);

    /// <summary>
    /// Case tag: 0 noSQLAccess, 1 noSQLWhereAccess, 2 noFuncAccess, 3 noEntityAccess, 4
    /// noAttrAccess, 5 noGroupDefinition. The is-methods, ToString, ChoiceConstr and
    /// ChoiceTraverser all rely on these numbers, so renumbering means changing each of them.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload: null for variants 0 and 1, a string for 2, 3 and 5, and an AttributeFixerMsg for 4;
    /// the as-accessors cast it back after checking the tag.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Called only for the two singletons, so value stays null.
    /// </summary>
    private PrivilegesFixerMsgType(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload cases require a non-null value, checked with SchemaException.ensure before variant
    /// and value are assigned.
    /// </summary>
    private PrivilegesFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType createNoSQLAccess() {
      return CONST_NOSQLACCESS;
    }

    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType createNoSQLWhereAccess() {
      return CONST_NOSQLWHEREACCESS;
    }

    /// <summary>
    /// Each call allocates a new instance, so two values created from equal strings are Equals but
    /// are not the same reference.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType createNoFuncAccess(string value) {
      return new PrivilegesFixerMsgType(2, value);
    }

    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType createNoEntityAccess(string value) {
      return new PrivilegesFixerMsgType(3, value);
    }

    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType createNoAttrAccess(elmevio.odl.intf.types.fixer.AttributeFixerMsg value) {
      return new PrivilegesFixerMsgType(4, value);
    }

    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType createNoGroupDefinition(string value) {
      return new PrivilegesFixerMsgType(5, value);
    }

    /// <summary>
    /// Builds the AttributeFixerMsg from an entity name and an attribute name, then wraps it as
    /// variant 4.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType mkNoAttrAccess(string entity, string attribute) {
      return createNoAttrAccess(elmevio.odl.intf.types.fixer.AttributeFixerMsg.create(entity, attribute));
    }

    public virtual bool isNoSQLAccess() {
      return variant == 0;
    }

    public virtual bool isNoSQLWhereAccess() {
      return variant == 1;
    }

    public virtual bool isNoFuncAccess() {
      return variant == 2;
    }

    /// <summary>
    /// The tag is checked with SchemaException.ensure before the cast; test isNoFuncAccess first or
    /// go through matchUnpack. The other as-methods follow the same pattern with their own tag.
    /// </summary>
    public virtual string asNoFuncAccess() {
      schema.runtime.err.SchemaException.ensure(isNoFuncAccess());
      return (string) value;
    }

    public virtual bool isNoEntityAccess() {
      return variant == 3;
    }

    public virtual string asNoEntityAccess() {
      schema.runtime.err.SchemaException.ensure(isNoEntityAccess());
      return (string) value;
    }

    public virtual bool isNoAttrAccess() {
      return variant == 4;
    }

    public virtual elmevio.odl.intf.types.fixer.AttributeFixerMsg asNoAttrAccess() {
      schema.runtime.err.SchemaException.ensure(isNoAttrAccess());
      return (elmevio.odl.intf.types.fixer.AttributeFixerMsg) value;
    }

    public virtual bool isNoGroupDefinition() {
      return variant == 5;
    }

    public virtual string asNoGroupDefinition() {
      schema.runtime.err.SchemaException.ensure(isNoGroupDefinition());
      return (string) value;
    }

    /// <summary>
    /// Accepts only tags 0 to 5 and reports this value through Err.errM otherwise; no payload is
    /// read.
    /// </summary>
    public virtual void match() {
      if (!isNoSQLAccess() && !isNoSQLWhereAccess() && !isNoFuncAccess() && !isNoEntityAccess() && !isNoAttrAccess() && !isNoGroupDefinition()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but also runs the as-accessor of each payload case and discards the result, so
    /// the payload is cast to its expected type once.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNoSQLAccess()) {
      } else if (isNoSQLWhereAccess()) {
      } else if (isNoFuncAccess()) {
        asNoFuncAccess();
      } else if (isNoEntityAccess()) {
        asNoEntityAccess();
      } else if (isNoAttrAccess()) {
        asNoAttrAccess();
      } else if (isNoGroupDefinition()) {
        asNoGroupDefinition();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders the case name, with the payload in parentheses for payload cases; for example, a
    /// noFuncAccess value holding "f" prints noFuncAccess(f).
    /// </summary>
    public override string ToString() {
      string name;
      if (isNoSQLAccess()) {
        name = "noSQLAccess";
      } else if (isNoSQLWhereAccess()) {
        name = "noSQLWhereAccess";
      } else if (isNoFuncAccess()) {
        name = new java.lang.StringBuffer().append("noFuncAccess(").append(asNoFuncAccess()).append(")").ToString();
      } else if (isNoEntityAccess()) {
        name = new java.lang.StringBuffer().append("noEntityAccess(").append(asNoEntityAccess()).append(")").ToString();
      } else if (isNoAttrAccess()) {
        // The cast to object selects StringBuffer.append(Object), which appends the
        // AttributeFixerMsg's own string form.
        name = new java.lang.StringBuffer().append("noAttrAccess(").append((object) asNoAttrAccess()).append(")").ToString();
      } else if (isNoGroupDefinition()) {
        name = new java.lang.StringBuffer().append("noGroupDefinition(").append(asNoGroupDefinition()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(PrivilegesFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same tag and equal payloads; the null branch covers the singleton cases, and
      // value.Equals defers to string or AttributeFixerMsg equality.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    /// <summary>
    /// Null and objects of any other type are unequal; otherwise the result is eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is PrivilegesFixerMsgType && eq((PrivilegesFixerMsgType) obj);
    }

    public override int GetHashCode() {
      // Computed once and kept in hash; the cache stays valid because variant and value are
      // readonly.
      if (hash == 0) {
        // Gives each tag its own seed: variant 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, 2 gives
        // 2*(2-79)+1601 = 1447, and 5 gives 5*(5-79)+1601 = 1231.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads are hashed with StringImpl.hashCode rather than the .NET string hash,
          // and other payloads use their own GetHashCode; the payload-free cases mix in TYPE_HASH
          // instead.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of 0 is replaced by TYPE_HASH so the cache test above does not take it for an
        // uncomputed hash.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// Makes a fresh traverser on each call; it holds only a reference to this value.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new PrivilegesFixerMsgType.ChoiceTraverser(this);
    }

    public static PrivilegesFixerMsgType.Constr constructor() {
      return new PrivilegesFixerMsgType.Constr();
    }

    /// <summary>
    /// Mutable builder for one value. asUntyped() gives a ChoiceConstr that records the chosen case
    /// and its inner constructor, done() on that ChoiceConstr produces the value, and dispose()
    /// hands it out.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Stays -1 until a variant name is accepted, then holds that case's tag with the same
      /// numbering as variant.
      /// </summary>
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr noFuncAccessConstr;

      private schema.runtime.accessors.constructors.SimpleConstr noEntityAccessConstr;

      private elmevio.odl.intf.types.fixer.AttributeFixerMsg.Constr noAttrAccessConstr;

      private schema.runtime.accessors.constructors.SimpleConstr noGroupDefinitionConstr;

      /// <summary>
      /// Null until done() has run; done() refuses to run again once this is set.
      /// </summary>
      private elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType resultOrNull;

      public Constr() {
        chosen = -1;
        noFuncAccessConstr = null;
        noEntityAccessConstr = null;
        noAttrAccessConstr = null;
        noGroupDefinitionConstr = null;
        resultOrNull = null;
      }

      /// <summary>
      /// Each call makes a new ChoiceConstr, but every one of them writes into this Constr, so the
      /// choice can be made only once across them.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new PrivilegesFixerMsgType.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Call this only after done(); until then resultOrNull is null, and it is passed to errN
      /// before being returned.
      /// </summary>
      public virtual PrivilegesFixerMsgType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.Constr owner;

        /// <summary>
        /// Starts a payload case by recording the tag, creating the inner constructor for the
        /// payload and returning it for the caller to fill before done(). The names of the
        /// payload-free cases fall to the error branch here; they go through untypedVariantConstr
        /// instead.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // A second variant choice on the same Constr is rejected, whichever of the two methods
          // made the first one.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noFuncAccess")) {
            owner.chosen = 2;
            owner.noFuncAccessConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noFuncAccessConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noEntityAccess")) {
            owner.chosen = 3;
            owner.noEntityAccessConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noEntityAccessConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noAttrAccess")) {
            owner.chosen = 4;
            // The attribute payload is a structured value, so it uses AttributeFixerMsg's own
            // Constr in untyped form, while the string cases use SimpleConstr.
            owner.noAttrAccessConstr = elmevio.odl.intf.types.fixer.AttributeFixerMsg.constructor();
            result = owner.noAttrAccessConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noGroupDefinition")) {
            owner.chosen = 5;
            owner.noGroupDefinitionConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noGroupDefinitionConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Chooses one of the two payload-free cases, which needs no inner constructor; the names
        /// of payload cases are refused.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noSQLAccess")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noSQLWhereAccess")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Turns the recorded choice into the value. Payload cases dispose their inner constructor
        /// and convert the result, using asString for the string cases, so the inner constructor
        /// must be complete by now.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.createNoSQLAccess();
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.createNoSQLWhereAccess();
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.createNoFuncAccess(owner.noFuncAccessConstr.dispose().asString());
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.createNoEntityAccess(owner.noEntityAccessConstr.dispose().asString());
              break;
            case 4 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.createNoAttrAccess(owner.noAttrAccessConstr.dispose());
              break;
            case 5 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.createNoGroupDefinition(owner.noGroupDefinitionConstr.dispose().asString());
              break;
            // Reached when done() runs before any variant was chosen, while chosen is still -1.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(PrivilegesFixerMsgType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the union for the schema runtime: it reports the case name and, for payload
    /// cases, a traverser over the payload.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType obj;

      /// <summary>
      /// Returns null for noSQLAccess and noSQLWhereAccess, which carry nothing. String payloads
      /// are wrapped in a nested traverser, while the AttributeFixerMsg is returned as it is, since
      /// it is itself a SchemaTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNoSQLAccess()) {
          value = null;
        } else if (obj.isNoSQLWhereAccess()) {
          value = null;
        } else if (obj.isNoFuncAccess()) {
          value = new PrivilegesFixerMsgType.ChoiceTraverser.NoFuncAccessTraverser(this);
        } else if (obj.isNoEntityAccess()) {
          value = new PrivilegesFixerMsgType.ChoiceTraverser.NoEntityAccessTraverser(this);
        } else if (obj.isNoAttrAccess()) {
          value = obj.asNoAttrAccess();
        } else if (obj.isNoGroupDefinition()) {
          value = new PrivilegesFixerMsgType.ChoiceTraverser.NoGroupDefinitionTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names match the ones ChoiceConstr accepts, so a value read through this traverser
      /// can be rebuilt through Constr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isNoSQLAccess()) {
          name = "noSQLAccess";
        } else if (obj.isNoSQLWhereAccess()) {
          name = "noSQLWhereAccess";
        } else if (obj.isNoFuncAccess()) {
          name = "noFuncAccess";
        } else if (obj.isNoEntityAccess()) {
          name = "noEntityAccess";
        } else if (obj.isNoAttrAccess()) {
          name = "noAttrAccess";
        } else if (obj.isNoGroupDefinition()) {
          name = "noGroupDefinition";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(PrivilegesFixerMsgType obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the noFuncAccess string as a simple string value, reading the payload through the
      /// owner's object on each call. The two traversers below do the same for noEntityAccess and
      /// noGroupDefinition.
      /// </summary>
      public class NoFuncAccessTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNoFuncAccess());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoFuncAccessTraverser(PrivilegesFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      public class NoEntityAccessTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNoEntityAccess());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoEntityAccessTraverser(PrivilegesFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      public class NoGroupDefinitionTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNoGroupDefinition());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoGroupDefinitionTraverser(PrivilegesFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
