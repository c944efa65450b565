/*
 * Immutable query node for a user function application, holding a function reference and its
 * argument expressions. Both fields are checked non-null at creation, and the setters return
 * modified copies, so equality and the lazily cached hash never change. For generic schema access,
 * FieldTraverser reads name at index 0 and args at index 1. Constr, driven through FieldConstr,
 * builds a value in that same order: two nextFieldConstr calls, then done, then dispose.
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
  public class UserFunct : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Points at the same MetaSchemaQuery.SCHEMA as UnaryValueExpr, via the static constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UserFunct";

    static UserFunct() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = -1974525691;

    /// <summary>
    /// Zero marks the hash as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.FunctionRef name;

    private readonly elmevio.odl.intf.types.query.ValueExprs args;

    private UserFunct(elmevio.odl.intf.types.erschema.FunctionRef name, elmevio.odl.intf.types.query.ValueExprs args) {
      hash = 0;
      this.name = name;
      this.args = args;
    }

    /// <summary>
    /// A null name or args fails SchemaException.ensure, so every instance carries both fields.
    /// </summary>
    public static elmevio.odl.intf.types.query.UserFunct create(elmevio.odl.intf.types.erschema.FunctionRef name, elmevio.odl.intf.types.query.ValueExprs args) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(args != null);
      return new UserFunct(name, args);
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionRef getName() {
      return name;
    }

    public virtual elmevio.odl.intf.types.query.ValueExprs getArgs() {
      return args;
    }

    /// <summary>
    /// Copy-on-write: returns a new UserFunct and leaves this one and its cached hash untouched.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.UserFunct setName(elmevio.odl.intf.types.erschema.FunctionRef name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UserFunct(name, args);
    }

    public virtual elmevio.odl.intf.types.query.UserFunct setArgs(elmevio.odl.intf.types.query.ValueExprs args) {
      schema.runtime.err.SchemaException.ensure(args != null);
      return new UserFunct(name, args);
    }

    /// <summary>
    /// Non-UserFunct arguments, including null, compare unequal before eq is reached.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is UserFunct && eq((UserFunct) obj);
    }

    public virtual bool eq(UserFunct obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Returns true early for the same reference. Otherwise name is compared before args, each by
      // its own eq.
      return eqName(this, obj) && eqArgs(this, obj);
    }

    private static bool eqName(elmevio.odl.intf.types.query.UserFunct o1, elmevio.odl.intf.types.query.UserFunct o2) {
      elmevio.odl.intf.types.erschema.FunctionRef name1 = o1.getName();
      elmevio.odl.intf.types.erschema.FunctionRef name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && name1.eq(name2);
    }

    /// <summary>
    /// Null args match only null args. Otherwise ValueExprs.eq decides.
    /// </summary>
    private static bool eqArgs(elmevio.odl.intf.types.query.UserFunct o1, elmevio.odl.intf.types.query.UserFunct o2) {
      elmevio.odl.intf.types.query.ValueExprs args1 = o1.getArgs();
      elmevio.odl.intf.types.query.ValueExprs args2 = o2.getArgs();
      if (args1 == null) {
        return args2 == null;
      }
      return args2 != null && args1.eq(args2);
    }

    /// <summary>
    /// Renders as {name=…, args=…} using each field's ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append((object) getName());
      buffer.append(", ");
      buffer.append("args=");
      buffer.append((object) getArgs());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// TYPE_HASH is XORed with each field hash plus its own constant offset, and the result is
    /// cached. A result of 0 is replaced by TYPE_HASH so the cache check still works.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= name.GetHashCode() + -605825061;
        h ^= args.GetHashCode() + -606196179;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UserFunct.FieldTraverser(this);
    }

    public static UserFunct.Constr constructor() {
      return new UserFunct.Constr();
    }

    /// <summary>
    /// Step-by-step builder. Its state is the count of opened fields, the sub-builder currently
    /// open (FunctionRef or ValueExprs), and the two finished values that dispose hands to create.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.odl.intf.types.erschema.FunctionRef.Constr nameConstrOrNull;

      private elmevio.odl.intf.types.query.ValueExprs.Constr argsConstrOrNull;

      private elmevio.odl.intf.types.erschema.FunctionRef nameVal;

      private elmevio.odl.intf.types.query.ValueExprs argsVal;

      public Constr() {
        next = 0;
        isDone = false;
        nameConstrOrNull = null;
        argsConstrOrNull = null;
      }

      /// <summary>
      /// The returned FieldConstr mutates this Constr directly, so repeated calls do not start
      /// separate builds.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UserFunct.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Throws unless done has run. Values then pass through create's null checks.
      /// </summary>
      public virtual UserFunct dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UserFunct.create(nameVal, argsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.query.UserFunct.Constr owner;

        /// <summary>
        /// Uses next minus one to find the field opened last. -1 means nothing to finish, 0
        /// finishes name into nameVal, and 1 finishes args into argsVal. The sub-builder reference
        /// is cleared afterwards, so it is not disposed twice.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose();
              owner.nameConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.argsConstrOrNull);
              owner.argsVal = owner.argsConstrOrNull.dispose();
              owner.argsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The previous field is always finished before the next one opens. Index 0 opens a
        /// FunctionRef builder and index 1 opens a ValueExprs builder. From index 2 on the call
        /// throws, but only after the args builder has been finished.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.nameConstrOrNull = elmevio.odl.intf.types.erschema.FunctionRef.constructor();
              result = owner.nameConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.argsConstrOrNull = elmevio.odl.intf.types.query.ValueExprs.constructor();
              result = owner.argsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so skipping always ends in an exception after the counter
        /// moves on.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Both fields must be opened (next equal to 2) and done must not have run before. The last
        /// open builder, args, is finished here.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UserFunct.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.query.UserFunct obj;

      /// <summary>
      /// Index 0 gives name and index 1 gives args, the same numbering the builder uses. Other
      /// indices throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getName();
            break;
          case 1 :
            result = obj.getArgs();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field declares a default, so this is false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UserFunct obj) {
        this.obj = obj;
      }
    }
  }
}
