/*
 * Describes an immutable set of paragraph setting changes. It has a required horizontal-tab change
 * plus five optional values for alignment, border, margin, line spacing and indent, where null
 * marks an absent value. create and setHTabSettingsModify reject a null tab change, while the
 * other set-methods accept null and so can also clear a value. Each set-method returns a new
 * instance with one field replaced. Equality, ToString and hashing treat null as an ordinary
 * value, and the hash is computed once and cached.
 */
using schema.runtime;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types {
  public class ParSettingsModify : ImmObject {

    /// <summary>
    /// Cached hash code; 0 means not yet computed, so the first GetHashCode call fills it.
    /// </summary>
    private int hash;

    private readonly HTabSettingsModify hTabSettingsModify;
    private readonly elmevio.reportschema.document.RSTextAlign alignment;
    private readonly BorderModify border;
    private readonly MarginModify margin;
    private readonly elmevio.reportschema.document.RSLineSpacing lineSpacing;
    private readonly elmevio.reportschema.document.RSTextIndent indent;

    private ParSettingsModify(HTabSettingsModify hTabSettingsModify, elmevio.reportschema.document.RSTextAlign alignment, BorderModify border, MarginModify margin, elmevio.reportschema.document.RSLineSpacing lineSpacing, elmevio.reportschema.document.RSTextIndent indent) {
      hash=0;
      this.hTabSettingsModify=hTabSettingsModify;
      this.alignment=alignment;
      this.border=border;
      this.margin=margin;
      this.lineSpacing=lineSpacing;
      this.indent=indent;
    }

    private const int TYPE_HASH=-100218466;

    /// <summary>
    /// Only the tab change is checked; the five OrNull arguments pass through unchanged, so any mix
    /// of them may be null.
    /// </summary>
    public static ParSettingsModify create(HTabSettingsModify hTabSettingsModify, elmevio.reportschema.document.RSTextAlign alignmentOrNull, BorderModify borderOrNull, MarginModify marginOrNull, elmevio.reportschema.document.RSLineSpacing lineSpacingOrNull, elmevio.reportschema.document.RSTextIndent indentOrNull){
      schema.runtime.err.SchemaException.ensure(hTabSettingsModify!=null);
      return new ParSettingsModify(hTabSettingsModify,alignmentOrNull,borderOrNull,marginOrNull,lineSpacingOrNull,indentOrNull);
    }

    public virtual HTabSettingsModify getHTabSettingsModify(){
      return this.hTabSettingsModify;
    }

    /// <summary>
    /// May return null when no alignment was given; the other tryGet methods behave the same way
    /// for their fields.
    /// </summary>
    public virtual elmevio.reportschema.document.RSTextAlign tryGetAlignment(){
      return this.alignment;
    }

    public virtual BorderModify tryGetBorder(){
      return this.border;
    }

    public virtual MarginModify tryGetMargin(){
      return this.margin;
    }

    public virtual elmevio.reportschema.document.RSLineSpacing tryGetLineSpacing(){
      return this.lineSpacing;
    }

    public virtual elmevio.reportschema.document.RSTextIndent tryGetIndent(){
      return this.indent;
    }

    public virtual ParSettingsModify setHTabSettingsModify(HTabSettingsModify hTabSettingsModify){
      schema.runtime.err.SchemaException.ensure(hTabSettingsModify!=null);
      return new ParSettingsModify(hTabSettingsModify,this.alignment,this.border,this.margin,this.lineSpacing,this.indent);
    }

    /// <summary>
    /// No null check here: passing null yields a copy with alignment absent, as with the other
    /// OrNull set-methods below.
    /// </summary>
    public virtual ParSettingsModify setAlignment(elmevio.reportschema.document.RSTextAlign alignmentOrNull){
      return new ParSettingsModify(this.hTabSettingsModify,alignmentOrNull,this.border,this.margin,this.lineSpacing,this.indent);
    }

    public virtual ParSettingsModify setBorder(BorderModify borderOrNull){
      return new ParSettingsModify(this.hTabSettingsModify,this.alignment,borderOrNull,this.margin,this.lineSpacing,this.indent);
    }

    public virtual ParSettingsModify setMargin(MarginModify marginOrNull){
      return new ParSettingsModify(this.hTabSettingsModify,this.alignment,this.border,marginOrNull,this.lineSpacing,this.indent);
    }

    public virtual ParSettingsModify setLineSpacing(elmevio.reportschema.document.RSLineSpacing lineSpacingOrNull){
      return new ParSettingsModify(this.hTabSettingsModify,this.alignment,this.border,this.margin,lineSpacingOrNull,this.indent);
    }

    public virtual ParSettingsModify setIndent(elmevio.reportschema.document.RSTextIndent indentOrNull){
      return new ParSettingsModify(this.hTabSettingsModify,this.alignment,this.border,this.margin,this.lineSpacing,indentOrNull);
    }

    public override bool Equals(object obj) {
      return obj is ParSettingsModify && eq((ParSettingsModify)obj);
    }

    public virtual bool eq(ParSettingsModify obj){
      if(obj==null)return false;
      // The reference shortcut skips the six field comparisons when an object is compared with
      // itself.
      if(this==obj)return true;
      // && stops at the first differing field, so later eq calls run only while the earlier fields
      // match.
      return eqHTabSettingsModify(this,obj) && eqAlignment(this,obj) && eqBorder(this,obj) && eqMargin(this,obj) && eqLineSpacing(this,obj) && eqIndent(this,obj);
    }

    private static bool eqHTabSettingsModify(ParSettingsModify o1, ParSettingsModify o2){
      HTabSettingsModify f1=o1.getHTabSettingsModify();
      HTabSettingsModify f2=o2.getHTabSettingsModify();
      return f1==null ? f2==null : f2!=null && f1.eq(f2);
    }

    private static bool eqAlignment(ParSettingsModify o1, ParSettingsModify o2){
      elmevio.reportschema.document.RSTextAlign f1=o1.tryGetAlignment();
      elmevio.reportschema.document.RSTextAlign f2=o2.tryGetAlignment();
      // Both null counts as equal, exactly one null as unequal, and otherwise RSTextAlign.eq
      // decides. For example, null against a set alignment gives false without calling eq.
      return f1==null ? f2==null : f2!=null && f1.eq(f2);
    }

    private static bool eqBorder(ParSettingsModify o1, ParSettingsModify o2){
      BorderModify f1=o1.tryGetBorder();
      BorderModify f2=o2.tryGetBorder();
      return f1==null ? f2==null : f2!=null && f1.eq(f2);
    }

    private static bool eqMargin(ParSettingsModify o1, ParSettingsModify o2){
      MarginModify f1=o1.tryGetMargin();
      MarginModify f2=o2.tryGetMargin();
      return f1==null ? f2==null : f2!=null && f1.eq(f2);
    }

    private static bool eqLineSpacing(ParSettingsModify o1, ParSettingsModify o2){
      elmevio.reportschema.document.RSLineSpacing f1=o1.tryGetLineSpacing();
      elmevio.reportschema.document.RSLineSpacing f2=o2.tryGetLineSpacing();
      return f1==null ? f2==null : f2!=null && f1.eq(f2);
    }

    private static bool eqIndent(ParSettingsModify o1, ParSettingsModify o2){
      elmevio.reportschema.document.RSTextIndent f1=o1.tryGetIndent();
      elmevio.reportschema.document.RSTextIndent f2=o2.tryGetIndent();
      return f1==null ? f2==null : f2!=null && f1.eq(f2);
    }

    /// <summary>
    /// Lists all six fields in declaration order inside braces, absent fields included, using each
    /// value's own ToString through StringBuffer.append(object).
    /// </summary>
    public override string ToString(){
      java.lang.StringBuffer sb=new java.lang.StringBuffer();
      sb.append("{");
      sb.append("hTabSettingsModify=");
      sb.append((object)getHTabSettingsModify());
      sb.append(", ");
      sb.append("alignment=");
      sb.append((object)tryGetAlignment());
      sb.append(", ");
      sb.append("border=");
      sb.append((object)tryGetBorder());
      sb.append(", ");
      sb.append("margin=");
      sb.append((object)tryGetMargin());
      sb.append(", ");
      sb.append("lineSpacing=");
      sb.append((object)tryGetLineSpacing());
      sb.append(", ");
      sb.append("indent=");
      sb.append((object)tryGetIndent());
      sb.append("}");
      return sb.ToString();
    }

    public override int GetHashCode() {
      if(this.hash==0){
        int h=TYPE_HASH;
        // No null guard here because create and setHTabSettingsModify never let this field be
        // null.
        h ^= getHTabSettingsModify().GetHashCode()+-334083206;
        // A null field contributes its constant alone, and a present one adds the constant to its
        // hash. For example, a present alignment with hash 5 XORs in 5 + -1763371373, while an
        // absent one XORs in just -1763371373.
        h ^= alignment!=null ? alignment.GetHashCode()+-1763371373 : -1763371373;
        h ^= border!=null ? border.GetHashCode()+1587199356 : 1587199356;
        h ^= margin!=null ? margin.GetHashCode()+1889193726 : 1889193726;
        h ^= lineSpacing!=null ? lineSpacing.GetHashCode()+-2128758177 : -2128758177;
        h ^= indent!=null ? indent.GetHashCode()+1786264060 : 1786264060;
        // 0 is reserved as the empty-cache marker, so a computed 0 is stored as TYPE_HASH instead,
        // keeping the cache effective.
        this.hash=h==0 ? TYPE_HASH : h;
      }
      return this.hash;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    public virtual object MemberwiseClone() {
      // Calls ObjectImpl.clone first, then returns object.MemberwiseClone's shallow copy, which
      // shares the field objects and carries the cached hash over.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
