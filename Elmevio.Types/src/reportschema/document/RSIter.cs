/*
 * Represents an element made of three required parts: a base IterRef, an RSContent body and
 * RSIterHeaders. Instances are immutable, and create and every setter reject null, so each
 * instance holds all three parts and GetHashCode can rely on that. Constr and its FieldConstr
 * build an instance for the schema runtime strictly in the order baseRef, content, headers, each
 * part through its own nested constructor, and they refuse any attempt to skip a field.
 * FieldTraverser reads the same fields back by index 0 to 2.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSIter : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSIter";

    static RSIter() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -1868435207;

    /// <summary>
    /// Cached hash in which 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.IterRef baseRef;

    private readonly elmevio.reportschema.document.RSContent content;

    private readonly elmevio.reportschema.document.RSIterHeaders headers;

    /// <summary>
    /// Reached only through create and the setters, which check their arguments for null first.
    /// </summary>
    private RSIter(elmevio.reportschema.document.IterRef baseRef, elmevio.reportschema.document.RSContent content, elmevio.reportschema.document.RSIterHeaders headers) {
      hash = 0;
      this.baseRef = baseRef;
      this.content = content;
      this.headers = headers;
    }

    public static elmevio.reportschema.document.RSIter create(elmevio.reportschema.document.IterRef baseRef, elmevio.reportschema.document.RSContent content, elmevio.reportschema.document.RSIterHeaders headers) {
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      schema.runtime.err.SchemaException.ensure(content != null);
      schema.runtime.err.SchemaException.ensure(headers != null);
      return new RSIter(baseRef, content, headers);
    }

    public virtual elmevio.reportschema.document.IterRef getBaseRef() {
      return baseRef;
    }

    public virtual elmevio.reportschema.document.RSContent getContent() {
      return content;
    }

    public virtual elmevio.reportschema.document.RSIterHeaders getHeaders() {
      return headers;
    }

    /// <summary>
    /// Returns a copy with one part replaced, and the new instance shares the other two parts with
    /// this one.
    /// </summary>
    public virtual elmevio.reportschema.document.RSIter setBaseRef(elmevio.reportschema.document.IterRef baseRef) {
      schema.runtime.err.SchemaException.ensure(baseRef != null);
      return new RSIter(baseRef, content, headers);
    }

    public virtual elmevio.reportschema.document.RSIter setContent(elmevio.reportschema.document.RSContent content) {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new RSIter(baseRef, content, headers);
    }

    public virtual elmevio.reportschema.document.RSIter setHeaders(elmevio.reportschema.document.RSIterHeaders headers) {
      schema.runtime.err.SchemaException.ensure(headers != null);
      return new RSIter(baseRef, content, headers);
    }

    public override bool Equals(object obj) {
      return obj is RSIter && eq((RSIter) obj);
    }

    public virtual bool eq(RSIter obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Parts are compared in order and the first mismatch ends the check. Content and headers are
      // compared only once the base references are equal.
      return eqBaseRef(this, obj) && eqContent(this, obj) && eqHeaders(this, obj);
    }

    private static bool eqBaseRef(elmevio.reportschema.document.RSIter o1, elmevio.reportschema.document.RSIter o2) {
      elmevio.reportschema.document.IterRef baseRef1 = o1.getBaseRef();
      elmevio.reportschema.document.IterRef baseRef2 = o2.getBaseRef();
      if (baseRef1 == null) {
        return baseRef2 == null;
      }
      return baseRef2 != null && baseRef1.eq(baseRef2);
    }

    private static bool eqContent(elmevio.reportschema.document.RSIter o1, elmevio.reportschema.document.RSIter o2) {
      elmevio.reportschema.document.RSContent content1 = o1.getContent();
      elmevio.reportschema.document.RSContent content2 = o2.getContent();
      if (content1 == null) {
        return content2 == null;
      }
      return content2 != null && content1.eq(content2);
    }

    private static bool eqHeaders(elmevio.reportschema.document.RSIter o1, elmevio.reportschema.document.RSIter o2) {
      elmevio.reportschema.document.RSIterHeaders headers1 = o1.getHeaders();
      elmevio.reportschema.document.RSIterHeaders headers2 = o2.getHeaders();
      if (headers1 == null) {
        return headers2 == null;
      }
      return headers2 != null && headers1.eq(headers2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("baseRef=");
      buffer.append((object) getBaseRef());
      buffer.append(", ");
      buffer.append("content=");
      buffer.append((object) getContent());
      buffer.append(", ");
      buffer.append("headers=");
      buffer.append((object) getHeaders());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // No null checks are needed because all three fields are non-null by construction. Each
      // field's hash plus its own salt is XORed into TYPE_HASH. If the total comes out as 0,
      // TYPE_HASH is stored instead so that 0 keeps meaning uncomputed.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= baseRef.GetHashCode() + 1558666418;
        h ^= content.GetHashCode() + -1452141271;
        h ^= headers.GetHashCode() + -1608363978;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSIter.FieldTraverser(this);
    }

    public static RSIter.Constr constructor() {
      return new RSIter.Constr();
    }

    /// <summary>
    /// Build state shared with FieldConstr. The next field counts the fields started so far, from 0
    /// to 3. Each field's value moves from its ConstrOrNull slot into its Val slot when the
    /// following step begins.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.document.IterRef.Constr baseRefConstrOrNull;

      private elmevio.reportschema.document.RSContent.Constr contentConstrOrNull;

      private elmevio.reportschema.document.RSIterHeaders.Constr headersConstrOrNull;

      private elmevio.reportschema.document.IterRef baseRefVal;

      private elmevio.reportschema.document.RSContent contentVal;

      private elmevio.reportschema.document.RSIterHeaders headersVal;

      public Constr() {
        next = 0;
        isDone = false;
        baseRefConstrOrNull = null;
        contentConstrOrNull = null;
        headersConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSIter.Constr.FieldConstr(this);
      }

      /// <summary>
      /// create checks the three values again, so a constructor whose fields were never filled
      /// fails here.
      /// </summary>
      public virtual RSIter dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSIter.create(baseRefVal, contentVal, headersVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSIter.Constr owner;

        /// <summary>
        /// Disposes the nested constructor of the field started last, at index next - 1, and clears
        /// its slot, where -1 means no field has started. Each slot is expected to hold a
        /// constructor here, and errN is given that constructor before it is disposed.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.baseRefConstrOrNull);
              owner.baseRefVal = owner.baseRefConstrOrNull.dispose();
              owner.baseRefConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.contentConstrOrNull);
              owner.contentVal = owner.contentConstrOrNull.dispose();
              owner.contentConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.headersConstrOrNull);
              owner.headersVal = owner.headersConstrOrNull.dispose();
              owner.headersConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields are started strictly in index order, baseRef 0, content 1 and headers 2, matching
        /// FieldTraverser. Asking for a fourth field throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.baseRefConstrOrNull = elmevio.reportschema.document.IterRef.constructor();
              result = owner.baseRefConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.contentConstrOrNull = elmevio.reportschema.document.RSContent.constructor();
              result = owner.contentConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.headersConstrOrNull = elmevio.reportschema.document.RSIterHeaders.constructor();
              result = owner.headersConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field here can be skipped. The call finalizes the previous field and advances the
        /// counter, then always throws a SchemaException.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all three fields to have been started, and the headers constructor is finalized
        /// here because no later nextFieldConstr will do it. A typical sequence is nextFieldConstr
        /// three times, filling each returned constructor, then done, then dispose on the owner.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSIter.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSIter obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getBaseRef();
            break;
          case 1 :
            result = obj.getContent();
            break;
          case 2 :
            result = obj.getHeaders();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, which is consistent with skipNextDefField always throwing.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSIter obj) {
        this.obj = obj;
      }
    }
  }
}
