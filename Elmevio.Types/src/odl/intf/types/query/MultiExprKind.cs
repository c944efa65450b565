/*
 * Represents the kind of a multi-argument query expression as a tagged value with nine variants,
 * identified by an int tag from 0 to 8. Only the userFunc variant (tag 3) carries a payload, a
 * FunctionRef, and each call to createUserFunc makes a fresh instance; the other eight factories
 * hand out shared singletons. The is* and as* methods read the tag, and equality and hashing
 * combine the tag with the payload. Constr and its ChoiceConstr build an instance from a variant
 * name: pick one variant, fill the userFunc sub-constructor if needed, call done, then dispose.
 * ChoiceTraverser exposes the variant name and payload to generic schema traversal.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class MultiExprKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor from MetaSchemaQuery.SCHEMA, so this type reports the
    /// same schema object as that class.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "MultiExprKind";

    static MultiExprKind() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    /// <summary>
    /// Mixed into the hash of payload-free variants, and also stored instead of a computed hash
    /// that comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 613648226;

    /// <summary>
    /// Lazily computed hash cache, where zero means "not computed yet"; GetHashCode never stores
    /// zero.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared instances for the payload-free variants; tag 3 is skipped because userFunc needs a
    /// payload and is built per call.
    /// </summary>
    private static readonly MultiExprKind CONST_SUBSTRING = new MultiExprKind(0);

    private static readonly MultiExprKind CONST_INLIST = new MultiExprKind(1);

    private static readonly MultiExprKind CONST_IFELSE = new MultiExprKind(2);

    private static readonly MultiExprKind CONST_TODAY = new MultiExprKind(4);

    private static readonly MultiExprKind CONST_CREATEDATE = new MultiExprKind(5);

    private static readonly MultiExprKind CONST_CREATETIME = new MultiExprKind(6);

    private static readonly MultiExprKind CONST_STRCAT = new MultiExprKind(7);

    private static readonly MultiExprKind CONST_INFIXSTRCAT = new MultiExprKind(8);

    /// <summary>
    /// Tag from 0 to 8; the numbering must stay consistent across the is* methods, the singletons,
    /// ChoiceConstr and done.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Null for every variant except userFunc, where it holds the FunctionRef.
    /// </summary>
    private readonly object value;

    private MultiExprKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// The payload must be non-null, checked through SchemaException.ensure, so eq and GetHashCode
    /// can tell payload variants apart by value != null.
    /// </summary>
    private MultiExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createSubstring() {
      return CONST_SUBSTRING;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createInList() {
      return CONST_INLIST;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createIfElse() {
      return CONST_IFELSE;
    }

    /// <summary>
    /// Returns a new object each time, so two userFunc kinds may be different references yet still
    /// compare equal through eq when their FunctionRefs are equal.
    /// </summary>
    public static elmevio.odl.intf.types.query.MultiExprKind createUserFunc(elmevio.odl.intf.types.erschema.FunctionRef value) {
      return new MultiExprKind(3, value);
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createToday() {
      return CONST_TODAY;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createCreateDate() {
      return CONST_CREATEDATE;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createCreateTime() {
      return CONST_CREATETIME;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createStrCat() {
      return CONST_STRCAT;
    }

    public static elmevio.odl.intf.types.query.MultiExprKind createInfixStrCat() {
      return CONST_INFIXSTRCAT;
    }

    public virtual bool isSubstring() {
      return variant == 0;
    }

    public virtual bool isInList() {
      return variant == 1;
    }

    public virtual bool isIfElse() {
      return variant == 2;
    }

    public virtual bool isUserFunc() {
      return variant == 3;
    }

    /// <summary>
    /// The ensure guard precedes the cast, so this may only be called after isUserFunc has returned
    /// true.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.FunctionRef asUserFunc() {
      schema.runtime.err.SchemaException.ensure(isUserFunc());
      return (elmevio.odl.intf.types.erschema.FunctionRef) value;
    }

    public virtual bool isToday() {
      return variant == 4;
    }

    public virtual bool isCreateDate() {
      return variant == 5;
    }

    public virtual bool isCreateTime() {
      return variant == 6;
    }

    public virtual bool isStrCat() {
      return variant == 7;
    }

    public virtual bool isInfixStrCat() {
      return variant == 8;
    }

    /// <summary>
    /// Throws via Err.errM when the tag satisfies none of the nine predicates; the private
    /// constructors are only ever called here with tags 0 to 8.
    /// </summary>
    public virtual void match() {
      if (!isSubstring() && !isInList() && !isIfElse() && !isUserFunc() && !isToday() && !isCreateDate() && !isCreateTime() && !isStrCat() && !isInfixStrCat()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Does the same tag check as match, but for userFunc it also calls asUserFunc, which runs that
    /// accessor's guard and payload cast.
    /// </summary>
    public virtual void matchUnpack() {
      if (isSubstring()) {
      } else if (isInList()) {
      } else if (isIfElse()) {
      } else if (isUserFunc()) {
        asUserFunc();
      } else if (isToday()) {
      } else if (isCreateDate()) {
      } else if (isCreateTime()) {
      } else if (isStrCat()) {
      } else if (isInfixStrCat()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Payload-free variants print their variant name; userFunc prints the payload inside
    /// parentheses, as in "userFunc(" + the FunctionRef's text + ")".
    /// </summary>
    public override string ToString() {
      string name;
      if (isSubstring()) {
        name = "substring";
      } else if (isInList()) {
        name = "inList";
      } else if (isIfElse()) {
        name = "ifElse";
      } else if (isUserFunc()) {
        name = new java.lang.StringBuffer().append("userFunc(").append((object) asUserFunc()).append(")").ToString();
      } else if (isToday()) {
        name = "today";
      } else if (isCreateDate()) {
        name = "createDate";
      } else if (isCreateTime()) {
        name = "createTime";
      } else if (isStrCat()) {
        name = "strCat";
      } else if (isInfixStrCat()) {
        name = "infixStrCat";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Singletons return through the reference shortcut; otherwise the tags must match, and the
    /// payloads must either both be null or be Equals.
    /// </summary>
    public virtual bool eq(MultiExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is MultiExprKind && eq((MultiExprKind) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Quadratic mix of the tag: variant 0 gives 1601, variant 3 gives 3*(-76)+1601 = 1373, and
        // variant 4 gives 4*(-75)+1601 = 1301, before the XOR below.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // A string payload is hashed with StringImpl.hashCode; any other payload uses its own
          // GetHashCode, so equal payloads give equal hashes, in line with eq.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced with TYPE_HASH, because storing zero would make the check
        // above recompute on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Returning true tells generic traversal to treat this value as a choice and to read it
    /// through schemaVariantTrav.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// Creates a new traverser on each call, bound to this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new MultiExprKind.ChoiceTraverser(this);
    }

    public static MultiExprKind.Constr constructor() {
      return new MultiExprKind.Constr();
    }

    /// <summary>
    /// Single-use builder: chosen is -1 until a variant name is given, and resultOrNull is set only
    /// by ChoiceConstr.done.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.odl.intf.types.erschema.FunctionRef.Constr userFuncConstr;

      private elmevio.odl.intf.types.query.MultiExprKind resultOrNull;

      public Constr() {
        chosen = -1;
        userFuncConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new MultiExprKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Checks resultOrNull through errN before handing it back, so this belongs after done has
      /// run.
      /// </summary>
      public virtual MultiExprKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.query.MultiExprKind.Constr owner;

        /// <summary>
        /// Accepts only "userFunc", the one variant with a payload; the caller must fill the
        /// returned FunctionRef constructor before done. The ensure fails if a variant was already
        /// chosen, so picking twice is rejected.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "userFunc")) {
            owner.chosen = 3;
            owner.userFuncConstr = elmevio.odl.intf.types.erschema.FunctionRef.constructor();
            result = owner.userFuncConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Handles the eight payload-free names; "userFunc" or an unknown name throws here, because
        /// userFunc must go through typedVariantConstr.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "substring")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "inList")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "ifElse")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "today")) {
            owner.chosen = 4;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "createDate")) {
            owner.chosen = 5;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "createTime")) {
            owner.chosen = 6;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "strCat")) {
            owner.chosen = 7;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "infixStrCat")) {
            owner.chosen = 8;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Must run only once, as the ensure requires an empty result. It maps chosen to the
        /// matching factory; if no variant was chosen, chosen is still -1 and falls to the default,
        /// which throws. Case 3 disposes the FunctionRef sub-constructor, so that sub-build must be
        /// complete first.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.query.MultiExprKind.createSubstring();
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.query.MultiExprKind.createInList();
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.query.MultiExprKind.createIfElse();
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.query.MultiExprKind.createUserFunc(owner.userFuncConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.odl.intf.types.query.MultiExprKind.createToday();
              break;
            case 5 :
              owner.resultOrNull = elmevio.odl.intf.types.query.MultiExprKind.createCreateDate();
              break;
            case 6 :
              owner.resultOrNull = elmevio.odl.intf.types.query.MultiExprKind.createCreateTime();
              break;
            case 7 :
              owner.resultOrNull = elmevio.odl.intf.types.query.MultiExprKind.createStrCat();
              break;
            case 8 :
              owner.resultOrNull = elmevio.odl.intf.types.query.MultiExprKind.createInfixStrCat();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(MultiExprKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view of one instance for schema traversal, covering its variant name and any
    /// payload.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.query.MultiExprKind obj;

      /// <summary>
      /// Returns null for the eight payload-free variants and the FunctionRef itself for userFunc.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isSubstring()) {
          value = null;
        } else if (obj.isInList()) {
          value = null;
        } else if (obj.isIfElse()) {
          value = null;
        } else if (obj.isUserFunc()) {
          value = obj.asUserFunc();
        } else if (obj.isToday()) {
          value = null;
        } else if (obj.isCreateDate()) {
          value = null;
        } else if (obj.isCreateTime()) {
          value = null;
        } else if (obj.isStrCat()) {
          value = null;
        } else if (obj.isInfixStrCat()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names match the strings ChoiceConstr accepts, so a name read here can be fed back
      /// into a Constr to rebuild an equal value.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isSubstring()) {
          name = "substring";
        } else if (obj.isInList()) {
          name = "inList";
        } else if (obj.isIfElse()) {
          name = "ifElse";
        } else if (obj.isUserFunc()) {
          name = "userFunc";
        } else if (obj.isToday()) {
          name = "today";
        } else if (obj.isCreateDate()) {
          name = "createDate";
        } else if (obj.isCreateTime()) {
          name = "createTime";
        } else if (obj.isStrCat()) {
          name = "strCat";
        } else if (obj.isInfixStrCat()) {
          name = "infixStrCat";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(MultiExprKind obj) {
        this.obj = obj;
      }
    }
  }
}
