/*
 * Holds an immutable pair of a DatabaseServerOption and a ServerState, both required to be
 * non-null, and offers three routes to it. The first route is `create` and the copy-on-write
 * setters. The second is a `Constr` builder that a schema-driven reader fills field by field
 * through `FieldConstr`. The third is a `FieldTraverser` that reads the fields back by index. The
 * builder and the traverser share one field order: 0 is server and 1 is state. The builder needs
 * its calls in a fixed sequence: two `nextFieldConstr` calls, then `done`, then `dispose`.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ServerWithState : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor to the same object as `MetaSchemaConfiguration.SCHEMA`,
    /// so every type in this config group reports one schema.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ServerWithState";

    static ServerWithState() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 889049928;

    /// <summary>
    /// Cached hash code; 0 means it has not been computed yet, and `GetHashCode` makes sure a
    /// computed value is never stored as 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.config.DatabaseServerOption server;

    private readonly elmevio.fileformat.types.config.ServerState state;

    /// <summary>
    /// Reached only from `create` and the two setters, and each of them checks its argument for
    /// null first, so both fields are non-null in every instance.
    /// </summary>
    private ServerWithState(elmevio.fileformat.types.config.DatabaseServerOption server, elmevio.fileformat.types.config.ServerState state) {
      hash = 0;
      this.server = server;
      this.state = state;
    }

    /// <summary>
    /// The builder's `dispose` also ends here, so built values get the same non-null checks.
    /// </summary>
    public static elmevio.fileformat.types.config.ServerWithState create(elmevio.fileformat.types.config.DatabaseServerOption server, elmevio.fileformat.types.config.ServerState state) {
      schema.runtime.err.SchemaException.ensure(server != null);
      schema.runtime.err.SchemaException.ensure(state != null);
      return new ServerWithState(server, state);
    }

    public virtual elmevio.fileformat.types.config.DatabaseServerOption getServer() {
      return server;
    }

    public virtual elmevio.fileformat.types.config.ServerState getState() {
      return state;
    }

    /// <summary>
    /// Returns a new instance and leaves this one unchanged; the new instance starts with hash 0
    /// and computes its own.
    /// </summary>
    public virtual elmevio.fileformat.types.config.ServerWithState setServer(elmevio.fileformat.types.config.DatabaseServerOption server) {
      schema.runtime.err.SchemaException.ensure(server != null);
      return new ServerWithState(server, state);
    }

    public virtual elmevio.fileformat.types.config.ServerWithState setState(elmevio.fileformat.types.config.ServerState state) {
      schema.runtime.err.SchemaException.ensure(state != null);
      return new ServerWithState(server, state);
    }

    public override bool Equals(object obj) {
      // The `is` test rejects null and other types before the field comparison; subclasses also
      // pass the test.
      return obj is ServerWithState && eq((ServerWithState) obj);
    }

    public virtual bool eq(ServerWithState obj) {
      if (obj == null) {
        return false;
      }
      // Same reference means equal, so the field comparisons are skipped.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqServer(this, obj) && eqState(this, obj);
    }

    private static bool eqServer(elmevio.fileformat.types.config.ServerWithState o1, elmevio.fileformat.types.config.ServerWithState o2) {
      elmevio.fileformat.types.config.DatabaseServerOption server1 = o1.getServer();
      elmevio.fileformat.types.config.DatabaseServerOption server2 = o2.getServer();
      // Two nulls count as equal and null against non-null as unequal; otherwise the comparison is
      // left to `DatabaseServerOption.eq`.
      if (server1 == null) {
        return server2 == null;
      }
      return server2 != null && server1.eq(server2);
    }

    private static bool eqState(elmevio.fileformat.types.config.ServerWithState o1, elmevio.fileformat.types.config.ServerWithState o2) {
      elmevio.fileformat.types.config.ServerState state1 = o1.getState();
      elmevio.fileformat.types.config.ServerState state2 = o2.getState();
      if (state1 == null) {
        return state2 == null;
      }
      return state2 != null && state1.eq(state2);
    }

    public override string ToString() {
      // Produces text of the form `{server=..., state=...}`, using each field's own string form.
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("server=");
      buffer.append((object) getServer());
      buffer.append(", ");
      buffer.append("state=");
      buffer.append((object) getState());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed offset. If the result is
    /// exactly 0, TYPE_HASH (889049928) is stored instead, so the 0 sentinel in `hash` keeps
    /// meaning "not computed".
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= server.GetHashCode() + 2064677011;
        h ^= state.GetHashCode() + -1595535039;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ServerWithState.FieldTraverser(this);
    }

    public static ServerWithState.Constr constructor() {
      return new ServerWithState.Constr();
    }

    /// <summary>
    /// Tracks progress through the fields. `next` is the index of the next field to hand out, each
    /// `*ConstrOrNull` holds the child builder of the field still in progress, and each `*Val`
    /// holds a finished field value.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.config.DatabaseServerOption.Constr serverConstrOrNull;

      private elmevio.fileformat.types.config.ServerState.Constr stateConstrOrNull;

      private elmevio.fileformat.types.config.DatabaseServerOption serverVal;

      private elmevio.fileformat.types.config.ServerState stateVal;

      public Constr() {
        next = 0;
        isDone = false;
        serverConstrOrNull = null;
        stateConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ServerWithState.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Only valid after `FieldConstr.done` has set `isDone`; otherwise `ensure` fails.
      /// </summary>
      public virtual ServerWithState dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ServerWithState.create(serverVal, stateVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.ServerWithState.Constr owner;

        /// <summary>
        /// Finishes the child builder handed out last, at index `next - 1`, stores its result in
        /// the matching `*Val` and clears the builder. An index of -1 means nothing has been handed
        /// out yet.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.serverConstrOrNull);
              owner.serverVal = owner.serverConstrOrNull.dispose();
              owner.serverConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.stateConstrOrNull);
              owner.stateVal = owner.stateConstrOrNull.dispose();
              owner.stateConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Example trace: the first call (next=0) finishes nothing, returns a server builder and
        /// sets next=1. The second call disposes that builder into `serverVal`, returns a state
        /// builder and sets next=2. A third call disposes the state builder and then throws at
        /// index 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.serverConstrOrNull = elmevio.fileformat.types.config.DatabaseServerOption.constructor();
              result = owner.serverConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.stateConstrOrNull = elmevio.fileformat.types.config.ServerState.constructor();
              result = owner.stateConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field can be skipped, so this call ends in a SchemaException after finishing the
        /// previous field.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so skipping to a default always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that exactly two fields were requested and that `done` was not called before.
        /// It then finishes the state builder (case 1) and marks the builder so `dispose` may run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ServerWithState.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Serves schema readers: index 0 yields the server and index 1 the state. Each field value is
    /// returned directly as its own SchemaTraverser. `isDefault` is false for every index because
    /// no field has a default.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.ServerWithState obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getServer();
            break;
          case 1 :
            result = obj.getState();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ServerWithState obj) {
        this.obj = obj;
      }
    }
  }
}
