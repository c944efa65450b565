/*
 * Wraps a single SqlProc as a statement value. create and setProc require a non-null procedure,
 * and equality compares procedures through SqlProc.eq. The hash is derived from the procedure once
 * and then cached.
 */
using System;

using schema.runtime.@internal.datatypes;

using ocean.common;

using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.datatypes;





namespace elmevio.odl_sql.sql.types {

  public class ProcExecStmt : ImmObject {
    private const int TYPE_HASH = 1966811535;

    /// <summary>
    /// 0 until GetHashCode first runs.
    /// </summary>
    private int hash;

    private readonly SqlProc proc;

    private ProcExecStmt(SqlProc proc) {
      this.hash = 0;
      this.proc = proc;
    }

    public static ProcExecStmt create(SqlProc proc) {
      SchemaException.ensure(proc != null);
      ProcExecStmt val = new ProcExecStmt(proc);
      return (val);
    }

    public virtual SqlProc getProc() {
      SqlProc val = proc;
      return (val);
    }

    /// <summary>
    /// The procedure is the only field, so this gives the same result as create(proc); this
    /// statement is unchanged.
    /// </summary>
    public virtual ProcExecStmt setProc(SqlProc proc) {
      SchemaException.ensure(proc != null);
      ProcExecStmt val = new ProcExecStmt(proc);
      return (val);
    }

    public override System.Boolean Equals(System.Object obj) {
      System.Boolean val = false;
      if (obj is ProcExecStmt && eq((ProcExecStmt)obj)) {
        val = true;
      }
      else {
        val = false;
      }
      return (val);
    }

    public virtual System.Boolean eq(ProcExecStmt obj) {
      System.Boolean val = false;
      if (obj == null) {
        val = false;
      }
      else if (this == obj) {
        val = true;
      }
      else {
        System.Boolean same = eqProc(this, obj);
        val = same;
      }
      return (val);
    }

    /// <summary>
    /// Null-tolerant: two null procedures count as equal and one null as different; otherwise
    /// SqlProc.eq decides.
    /// </summary>
    private static System.Boolean eqProc(ProcExecStmt o1, ProcExecStmt o2) {
      SqlProc first = o1.getProc();
      SqlProc second = o2.getProc();
      System.Boolean same;
      if (first == null) {
        if (second != null) {
          same = false;
        }
        else {
          same = true;
        }
      }
      else if (second == null || !first.eq(second)) {
        same = false;
      }
      else {
        same = true;
      }
      System.Boolean val = same;
      return (val);
    }

    /// <summary>
    /// Prints as {proc=...}, with the procedure's own text inside.
    /// </summary>
    public override System.String ToString() {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("proc=");
      buf.append(getProc());
      buf.append("}");
      System.String val = buf.ToString();
      return (val);
    }

    /// <summary>
    /// XORs TYPE_HASH with the procedure hash plus a fixed offset. proc is dereferenced directly,
    /// relying on the non-null check in create and setProc. A result of 0 is stored as TYPE_HASH so
    /// 0 stays the not-computed marker.
    /// </summary>
    public override System.Int32 GetHashCode() {
      System.Int32 val = 0;
      if (hash == 0) {
        val = TYPE_HASH;
        val ^= proc.GetHashCode() + -605749082;
        hash = val != 0 ? val : TYPE_HASH;
      }
      return (hash);
    }

    /// <summary>
    /// Hides Object.MemberwiseClone with a public method returning a shallow copy.
    /// </summary>
    public virtual System.Object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      System.Object val = base.MemberwiseClone();
      return (val);
    }
  }
}
