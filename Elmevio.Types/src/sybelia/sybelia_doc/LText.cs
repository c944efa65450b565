/*
 * Defines LText, an immutable pairing of a required RSFont and a required WeightText. It is built
 * through create, and setFont and setText each return a new instance with one part replaced.
 * Equality compares both parts through their own eq methods, and GetHashCode computes a hash once
 * and caches it.
 */
namespace elmevio.sybelia.sybelia_doc {
public class LText: schema.runtime.datatypes.ImmObject {
    
    private const int TYPE_HASH = 72790937;
    private int hash;
    
    private readonly elmevio.reportschema.document.RSFont font;
    
    private readonly elmevio.sybelia.sybelia_doc.WeightText text;
    
    private LText(elmevio.reportschema.document.RSFont font, 
                  elmevio.sybelia.sybelia_doc.WeightText text) {
        this.hash = 0;
        this.font = font;
        this.text = text;
    }
    
    /// <summary>
    /// Both arguments must be non-null. setFont and setText repeat the same checks, so every LText
    /// holds a font and a text.
    /// </summary>
    public static elmevio.sybelia.sybelia_doc.LText create(
      elmevio.reportschema.document.RSFont font,
      elmevio.sybelia.sybelia_doc.WeightText text) {
        schema.runtime.err.SchemaException.ensure(font != null);
        schema.runtime.err.SchemaException.ensure(text != null);
        elmevio.sybelia.sybelia_doc.LText rez = 
          new elmevio.sybelia.sybelia_doc.LText(font, text);
        return rez;
    }
    
    public virtual elmevio.reportschema.document.RSFont getFont() {
        return this.font;
    }
    
    public virtual elmevio.sybelia.sybelia_doc.WeightText getText() {
        return this.text;
    }
    
    public virtual elmevio.sybelia.sybelia_doc.LText setFont(
      elmevio.reportschema.document.RSFont font) {
        schema.runtime.err.SchemaException.ensure(font != null);
        return new elmevio.sybelia.sybelia_doc.LText(font, this.text);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.LText setText(
      elmevio.sybelia.sybelia_doc.WeightText text) {
        schema.runtime.err.SchemaException.ensure(text != null);
        return new elmevio.sybelia.sybelia_doc.LText(this.font, text);
    }
    
    public override bool Equals(object obj) {
        return obj is elmevio.sybelia.sybelia_doc.LText && this.eq(
                                                        ((elmevio.sybelia.sybelia_doc.LText)
                                                           obj));
    }
    
    public virtual bool eq(elmevio.sybelia.sybelia_doc.LText obj) {
        if (obj == null) { return false;
                         }
        if (((object)this) == (object)obj) { return true;
                                           }
        // Compares the fonts first and checks the texts only when the fonts match.
        return eqFont(this, obj) && eqText(this, obj);
    }
    
    private static bool eqFont(elmevio.sybelia.sybelia_doc.LText o1, 
                               elmevio.sybelia.sybelia_doc.LText o2) {
        elmevio.reportschema.document.RSFont font1 = o1.getFont();
        elmevio.reportschema.document.RSFont font2 = o2.getFont();
        if (font1 == null) { return font2 == null; }
        else { return font2 != null && font1.eq(font2); }
    }
    
    private static bool eqText(elmevio.sybelia.sybelia_doc.LText o1, 
                               elmevio.sybelia.sybelia_doc.LText o2) {
        elmevio.sybelia.sybelia_doc.WeightText text1 = o1.getText();
        elmevio.sybelia.sybelia_doc.WeightText text2 = o2.getText();
        if (text1 == null) { return text2 == null; }
        else { return text2 != null && text1.eq(text2); }
    }
    
    public override string ToString() {
        java.lang.StringBuffer b = new java.lang.StringBuffer();
        b.append("{");
        b.append("font=");
        b.append(this.getFont());
        b.append(", ");
        b.append("text=");
        b.append(this.getText());
        b.append("}");
        return b.ToString();
    }
    
    /// <summary>
    /// Computes the hash lazily on the first call and caches it in hash, where 0 means not yet
    /// computed. The type constant is combined by XOR with each field's hash after a fixed offset
    /// is added to that hash.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int h = elmevio.sybelia.sybelia_doc.LText.TYPE_HASH;
            h ^= this.font.GetHashCode() + (int)(-606049889);
            h ^= this.text.GetHashCode() + (int)(-605642115);
            // A computed value of 0 would look uncomputed and cause a recomputation on every call,
            // so it is replaced by TYPE_HASH. If the two XOR steps happen to cancel to 0, the
            // cached hash becomes 72790937.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return this.hash;
    }
}
}
