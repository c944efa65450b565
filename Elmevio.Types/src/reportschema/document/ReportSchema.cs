/*
 * Holds a report schema as one immutable record of eight parts: pageSize, margin, content,
 * headers, entityParams, seed, defHTabSize and valueParams. create checks that each part is
 * non-null. Each setter returns a new record with one part replaced and the other seven carried
 * over, so records made through them always have all eight fields set. Equality compares the parts
 * in field order and stops at the first mismatch. The hash is computed once from all eight parts
 * and cached. Unlike the other types in this namespace, it has no builder or traverser classes.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ReportSchema : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value of the hash, and the value stored instead when the combined hash comes out as
    /// 0.
    /// </summary>
    private const int TYPE_HASH = 751703061;

    /// <summary>
    /// Lazy cache for GetHashCode; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.PageDim pageSize;

    private readonly elmevio.reportschema.document.RSMargin margin;

    private readonly elmevio.reportschema.document.RSContent content;

    private readonly elmevio.reportschema.document.RSReportHeaders headers;

    private readonly elmevio.reportschema.document.RSEntityParams entityParams;

    private readonly elmevio.reportschema.document.IdentGenSeed seed;

    private readonly elmevio.reportschema.@base.Length defHTabSize;

    private readonly elmevio.odl.intf.types.query.RSQueryValueParams valueParams;

    /// <summary>
    /// Stores the parts without checks. Only create and the setters call it, and they have already
    /// rejected null for the argument they pass in; the setters take the remaining parts from this
    /// record.
    /// </summary>
    private ReportSchema(elmevio.reportschema.document.PageDim pageSize, elmevio.reportschema.document.RSMargin margin, elmevio.reportschema.document.RSContent content, elmevio.reportschema.document.RSReportHeaders headers, elmevio.reportschema.document.RSEntityParams entityParams, elmevio.reportschema.document.IdentGenSeed seed, elmevio.reportschema.@base.Length defHTabSize, elmevio.odl.intf.types.query.RSQueryValueParams valueParams) {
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
    /// Each ensure fails on a null part, so a record with a missing part cannot be created here.
    /// The argument order matches the private constructor and is repeated in every setter.
    /// </summary>
    public static elmevio.reportschema.document.ReportSchema create(elmevio.reportschema.document.PageDim pageSize, elmevio.reportschema.document.RSMargin margin, elmevio.reportschema.document.RSContent content, elmevio.reportschema.document.RSReportHeaders headers, elmevio.reportschema.document.RSEntityParams entityParams, elmevio.reportschema.document.IdentGenSeed seed, elmevio.reportschema.@base.Length defHTabSize, elmevio.odl.intf.types.query.RSQueryValueParams valueParams) {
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

    public virtual elmevio.reportschema.document.PageDim getPageSize() {
      return pageSize;
    }

    public virtual elmevio.reportschema.document.RSMargin getMargin() {
      return margin;
    }

    public virtual elmevio.reportschema.document.RSContent getContent() {
      return content;
    }

    public virtual elmevio.reportschema.document.RSReportHeaders getHeaders() {
      return headers;
    }

    public virtual elmevio.reportschema.document.RSEntityParams getEntityParams() {
      return entityParams;
    }

    public virtual elmevio.reportschema.document.IdentGenSeed getSeed() {
      return seed;
    }

    public virtual elmevio.reportschema.@base.Length getDefHTabSize() {
      return defHTabSize;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryValueParams getValueParams() {
      return valueParams;
    }

    /// <summary>
    /// Returns a new record instead of changing this one. The other seven parts are passed as the
    /// same references, so both records share them.
    /// </summary>
    public virtual elmevio.reportschema.document.ReportSchema setPageSize(elmevio.reportschema.document.PageDim pageSize) {
      schema.runtime.err.SchemaException.ensure(pageSize != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public virtual elmevio.reportschema.document.ReportSchema setMargin(elmevio.reportschema.document.RSMargin margin) {
      schema.runtime.err.SchemaException.ensure(margin != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public virtual elmevio.reportschema.document.ReportSchema setContent(elmevio.reportschema.document.RSContent content) {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public virtual elmevio.reportschema.document.ReportSchema setHeaders(elmevio.reportschema.document.RSReportHeaders headers) {
      schema.runtime.err.SchemaException.ensure(headers != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    /// <summary>
    /// Same pattern as the other setters: a null check on the one new part, then a fresh record
    /// with every other field passed through unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.ReportSchema setEntityParams(elmevio.reportschema.document.RSEntityParams entityParams) {
      schema.runtime.err.SchemaException.ensure(entityParams != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public virtual elmevio.reportschema.document.ReportSchema setSeed(elmevio.reportschema.document.IdentGenSeed seed) {
      schema.runtime.err.SchemaException.ensure(seed != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public virtual elmevio.reportschema.document.ReportSchema setDefHTabSize(elmevio.reportschema.@base.Length defHTabSize) {
      schema.runtime.err.SchemaException.ensure(defHTabSize != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    /// <summary>
    /// Last of the eight setters; each one checks only the part it replaces, because the other
    /// parts were checked when this record was made.
    /// </summary>
    public virtual elmevio.reportschema.document.ReportSchema setValueParams(elmevio.odl.intf.types.query.RSQueryValueParams valueParams) {
      schema.runtime.err.SchemaException.ensure(valueParams != null);
      return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams);
    }

    public override bool Equals(object obj) {
      return obj is ReportSchema && eq((ReportSchema) obj);
    }

    /// <summary>
    /// Reference equality short-circuits first. Then the parts are compared in field order with
    /// &amp;&amp;, so a mismatch in pageSize skips every later comparison. A null argument gives
    /// false.
    /// </summary>
    public virtual bool eq(ReportSchema obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPageSize(this, obj) && eqMargin(this, obj) && eqContent(this, obj) && eqHeaders(this, obj) && eqEntityParams(this, obj) && eqSeed(this, obj) && eqDefHTabSize(this, obj) && eqValueParams(this, obj);
    }

    /// <summary>
    /// Two null parts count as equal and null against non-null as different; otherwise the part's
    /// own eq decides. The other eq helpers below follow the same pattern, although records built
    /// through create and the setters never hold null here.
    /// </summary>
    private static bool eqPageSize(elmevio.reportschema.document.ReportSchema o1, elmevio.reportschema.document.ReportSchema o2) {
      elmevio.reportschema.document.PageDim pageSize1 = o1.getPageSize();
      elmevio.reportschema.document.PageDim pageSize2 = o2.getPageSize();
      if (pageSize1 == null) {
        return pageSize2 == null;
      }
      return pageSize2 != null && pageSize1.eq(pageSize2);
    }

    private static bool eqMargin(elmevio.reportschema.document.ReportSchema o1, elmevio.reportschema.document.ReportSchema o2) {
      elmevio.reportschema.document.RSMargin margin1 = o1.getMargin();
      elmevio.reportschema.document.RSMargin margin2 = o2.getMargin();
      if (margin1 == null) {
        return margin2 == null;
      }
      return margin2 != null && margin1.eq(margin2);
    }

    private static bool eqContent(elmevio.reportschema.document.ReportSchema o1, elmevio.reportschema.document.ReportSchema o2) {
      elmevio.reportschema.document.RSContent content1 = o1.getContent();
      elmevio.reportschema.document.RSContent content2 = o2.getContent();
      if (content1 == null) {
        return content2 == null;
      }
      return content2 != null && content1.eq(content2);
    }

    private static bool eqHeaders(elmevio.reportschema.document.ReportSchema o1, elmevio.reportschema.document.ReportSchema o2) {
      elmevio.reportschema.document.RSReportHeaders headers1 = o1.getHeaders();
      elmevio.reportschema.document.RSReportHeaders headers2 = o2.getHeaders();
      if (headers1 == null) {
        return headers2 == null;
      }
      return headers2 != null && headers1.eq(headers2);
    }

    private static bool eqEntityParams(elmevio.reportschema.document.ReportSchema o1, elmevio.reportschema.document.ReportSchema o2) {
      elmevio.reportschema.document.RSEntityParams entityParams1 = o1.getEntityParams();
      elmevio.reportschema.document.RSEntityParams entityParams2 = o2.getEntityParams();
      if (entityParams1 == null) {
        return entityParams2 == null;
      }
      return entityParams2 != null && entityParams1.eq(entityParams2);
    }

    private static bool eqSeed(elmevio.reportschema.document.ReportSchema o1, elmevio.reportschema.document.ReportSchema o2) {
      elmevio.reportschema.document.IdentGenSeed seed1 = o1.getSeed();
      elmevio.reportschema.document.IdentGenSeed seed2 = o2.getSeed();
      if (seed1 == null) {
        return seed2 == null;
      }
      return seed2 != null && seed1.eq(seed2);
    }

    /// <summary>
    /// Length is compared with its own eq, so two defHTabSize values with equal content match even
    /// when they are different objects.
    /// </summary>
    private static bool eqDefHTabSize(elmevio.reportschema.document.ReportSchema o1, elmevio.reportschema.document.ReportSchema o2) {
      elmevio.reportschema.@base.Length defHTabSize1 = o1.getDefHTabSize();
      elmevio.reportschema.@base.Length defHTabSize2 = o2.getDefHTabSize();
      if (defHTabSize1 == null) {
        return defHTabSize2 == null;
      }
      return defHTabSize2 != null && defHTabSize1.eq(defHTabSize2);
    }

    private static bool eqValueParams(elmevio.reportschema.document.ReportSchema o1, elmevio.reportschema.document.ReportSchema o2) {
      elmevio.odl.intf.types.query.RSQueryValueParams valueParams1 = o1.getValueParams();
      elmevio.odl.intf.types.query.RSQueryValueParams valueParams2 = o2.getValueParams();
      if (valueParams1 == null) {
        return valueParams2 == null;
      }
      return valueParams2 != null && valueParams1.eq(valueParams2);
    }

    /// <summary>
    /// Renders the parts in field order as "{pageSize=..., margin=..., ..., valueParams=...}", each
    /// part through its own string form.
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

    /// <summary>
    /// Each part's hash is shifted by its own constant before the XOR, so two parts with equal
    /// hashes do not simply cancel out as plain XOR would. All eight fields are dereferenced,
    /// relying on the non-null rule kept by create and the setters. A result of 0 is replaced by
    /// TYPE_HASH so the cache check stays valid.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= pageSize.GetHashCode() + -639955840;
        h ^= margin.GetHashCode() + 1889193726;
        h ^= content.GetHashCode() + -1452141271;
        h ^= headers.GetHashCode() + -1608363978;
        h ^= entityParams.GetHashCode() + -2096881511;
        h ^= seed.GetHashCode() + -605672511;
        h ^= defHTabSize.GetHashCode() + -1115607165;
        h ^= valueParams.GetHashCode() + -2031687929;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
