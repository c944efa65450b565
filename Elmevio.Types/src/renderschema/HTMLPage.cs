/*
 * Holds the parts of a page in one immutable value: a content string, a list of images and a list
 * of charts. All three must be non-null, both in create and in the matching setter, and each
 * setter returns a new page that shares the other two fields. Equality compares content by its
 * characters and the two lists through their eq, which hands off to the lists' backing arrays. The
 * hash code mixes all three fields, is computed on first request, and is cached in the hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HTMLPage : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// This seeds the hash mix. It also replaces a mixed result of zero.
    /// </summary>
    private const int TYPE_HASH = 446302426;

    /// <summary>
    /// Caches the hash code, with zero meaning not yet computed.
    /// </summary>
    private int hash;

    private readonly string content;

    private readonly elmevio.renderschema.HTMLImages images;

    private readonly elmevio.renderschema.HTMLCharts charts;

    private HTMLPage(string content, elmevio.renderschema.HTMLImages images, elmevio.renderschema.HTMLCharts charts) {
      hash = 0;
      this.content = content;
      this.images = images;
      this.charts = charts;
    }

    /// <summary>
    /// Every field is required. An empty page should pass HTMLImages.EMPTY and HTMLCharts.EMPTY
    /// rather than null, while an empty content string is accepted.
    /// </summary>
    public static elmevio.renderschema.HTMLPage create(string content, elmevio.renderschema.HTMLImages images, elmevio.renderschema.HTMLCharts charts) {
      schema.runtime.err.SchemaException.ensure(content != null);
      schema.runtime.err.SchemaException.ensure(images != null);
      schema.runtime.err.SchemaException.ensure(charts != null);
      return new HTMLPage(content, images, charts);
    }

    public virtual string getContent() {
      return content;
    }

    public virtual elmevio.renderschema.HTMLImages getImages() {
      return images;
    }

    public virtual elmevio.renderschema.HTMLCharts getCharts() {
      return charts;
    }

    public virtual elmevio.renderschema.HTMLPage setContent(string content) {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new HTMLPage(content, images, charts);
    }

    /// <summary>
    /// Replaces the whole image list. To add one image, a caller has to build the new list with
    /// HTMLImages.add and pass it in here.
    /// </summary>
    public virtual elmevio.renderschema.HTMLPage setImages(elmevio.renderschema.HTMLImages images) {
      schema.runtime.err.SchemaException.ensure(images != null);
      return new HTMLPage(content, images, charts);
    }

    public virtual elmevio.renderschema.HTMLPage setCharts(elmevio.renderschema.HTMLCharts charts) {
      schema.runtime.err.SchemaException.ensure(charts != null);
      return new HTMLPage(content, images, charts);
    }

    public override bool Equals(object obj) {
      return obj is HTMLPage && eq((HTMLPage) obj);
    }

    public virtual bool eq(HTMLPage obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The cheapest check comes first. A content mismatch skips the list comparisons, which walk
      // the backing arrays.
      return eqContent(this, obj) && eqImages(this, obj) && eqCharts(this, obj);
    }

    private static bool eqContent(elmevio.renderschema.HTMLPage o1, elmevio.renderschema.HTMLPage o2) {
      string content1 = o1.getContent();
      string content2 = o2.getContent();
      if (content1 == null) {
        return content2 == null;
      }
      return content2 != null && com.ms.vjsharp.lang.StringImpl.equals(content1, (object) content2);
    }

    private static bool eqImages(elmevio.renderschema.HTMLPage o1, elmevio.renderschema.HTMLPage o2) {
      elmevio.renderschema.HTMLImages images1 = o1.getImages();
      elmevio.renderschema.HTMLImages images2 = o2.getImages();
      if (images1 == null) {
        return images2 == null;
      }
      // images2 is checked for null before the call because HTMLImages.eq reads the other list's
      // array directly.
      return images2 != null && images1.eq(images2);
    }

    private static bool eqCharts(elmevio.renderschema.HTMLPage o1, elmevio.renderschema.HTMLPage o2) {
      elmevio.renderschema.HTMLCharts charts1 = o1.getCharts();
      elmevio.renderschema.HTMLCharts charts2 = o2.getCharts();
      if (charts1 == null) {
        return charts2 == null;
      }
      // As with images, charts2 is checked for null before the call, so HTMLCharts.eq is only ever
      // given a list.
      return charts2 != null && charts1.eq(charts2);
    }

    /// <summary>
    /// Gives text of the form {content=..., images=[...], charts=[...]}. The lists are rendered by
    /// their own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("content=");
      buffer.append(getContent());
      buffer.append(", ");
      buffer.append("images=");
      buffer.append((object) getImages());
      buffer.append(", ");
      buffer.append("charts=");
      buffer.append((object) getCharts());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Built from readonly fields, so it stays valid for the life of the page once computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field gets its own constant before the XOR, so the content, image and chart hashes
        // land in different mixes. The sums wrap on overflow.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(content) + -1452141271;
        h ^= images.GetHashCode() + 1785252808;
        h ^= charts.GetHashCode() + 1608871333;
        // A mix of exactly 0 is stored as TYPE_HASH. This keeps the zero sentinel meaning not
        // computed, so the work is done only once.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
