/*
 * Holds an immutable record of three required parts in fixed order: content modifiers, links and
 * elements. create and the setters require every part to be non-null. Each setter returns a new
 * RSContent with one part replaced, while the original stays as it was. The nested Constr builds
 * an instance field by field for schema-driven readers, finishing each field's sub-constructor
 * before the next one starts. FieldTraverser exposes the same three fields by index to generic
 * traversal, and equality compares the three parts while the hash is cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSContent : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSContent";

    static RSContent() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -941824264;

    private int hash;

    /// <summary>
    /// Field index 0 in FieldConstr and FieldTraverser; links is 1 and elems is 2. That order must
    /// match across create, the builder and the traverser.
    /// </summary>
    private readonly elmevio.fileformat.types.document.RSContentModifierArray contentModifiers;

    private readonly elmevio.fileformat.types.document.RSContentLinks links;

    private readonly elmevio.fileformat.types.document.RSContentElems elems;

    /// <summary>
    /// Private and unchecked, because the non-null checks live in create and the setters, which are
    /// its only callers.
    /// </summary>
    private RSContent(elmevio.fileformat.types.document.RSContentModifierArray contentModifiers, elmevio.fileformat.types.document.RSContentLinks links, elmevio.fileformat.types.document.RSContentElems elems) {
      hash = 0;
      this.contentModifiers = contentModifiers;
      this.links = links;
      this.elems = elems;
    }

    public static elmevio.fileformat.types.document.RSContent create(elmevio.fileformat.types.document.RSContentModifierArray contentModifiers, elmevio.fileformat.types.document.RSContentLinks links, elmevio.fileformat.types.document.RSContentElems elems) {
      schema.runtime.err.SchemaException.ensure(contentModifiers != null);
      schema.runtime.err.SchemaException.ensure(links != null);
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new RSContent(contentModifiers, links, elems);
    }

    public virtual elmevio.fileformat.types.document.RSContentModifierArray getContentModifiers() {
      return contentModifiers;
    }

    public virtual elmevio.fileformat.types.document.RSContentLinks getLinks() {
      return links;
    }

    public virtual elmevio.fileformat.types.document.RSContentElems getElems() {
      return elems;
    }

    /// <summary>
    /// Copies the other two parts into a new instance. That instance's hash starts uncomputed,
    /// since the replaced part changes it.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSContent setContentModifiers(elmevio.fileformat.types.document.RSContentModifierArray contentModifiers) {
      schema.runtime.err.SchemaException.ensure(contentModifiers != null);
      return new RSContent(contentModifiers, links, elems);
    }

    public virtual elmevio.fileformat.types.document.RSContent setLinks(elmevio.fileformat.types.document.RSContentLinks links) {
      schema.runtime.err.SchemaException.ensure(links != null);
      return new RSContent(contentModifiers, links, elems);
    }

    public virtual elmevio.fileformat.types.document.RSContent setElems(elmevio.fileformat.types.document.RSContentElems elems) {
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new RSContent(contentModifiers, links, elems);
    }

    public override bool Equals(object obj) {
      return obj is RSContent && eq((RSContent) obj);
    }

    /// <summary>
    /// After the null and identity checks, compares part by part with each part's own eq, stopping
    /// at the first mismatch in the order modifiers, links, elems.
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
    /// Reads both parts through the getters and delegates to the part's eq; eqLinks and eqElems
    /// follow the same pattern.
    /// </summary>
    private static bool eqContentModifiers(elmevio.fileformat.types.document.RSContent o1, elmevio.fileformat.types.document.RSContent o2) {
      elmevio.fileformat.types.document.RSContentModifierArray contentModifiers1 = o1.getContentModifiers();
      elmevio.fileformat.types.document.RSContentModifierArray contentModifiers2 = o2.getContentModifiers();
      if (contentModifiers1 == null) {
        return contentModifiers2 == null;
      }
      return contentModifiers2 != null && contentModifiers1.eq(contentModifiers2);
    }

    private static bool eqLinks(elmevio.fileformat.types.document.RSContent o1, elmevio.fileformat.types.document.RSContent o2) {
      elmevio.fileformat.types.document.RSContentLinks links1 = o1.getLinks();
      elmevio.fileformat.types.document.RSContentLinks links2 = o2.getLinks();
      if (links1 == null) {
        return links2 == null;
      }
      return links2 != null && links1.eq(links2);
    }

    private static bool eqElems(elmevio.fileformat.types.document.RSContent o1, elmevio.fileformat.types.document.RSContent o2) {
      elmevio.fileformat.types.document.RSContentElems elems1 = o1.getElems();
      elmevio.fileformat.types.document.RSContentElems elems2 = o2.getElems();
      if (elems1 == null) {
        return elems2 == null;
      }
      return elems2 != null && elems1.eq(elems2);
    }

    /// <summary>
    /// Produces text such as {contentModifiers=..., links=..., elems=...}, with each part rendered
    /// by its own string form.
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
    /// Starts from TYPE_HASH and XORs in each part's hash plus its own offset, so moving
    /// equal-hashing values between fields changes the sum fed into the mix. Parts are non-null by
    /// construction, so no null checks are made here. A mix of 0 is stored as TYPE_HASH so the
    /// cache marker 0 stays unambiguous.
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
    /// Field-by-field builder. next counts the fields started so far, from 0 to 3. Each field gets
    /// a sub-constructor, whose result moves into the matching Val field once the following field
    /// starts or done runs. isDone gates dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSContentModifierArray.Constr contentModifiersConstrOrNull;

      private elmevio.fileformat.types.document.RSContentLinks.Constr linksConstrOrNull;

      private elmevio.fileformat.types.document.RSContentElems.Constr elemsConstrOrNull;

      private elmevio.fileformat.types.document.RSContentModifierArray contentModifiersVal;

      private elmevio.fileformat.types.document.RSContentLinks linksVal;

      private elmevio.fileformat.types.document.RSContentElems elemsVal;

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
      /// Allowed only after done; create then repeats the non-null checks on the three collected
      /// values.
      /// </summary>
      public virtual RSContent dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSContent.create(contentModifiersVal, linksVal, elemsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSContent.Constr owner;

        /// <summary>
        /// Finishes the sub-constructor of the most recently started field, index next - 1. With
        /// next at 0 that index is -1 and nothing has been started. With next at 2 it disposes
        /// links into linksVal and clears the sub-constructor reference. An index of 3 or more
        /// falls to the default and throws.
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
        /// Closes the previous field before opening the next, so at most one sub-constructor is
        /// live at a time. Trace: the first call disposes nothing, opens contentModifiers and sets
        /// next to 1. The third call opens elems and sets next to 3, and a fourth call throws in
        /// the default case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.contentModifiersConstrOrNull = elmevio.fileformat.types.document.RSContentModifierArray.constructor();
              result = owner.contentModifiersConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.linksConstrOrNull = elmevio.fileformat.types.document.RSContentLinks.constructor();
              result = owner.linksConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.elemsConstrOrNull = elmevio.fileformat.types.document.RSContentElems.constructor();
              result = owner.elemsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field of this record is required, so skipping one ends in a throw.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, as FieldTraverser.isDefault also reports, so this always
        /// throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Needs all three fields started (next == 3) and done not yet run. It disposes the last
        /// field, elems, which no later nextFieldConstr call would close, and then unlocks dispose.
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
    /// Exposes the parts to generic traversal by the same indexes the builder uses: 0
    /// contentModifiers, 1 links, 2 elems. Any other index throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSContent obj;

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
      /// Always false: the record has no default-valued fields, which matches skipNextDefField
      /// rejecting any skip.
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
