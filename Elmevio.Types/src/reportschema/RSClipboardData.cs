/*
 * Holds an immutable record of three optional values: an RSClipboard owner, an HTML string and a
 * plain-text string, any of which may be null. Instances come from create or from the set methods,
 * and each set method builds a fresh object instead of changing this one. eq and its three helpers
 * compare the fields in turn. GetHashCode folds the same three fields into one value, which it
 * caches on first use.
 */
namespace elmevio.reportschema
{

public class RSClipboardData : schema.runtime.datatypes.ImmObject
{
  private const int TYPE_HASH = 1083645343;
  /// <summary>
  /// Cached hash code. 0 means it has not been computed yet, so GetHashCode fills it on the first
  /// call and later calls reuse it.
  /// </summary>
  private int hash;
  private readonly elmevio.reportschema.clipboard.RSClipboard own;
  private readonly string html;
  private readonly string txt;
  
  private RSClipboardData(elmevio.reportschema.clipboard.RSClipboard own, string html, string txt)
  {
    this.hash = 0;
    this.own = own;
    this.html = html;
    this.txt = txt;
  }
  
  /// <summary>
  /// No argument is checked here, so every field may be null.
  /// </summary>
  public static elmevio.reportschema.RSClipboardData create(elmevio.reportschema.clipboard.RSClipboard ownOrNull, string htmlOrNull, string txtOrNull)
  {
    elmevio.reportschema.RSClipboardData new_ = new RSClipboardData(ownOrNull, htmlOrNull, txtOrNull);
    return new_;
  }
  
  public virtual elmevio.reportschema.clipboard.RSClipboard tryGetOwn()
  {
    elmevio.reportschema.clipboard.RSClipboard result = this.own;
    return result;
  }
  
  public virtual string tryGetHtml()
  {
    string result = this.html;
    return result;
  }
  
  public virtual string tryGetTxt()
  {
    string result = this.txt;
    return result;
  }
  
  /// <summary>
  /// Returns a new instance with only own replaced and the other two fields shared. The new object
  /// starts with hash 0, so its hash is recomputed from its own fields.
  /// </summary>
  public virtual elmevio.reportschema.RSClipboardData setOwn(elmevio.reportschema.clipboard.RSClipboard ownOrNull)
  {
    elmevio.reportschema.RSClipboardData result = new RSClipboardData(ownOrNull, this.html, this.txt);
    return result;
  }
  
  public virtual elmevio.reportschema.RSClipboardData setHtml(string htmlOrNull)
  {
    elmevio.reportschema.RSClipboardData result = new RSClipboardData(this.own, htmlOrNull, this.txt);
    return result;
  }
  
  public virtual elmevio.reportschema.RSClipboardData setTxt(string txtOrNull)
  {
    elmevio.reportschema.RSClipboardData result = new RSClipboardData(this.own, this.html, txtOrNull);
    return result;
  }
  
  public override bool Equals(object obj)
  {
    bool result;
    // Any argument that is not an RSClipboardData, including null, is unequal. Otherwise the field
    // comparison is left to eq.
    if (!(obj is elmevio.reportschema.RSClipboardData) || !this.eq((elmevio.reportschema.RSClipboardData) obj)) {
      result = false;
    } else {
      result = true;
    }
    return result;
  }
  
  public virtual bool eq(elmevio.reportschema.RSClipboardData obj)
  {
    bool result;
    if (obj == null) {
      result = false;
    } else if ((object) this == (object) obj) {
      result = true;
    } else     {
      bool equal;
      // Stops at the first field that differs, checking own first, then html, then txt.
      if (!elmevio.reportschema.RSClipboardData.eqOwn(this, obj) || !elmevio.reportschema.RSClipboardData.eqHtml(this, obj) || !elmevio.reportschema.RSClipboardData.eqTxt(this, obj)) {
        equal = false;
      } else {
        equal = true;
      }
      result = equal;
    }
    return result;
  }
  
  private static bool eqOwn(elmevio.reportschema.RSClipboardData o1, elmevio.reportschema.RSClipboardData o2)
  {
    elmevio.reportschema.clipboard.RSClipboard f1 = o1.tryGetOwn();
    elmevio.reportschema.clipboard.RSClipboard f2 = o2.tryGetOwn();
    // Two null owners count as equal, and one null against a non-null owner is unequal. Otherwise
    // RSClipboard.eq decides.
    bool result = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    return result;
  }
  
  private static bool eqHtml(elmevio.reportschema.RSClipboardData o1, elmevio.reportschema.RSClipboardData o2)
  {
    string f1 = o1.tryGetHtml();
    string f2 = o2.tryGetHtml();
    // Strings are compared by content with the J# string equality, not by reference, under the
    // same null rules as eqOwn.
    bool result = f1 == null ? f2 == null : f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (object) f2);
    return result;
  }
  
  private static bool eqTxt(elmevio.reportschema.RSClipboardData o1, elmevio.reportschema.RSClipboardData o2)
  {
    string f1 = o1.tryGetTxt();
    string f2 = o2.tryGetTxt();
    bool result = f1 == null ? f2 == null : f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, (object) f2);
    return result;
  }
  
  public override string ToString()
  {
    // Builds text of the form {own=..., html=..., txt=...} in field order.
    java.lang.StringBuffer buf = new java.lang.StringBuffer();
    buf.append("{");
    buf.append("own=");
    buf.append((object) this.tryGetOwn());
    buf.append(", ");
    buf.append("html=");
    buf.append(this.tryGetHtml());
    buf.append(", ");
    buf.append("txt=");
    buf.append(this.tryGetTxt());
    buf.append("}");
    string result = buf.ToString();
    return result;
  }
  
  public override int GetHashCode()
  {
    if (this.hash == 0) {
      int tmp = TYPE_HASH;
      // Each field XORs its hash plus a per-field constant into the seed. A null field contributes
      // the constant alone, so whether a field is null still changes the result.
      tmp ^= this.own != null ? this.own.GetHashCode() + 1227384886 : 1227384886;
      tmp ^= this.html != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.html) + -605985541 : -605985541;
      tmp ^= this.txt != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.txt) + 1227389728 : 1227389728;
      // A computed 0 is replaced by TYPE_HASH, because 0 is the not-yet-cached marker and would
      // otherwise force a recomputation on every call.
      this.hash = tmp != 0 ? tmp : TYPE_HASH;
    }
    int result = this.hash;
    return result;
  }
  
  public new virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    // base.MemberwiseClone makes a shallow copy, so the clone shares own and both strings and
    // keeps any hash already cached.
    object result = base.MemberwiseClone();
    return result;
  }
}

}
