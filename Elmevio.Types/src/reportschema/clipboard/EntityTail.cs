/*
 * Holds one immutable record of nine values (a kind, an ident, an entity reference, two link
 * paths, a quantity, two flags and an optional name) and connects it to the schema runtime in both
 * directions. Callers build values through create, or derive new ones with the set methods, which
 * copy every field and replace one. Schema-driven readers walk the record through FieldTraverser,
 * and schema-driven writers rebuild it field by field through Constr and its FieldConstr. Both of
 * those visit fields by a fixed index from 0 to 8, so the two switch tables must keep the same
 * order. Equality and hashing compare all nine fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  /// <summary>
  /// Acts as a struct node for generic schema traversal and also as an immutable value, so each
  /// instance can be shared and used as a dictionary key.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityTail : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Points at the shared clipboard schema object, not a copy, so every EntityTail reports the
    /// same schema as MetaSchemaRSClipboard.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntityTail";

    /// <summary>
    /// Assigns SCHEMA when the type is first initialized, reading MetaSchemaRSClipboard.SCHEMA at
    /// that moment.
    /// </summary>
    static EntityTail() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and the replacement value whenever the mixed hash works out to exactly
    /// zero.
    /// </summary>
    private const int TYPE_HASH = 510443251;

    /// <summary>
    /// Lazily cached hash code, where zero means not yet computed. It is the only field that is not
    /// readonly, and each new instance starts at zero.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.clipboard.TailKind kind;

    private readonly elmevio.reportschema.clipboard.TailIdent ident;

    private readonly elmevio.odl.intf.types.erschema.EntityRef tailType;

    private readonly elmevio.odl.intf.types.query.LinkPath cutPath;

    private readonly bool iterate;

    private readonly elmevio.odl.intf.types.query.LinkPath rootPath;

    private readonly elmevio.reportschema.clipboard.Qty maxTailQty;

    private readonly bool allowIterGroup;

    private readonly string ufname;

    /// <summary>
    /// Stores the arguments without checks, so every public path that reaches it goes through
    /// create or a setter that checks for null first.
    /// </summary>
    private EntityTail(elmevio.reportschema.clipboard.TailKind kind, elmevio.reportschema.clipboard.TailIdent ident, elmevio.odl.intf.types.erschema.EntityRef tailType, elmevio.odl.intf.types.query.LinkPath cutPath, bool iterate, elmevio.odl.intf.types.query.LinkPath rootPath, elmevio.reportschema.clipboard.Qty maxTailQty, bool allowIterGroup, string ufname) {
      hash = 0;
      this.kind = kind;
      this.ident = ident;
      this.tailType = tailType;
      this.cutPath = cutPath;
      this.iterate = iterate;
      this.rootPath = rootPath;
      this.maxTailQty = maxTailQty;
      this.allowIterGroup = allowIterGroup;
      this.ufname = ufname;
    }

    /// <summary>
    /// The public factory. It rejects null for each reference field except the name, throwing
    /// through SchemaException.ensure, so only ufnameOrNull may be null in a built value.
    /// Constr.dispose also comes through here, so the same checks apply to values built field by
    /// field.
    /// </summary>
    public static elmevio.reportschema.clipboard.EntityTail create(elmevio.reportschema.clipboard.TailKind kind, elmevio.reportschema.clipboard.TailIdent ident, elmevio.odl.intf.types.erschema.EntityRef tailType, elmevio.odl.intf.types.query.LinkPath cutPath, bool iterate, elmevio.odl.intf.types.query.LinkPath rootPath, elmevio.reportschema.clipboard.Qty maxTailQty, bool allowIterGroup, string ufnameOrNull) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(tailType != null);
      schema.runtime.err.SchemaException.ensure(cutPath != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(rootPath != null);
      schema.runtime.err.SchemaException.ensure(maxTailQty != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufnameOrNull);
    }

    public virtual elmevio.reportschema.clipboard.TailKind getKind() {
      return kind;
    }

    public virtual elmevio.reportschema.clipboard.TailIdent getIdent() {
      return ident;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getTailType() {
      return tailType;
    }

    public virtual elmevio.odl.intf.types.query.LinkPath getCutPath() {
      return cutPath;
    }

    public virtual bool getIterate() {
      return iterate;
    }

    public virtual elmevio.odl.intf.types.query.LinkPath getRootPath() {
      return rootPath;
    }

    public virtual elmevio.reportschema.clipboard.Qty getMaxTailQty() {
      return maxTailQty;
    }

    public virtual bool getAllowIterGroup() {
      return allowIterGroup;
    }

    /// <summary>
    /// Named with "try" because this is the only field that may be null, which marks the optional
    /// name as absent.
    /// </summary>
    public virtual string tryGetUfname() {
      return ufname;
    }

    /// <summary>
    /// Each setter leaves this instance unchanged and returns a new one with the single field
    /// replaced. The setters keep the same non-null rules as create, and the copy starts with an
    /// uncomputed hash.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.EntityTail setKind(elmevio.reportschema.clipboard.TailKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setIdent(elmevio.reportschema.clipboard.TailIdent ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setTailType(elmevio.odl.intf.types.erschema.EntityRef tailType) {
      schema.runtime.err.SchemaException.ensure(tailType != null);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setCutPath(elmevio.odl.intf.types.query.LinkPath cutPath) {
      schema.runtime.err.SchemaException.ensure(cutPath != null);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setIterate(bool iterate) {
      schema.runtime.err.SchemaException.ensure(true);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setRootPath(elmevio.odl.intf.types.query.LinkPath rootPath) {
      schema.runtime.err.SchemaException.ensure(rootPath != null);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setMaxTailQty(elmevio.reportschema.clipboard.Qty maxTailQty) {
      schema.runtime.err.SchemaException.ensure(maxTailQty != null);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setAllowIterGroup(bool allowIterGroup) {
      schema.runtime.err.SchemaException.ensure(true);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    /// <summary>
    /// The only setter without a null check: passing null clears the optional name, which the
    /// traverser then reports as a missing field 8.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.EntityTail setUfname(string ufnameOrNull) {
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufnameOrNull);
    }

    /// <summary>
    /// Any object that is not an EntityTail, including null, compares unequal. Otherwise the check
    /// goes to eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is EntityTail && eq((EntityTail) obj);
    }

    /// <summary>
    /// Returns true at once for the same reference. Otherwise it compares field by field.
    /// </summary>
    public virtual bool eq(EntityTail obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares the fields in declaration order and stops at the first mismatch, so cheap flag
      // checks placed later still run only after the earlier object comparisons succeed.
      return eqKind(this, obj) && eqIdent(this, obj) && eqTailType(this, obj) && eqCutPath(this, obj) && eqIterate(this, obj) && eqRootPath(this, obj) && eqMaxTailQty(this, obj) && eqAllowIterGroup(this, obj) && eqUfname(this, obj);
    }

    /// <summary>
    /// Treats two nulls as equal and a null against a non-null as unequal. Otherwise it uses the
    /// field type's own eq. The other reference-field helpers below follow the same pattern.
    /// </summary>
    private static bool eqKind(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      elmevio.reportschema.clipboard.TailKind kind1 = o1.getKind();
      elmevio.reportschema.clipboard.TailKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    private static bool eqIdent(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      elmevio.reportschema.clipboard.TailIdent ident1 = o1.getIdent();
      elmevio.reportschema.clipboard.TailIdent ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && ident1.eq(ident2);
    }

    private static bool eqTailType(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      elmevio.odl.intf.types.erschema.EntityRef tailType1 = o1.getTailType();
      elmevio.odl.intf.types.erschema.EntityRef tailType2 = o2.getTailType();
      if (tailType1 == null) {
        return tailType2 == null;
      }
      return tailType2 != null && tailType1.eq(tailType2);
    }

    private static bool eqCutPath(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      elmevio.odl.intf.types.query.LinkPath cutPath1 = o1.getCutPath();
      elmevio.odl.intf.types.query.LinkPath cutPath2 = o2.getCutPath();
      if (cutPath1 == null) {
        return cutPath2 == null;
      }
      return cutPath2 != null && cutPath1.eq(cutPath2);
    }

    /// <summary>
    /// Plain bool comparison, since flags have no null case.
    /// </summary>
    private static bool eqIterate(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      return o1.getIterate() == o2.getIterate();
    }

    private static bool eqRootPath(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      elmevio.odl.intf.types.query.LinkPath rootPath1 = o1.getRootPath();
      elmevio.odl.intf.types.query.LinkPath rootPath2 = o2.getRootPath();
      if (rootPath1 == null) {
        return rootPath2 == null;
      }
      return rootPath2 != null && rootPath1.eq(rootPath2);
    }

    private static bool eqMaxTailQty(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      elmevio.reportschema.clipboard.Qty maxTailQty1 = o1.getMaxTailQty();
      elmevio.reportschema.clipboard.Qty maxTailQty2 = o2.getMaxTailQty();
      if (maxTailQty1 == null) {
        return maxTailQty2 == null;
      }
      return maxTailQty2 != null && maxTailQty1.eq(maxTailQty2);
    }

    private static bool eqAllowIterGroup(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      return o1.getAllowIterGroup() == o2.getAllowIterGroup();
    }

    /// <summary>
    /// Only the name can be null in a value built through create, so this null handling decides
    /// real cases. For example, a null name against "x" is unequal, and two null names are equal.
    /// </summary>
    private static bool eqUfname(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      string ufname1 = o1.tryGetUfname();
      string ufname2 = o2.tryGetUfname();
      if (ufname1 == null) {
        return ufname2 == null;
      }
      // Compares by string content, not by reference, so two separately built equal names still
      // match.
      return ufname2 != null && com.ms.vjsharp.lang.StringImpl.equals(ufname1, (object) ufname2);
    }

    /// <summary>
    /// Produces text of the form {kind=..., ident=..., ..., ufname=...}, listing all nine fields in
    /// index order, separated by ", ", with each object rendered by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append(", ");
      buffer.append("ident=");
      buffer.append((object) getIdent());
      buffer.append(", ");
      buffer.append("tailType=");
      buffer.append((object) getTailType());
      buffer.append(", ");
      buffer.append("cutPath=");
      buffer.append((object) getCutPath());
      buffer.append(", ");
      buffer.append("iterate=");
      buffer.append(getIterate());
      buffer.append(", ");
      buffer.append("rootPath=");
      buffer.append((object) getRootPath());
      buffer.append(", ");
      buffer.append("maxTailQty=");
      buffer.append((object) getMaxTailQty());
      buffer.append(", ");
      buffer.append("allowIterGroup=");
      buffer.append(getAllowIterGroup());
      buffer.append(", ");
      buffer.append("ufname=");
      buffer.append(tryGetUfname());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computes the hash once and caches it in hash. The reference fields are read without null
    /// checks, which depends on create and the setters having rejected null for them.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field XORs in its own hash plus a fixed per-field constant, so equal values in
        // different fields do not cancel each other out.
        h ^= kind.GetHashCode() + -605906716;
        h ^= ident.GetHashCode() + -1605243232;
        h ^= tailType.GetHashCode() + 2100086010;
        h ^= cutPath.GetHashCode() + -1275901385;
        // A bool has no hash of its own, so false and true each contribute a separate fixed
        // constant. The same is done for allowIterGroup.
        h ^= !iterate ? 287315669 : -287315670;
        h ^= rootPath.GetHashCode() + -1666364041;
        h ^= maxTailQty.GetHashCode() + 1827988370;
        h ^= !allowIterGroup ? -732877391 : 732877390;
        // An absent name still contributes the constant, and a present name adds its string hash
        // to that constant, so null and non-null names hash differently.
        h ^= ufname != null ? com.ms.vjsharp.lang.StringImpl.hashCode(ufname) + 2122719724 : 2122719724;
        // Zero is the "not computed" marker, so a mix that happens to give 0 is stored as
        // TYPE_HASH (510443251). Without this, such a value would be recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to treat this value as a struct, whose fields it reads through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call returns a new FieldTraverser over this instance. Because the value is immutable,
    /// traversers never see it change.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new EntityTail.FieldTraverser(this);
    }

    /// <summary>
    /// Entry point for schema-driven building. The caller gets a fresh Constr, drives it through
    /// asUntyped, and then calls dispose.
    /// </summary>
    public static EntityTail.Constr constructor() {
      return new EntityTail.Constr();
    }

    /// <summary>
    /// Collects the nine field values one at a time and builds the EntityTail only after
    /// FieldConstr.done has marked it finished. A Constr builds one value and is not meant to be
    /// reused after done.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to start, 0 through 9. The field at next - 1 is the one whose
      /// nested constructor may still be open.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done. dispose refuses to run until it is true, and done refuses to run
      /// a second time.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Nested constructor for the field currently being filled, one slot per field. Each slot is
      /// non-null only between the start of its field and the moment disposePrevious folds it into
      /// the matching value field.
      /// </summary>
      private elmevio.reportschema.clipboard.TailKind.Constr kindConstrOrNull;

      private elmevio.reportschema.clipboard.TailIdent.Constr identConstrOrNull;

      private elmevio.odl.intf.types.erschema.EntityRef.Constr tailTypeConstrOrNull;

      private elmevio.odl.intf.types.query.LinkPath.Constr cutPathConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr iterateConstrOrNull;

      private elmevio.odl.intf.types.query.LinkPath.Constr rootPathConstrOrNull;

      private elmevio.reportschema.clipboard.Qty.Constr maxTailQtyConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr allowIterGroupConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr ufnameConstrOrNull;

      /// <summary>
      /// Finished field values, filled by disposePrevious and handed to create by dispose. Any
      /// field still unset stays null or false, and create's checks then reject a missing reference
      /// field.
      /// </summary>
      private elmevio.reportschema.clipboard.TailKind kindVal;

      private elmevio.reportschema.clipboard.TailIdent identVal;

      private elmevio.odl.intf.types.erschema.EntityRef tailTypeVal;

      private elmevio.odl.intf.types.query.LinkPath cutPathVal;

      private bool iterateVal;

      private elmevio.odl.intf.types.query.LinkPath rootPathVal;

      private elmevio.reportschema.clipboard.Qty maxTailQtyVal;

      private bool allowIterGroupVal;

      private string ufnameVal;

      /// <summary>
      /// Starts with no field begun and no nested constructors open.
      /// </summary>
      public Constr() {
        next = 0;
        isDone = false;
        kindConstrOrNull = null;
        identConstrOrNull = null;
        tailTypeConstrOrNull = null;
        cutPathConstrOrNull = null;
        iterateConstrOrNull = null;
        rootPathConstrOrNull = null;
        maxTailQtyConstrOrNull = null;
        allowIterGroupConstrOrNull = null;
        ufnameConstrOrNull = null;
      }

      /// <summary>
      /// Each call wraps this same Constr, so all untyped views share one field cursor and one set
      /// of values.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntityTail.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have been called. The final null checks come from create, so a skipped
      /// required field shows up here as a SchemaException.
      /// </summary>
      public virtual EntityTail dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return EntityTail.create(kindVal, identVal, tailTypeVal, cutPathVal, iterateVal, rootPathVal, maxTailQtyVal, allowIterGroupVal, ufnameVal);
      }

      /// <summary>
      /// Adapts Constr to the runtime's StructConstr protocol. Each field is either started with
      /// nextFieldConstr or skipped with skipNextOptField, strictly in index order, and done is
      /// called last.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.clipboard.EntityTail.Constr owner;

        /// <summary>
        /// Finishes the field that was started most recently (index next - 1) by disposing its
        /// nested constructor into the matching value and clearing the slot. The caller must have
        /// completed that nested constructor before the next protocol call.
        /// </summary>
        private void disposePrevious() {
          // For example, when next is 3, the value is 2, so the open EntityRef constructor is
          // disposed into tailTypeVal. When next is 0, the value is -1, which means no field has
          // started yet and there is nothing to finish.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.kindConstrOrNull);
              owner.kindVal = owner.kindConstrOrNull.dispose();
              owner.kindConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.identConstrOrNull);
              owner.identVal = owner.identConstrOrNull.dispose();
              owner.identConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.tailTypeConstrOrNull);
              owner.tailTypeVal = owner.tailTypeConstrOrNull.dispose();
              owner.tailTypeConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.cutPathConstrOrNull);
              owner.cutPathVal = owner.cutPathConstrOrNull.dispose();
              owner.cutPathConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.iterateConstrOrNull);
              owner.iterateVal = owner.iterateConstrOrNull.dispose().asBool();
              owner.iterateConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.rootPathConstrOrNull);
              owner.rootPathVal = owner.rootPathConstrOrNull.dispose();
              owner.rootPathConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.maxTailQtyConstrOrNull);
              owner.maxTailQtyVal = owner.maxTailQtyConstrOrNull.dispose();
              owner.maxTailQtyConstrOrNull = null;
              break;
            case 7 :
              schema.runtime.err.SchemaException.errN(owner.allowIterGroupConstrOrNull);
              owner.allowIterGroupVal = owner.allowIterGroupConstrOrNull.dispose().asBool();
              owner.allowIterGroupConstrOrNull = null;
              break;
            // The name slot is null when the field was skipped, so it is disposed only if
            // skipNextOptField did not run. This is the one case without the errN guard.
            case 8 :
              if (owner.ufnameConstrOrNull != null) {
                owner.ufnameVal = owner.ufnameConstrOrNull.dispose().asString();
                owner.ufnameConstrOrNull = null;
              }
              break;
            // Indexes past the last field mean the protocol was driven too far, so the call fails.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// First closes the previous field, then opens a nested constructor for field next and
        /// advances the cursor. The result is what the caller fills for that field.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          // The cursor advances before the switch, so a call at index 9 or later still moves next
          // forward before it throws.
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.kindConstrOrNull = elmevio.reportschema.clipboard.TailKind.constructor();
              result = owner.kindConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.identConstrOrNull = elmevio.reportschema.clipboard.TailIdent.constructor();
              result = owner.identConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.tailTypeConstrOrNull = elmevio.odl.intf.types.erschema.EntityRef.constructor();
              result = owner.tailTypeConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.cutPathConstrOrNull = elmevio.odl.intf.types.query.LinkPath.constructor();
              result = owner.cutPathConstrOrNull.asUntyped();
              break;
            // Flags and the name are simple values, so they use a SimpleConstr directly instead of
            // a nested struct constructor. disposePrevious later reads them back as a bool or a
            // string.
            case 4 :
              owner.iterateConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.iterateConstrOrNull;
              break;
            case 5 :
              owner.rootPathConstrOrNull = elmevio.odl.intf.types.query.LinkPath.constructor();
              result = owner.rootPathConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.maxTailQtyConstrOrNull = elmevio.reportschema.clipboard.Qty.constructor();
              result = owner.maxTailQtyConstrOrNull.asUntyped();
              break;
            case 7 :
              owner.allowIterGroupConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.allowIterGroupConstrOrNull;
              break;
            case 8 :
              owner.ufnameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.ufnameConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only field 8, the name, is optional: skipping it leaves ufnameVal null. Skipping any
        /// other index throws, but the cursor has already moved forward by then.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 8 :
              owner.ufnameVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field here has a default value, so skipping to a default always throws. This matches
        /// FieldTraverser.isDefault always returning false.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all nine fields to have been started or skipped (next == 9), then finishes
        /// field 8 and marks the owner ready for dispose. A second call fails on the first check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 9);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(EntityTail.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side counterpart of FieldConstr: it exposes the same nine fields under the same indices
    /// 0 to 8 to generic schema walkers.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.clipboard.EntityTail obj;

      /// <summary>
      /// Struct-typed fields are returned as they are, because their types are themselves
      /// traversers. Flags and the name are wrapped in small traversers that give a SimpleVal. An
      /// index outside 0 to 8 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getKind();
            break;
          case 1 :
            result = obj.getIdent();
            break;
          case 2 :
            result = obj.getTailType();
            break;
          case 3 :
            result = obj.getCutPath();
            break;
          case 4 :
            // A new wrapper is made on each lookup, and it reads the flag through its owner when
            // asked for the value.
            result = new EntityTail.FieldTraverser.IterateTraverser(this);
            break;
          case 5 :
            result = obj.getRootPath();
            break;
          case 6 :
            result = obj.getMaxTailQty();
            break;
          case 7 :
            result = new EntityTail.FieldTraverser.AllowIterGroupTraverser(this);
            break;
          // An absent name is reported as a null field, the read-side form of skipNextOptField. A
          // walker can therefore tell a missing name from an empty one.
          case 8 :
            if (obj.tryGetUfname() == null) {
              result = null;
            } else {
              result = new EntityTail.FieldTraverser.UfnameTraverser(this);
            }
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, because EntityTail defines no default field values.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(EntityTail obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the iterate flag as a simple bool value, read from the traversed EntityTail at
      /// the time of the call.
      /// </summary>
      public class IterateTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.clipboard.EntityTail.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getIterate());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IterateTraverser(EntityTail.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same as IterateTraverser, but for allowIterGroup.
      /// </summary>
      public class AllowIterGroupTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.clipboard.EntityTail.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getAllowIterGroup());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AllowIterGroupTraverser(EntityTail.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Created only when the name is non-null, so the string it wraps is always present.
      /// </summary>
      public class UfnameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.clipboard.EntityTail.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetUfname());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UfnameTraverser(EntityTail.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
