/*
 * Immutable record of three required parts: a ScalarLinkPath, an AttrOrExpr and an EntityRef.
 * create checks each part for null before calling the private constructor. Each set method returns
 * a new instance with one part replaced and the other two carried over, so after construction an
 * instance changes only in its lazily filled hash cache. Equality compares the three parts in turn
 * through their own eq methods. The hash combines the parts' hash codes once and caches the
 * result.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.lang.reflect;
using java.util;
using schema.runtime;
using elmevio.odl.intf.types.query;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using elmevio.ufn.intf.types;
using elmevio.odl.intf.types.erschema;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ColSelSelectedAttr : ImmObject
  {
    /// <summary>
    /// Starting value for the hash, and the value stored instead when the combined result is 0.
    /// </summary>
    private const int TYPE_HASH = 343512870;
    /// <summary>
    /// Cached hash, 0 until GetHashCode first runs; not readonly because it is filled in lazily.
    /// </summary>
    private int hash;
    private readonly ScalarLinkPath linkPath;
    private readonly AttrOrExpr attrOrExpr;
    private readonly EntityRef entityRef;
    /// <summary>
    /// Makes no checks of its own; its callers, create and the three set methods, run the ensure on
    /// their new argument first.
    /// </summary>
    private ColSelSelectedAttr(ScalarLinkPath linkPath, AttrOrExpr attrOrExpr, EntityRef entityRef)
    {
      this.hash = 0;
      this.linkPath = linkPath;
      this.attrOrExpr = attrOrExpr;
      this.entityRef = entityRef;
    }

    public static ColSelSelectedAttr create(ScalarLinkPath linkPath, AttrOrExpr attrOrExpr, EntityRef entityRef)
    {
      // All three checks run before any object is built, in the order linkPath, attrOrExpr,
      // entityRef.
      bool hasLinkPath = !(linkPath == null);
      SchemaException.ensure(hasLinkPath);
      bool hasAttrOrExpr = !(attrOrExpr == null);
      SchemaException.ensure(hasAttrOrExpr);
      bool hasEntityRef = !(entityRef == null);
      SchemaException.ensure(hasEntityRef);
      ColSelSelectedAttr created = new ColSelSelectedAttr(linkPath, attrOrExpr, entityRef);
      return created;
    }

    public virtual ScalarLinkPath getLinkPath()
    {
      ScalarLinkPath linkPath = this.linkPath;
      return linkPath;
    }

    public virtual AttrOrExpr getAttrOrExpr()
    {
      AttrOrExpr attrOrExpr = this.attrOrExpr;
      return attrOrExpr;
    }

    public virtual EntityRef getEntityRef()
    {
      EntityRef entityRef = this.entityRef;
      return entityRef;
    }

    /// <summary>
    /// Returns a copy instead of changing this; the copy starts with hash 0 and computes its own,
    /// since its link path differs.
    /// </summary>
    public virtual ColSelSelectedAttr setLinkPath(ScalarLinkPath linkPath)
    {
      bool hasLinkPath = !(linkPath == null);
      SchemaException.ensure(hasLinkPath);
      ColSelSelectedAttr updated = new ColSelSelectedAttr(linkPath, this.attrOrExpr, this.entityRef);
      return updated;
    }

    public virtual ColSelSelectedAttr setAttrOrExpr(AttrOrExpr attrOrExpr)
    {
      bool hasAttrOrExpr = !(attrOrExpr == null);
      // Same pattern as setLinkPath: only the new argument is checked, and the two kept parts come
      // from this instance, which was checked when it was built.
      SchemaException.ensure(hasAttrOrExpr);
      ColSelSelectedAttr updated = new ColSelSelectedAttr(this.linkPath, attrOrExpr, this.entityRef);
      return updated;
    }

    public virtual ColSelSelectedAttr setEntityRef(EntityRef entityRef)
    {
      bool hasEntityRef = !(entityRef == null);
      SchemaException.ensure(hasEntityRef);
      ColSelSelectedAttr updated = new ColSelSelectedAttr(this.linkPath, this.attrOrExpr, entityRef);
      return updated;
    }

    /// <summary>
    /// Any object that is not a ColSelSelectedAttr, null included, is unequal; otherwise eq
    /// decides.
    /// </summary>
    public override bool Equals(object obj)
    {
      int flag;
      if (!(obj is ColSelSelectedAttr))
      {
        flag = 0;
      }
      else
      {
        bool equal = this.eq((ColSelSelectedAttr)obj);
        if (equal)
        {
          flag = 1;
        }
        else
        {
          flag = 0;
        }
      }
      bool result = flag != 0;
      return result;
    }

    public virtual bool eq(ColSelSelectedAttr obj)
    {
      bool result;
      if (obj == null)
      {
        bool none = false;
        result = none;
      }
      else
      {
        // A same-reference argument is equal at once; otherwise the parts are compared in order,
        // and the first mismatch skips the remaining comparisons.
        bool same = this == ((ImmObject)obj);
        if (same)
        {
          result = true;
        }
        else
        {
          int equal = 0;
          if (ColSelSelectedAttr.eqLinkPath(this, obj))
          {
            bool attrOrExprEqual = ColSelSelectedAttr.eqAttrOrExpr(this, obj);
            if (attrOrExprEqual)
            {
              bool entityRefEqual = ColSelSelectedAttr.eqEntityRef(this, obj);
              if (entityRefEqual)
              {
                equal = 1;
              }
            }
          }
          result = equal != 0;
        }
      }
      return result;
    }

    /// <summary>
    /// Two null link paths count as equal and one null as unequal; two present paths are compared
    /// with ScalarLinkPath.eq, not Equals.
    /// </summary>
    private static bool eqLinkPath(ColSelSelectedAttr o1, ColSelSelectedAttr o2)
    {
      ScalarLinkPath linkPath = o1.getLinkPath();
      ScalarLinkPath linkPath2 = o2.getLinkPath();
      int flag;
      if (linkPath == null)
      {
        if (linkPath2 == null)
        {
          flag = 1;
        }
        else
        {
          flag = 0;
        }
      }
      else
      {
        bool matched;
        if (linkPath2 != null)
        {
          bool compared = linkPath.eq(linkPath2);
          matched = compared;
        }
        else
        {
          matched = false;
        }
        if (matched)
        {
          flag = 1;
        }
        else
        {
          flag = 0;
        }
      }
      bool result = flag != 0;
      return result;
    }

    /// <summary>
    /// Same null rules as eqLinkPath, delegating to AttrOrExpr.eq when both parts are present.
    /// </summary>
    private static bool eqAttrOrExpr(ColSelSelectedAttr o1, ColSelSelectedAttr o2)
    {
      AttrOrExpr attrOrExpr = o1.getAttrOrExpr();
      AttrOrExpr attrOrExpr2 = o2.getAttrOrExpr();
      int flag;
      if (attrOrExpr == null)
      {
        if (attrOrExpr2 == null)
        {
          flag = 1;
        }
        else
        {
          flag = 0;
        }
      }
      else
      {
        bool matched;
        if (attrOrExpr2 != null)
        {
          bool compared = attrOrExpr.eq(attrOrExpr2);
          matched = compared;
        }
        else
        {
          matched = false;
        }
        if (matched)
        {
          flag = 1;
        }
        else
        {
          flag = 0;
        }
      }
      bool result = flag != 0;
      return result;
    }

    /// <summary>
    /// Same null rules again, delegating to EntityRef.eq for two present references.
    /// </summary>
    private static bool eqEntityRef(ColSelSelectedAttr o1, ColSelSelectedAttr o2)
    {
      EntityRef entityRef = o1.getEntityRef();
      EntityRef entityRef2 = o2.getEntityRef();
      int flag;
      if (entityRef == null)
      {
        if (entityRef2 == null)
        {
          flag = 1;
        }
        else
        {
          flag = 0;
        }
      }
      else
      {
        bool matched;
        if (entityRef2 != null)
        {
          bool compared = entityRef.eq(entityRef2);
          matched = compared;
        }
        else
        {
          matched = false;
        }
        if (matched)
        {
          flag = 1;
        }
        else
        {
          flag = 0;
        }
      }
      bool result = flag != 0;
      return result;
    }

    /// <summary>
    /// Produces {linkPath=..., attrOrExpr=..., entityRef=...} using each part's own string form, in
    /// field order.
    /// </summary>
    public override string ToString()
    {
      StringBuffer stringBuffer = new StringBuffer();
      stringBuffer.append("{");
      stringBuffer.append("linkPath=");
      ScalarLinkPath linkPathValue = this.getLinkPath();
      stringBuffer.append(linkPathValue);
      stringBuffer.append(", ");
      stringBuffer.append("attrOrExpr=");
      AttrOrExpr attrOrExprValue = this.getAttrOrExpr();
      stringBuffer.append(attrOrExprValue);
      stringBuffer.append(", ");
      stringBuffer.append("entityRef=");
      EntityRef entityRefValue = this.getEntityRef();
      stringBuffer.append(entityRefValue);
      stringBuffer.append("}");
      string result = stringBuffer.ToString();
      return result;
    }

    public override int GetHashCode()
    {
      int code = this.hash;
      bool notCached = code == 0;
      if (notCached)
      {
        code = TYPE_HASH;
        // The parts are read directly, without null checks, relying on the ensures in create and
        // the set methods. Each part's hash is offset by its own constant before the XOR, so two
        // parts with equal hashes do not cancel as they would under a plain XOR.
        int linkPathHash = this.linkPath.GetHashCode();
        code ^= linkPathHash + -305319793;
        int attrOrExprHash = this.attrOrExpr.GetHashCode();
        code ^= attrOrExprHash + 1875149081;
        int entityRefHash = this.entityRef.GetHashCode();
        code ^= entityRefHash + 23143008;
        int finalCode;
        // A result of 0 maps to TYPE_HASH, so 0 in the cache field keeps meaning not computed.
        if (code == 0)
        {
          finalCode = TYPE_HASH;
        }
        else
        {
          finalCode = code;
        }
        this.hash = finalCode;
      }
      int result = this.hash;
      return result;
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      // base.MemberwiseClone copies fields shallowly, so the clone shares all three parts and any
      // cached hash.
      ObjectImpl.clone(this);
      object result = base.MemberwiseClone();
      return result;
    }
  }
}
