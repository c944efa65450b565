/*
 * Immutable pairing of an optional current document with a required node command. Only the
 * operation is null-checked; create and setCurrentDoc both accept a null document, which
 * tryGetCurrentDoc then returns. eq treats two absent documents as equal. The cached hash gives an
 * absent document a fixed contribution.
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
  public class OperationInfo : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 890622613;

    private int hash;

    /// <summary>
    /// May be null, since create and setCurrentDoc store it without a check.
    /// </summary>
    private readonly RRepCurrentDoc currentDoc;

    private readonly RRepNodeCmd operation;

    private OperationInfo(RRepCurrentDoc currentDoc, RRepNodeCmd operation) {
      hash = 0;
      this.currentDoc = currentDoc;
      this.operation = operation;
    }

    /// <summary>
    /// Only the operation is required; a null document is kept as given.
    /// </summary>
    public static elmevio.logic.intf.types.OperationInfo create(RRepCurrentDoc currentDocOrNull, RRepNodeCmd operation) {
      schema.runtime.err.SchemaException.ensure(operation != null);
      return new OperationInfo(currentDocOrNull, operation);
    }

    public virtual RRepCurrentDoc tryGetCurrentDoc() {
      return currentDoc;
    }

    public virtual RRepNodeCmd getOperation() {
      return operation;
    }

    /// <summary>
    /// Replaces the document, null included, and keeps the operation.
    /// </summary>
    public virtual elmevio.logic.intf.types.OperationInfo setCurrentDoc(RRepCurrentDoc currentDocOrNull) {
      return new OperationInfo(currentDocOrNull, operation);
    }

    public virtual elmevio.logic.intf.types.OperationInfo setOperation(RRepNodeCmd operation) {
      schema.runtime.err.SchemaException.ensure(operation != null);
      return new OperationInfo(currentDoc, operation);
    }

    public override bool Equals(object obj) {
      return obj is OperationInfo && eq((OperationInfo) obj);
    }

    public virtual bool eq(OperationInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCurrentDoc(this, obj) && eqOperation(this, obj);
    }

    /// <summary>
    /// Null on both sides counts as equal, and null against a present document as unequal. The
    /// document's eq runs only when both are present.
    /// </summary>
    private static bool eqCurrentDoc(elmevio.logic.intf.types.OperationInfo o1, elmevio.logic.intf.types.OperationInfo o2) {
      RRepCurrentDoc currentDoc1 = o1.tryGetCurrentDoc();
      RRepCurrentDoc currentDoc2 = o2.tryGetCurrentDoc();
      if (currentDoc1 == null) {
        return currentDoc2 == null;
      }
      return currentDoc2 != null && currentDoc1.eq(currentDoc2);
    }

    private static bool eqOperation(elmevio.logic.intf.types.OperationInfo o1, elmevio.logic.intf.types.OperationInfo o2) {
      RRepNodeCmd operation1 = o1.getOperation();
      RRepNodeCmd operation2 = o2.getOperation();
      if (operation1 == null) {
        return operation2 == null;
      }
      return operation2 != null && operation1.eq(operation2);
    }

    /// <summary>
    /// An absent document is appended as a null object, which StringBuffer renders as "null".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("currentDoc=");
      buffer.append((object) tryGetCurrentDoc());
      buffer.append(", ");
      buffer.append("operation=");
      buffer.append((object) getOperation());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A null document contributes the bare offset 1111511631, and a present one its hash plus
        // that offset. A document whose hash is 0 therefore hashes like no document, while eq
        // still tells the two apart.
        h ^= currentDoc != null ? currentDoc.GetHashCode() + 1111511631 : 1111511631;
        // operation is dereferenced directly because create and setOperation never let it be null.
        h ^= operation.GetHashCode() + -1868543465;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
