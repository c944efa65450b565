/*
 * An immutable command value: a required LogicCmds paired with an optional RemoteCmd. create and
 * setLogicCmd reject a null logic command, while setRemoteCmd accepts null, and every set method
 * returns a new instance. eq compares the logic commands first and then the remote commands,
 * treating two nulls as equal. The hash is computed once and cached, and a missing remote command
 * still contributes a fixed offset.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExecuteCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1762148955;

    /// <summary>
    /// Cached hash; 0 means "not computed".
    /// </summary>
    private int hash;

    /// <summary>
    /// Never null after create or setLogicCmd, so GetHashCode can call it directly.
    /// </summary>
    private readonly LogicCmds logicCmd;

    /// <summary>
    /// May be null; the "try" prefix on the getter marks that.
    /// </summary>
    private readonly elmevio.logic.intf.types.RemoteCmd remoteCmd;

    private ExecuteCmd(LogicCmds logicCmd, elmevio.logic.intf.types.RemoteCmd remoteCmd) {
      hash = 0;
      this.logicCmd = logicCmd;
      this.remoteCmd = remoteCmd;
    }

    /// <summary>
    /// Only the logic command is checked; the remote command may be null.
    /// </summary>
    public static elmevio.logic.types.ExecuteCmd create(LogicCmds logicCmd, elmevio.logic.intf.types.RemoteCmd remoteCmdOrNull) {
      schema.runtime.err.SchemaException.ensure(logicCmd != null);
      return new ExecuteCmd(logicCmd, remoteCmdOrNull);
    }

    public virtual LogicCmds getLogicCmd() {
      return logicCmd;
    }

    public virtual elmevio.logic.intf.types.RemoteCmd tryGetRemoteCmd() {
      return remoteCmd;
    }

    public virtual elmevio.logic.types.ExecuteCmd setLogicCmd(LogicCmds logicCmd) {
      schema.runtime.err.SchemaException.ensure(logicCmd != null);
      return new ExecuteCmd(logicCmd, remoteCmd);
    }

    /// <summary>
    /// Returns a copy, and a null argument clears the remote command in that copy.
    /// </summary>
    public virtual elmevio.logic.types.ExecuteCmd setRemoteCmd(elmevio.logic.intf.types.RemoteCmd remoteCmdOrNull) {
      return new ExecuteCmd(logicCmd, remoteCmdOrNull);
    }

    public override bool Equals(object obj) {
      return obj is ExecuteCmd && eq((ExecuteCmd) obj);
    }

    public virtual bool eq(ExecuteCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The logic command is compared first, and the remote comparison runs only if the logic
      // commands match.
      return eqLogicCmd(this, obj) && eqRemoteCmd(this, obj);
    }

    private static bool eqLogicCmd(elmevio.logic.types.ExecuteCmd o1, elmevio.logic.types.ExecuteCmd o2) {
      LogicCmds logicCmd1 = o1.getLogicCmd();
      LogicCmds logicCmd2 = o2.getLogicCmd();
      if (logicCmd1 == null) {
        return logicCmd2 == null;
      }
      return logicCmd2 != null && logicCmd1.eq(logicCmd2);
    }

    private static bool eqRemoteCmd(elmevio.logic.types.ExecuteCmd o1, elmevio.logic.types.ExecuteCmd o2) {
      elmevio.logic.intf.types.RemoteCmd remoteCmd1 = o1.tryGetRemoteCmd();
      elmevio.logic.intf.types.RemoteCmd remoteCmd2 = o2.tryGetRemoteCmd();
      // A null remote command equals only another null remote command.
      if (remoteCmd1 == null) {
        return remoteCmd2 == null;
      }
      return remoteCmd2 != null && remoteCmd1.eq(remoteCmd2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("logicCmd=");
      buffer.append((object) getLogicCmd());
      buffer.append(", ");
      buffer.append("remoteCmd=");
      buffer.append((object) tryGetRemoteCmd());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // logicCmd is dereferenced without a null check, which relies on the ensure checks in
        // create and setLogicCmd.
        h ^= logicCmd.GetHashCode() + 523020876;
        // A null remote command adds only the offset 2044221380, as if its hash were 0.
        h ^= remoteCmd != null ? remoteCmd.GetHashCode() + 2044221380 : 2044221380;
        // Zero is mapped to TYPE_HASH to keep the 0 cache marker meaningful.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
