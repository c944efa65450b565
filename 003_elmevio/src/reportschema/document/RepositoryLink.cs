using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RepositoryLink : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1210116476;

    private int hash;

    private readonly elmevio.reportschema.document.ReposedReportPath destRep;

    private readonly elmevio.reportschema.document.RSLinkParams @params;

    private RepositoryLink(elmevio.reportschema.document.ReposedReportPath destRep, elmevio.reportschema.document.RSLinkParams @params) {
      hash = 0;
      this.destRep = destRep;
      this.@params = @params;
    }

    public static elmevio.reportschema.document.RepositoryLink create(elmevio.reportschema.document.ReposedReportPath destRep, elmevio.reportschema.document.RSLinkParams @params) {
      schema.runtime.err.SchemaException.ensure(destRep != null);
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new RepositoryLink(destRep, @params);
    }

    public virtual elmevio.reportschema.document.ReposedReportPath getDestRep() {
      return destRep;
    }

    public virtual elmevio.reportschema.document.RSLinkParams getParams() {
      return @params;
    }

    public virtual elmevio.reportschema.document.RepositoryLink setDestRep(elmevio.reportschema.document.ReposedReportPath destRep) {
      schema.runtime.err.SchemaException.ensure(destRep != null);
      return new RepositoryLink(destRep, @params);
    }

    public virtual elmevio.reportschema.document.RepositoryLink setParams(elmevio.reportschema.document.RSLinkParams @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new RepositoryLink(destRep, @params);
    }

    public override bool Equals(object obj) {
      return obj is RepositoryLink && eq((RepositoryLink) obj);
    }

    public virtual bool eq(RepositoryLink obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqDestRep(this, obj) && eqParams(this, obj);
    }

    private static bool eqDestRep(elmevio.reportschema.document.RepositoryLink o1, elmevio.reportschema.document.RepositoryLink o2) {
      elmevio.reportschema.document.ReposedReportPath destRep1 = o1.getDestRep();
      elmevio.reportschema.document.ReposedReportPath destRep2 = o2.getDestRep();
      if (destRep1 == null) {
        return destRep2 == null;
      }
      return destRep2 != null && destRep1.eq(destRep2);
    }

    private static bool eqParams(elmevio.reportschema.document.RepositoryLink o1, elmevio.reportschema.document.RepositoryLink o2) {
      elmevio.reportschema.document.RSLinkParams params1 = o1.getParams();
      elmevio.reportschema.document.RSLinkParams params2 = o2.getParams();
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("destRep=");
      buffer.append((object) getDestRep());
      buffer.append(", ");
      buffer.append("params=");
      buffer.append((object) getParams());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= destRep.GetHashCode() + -846330037;
        h ^= @params.GetHashCode() + 1975075542;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
