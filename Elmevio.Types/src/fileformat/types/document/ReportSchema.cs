/*
 * Stores eight required parts as one value: pageSize, margin, content, headers, entityParams,
 * seed, defHTabSize and valueParams. create rejects a null in any of them. Each setter returns a
 * new instance with a single part replaced and leaves the original as it was. Equality compares
 * the parts in declaration order, and the hash is computed on first use and cached. Constr, driven
 * through its nested FieldConstr, builds an instance one field at a time in index order 0 to 7.
 * FieldTraverser reads the parts back by those same indexes, so the field order in the builder,
 * the traverser and the declarations must stay in step.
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
  /// <summary>
  /// Every part is assigned only in the private constructor, so an instance does not change after
  /// creation apart from its cached hash.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ReportSchema : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ReportSchema";

    /// <summary>
    /// SCHEMA is the shared MetaSchemaElmevioGrs.SCHEMA rather than a schema of its own.
    /// </summary>
    static ReportSchema() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value of the hash, and its replacement when a computed hash is 0.
    /// </summary>
    private const int TYPE_HASH = 751703061;

    /// <summary>
    /// Cache for GetHashCode, where 0 means the hash has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Fields pageSize through valueParams map to indexes 0 to 7 in FieldConstr and FieldTraverser,
    /// in the order declared here.
    /// </summary>
    private readonly elmevio.fileformat.types.document.PageDim pageSize;

    private readonly elmevio.fileformat.types.document.RSMargin margin;

    private readonly elmevio.fileformat.types.document.RSContent content;

    private readonly elmevio.fileformat.types.document.RSReportHeaders headers;

    private readonly elmevio.fileformat.types.document.RSEntityParams entityParams;

    private readonly elmevio.fileformat.types.document.IdentGenSeed seed;

    private readonly elmevio.fileformat.types.@base.Length defHTabSize;

    private readonly elmevio.fileformat.types.query.RSQueryValueParams valueParams;

    /// <summary>
    /// This constructor does no null checks of its own. Every caller checks first: create checks
    /// all eight parts, the setters check the part being replaced, and Constr.dispose goes through
    /// create.
    /// </summary>
    private ReportSchema(elmevio.fileformat.types.document.PageDim pageSize, elmevio.fileformat.types.document.RSMargin margin, elmevio.fileformat.types.document.RSContent content, elmevio.fileformat.types.document.RSReportHeaders headers, elmevio.fileformat.types.document.RSEntityParams entityParams, elmevio.fileformat.types.document.IdentGenSeed seed, elmevio.fileformat.types.@base.Length defHTabSize, elmevio.fileformat.types.query.RSQueryValueParams valueParams) {
      hash = 0;
      this.pageSize = pageSize;
      this.margin = margin;
      this.content = content;
      this.headers = headers;
      this.entityParams = entityParams;
      this.seed = seed;
      this.defHTabSize = defHTabSize;
      this.valueParams = valueParams;
    }

    /// <summary>
    /// Every part is required, so each is checked through SchemaException.ensure before the
    /// instance is built.
    /// </summary>
    public static elmevio.fileformat.types.document.ReportSchema create(elmevio.fileformat.types.document.PageDim pageSize, elmevio.fileformat.types.document.RSMargin margin, elmevio.fileformat.types.document.RSContent content, elmevio.fileformat.types.document.RSReportHeaders headers, elmevio.fileformat.types.document.RSEntityParams entityParams, elmevio.fileformat.types.document.IdentGenSeed seed, elmevio.fileformat.types.@base.Length defHTabSize, elmevio.fileformat.types.query.RSQueryValueParams valueParams) {
      schema.runtime.err.SchemaException.ensure(pageSize != null);
      schema.runtime.err.SchemaException.ensure(margin != null);
      schema.runtime.err.SchemaException.ensure(content != null);
      schema.runtime.err.SchemaException.ensure(headers != null);
      schema.runtime.err.SchemaException.ensure(entityParams != null);
      schema.runtime.err.SchemaException.ensure(seed != null);
      schema.runtime.err.SchemaException.ensure(defHTabSize != null);
      schema.runtime.err.SchemaException.ensure(valueParams != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    /// <summary>
    /// Getters return the stored part directly; since create rejects nulls, a built instance has no
    /// null part.
    /// </summary>
    public virtual elmevio.fileformat.types.document.PageDim getPageSize() {
      return pageSize;
    }

    public virtual elmevio.fileformat.types.document.RSMargin getMargin() {
      return margin;
    }

    public virtual elmevio.fileformat.types.document.RSContent getContent() {
      return content;
    }

    public virtual elmevio.fileformat.types.document.RSReportHeaders getHeaders() {
      return headers;
    }

    public virtual elmevio.fileformat.types.document.RSEntityParams getEntityParams() {
      return entityParams;
    }

    public virtual elmevio.fileformat.types.document.IdentGenSeed getSeed() {
      return seed;
    }

    public virtual elmevio.fileformat.types.@base.Length getDefHTabSize() {
      return defHTabSize;
    }

    public virtual elmevio.fileformat.types.query.RSQueryValueParams getValueParams() {
      return valueParams;
    }

    /// <summary>
    /// Only the new part is checked, because the other seven come from this instance, which already
    /// passed create's checks. Example: s.setPageSize(p) returns a new ReportSchema holding p and
    /// s's other seven parts, while s keeps its old pageSize.
    /// </summary>
    public virtual elmevio.fileformat.types.document.ReportSchema setPageSize(elmevio.fileformat.types.document.PageDim pageSize) {
      schema.runtime.err.SchemaException.ensure(pageSize != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public virtual elmevio.fileformat.types.document.ReportSchema setMargin(elmevio.fileformat.types.document.RSMargin margin) {
      schema.runtime.err.SchemaException.ensure(margin != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public virtual elmevio.fileformat.types.document.ReportSchema setContent(elmevio.fileformat.types.document.RSContent content) {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public virtual elmevio.fileformat.types.document.ReportSchema setHeaders(elmevio.fileformat.types.document.RSReportHeaders headers) {
      schema.runtime.err.SchemaException.ensure(headers != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public virtual elmevio.fileformat.types.document.ReportSchema setEntityParams(elmevio.fileformat.types.document.RSEntityParams entityParams) {
      schema.runtime.err.SchemaException.ensure(entityParams != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public virtual elmevio.fileformat.types.document.ReportSchema setSeed(elmevio.fileformat.types.document.IdentGenSeed seed) {
      schema.runtime.err.SchemaException.ensure(seed != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public virtual elmevio.fileformat.types.document.ReportSchema setDefHTabSize(elmevio.fileformat.types.@base.Length defHTabSize) {
      schema.runtime.err.SchemaException.ensure(defHTabSize != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public virtual elmevio.fileformat.types.document.ReportSchema setValueParams(elmevio.fileformat.types.query.RSQueryValueParams valueParams) {
      schema.runtime.err.SchemaException.ensure(valueParams != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public override bool Equals(object obj) {
      return obj is ReportSchema && eq((ReportSchema) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true; otherwise each part is
    /// compared.
    /// </summary>
    public virtual bool eq(ReportSchema obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Parts are compared in declaration order, and && stops at the first mismatch, so a
      // differing pageSize ends the comparison before margin is looked at.
      return eqPageSize(this, obj) && eqMargin(this, obj) && eqContent(this, obj) && eqHeaders(this, obj) && eqEntityParams(this, obj) && eqSeed(this, obj) && eqDefHTabSize(this, obj) && eqValueParams(this, obj);
    }

    /// <summary>
    /// Each eqX helper treats two null parts as equal and a single null as unequal, then defers to
    /// the part's own eq. create never leaves a part null, so for built instances both sides reach
    /// eq.
    /// </summary>
    private static bool eqPageSize(elmevio.fileformat.types.document.ReportSchema o1, elmevio.fileformat.types.document.ReportSchema o2) {
      elmevio.fileformat.types.document.PageDim pageSize1 = o1.getPageSize();
      elmevio.fileformat.types.document.PageDim pageSize2 = o2.getPageSize();
      if (pageSize1 == null) {
        return pageSize2 == null;
      }
      return pageSize2 != null && pageSize1.eq(pageSize2);
    }

    private static bool eqMargin(elmevio.fileformat.types.document.ReportSchema o1, elmevio.fileformat.types.document.ReportSchema o2) {
      elmevio.fileformat.types.document.RSMargin margin1 = o1.getMargin();
      elmevio.fileformat.types.document.RSMargin margin2 = o2.getMargin();
      if (margin1 == null) {
        return margin2 == null;
      }
      return margin2 != null && margin1.eq(margin2);
    }

    private static bool eqContent(elmevio.fileformat.types.document.ReportSchema o1, elmevio.fileformat.types.document.ReportSchema o2) {
      elmevio.fileformat.types.document.RSContent content1 = o1.getContent();
      elmevio.fileformat.types.document.RSContent content2 = o2.getContent();
      if (content1 == null) {
        return content2 == null;
      }
      return content2 != null && content1.eq(content2);
    }

    private static bool eqHeaders(elmevio.fileformat.types.document.ReportSchema o1, elmevio.fileformat.types.document.ReportSchema o2) {
      elmevio.fileformat.types.document.RSReportHeaders headers1 = o1.getHeaders();
      elmevio.fileformat.types.document.RSReportHeaders headers2 = o2.getHeaders();
      if (headers1 == null) {
        return headers2 == null;
      }
      return headers2 != null && headers1.eq(headers2);
    }

    private static bool eqEntityParams(elmevio.fileformat.types.document.ReportSchema o1, elmevio.fileformat.types.document.ReportSchema o2) {
      elmevio.fileformat.types.document.RSEntityParams entityParams1 = o1.getEntityParams();
      elmevio.fileformat.types.document.RSEntityParams entityParams2 = o2.getEntityParams();
      if (entityParams1 == null) {
        return entityParams2 == null;
      }
      return entityParams2 != null && entityParams1.eq(entityParams2);
    }

    private static bool eqSeed(elmevio.fileformat.types.document.ReportSchema o1, elmevio.fileformat.types.document.ReportSchema o2) {
      elmevio.fileformat.types.document.IdentGenSeed seed1 = o1.getSeed();
      elmevio.fileformat.types.document.IdentGenSeed seed2 = o2.getSeed();
      if (seed1 == null) {
        return seed2 == null;
      }
      return seed2 != null && seed1.eq(seed2);
    }

    private static bool eqDefHTabSize(elmevio.fileformat.types.document.ReportSchema o1, elmevio.fileformat.types.document.ReportSchema o2) {
      elmevio.fileformat.types.@base.Length defHTabSize1 = o1.getDefHTabSize();
      elmevio.fileformat.types.@base.Length defHTabSize2 = o2.getDefHTabSize();
      if (defHTabSize1 == null) {
        return defHTabSize2 == null;
      }
      return defHTabSize2 != null && defHTabSize1.eq(defHTabSize2);
    }

    private static bool eqValueParams(elmevio.fileformat.types.document.ReportSchema o1, elmevio.fileformat.types.document.ReportSchema o2) {
      elmevio.fileformat.types.query.RSQueryValueParams valueParams1 = o1.getValueParams();
      elmevio.fileformat.types.query.RSQueryValueParams valueParams2 = o2.getValueParams();
      if (valueParams1 == null) {
        return valueParams2 == null;
      }
      return valueParams2 != null && valueParams1.eq(valueParams2);
    }

    /// <summary>
    /// Output has the shape "{pageSize=&lt;p&gt;, margin=&lt;m&gt;, content=&lt;c&gt;,
    /// headers=&lt;h&gt;, entityParams=&lt;e&gt;, seed=&lt;s&gt;, defHTabSize=&lt;d&gt;,
    /// valueParams=&lt;v&gt;}", with each part printed by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("pageSize=");
      buffer.append((object) getPageSize());
      buffer.append(", ");
      buffer.append("margin=");
      buffer.append((object) getMargin());
      buffer.append(", ");
      buffer.append("content=");
      buffer.append((object) getContent());
      buffer.append(", ");
      buffer.append("headers=");
      buffer.append((object) getHeaders());
      buffer.append(", ");
      buffer.append("entityParams=");
      buffer.append((object) getEntityParams());
      buffer.append(", ");
      buffer.append("seed=");
      buffer.append((object) getSeed());
      buffer.append(", ");
      buffer.append("defHTabSize=");
      buffer.append((object) getDefHTabSize());
      buffer.append(", ");
      buffer.append("valueParams=");
      buffer.append((object) getValueParams());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Parts are dereferenced without null checks, which relies on create having rejected
        // nulls.
        int h = TYPE_HASH;
        // Each part's hash gets its own offset before the XOR, so equal hashes in two parts do not
        // cancel. If pageSize and margin both hashed to x, plain XOR would give x ^ x = 0. With
        // offsets it gives (x + c1) ^ (x + c2), which generally is not 0.
        h ^= pageSize.GetHashCode() + -639955840;
        h ^= margin.GetHashCode() + 1889193726;
        h ^= content.GetHashCode() + -1452141271;
        h ^= headers.GetHashCode() + -1608363978;
        h ^= entityParams.GetHashCode() + -2096881511;
        h ^= seed.GetHashCode() + -605672511;
        h ^= defHTabSize.GetHashCode() + -1115607165;
        h ^= valueParams.GetHashCode() + -2031687929;
        // A computed 0 is swapped for TYPE_HASH, so the cached 0 still means "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Marks this value as a struct, whose fields are read through FieldTraverser.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ReportSchema.FieldTraverser(this);
    }

    /// <summary>
    /// To build an instance, get a Constr, drive it through asUntyped, and call dispose once done
    /// has run.
    /// </summary>
    public static ReportSchema.Constr constructor() {
      return new ReportSchema.Constr();
    }

    /// <summary>
    /// Holds the state of a field-by-field build. For the field being built, the matching
    /// ConstrOrNull slot holds a live sub-constructor. Once the field is finished, that slot is
    /// cleared and the finished value sits in the matching Val slot.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the field the next nextFieldConstr call will open; after all eight have been
      /// opened it equals 8.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done; dispose refuses to build before then.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// At most one of these sub-constructor slots is non-null at a time, namely the field at
      /// index next - 1 that has not yet been disposed.
      /// </summary>
      private elmevio.fileformat.types.document.PageDim.Constr pageSizeConstrOrNull;

      private elmevio.fileformat.types.document.RSMargin.Constr marginConstrOrNull;

      private elmevio.fileformat.types.document.RSContent.Constr contentConstrOrNull;

      private elmevio.fileformat.types.document.RSReportHeaders.Constr headersConstrOrNull;

      private elmevio.fileformat.types.document.RSEntityParams.Constr entityParamsConstrOrNull;

      private elmevio.fileformat.types.document.IdentGenSeed.Constr seedConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr defHTabSizeConstrOrNull;

      private elmevio.fileformat.types.query.RSQueryValueParams.Constr valueParamsConstrOrNull;

      /// <summary>
      /// Finished values, filled in index order by disposePrevious and handed to create by dispose.
      /// </summary>
      private elmevio.fileformat.types.document.PageDim pageSizeVal;

      private elmevio.fileformat.types.document.RSMargin marginVal;

      private elmevio.fileformat.types.document.RSContent contentVal;

      private elmevio.fileformat.types.document.RSReportHeaders headersVal;

      private elmevio.fileformat.types.document.RSEntityParams entityParamsVal;

      private elmevio.fileformat.types.document.IdentGenSeed seedVal;

      private elmevio.fileformat.types.@base.Length defHTabSizeVal;

      private elmevio.fileformat.types.query.RSQueryValueParams valueParamsVal;

      public Constr() {
        next = 0;
        isDone = false;
        pageSizeConstrOrNull = null;
        marginConstrOrNull = null;
        contentConstrOrNull = null;
        headersConstrOrNull = null;
        entityParamsConstrOrNull = null;
        seedConstrOrNull = null;
        defHTabSizeConstrOrNull = null;
        valueParamsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ReportSchema.Constr.FieldConstr(this);
      }

      /// <summary>
      /// create checks all eight collected values for null again before building.
      /// </summary>
      public virtual ReportSchema dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ReportSchema.create(pageSizeVal, marginVal, contentVal, headersVal, entityParamsVal, seedVal, defHTabSizeVal, valueParamsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.ReportSchema.Constr owner;

        /// <summary>
        /// Turns the sub-constructor of the most recently opened field (index next - 1) into its
        /// value and clears that slot; -1 means no field has been opened yet. Example: after fields
        /// 0 and 1 are opened, next is 2, so case 1 disposes the RSMargin sub-constructor into
        /// marginVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.pageSizeConstrOrNull);
              owner.pageSizeVal = owner.pageSizeConstrOrNull.dispose();
              owner.pageSizeConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.marginConstrOrNull);
              owner.marginVal = owner.marginConstrOrNull.dispose();
              owner.marginConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.contentConstrOrNull);
              owner.contentVal = owner.contentConstrOrNull.dispose();
              owner.contentConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.headersConstrOrNull);
              owner.headersVal = owner.headersConstrOrNull.dispose();
              owner.headersConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.entityParamsConstrOrNull);
              owner.entityParamsVal = owner.entityParamsConstrOrNull.dispose();
              owner.entityParamsConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.seedConstrOrNull);
              owner.seedVal = owner.seedConstrOrNull.dispose();
              owner.seedConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.defHTabSizeConstrOrNull);
              owner.defHTabSizeVal = owner.defHTabSizeConstrOrNull.dispose();
              owner.defHTabSizeConstrOrNull = null;
              break;
            case 7 :
              schema.runtime.err.SchemaException.errN(owner.valueParamsConstrOrNull);
              owner.valueParamsVal = owner.valueParamsConstrOrNull.dispose();
              owner.valueParamsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The previous field is finished before the next one opens, which keeps at most one
        /// sub-constructor live. Trace: the first call disposes nothing (next - 1 is -1), sets next
        /// to 1 and returns the PageDim sub-constructor. The eighth call disposes field 6 and opens
        /// field 7 for RSQueryValueParams.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          // next advances before the switch, so a ninth call still disposes field 7, then reaches
          // the default case with field 8 and throws.
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.pageSizeConstrOrNull = elmevio.fileformat.types.document.PageDim.constructor();
              result = owner.pageSizeConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.marginConstrOrNull = elmevio.fileformat.types.document.RSMargin.constructor();
              result = owner.marginConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.contentConstrOrNull = elmevio.fileformat.types.document.RSContent.constructor();
              result = owner.contentConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.headersConstrOrNull = elmevio.fileformat.types.document.RSReportHeaders.constructor();
              result = owner.headersConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.entityParamsConstrOrNull = elmevio.fileformat.types.document.RSEntityParams.constructor();
              result = owner.entityParamsConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.seedConstrOrNull = elmevio.fileformat.types.document.IdentGenSeed.constructor();
              result = owner.seedConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.defHTabSizeConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.defHTabSizeConstrOrNull.asUntyped();
              break;
            case 7 :
              owner.valueParamsConstrOrNull = elmevio.fileformat.types.query.RSQueryValueParams.constructor();
              result = owner.valueParamsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field is required, so skipping is rejected: this method disposes the previous
        /// field and advances next, then throws. skipNextDefField throws outright.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // All eight fields must have been opened (next == 8) before field 7, the last one still
          // pending, is disposed here.
          schema.runtime.err.SchemaException.ensure(owner.next == 8);
          disposePrevious();
          // dispose checks this flag, so building is possible only after this point, and done
          // cannot run a second time.
          owner.isDone = true;
        }

        public FieldConstr(ReportSchema.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Reads parts by the same indexes 0 to 7 that FieldConstr.nextFieldConstr uses; any other
    /// index throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.ReportSchema obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getPageSize();
            break;
          case 1 :
            result = obj.getMargin();
            break;
          case 2 :
            result = obj.getContent();
            break;
          case 3 :
            result = obj.getHeaders();
            break;
          case 4 :
            result = obj.getEntityParams();
            break;
          case 5 :
            result = obj.getSeed();
            break;
          case 6 :
            result = obj.getDefHTabSize();
            break;
          case 7 :
            result = obj.getValueParams();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is treated as holding a default, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ReportSchema obj) {
        this.obj = obj;
      }
    }
  }
}
