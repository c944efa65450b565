/*
 * Holds an immutable record of three required parts: content modifiers, links and elements. create
 * and every set* method check that these parts are not null. The set* methods never change the
 * instance; each returns a new RSContent with one field replaced. Equality compares the three
 * fields pairwise through their eq methods, and the hash is cached after first use. Generic schema
 * code reads fields by index 0 to 2 through FieldTraverser and builds a value through Constr: call
 * nextFieldConstr three times in field order, fill each returned builder, then call done() and
 * dispose().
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
  public class RSContent : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSContent";

    static RSContent() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Starting value for the hash, and also the fallback used when the computed hash comes out as
    /// 0.
    /// </summary>
    private const int TYPE_HASH = -941824264;

    /// <summary>
    /// Cached hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.RSContentModifierArray contentModifiers;

    private readonly elmevio.reportschema.document.RSContentLinks links;

    private readonly elmevio.reportschema.document.RSContentElems elems;

    /// <summary>
    /// Performs no null checks itself; only create and the set* methods call it, after making their
    /// own checks.
    /// </summary>
    private RSContent(elmevio.reportschema.document.RSContentModifierArray contentModifiers, elmevio.reportschema.document.RSContentLinks links, elmevio.reportschema.document.RSContentElems elems) {
      hash = 0;
      this.contentModifiers = contentModifiers;
      this.links = links;
      this.elems = elems;
    }

    public static elmevio.reportschema.document.RSContent create(elmevio.reportschema.document.RSContentModifierArray contentModifiers, elmevio.reportschema.document.RSContentLinks links, elmevio.reportschema.document.RSContentElems elems) {
      schema.runtime.err.SchemaException.ensure(contentModifiers != null);
      schema.runtime.err.SchemaException.ensure(links != null);
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new RSContent(contentModifiers, links, elems);
    }

    public virtual elmevio.reportschema.document.RSContentModifierArray getContentModifiers() {
      return contentModifiers;
    }

    public virtual elmevio.reportschema.document.RSContentLinks getLinks() {
      return links;
    }

    public virtual elmevio.reportschema.document.RSContentElems getElems() {
      return elems;
    }

    /// <summary>
    /// Returns a new instance. The other two fields are shared by reference with this one.
    /// </summary>
    public virtual elmevio.reportschema.document.RSContent setContentModifiers(elmevio.reportschema.document.RSContentModifierArray contentModifiers) {
      schema.runtime.err.SchemaException.ensure(contentModifiers != null);
      return new RSContent(contentModifiers, links, elems);
    }

    public virtual elmevio.reportschema.document.RSContent setLinks(elmevio.reportschema.document.RSContentLinks links) {
      schema.runtime.err.SchemaException.ensure(links != null);
      return new RSContent(contentModifiers, links, elems);
    }

    public virtual elmevio.reportschema.document.RSContent setElems(elmevio.reportschema.document.RSContentElems elems) {
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new RSContent(contentModifiers, links, elems);
    }

    public override bool Equals(object obj) {
      return obj is RSContent && eq((RSContent) obj);
    }

    /// <summary>
    /// The same reference short-circuits to true. Otherwise all three fields must be eq, checked in
    /// order, and the comparison stops at the first mismatch.
    /// </summary>
    public virtual bool eq(RSContent obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqContentModifiers(this, obj) && eqLinks(this, obj) && eqElems(this, obj);
    }

    /// <summary>
    /// Compares one field and tolerates null. Because create rejects nulls, both sides are normally
    /// non-null and this reduces to contentModifiers1.eq(contentModifiers2).
    /// </summary>
    private static bool eqContentModifiers(elmevio.reportschema.document.RSContent o1, elmevio.reportschema.document.RSContent o2) {
      elmevio.reportschema.document.RSContentModifierArray contentModifiers1 = o1.getContentModifiers();
      elmevio.reportschema.document.RSContentModifierArray contentModifiers2 = o2.getContentModifiers();
      if (contentModifiers1 == null) {
        return contentModifiers2 == null;
      }
      return contentModifiers2 != null && contentModifiers1.eq(contentModifiers2);
    }

    private static bool eqLinks(elmevio.reportschema.document.RSContent o1, elmevio.reportschema.document.RSContent o2) {
      elmevio.reportschema.document.RSContentLinks links1 = o1.getLinks();
      elmevio.reportschema.document.RSContentLinks links2 = o2.getLinks();
      if (links1 == null) {
        return links2 == null;
      }
      return links2 != null && links1.eq(links2);
    }

    private static bool eqElems(elmevio.reportschema.document.RSContent o1, elmevio.reportschema.document.RSContent o2) {
      elmevio.reportschema.document.RSContentElems elems1 = o1.getElems();
      elmevio.reportschema.document.RSContentElems elems2 = o2.getElems();
      if (elems1 == null) {
        return elems2 == null;
      }
      return elems2 != null && elems1.eq(elems2);
    }

    /// <summary>
    /// Output has the form {contentModifiers=..., links=..., elems=...}, with each part taken from
    /// the field's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("contentModifiers=");
      buffer.append((object) getContentModifiers());
      buffer.append(", ");
      buffer.append("links=");
      buffer.append((object) getLinks());
      buffer.append(", ");
      buffer.append("elems=");
      buffer.append((object) getElems());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a per-field constant. Because the
    /// constants differ, two fields with equal hashes cannot cancel each other out in the XOR. A
    /// zero result is replaced by TYPE_HASH so that 0 keeps meaning "not computed".
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= contentModifiers.GetHashCode() + 50012499;
        h ^= links.GetHashCode() + -1602315159;
        h ^= elems.GetHashCode() + -1608699020;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells generic schema code to treat this type as a struct and to read it through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSContent.FieldTraverser(this);
    }

    public static RSContent.Constr constructor() {
      return new RSContent.Constr();
    }

    /// <summary>
    /// Builder state. next is the index of the next field to start (0 to 3), and isDone is set by
    /// done(). The *ConstrOrNull slots hold the sub-builder of the field in progress, and the *Val
    /// slots hold finished field values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.document.RSContentModifierArray.Constr contentModifiersConstrOrNull;

      private elmevio.reportschema.document.RSContentLinks.Constr linksConstrOrNull;

      private elmevio.reportschema.document.RSContentElems.Constr elemsConstrOrNull;

      private elmevio.reportschema.document.RSContentModifierArray contentModifiersVal;

      private elmevio.reportschema.document.RSContentLinks linksVal;

      private elmevio.reportschema.document.RSContentElems elemsVal;

      public Constr() {
        next = 0;
        isDone = false;
        contentModifiersConstrOrNull = null;
        linksConstrOrNull = null;
        elemsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSContent.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Only valid after FieldConstr.done(). create then checks again that all three values are
      /// non-null.
      /// </summary>
      public virtual RSContent dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSContent.create(contentModifiersVal, linksVal, elemsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSContent.Constr owner;

        /// <summary>
        /// Finalizes the field started by the previous nextFieldConstr call (index next-1) into its
        /// *Val slot and drops that field's sub-builder. When next is 0 nothing has been started
        /// yet, so case -1 does nothing.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.contentModifiersConstrOrNull);
              owner.contentModifiersVal = owner.contentModifiersConstrOrNull.dispose();
              owner.contentModifiersConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.linksConstrOrNull);
              owner.linksVal = owner.linksConstrOrNull.dispose();
              owner.linksConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.elemsConstrOrNull);
              owner.elemsVal = owner.elemsConstrOrNull.dispose();
              owner.elemsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call has next 0, finalizes nothing, starts contentModifiers and sets
        /// next to 1. The second call finalizes contentModifiers and starts links. The third
        /// finalizes links, starts elems and leaves next at 3. A fourth call finalizes elems and
        /// then throws in the default case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.contentModifiersConstrOrNull = elmevio.reportschema.document.RSContentModifierArray.constructor();
              result = owner.contentModifiersConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.linksConstrOrNull = elmevio.reportschema.document.RSContentLinks.constructor();
              result = owner.linksConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.elemsConstrOrNull = elmevio.reportschema.document.RSContentElems.constructor();
              result = owner.elemsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field of RSContent is required, so this call always ends in a SchemaException,
        /// after it has finalized the previous field and advanced next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Accepts a single call, made after all three fields have been started (next == 3). It
        /// finalizes elems, the last open field, and then marks the builder as done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSContent.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Field indexes 0, 1 and 2 follow the construction order: contentModifiers, links, elems.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSContent obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getContentModifiers();
            break;
          case 1 :
            result = obj.getLinks();
            break;
          case 2 :
            result = obj.getElems();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field of RSContent has a default value, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSContent obj) {
        this.obj = obj;
      }
    }
  }
}
