/*
 * Wraps one fixer message of nine kinds as an immutable tagged union in which every case carries a
 * payload: parameters holds a ParamFixerMsg, and each other case holds one of the other fixer
 * message types, such as PrivilegesFixerMsgType. Values are made with the create factories, or by
 * the schema runtime through Constr. Constr's ChoiceConstr takes the case name and returns the
 * payload's own untyped constructor to fill; done() then builds the value for dispose() to return.
 * ChoiceTraverser reads a value back as a case name plus the payload, which is handed out directly
 * as the traverser. Equality and hashing combine the tag with the payload's own Equals and
 * GetHashCode, so both recurse into the nested message.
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
  /// Every case carries a payload, so there are no singletons, and the type has a single
  /// constructor that demands a value.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryFixerMsg : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "QueryFixerMsg";

    static QueryFixerMsg() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    /// <summary>
    /// Used by GetHashCode when the payload is null, and as the replacement when the mixed hash
    /// comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -2089327257;

    private int hash;

    /// <summary>
    /// Case tag from 0 to 8, in the order parameters, privileges, functions, entities,
    /// relationships, attributes, stack, expressions, types; the is-methods, ChoiceConstr and
    /// ChoiceTraverser use the same numbers.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Every factory comes through here, so the non-null check applies to every case.
    /// </summary>
    private QueryFixerMsg(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Each factory allocates a new wrapper that stores the payload reference it is given.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createParameters(elmevio.odl.intf.types.fixer.ParamFixerMsg value) {
      return new QueryFixerMsg(0, value);
    }

    /// <summary>
    /// A privileges wrapper nests a PrivilegesFixerMsgType, so this value's ToString, Equals and
    /// GetHashCode call into that type.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createPrivileges(elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType value) {
      return new QueryFixerMsg(1, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createFunctions(elmevio.odl.intf.types.fixer.FunctionsFixerMsgType value) {
      return new QueryFixerMsg(2, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createEntities(elmevio.odl.intf.types.fixer.EntitiesFixerMsgType value) {
      return new QueryFixerMsg(3, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createRelationships(elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType value) {
      return new QueryFixerMsg(4, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createAttributes(elmevio.odl.intf.types.fixer.AttributesFixerMsgType value) {
      return new QueryFixerMsg(5, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createStack(elmevio.odl.intf.types.fixer.StackFixerMsgType value) {
      return new QueryFixerMsg(6, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createExpressions(elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType value) {
      return new QueryFixerMsg(7, value);
    }

    public static elmevio.odl.intf.types.fixer.QueryFixerMsg createTypes(elmevio.odl.intf.types.fixer.TypesFixerMsgType value) {
      return new QueryFixerMsg(8, value);
    }

    public virtual bool isParameters() {
      return variant == 0;
    }

    /// <summary>
    /// The tag is checked with SchemaException.ensure before the cast; test isParameters first or
    /// go through matchUnpack. The other as-methods follow the same pattern with their own tag.
    /// </summary>
    public virtual elmevio.odl.intf.types.fixer.ParamFixerMsg asParameters() {
      schema.runtime.err.SchemaException.ensure(isParameters());
      return (elmevio.odl.intf.types.fixer.ParamFixerMsg) value;
    }

    public virtual bool isPrivileges() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType asPrivileges() {
      schema.runtime.err.SchemaException.ensure(isPrivileges());
      return (elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType) value;
    }

    public virtual bool isFunctions() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.fixer.FunctionsFixerMsgType asFunctions() {
      schema.runtime.err.SchemaException.ensure(isFunctions());
      return (elmevio.odl.intf.types.fixer.FunctionsFixerMsgType) value;
    }

    public virtual bool isEntities() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.fixer.EntitiesFixerMsgType asEntities() {
      schema.runtime.err.SchemaException.ensure(isEntities());
      return (elmevio.odl.intf.types.fixer.EntitiesFixerMsgType) value;
    }

    public virtual bool isRelationships() {
      return variant == 4;
    }

    public virtual elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType asRelationships() {
      schema.runtime.err.SchemaException.ensure(isRelationships());
      return (elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType) value;
    }

    public virtual bool isAttributes() {
      return variant == 5;
    }

    public virtual elmevio.odl.intf.types.fixer.AttributesFixerMsgType asAttributes() {
      schema.runtime.err.SchemaException.ensure(isAttributes());
      return (elmevio.odl.intf.types.fixer.AttributesFixerMsgType) value;
    }

    public virtual bool isStack() {
      return variant == 6;
    }

    public virtual elmevio.odl.intf.types.fixer.StackFixerMsgType asStack() {
      schema.runtime.err.SchemaException.ensure(isStack());
      return (elmevio.odl.intf.types.fixer.StackFixerMsgType) value;
    }

    public virtual bool isExpressions() {
      return variant == 7;
    }

    public virtual elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType asExpressions() {
      schema.runtime.err.SchemaException.ensure(isExpressions());
      return (elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType) value;
    }

    public virtual bool isTypes() {
      return variant == 8;
    }

    public virtual elmevio.odl.intf.types.fixer.TypesFixerMsgType asTypes() {
      schema.runtime.err.SchemaException.ensure(isTypes());
      return (elmevio.odl.intf.types.fixer.TypesFixerMsgType) value;
    }

    /// <summary>
    /// Accepts only tags 0 to 8 and reports this value through Err.errM otherwise; no payload is
    /// read.
    /// </summary>
    public virtual void match() {
      if (!isParameters() && !isPrivileges() && !isFunctions() && !isEntities() && !isRelationships() && !isAttributes() && !isStack() && !isExpressions() && !isTypes()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the as-accessor of the current case and discards the result, so the payload is cast to
    /// its expected type once; an unknown tag goes to Err.errM.
    /// </summary>
    public virtual void matchUnpack() {
      if (isParameters()) {
        asParameters();
      } else if (isPrivileges()) {
        asPrivileges();
      } else if (isFunctions()) {
        asFunctions();
      } else if (isEntities()) {
        asEntities();
      } else if (isRelationships()) {
        asRelationships();
      } else if (isAttributes()) {
        asAttributes();
      } else if (isStack()) {
        asStack();
      } else if (isExpressions()) {
        asExpressions();
      } else if (isTypes()) {
        asTypes();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Prints the case name with the payload's own string form in parentheses; for example, a
    /// privileges value holding noSQLAccess prints privileges(noSQLAccess).
    /// </summary>
    public override string ToString() {
      string name;
      if (isParameters()) {
        // Casting to object selects StringBuffer.append(Object), which appends the payload's
        // string form.
        name = new java.lang.StringBuffer().append("parameters(").append((object) asParameters()).append(")").ToString();
      } else if (isPrivileges()) {
        name = new java.lang.StringBuffer().append("privileges(").append((object) asPrivileges()).append(")").ToString();
      } else if (isFunctions()) {
        name = new java.lang.StringBuffer().append("functions(").append((object) asFunctions()).append(")").ToString();
      } else if (isEntities()) {
        name = new java.lang.StringBuffer().append("entities(").append((object) asEntities()).append(")").ToString();
      } else if (isRelationships()) {
        name = new java.lang.StringBuffer().append("relationships(").append((object) asRelationships()).append(")").ToString();
      } else if (isAttributes()) {
        name = new java.lang.StringBuffer().append("attributes(").append((object) asAttributes()).append(")").ToString();
      } else if (isStack()) {
        name = new java.lang.StringBuffer().append("stack(").append((object) asStack()).append(")").ToString();
      } else if (isExpressions()) {
        name = new java.lang.StringBuffer().append("expressions(").append((object) asExpressions()).append(")").ToString();
      } else if (isTypes()) {
        name = new java.lang.StringBuffer().append("types(").append((object) asTypes()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Reference identity returns true at once. Otherwise the tags must match and the payloads must
    /// be Equals, which for a nested PrivilegesFixerMsgType compares its own tag and payload in
    /// turn.
    /// </summary>
    public virtual bool eq(QueryFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    /// <summary>
    /// Null and objects of any other type are unequal; otherwise the result is eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is QueryFixerMsg && eq((QueryFixerMsg) obj);
    }

    /// <summary>
    /// Cached the same way as in PrivilegesFixerMsgType: computed on the first call and kept in
    /// hash, which stays valid because variant and value are readonly.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        // Gives each tag its own seed: parameters (0) gives 1601, privileges (1) gives
        // 1*(1-79)+1601 = 1523, and types (8) gives 8*(8-79)+1601 = 1033.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // The payload hash comes from the nested message's GetHashCode, so a privileges value
          // hashes as 1523 XOR the PrivilegesFixerMsgType's cached hash.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of 0 is replaced by TYPE_HASH so a computed hash is never mistaken for the
        // empty cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// Makes a new traverser on each call, holding a reference to this value.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new QueryFixerMsg.ChoiceTraverser(this);
    }

    public static QueryFixerMsg.Constr constructor() {
      return new QueryFixerMsg.Constr();
    }

    /// <summary>
    /// Builder for the schema runtime. The steps are asUntyped() to get a ChoiceConstr,
    /// typedVariantConstr with one case name, filling the returned inner constructor, done(), and
    /// then dispose() for the value. Only the inner constructor field that matches chosen is set.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Stays -1 until a case name is accepted, then holds the tag of that case.
      /// </summary>
      private int chosen;

      private elmevio.odl.intf.types.fixer.ParamFixerMsg.Constr parametersConstr;

      private elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.Constr privilegesConstr;

      private elmevio.odl.intf.types.fixer.FunctionsFixerMsgType.Constr functionsConstr;

      private elmevio.odl.intf.types.fixer.EntitiesFixerMsgType.Constr entitiesConstr;

      private elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.Constr relationshipsConstr;

      private elmevio.odl.intf.types.fixer.AttributesFixerMsgType.Constr attributesConstr;

      private elmevio.odl.intf.types.fixer.StackFixerMsgType.Constr stackConstr;

      private elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.Constr expressionsConstr;

      private elmevio.odl.intf.types.fixer.TypesFixerMsgType.Constr typesConstr;

      /// <summary>
      /// Set by done(), which first checks that this is still null, so a second call to done() is
      /// refused.
      /// </summary>
      private elmevio.odl.intf.types.fixer.QueryFixerMsg resultOrNull;

      public Constr() {
        chosen = -1;
        parametersConstr = null;
        privilegesConstr = null;
        functionsConstr = null;
        entitiesConstr = null;
        relationshipsConstr = null;
        attributesConstr = null;
        stackConstr = null;
        expressionsConstr = null;
        typesConstr = null;
        resultOrNull = null;
      }

      /// <summary>
      /// Every ChoiceConstr made here shares this Constr's state, so the case can be chosen only
      /// once across them.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new QueryFixerMsg.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Valid only after done(); before then resultOrNull is null, and it is passed to errN.
      /// </summary>
      public virtual QueryFixerMsg dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.fixer.QueryFixerMsg.Constr owner;

        /// <summary>
        /// Maps the case name to its tag, creates that payload type's Constr and returns its
        /// untyped form so the caller can fill the nested message; unknown names reach the error
        /// branch. For example, "privileges" sets chosen to 1 and returns a PrivilegesFixerMsgType
        /// constructor, on which the caller then chooses noSQLAccess or another privileges case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // Rejects a second case choice on the same builder.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "parameters")) {
            owner.chosen = 0;
            owner.parametersConstr = elmevio.odl.intf.types.fixer.ParamFixerMsg.constructor();
            result = owner.parametersConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "privileges")) {
            owner.chosen = 1;
            owner.privilegesConstr = elmevio.odl.intf.types.fixer.PrivilegesFixerMsgType.constructor();
            result = owner.privilegesConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "functions")) {
            owner.chosen = 2;
            owner.functionsConstr = elmevio.odl.intf.types.fixer.FunctionsFixerMsgType.constructor();
            result = owner.functionsConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "entities")) {
            owner.chosen = 3;
            owner.entitiesConstr = elmevio.odl.intf.types.fixer.EntitiesFixerMsgType.constructor();
            result = owner.entitiesConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "relationships")) {
            owner.chosen = 4;
            owner.relationshipsConstr = elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.constructor();
            result = owner.relationshipsConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "attributes")) {
            owner.chosen = 5;
            owner.attributesConstr = elmevio.odl.intf.types.fixer.AttributesFixerMsgType.constructor();
            result = owner.attributesConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "stack")) {
            owner.chosen = 6;
            owner.stackConstr = elmevio.odl.intf.types.fixer.StackFixerMsgType.constructor();
            result = owner.stackConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "expressions")) {
            owner.chosen = 7;
            owner.expressionsConstr = elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.constructor();
            result = owner.expressionsConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "types")) {
            owner.chosen = 8;
            owner.typesConstr = elmevio.odl.intf.types.fixer.TypesFixerMsgType.constructor();
            result = owner.typesConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every case here carries a payload, so no payload-free name is valid and this always
        /// throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Disposes the inner constructor of the chosen case and wraps its value with the matching
        /// factory, so done() must already have run on the inner ChoiceConstr.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.QueryFixerMsg.createParameters(owner.parametersConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.QueryFixerMsg.createPrivileges(owner.privilegesConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.QueryFixerMsg.createFunctions(owner.functionsConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.QueryFixerMsg.createEntities(owner.entitiesConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.QueryFixerMsg.createRelationships(owner.relationshipsConstr.dispose());
              break;
            case 5 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.QueryFixerMsg.createAttributes(owner.attributesConstr.dispose());
              break;
            case 6 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.QueryFixerMsg.createStack(owner.stackConstr.dispose());
              break;
            case 7 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.QueryFixerMsg.createExpressions(owner.expressionsConstr.dispose());
              break;
            case 8 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.QueryFixerMsg.createTypes(owner.typesConstr.dispose());
              break;
            // Reached when done() is called before typedVariantConstr, while chosen is still -1.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(QueryFixerMsg.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Exposes a value to the schema runtime as a case name and a payload traverser.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.fixer.QueryFixerMsg obj;

      /// <summary>
      /// Each payload type is itself a SchemaTraverser, so the nested message is returned directly
      /// rather than wrapped; its own overrides, such as schemaVariantTrav on
      /// PrivilegesFixerMsgType, describe it further.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isParameters()) {
          value = obj.asParameters();
        } else if (obj.isPrivileges()) {
          value = obj.asPrivileges();
        } else if (obj.isFunctions()) {
          value = obj.asFunctions();
        } else if (obj.isEntities()) {
          value = obj.asEntities();
        } else if (obj.isRelationships()) {
          value = obj.asRelationships();
        } else if (obj.isAttributes()) {
          value = obj.asAttributes();
        } else if (obj.isStack()) {
          value = obj.asStack();
        } else if (obj.isExpressions()) {
          value = obj.asExpressions();
        } else if (obj.isTypes()) {
          value = obj.asTypes();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names equal the ones typedVariantConstr accepts, so a traversed value can be rebuilt
      /// through Constr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isParameters()) {
          name = "parameters";
        } else if (obj.isPrivileges()) {
          name = "privileges";
        } else if (obj.isFunctions()) {
          name = "functions";
        } else if (obj.isEntities()) {
          name = "entities";
        } else if (obj.isRelationships()) {
          name = "relationships";
        } else if (obj.isAttributes()) {
          name = "attributes";
        } else if (obj.isStack()) {
          name = "stack";
        } else if (obj.isExpressions()) {
          name = "expressions";
        } else if (obj.isTypes()) {
          name = "types";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(QueryFixerMsg obj) {
        this.obj = obj;
      }
    }
  }
}
