/*
 * Immutable command carrying a ServerState together with an ODDLValue, neither of which may be
 * null. Construction goes through create or the two setters, which check the non-null rule and
 * return a fresh instance rather than altering the receiver. eq compares both fields with their
 * own eq methods. GetHashCode mixes the fields' GetHashCode values into an int that is cached
 * after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.types;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.convertschema;
using elmevio.config;
using elmevio.reportschema;
using elmevio.odl.intf.types.server;
using elmevio.reportschema.fileFormat;
using elmevio.sybelia.intf.types;
using elmevio.registration.types;
using elmevio.renderschema;
using elmevio.reportschema.repository;

namespace elmevio.logic.intf.appliers {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SetODDLCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1882229669;

    /// <summary>
    /// Cache for GetHashCode, with 0 meaning not yet computed.
    /// </summary>
    private int hash;

    private readonly ServerState state;

    private readonly ODDLValue oddlVal;

    private SetODDLCmd(ServerState state, ODDLValue oddlVal) {
      hash = 0;
      this.state = state;
      this.oddlVal = oddlVal;
    }

    public static elmevio.logic.intf.appliers.SetODDLCmd create(ServerState state, ODDLValue oddlVal) {
      // A null state or value fails here, which is what lets GetHashCode call GetHashCode on both
      // fields without a null check.
      schema.runtime.err.SchemaException.ensure(state != null);
      schema.runtime.err.SchemaException.ensure(oddlVal != null);
      return new SetODDLCmd(state, oddlVal);
    }

    public virtual ServerState getState() {
      return state;
    }

    public virtual ODDLValue getOddlVal() {
      return oddlVal;
    }

    /// <summary>
    /// Copy-on-write: the new command takes the given state and keeps the current oddlVal.
    /// </summary>
    public virtual elmevio.logic.intf.appliers.SetODDLCmd setState(ServerState state) {
      schema.runtime.err.SchemaException.ensure(state != null);
      return new SetODDLCmd(state, oddlVal);
    }

    public virtual elmevio.logic.intf.appliers.SetODDLCmd setOddlVal(ODDLValue oddlVal) {
      schema.runtime.err.SchemaException.ensure(oddlVal != null);
      return new SetODDLCmd(state, oddlVal);
    }

    public override bool Equals(object obj) {
      return obj is SetODDLCmd && eq((SetODDLCmd) obj);
    }

    public virtual bool eq(SetODDLCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqState(this, obj) && eqOddlVal(this, obj);
    }

    /// <summary>
    /// Null-tolerant comparison: two nulls are equal and one null is not; otherwise ServerState.eq
    /// decides.
    /// </summary>
    private static bool eqState(elmevio.logic.intf.appliers.SetODDLCmd o1, elmevio.logic.intf.appliers.SetODDLCmd o2) {
      ServerState state1 = o1.getState();
      ServerState state2 = o2.getState();
      if (state1 == null) {
        return state2 == null;
      }
      return state2 != null && state1.eq(state2);
    }

    private static bool eqOddlVal(elmevio.logic.intf.appliers.SetODDLCmd o1, elmevio.logic.intf.appliers.SetODDLCmd o2) {
      ODDLValue oddlVal1 = o1.getOddlVal();
      ODDLValue oddlVal2 = o2.getOddlVal();
      if (oddlVal1 == null) {
        return oddlVal2 == null;
      }
      return oddlVal2 != null && oddlVal1.eq(oddlVal2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("state=");
      // Both fields are appended as objects, giving "{state=..., oddlVal=...}" with each part in
      // its own string form.
      buffer.append((object) getState());
      buffer.append(", ");
      buffer.append("oddlVal=");
      buffer.append((object) getOddlVal());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Each field's hash is offset by its own constant before being XOR-ed into the seed. Hashes
      // of equal commands match only if ServerState and ODDLValue keep GetHashCode consistent with
      // eq. A zero result is stored as -1882229669.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= state.GetHashCode() + -1595535039;
        h ^= oddlVal.GetHashCode() + 283559284;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
