/*
 * Ordered pair of two non-null value expressions, used as the operand of NumberExprOp's between
 * variant. create and the setters null-check and return new instances, so a pair never changes
 * once it is built. Order matters throughout: eq compares first with first and second with second,
 * and the hash adds a different offset to each side.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OperandPair : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1620245283;

    private int hash;

    /// <summary>
    /// Left operand; it is only ever compared against the other pair's first.
    /// </summary>
    private readonly ValueExpr first;

    private readonly ValueExpr second;

    private OperandPair(ValueExpr first, ValueExpr second) {
      hash = 0;
      this.first = first;
      this.second = second;
    }

    public static elmevio.logic.intf.types.OperandPair create(ValueExpr first, ValueExpr second) {
      schema.runtime.err.SchemaException.ensure(first != null);
      schema.runtime.err.SchemaException.ensure(second != null);
      return new OperandPair(first, second);
    }

    public virtual ValueExpr getFirst() {
      return first;
    }

    public virtual ValueExpr getSecond() {
      return second;
    }

    /// <summary>
    /// Returns a copy with first replaced and second carried over. The new instance's hash cache
    /// starts at 0.
    /// </summary>
    public virtual elmevio.logic.intf.types.OperandPair setFirst(ValueExpr first) {
      schema.runtime.err.SchemaException.ensure(first != null);
      return new OperandPair(first, second);
    }

    public virtual elmevio.logic.intf.types.OperandPair setSecond(ValueExpr second) {
      schema.runtime.err.SchemaException.ensure(second != null);
      return new OperandPair(first, second);
    }

    public override bool Equals(object obj) {
      return obj is OperandPair && eq((OperandPair) obj);
    }

    /// <summary>
    /// Compares both operands with ValueExpr.eq. The pair (a, b) is not eq to (b, a) unless a and b
    /// are eq to each other.
    /// </summary>
    public virtual bool eq(OperandPair obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFirst(this, obj) && eqSecond(this, obj);
    }

    private static bool eqFirst(elmevio.logic.intf.types.OperandPair o1, elmevio.logic.intf.types.OperandPair o2) {
      ValueExpr first1 = o1.getFirst();
      ValueExpr first2 = o2.getFirst();
      if (first1 == null) {
        return first2 == null;
      }
      return first2 != null && first1.eq(first2);
    }

    private static bool eqSecond(elmevio.logic.intf.types.OperandPair o1, elmevio.logic.intf.types.OperandPair o2) {
      ValueExpr second1 = o1.getSecond();
      ValueExpr second2 = o2.getSecond();
      if (second1 == null) {
        return second2 == null;
      }
      return second2 != null && second1.eq(second2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("first=");
      buffer.append((object) getFirst());
      buffer.append(", ");
      buffer.append("second=");
      buffer.append((object) getSecond());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Different offsets for first and second keep swapped pairs from matching trivially. With
    /// plain XOR, (a, b) and (b, a) would always hash the same; here one side gets + -1607852192
    /// and the other + 2064223684.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= first.GetHashCode() + -1607852192;
        h ^= second.GetHashCode() + 2064223684;
        // Zero is mapped to TYPE_HASH so that 0 stays the "not computed" marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
