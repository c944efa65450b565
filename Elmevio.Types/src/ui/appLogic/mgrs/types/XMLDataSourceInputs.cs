/*
 * Pairs two StringInput values, xml and xsd, as an immutable record. create and both setters
 * reject null, so both fields are always set. Each setter returns a new record with one field
 * replaced. Equality compares the inputs pairwise with StringInput.eq. The hash mixes both inputs'
 * hashes and is kept once computed.
 */
using System;
namespace elmevio.ui.appLogic.mgrs.types {
public class XMLDataSourceInputs : schema.runtime.datatypes.ImmObject {
    private const int TYPE_HASH = -1150151483;
    // Cached hash code
    private int hash = (0);
    /// <summary>
    /// Never null, because create and setXml check it.
    /// </summary>
    private readonly elmevio.ui.appLogic.dialog.types.StringInput xml;
    private readonly elmevio.ui.appLogic.dialog.types.StringInput xsd;
    private XMLDataSourceInputs(elmevio.ui.appLogic.dialog.types.StringInput xml, elmevio.ui.appLogic.dialog.types.StringInput xsd) {
        this.xml = xml;
        this.xsd = xsd;
    }
    /// <summary>
    /// Both arguments are required. Passing null for either fails the ensure before any object is
    /// built.
    /// </summary>
    public static elmevio.ui.appLogic.mgrs.types.XMLDataSourceInputs create(elmevio.ui.appLogic.dialog.types.StringInput xml, elmevio.ui.appLogic.dialog.types.StringInput xsd) {
        schema.runtime.err.SchemaException.ensure(xml != null);
        schema.runtime.err.SchemaException.ensure(xsd != null);
        return new elmevio.ui.appLogic.mgrs.types.XMLDataSourceInputs(xml, xsd);
    }
    public virtual elmevio.ui.appLogic.dialog.types.StringInput getXml() {
        return xml;
    }
    public virtual elmevio.ui.appLogic.dialog.types.StringInput getXsd() {
        return xsd;
    }
    public virtual elmevio.ui.appLogic.mgrs.types.XMLDataSourceInputs setXml(elmevio.ui.appLogic.dialog.types.StringInput xml) {
        schema.runtime.err.SchemaException.ensure(xml != null);
        // Returns a new record that keeps the current xsd, and the receiver is unchanged.
        return new XMLDataSourceInputs(xml, xsd);
    }
    public virtual elmevio.ui.appLogic.mgrs.types.XMLDataSourceInputs setXsd(elmevio.ui.appLogic.dialog.types.StringInput xsd) {
        schema.runtime.err.SchemaException.ensure(xsd != null);
        return new XMLDataSourceInputs(xml, xsd);
    }
    public override bool Equals(Object obj) {
        return obj is XMLDataSourceInputs && eq((elmevio.ui.appLogic.mgrs.types.XMLDataSourceInputs)obj);
    }
    public virtual bool eq(XMLDataSourceInputs obj) {
        if (obj == null) {
            return false;
        }
        if ((Object)this == obj) {
            return true;
        }
        if (eqXml(this, obj) && eqXsd(this, obj)) {
            return true;
        }
        return false;
    }
    private static bool eqXml(XMLDataSourceInputs o1, XMLDataSourceInputs o2) {
        elmevio.ui.appLogic.dialog.types.StringInput left = o1.getXml();
        elmevio.ui.appLogic.dialog.types.StringInput right = o2.getXml();
        // Both fields are non-null by construction, so for records built here this comes down to
        // left.eq(right).
        return (left == null ? right == null : right != null && left.eq(right));
    }
    private static bool eqXsd(XMLDataSourceInputs o1, XMLDataSourceInputs o2) {
        elmevio.ui.appLogic.dialog.types.StringInput left = o1.getXsd();
        elmevio.ui.appLogic.dialog.types.StringInput right = o2.getXsd();
        return (left == null ? right == null : right != null && left.eq(right));
    }
    public override System.String ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("xml=");
        // Each input prints with its own ToString, giving "{xml=<xml input>, xsd=<xsd input>}".
        sb.Append((System.Object)getXml());
        sb.Append(", ");
        sb.Append("xsd=");
        sb.Append((System.Object)getXsd());
        sb.Append("}");
        String result = sb.ToString();
        return result;
    }
    public override int GetHashCode() {
        // Zero in the cache means the hash is not computed yet. xml and xsd are hashed without a
        // null check, which holds because both are always set. Each field has its own offset, so
        // swapping xml and xsd does not simply give the same XOR.
        if (hash == 0) {
            int temp = TYPE_HASH;
            temp ^= (xml.GetHashCode() + 1227393223);
            temp ^= (xsd.GetHashCode() + 1227393401);
            // A zero result is replaced by TYPE_HASH to keep the cache marker meaningful.
            this.hash = temp != 0 ? temp : TYPE_HASH;
        }
        return this.hash;
    }
    /// <summary>
    /// Public shallow copy. The copy shares both StringInput objects and keeps any cached hash.
    /// </summary>
    public new virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
