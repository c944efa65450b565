/*
 * Pairs a Tag with a NodeRoute in an immutable value object. create and both setters reject null
 * parts, and each setter returns a new instance rather than modifying this one. Equality checks
 * the tag first and the route only when the tags match. The hash code mixes both parts once and
 * caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TagWithRoute : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -409059639;

    /// <summary>
    /// Lazily computed hash, where zero marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.convertschema.Tag tag;

    private readonly elmevio.htmlparser.parser.css.helpers.NodeRoute route;

    /// <summary>
    /// Reachable only through create and the setters, which all check their arguments, so both
    /// fields are non-null.
    /// </summary>
    private TagWithRoute(elmevio.convertschema.Tag tag, elmevio.htmlparser.parser.css.helpers.NodeRoute route) {
      hash = 0;
      this.tag = tag;
      this.route = route;
    }

    public static elmevio.convertschema.TagWithRoute create(elmevio.convertschema.Tag tag, elmevio.htmlparser.parser.css.helpers.NodeRoute route) {
      schema.runtime.err.SchemaException.ensure(tag != null);
      schema.runtime.err.SchemaException.ensure(route != null);
      return new TagWithRoute(tag, route);
    }

    public virtual elmevio.convertschema.Tag getTag() {
      return tag;
    }

    public virtual elmevio.htmlparser.parser.css.helpers.NodeRoute getRoute() {
      return route;
    }

    public virtual elmevio.convertschema.TagWithRoute setTag(elmevio.convertschema.Tag tag) {
      schema.runtime.err.SchemaException.ensure(tag != null);
      return new TagWithRoute(tag, route);
    }

    /// <summary>
    /// Keeps the current tag and replaces only the route, leaving this instance unchanged.
    /// </summary>
    public virtual elmevio.convertschema.TagWithRoute setRoute(elmevio.htmlparser.parser.css.helpers.NodeRoute route) {
      schema.runtime.err.SchemaException.ensure(route != null);
      return new TagWithRoute(tag, route);
    }

    public override bool Equals(object obj) {
      return obj is TagWithRoute && eq((TagWithRoute) obj);
    }

    /// <summary>
    /// Returns false for null and true at once for the same reference. Otherwise it requires both
    /// eqTag and eqRoute to hold.
    /// </summary>
    public virtual bool eq(TagWithRoute obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTag(this, obj) && eqRoute(this, obj);
    }

    /// <summary>
    /// Two null tags count as equal and one null as unequal. Otherwise Tag.eq does the structural
    /// comparison.
    /// </summary>
    private static bool eqTag(elmevio.convertschema.TagWithRoute o1, elmevio.convertschema.TagWithRoute o2) {
      elmevio.convertschema.Tag tag1 = o1.getTag();
      elmevio.convertschema.Tag tag2 = o2.getTag();
      if (tag1 == null) {
        return tag2 == null;
      }
      return tag2 != null && tag1.eq(tag2);
    }

    private static bool eqRoute(elmevio.convertschema.TagWithRoute o1, elmevio.convertschema.TagWithRoute o2) {
      elmevio.htmlparser.parser.css.helpers.NodeRoute route1 = o1.getRoute();
      elmevio.htmlparser.parser.css.helpers.NodeRoute route2 = o2.getRoute();
      if (route1 == null) {
        return route2 == null;
      }
      return route2 != null && route1.eq(route2);
    }

    /// <summary>
    /// Renders as {tag=..., route=...}, with each part formatted by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("tag=");
      buffer.append((object) getTag());
      buffer.append(", ");
      buffer.append("route=");
      buffer.append((object) getRoute());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Each part's hash is shifted by a distinct constant before the XOR. A zero result is
      // replaced by TYPE_HASH so that zero in hash keeps meaning uncomputed.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= tag.GetHashCode() + 1227389002;
        h ^= route.GetHashCode() + -1596588295;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
