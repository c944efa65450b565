/*
 * Represents one node of a column-selection tree as an immutable tagged value with four cases: an
 * attribute or expression (variant 0), an aggregate function (1), a single-valued relation (2) and
 * a multi-valued relation (3). Every factory goes through the one private constructor, which
 * requires a payload. The two relation cases both hold a ToEntityRel and differ only in variant,
 * so equality and hashing look at the variant before the payload. Readers test the case with an is
 * method, then unpack it with the matching as method, which repeats the variant check.
 */
using System;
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
using elmevio.ui.appLogic.erschema.types;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ColSelTreeNode : ImmObject
  {
    /// <summary>
    /// Stored as the hash when the computed value comes out as 0, and XORed in when there is no
    /// payload.
    /// </summary>
    private const int TYPE_HASH = 1363328954;
    /// <summary>
    /// Cached hash, where 0 means not computed yet; GetHashCode fills it in on first use.
    /// </summary>
    private int hash;
    private readonly int variant;
    /// <summary>
    /// Payload whose runtime type follows the variant: AttrOrExpr, AggrFunction, or ToEntityRel for
    /// both relation cases.
    /// </summary>
    private readonly object @value;
    public static ColSelTreeNode createAttrOrExpr(AttrOrExpr value)
    {
      // Variant 0; like the other three factories, it passes the value to the constructor that
      // checks it.
      ColSelTreeNode node = new ColSelTreeNode(0, @value);
      return node;
    }

    public static ColSelTreeNode createAggr(AggrFunction value)
    {
      ColSelTreeNode node = new ColSelTreeNode(1, @value);
      return node;
    }

    public static ColSelTreeNode createSingleRel(ToEntityRel value)
    {
      ColSelTreeNode node = new ColSelTreeNode(2, @value);
      return node;
    }

    public static ColSelTreeNode createMultiRel(ToEntityRel value)
    {
      // Takes the same payload type as createSingleRel; only variant 3 marks the relation as
      // multi-valued.
      ColSelTreeNode node = new ColSelTreeNode(3, @value);
      return node;
    }

    /// <summary>
    /// The only constructor, so unlike the option types there is no payload-free shared instance
    /// here.
    /// </summary>
    private ColSelTreeNode(int variant, object @value)
    {
      this.hash = 0;
      bool hasValue = !(@value == null);
      SchemaException.ensure(hasValue);
      this.variant = variant;
      this.@value = @value;
    }

    public virtual bool isAttrOrExpr()
    {
      int flag;
      if (this.variant != 0)
      {
        flag = 0;
      }
      else
      {
        flag = 1;
      }
      bool result = flag != 0;
      return result;
    }

    public virtual AttrOrExpr asAttrOrExpr()
    {
      bool matches = this.isAttrOrExpr();
      // The check runs before the cast, so a node of another variant is never cast to AttrOrExpr.
      SchemaException.ensure(matches);
      AttrOrExpr attrOrExpr = (AttrOrExpr)this.@value;
      AttrOrExpr result = attrOrExpr;
      return result;
    }

    public virtual bool isAggr()
    {
      bool result = this.variant == 1 ? true : false;
      return result;
    }

    public virtual AggrFunction asAggr()
    {
      bool matches = this.isAggr();
      SchemaException.ensure(matches);
      AggrFunction aggr = (AggrFunction)this.@value;
      AggrFunction result = aggr;
      return result;
    }

    public virtual bool isSingleRel()
    {
      bool result = this.variant == 2 ? true : false;
      return result;
    }

    public virtual ToEntityRel asSingleRel()
    {
      bool matches = this.isSingleRel();
      // asSingleRel and asMultiRel cast to the same type, so this variant check is the only thing
      // that stops a multi relation being read as single, and the reverse.
      SchemaException.ensure(matches);
      ToEntityRel rel = (ToEntityRel)this.@value;
      ToEntityRel result = rel;
      return result;
    }

    public virtual bool isMultiRel()
    {
      bool result = this.variant == 3 ? true : false;
      return result;
    }

    public virtual ToEntityRel asMultiRel()
    {
      bool matches = this.isMultiRel();
      // Mirror of asSingleRel: the check accepts variant 3 only.
      SchemaException.ensure(matches);
      ToEntityRel rel = (ToEntityRel)this.@value;
      ToEntityRel result = rel;
      return result;
    }

    /// <summary>
    /// Tries the cases in variant order 0 to 3 and throws Err.errM(this) only when none matches.
    /// </summary>
    public virtual void match()
    {
      bool attrOrExprCase = this.isAttrOrExpr();
      if (!attrOrExprCase)
      {
        bool aggrCase = this.isAggr();
        if (!aggrCase)
        {
          bool singleRelCase = this.isSingleRel();
          if (!singleRelCase)
          {
            bool multiRelCase = this.isMultiRel();
            if (!multiRelCase)
            {
              throw Err.errM(this);
            }
          }
        }
      }
    }

    /// <summary>
    /// Same order as match, but it also reads the payload through the matching as method, so that
    /// method's variant check runs as well.
    /// </summary>
    public virtual void matchUnpack()
    {
      bool attrOrExprCase = this.isAttrOrExpr();
      if (attrOrExprCase)
      {
        AttrOrExpr attrOrExpr = this.asAttrOrExpr();
      }
      else
      {
        bool aggrCase = this.isAggr();
        if (aggrCase)
        {
          AggrFunction aggr = this.asAggr();
        }
        else
        {
          bool singleRelCase = this.isSingleRel();
          if (singleRelCase)
          {
            ToEntityRel singleRel = this.asSingleRel();
          }
          else
          {
            bool multiRelCase = this.isMultiRel();
            if (multiRelCase)
            {
              ToEntityRel multiRel = this.asMultiRel();
            }
            else
            {
              throw Err.errM(this);
            }
          }
        }
      }
    }

    /// <summary>
    /// Renders caseName(payload). For example, a multi relation prints multiRel( followed by the
    /// ToEntityRel's text and then ). A variant outside 0 to 3 throws SchemaException.err().
    /// </summary>
    public override string ToString()
    {
      string result;
      bool attrOrExprCase = this.isAttrOrExpr();
      if (attrOrExprCase)
      {
        AttrOrExpr attrOrExpr = this.asAttrOrExpr();
        result = new StringBuffer().append(new StringBuffer().append("attrOrExpr(").append(attrOrExpr).ToString()).append(")").ToString();
      }
      else
      {
        bool aggrCase = this.isAggr();
        if (aggrCase)
        {
          AggrFunction aggr = this.asAggr();
          result = new StringBuffer().append(new StringBuffer().append("aggr(").append(aggr).ToString()).append(")").ToString();
        }
        else
        {
          bool singleRelCase = this.isSingleRel();
          if (singleRelCase)
          {
            ToEntityRel singleRel = this.asSingleRel();
            result = new StringBuffer().append(new StringBuffer().append("singleRel(").append(singleRel).ToString()).append(")").ToString();
          }
          else
          {
            bool multiRelCase = this.isMultiRel();
            if (!multiRelCase)
            {
              throw SchemaException.err();
            }
            else
            {
              ToEntityRel multiRel = this.asMultiRel();
              result = new StringBuffer().append(new StringBuffer().append("multiRel(").append(multiRel).ToString()).append(")").ToString();
            }
          }
        }
      }
      return result;
    }

    public virtual bool eq(ColSelTreeNode obj)
    {
      bool result;
      if (obj == null)
      {
        bool none = false;
        result = none;
      }
      else
      {
        // A same-reference argument returns true without looking at the fields.
        bool same = this == obj;
        if (same)
        {
          result = true;
        }
        else
        {
          int thisVariant = this.variant;
          int variant = obj.variant;
          // Variants are compared first, so a single and a multi relation over the same
          // ToEntityRel are unequal; payloads of the same variant are then compared with Equals.
          bool sameVariant = thisVariant == variant;
          bool equal;
          if (sameVariant)
          {
            object thisValue = this.@value;
            object otherValue = obj.@value;
            bool valuesEqual;
            if (thisValue == null)
            {
              bool otherNull = otherValue == null;
              int nullFlag;
              if (otherNull)
              {
                nullFlag = 1;
              }
              else
              {
                nullFlag = 0;
              }
              valuesEqual = (nullFlag != 0);
            }
            else
            {
              bool matched;
              if (otherValue != null)
              {
                bool compared = thisValue.Equals(otherValue);
                matched = compared;
              }
              else
              {
                matched = false;
              }
              bool matchedValue = matched;
              int matchFlag;
              if (matchedValue)
              {
                matchFlag = 1;
              }
              else
              {
                matchFlag = 0;
              }
              valuesEqual = (matchFlag != 0);
            }
            equal = valuesEqual;
          }
          else
          {
            equal = false;
          }
          bool isEqual = equal;
          int equalFlag;
          if (isEqual)
          {
            equalFlag = 1;
          }
          else
          {
            equalFlag = 0;
          }
          result = (equalFlag != 0);
        }
      }
      return result;
    }

    public override bool Equals(object obj)
    {
      bool equal;
      // Any object that is not a ColSelTreeNode, null included, is unequal; otherwise eq decides.
      if (obj is ColSelTreeNode)
      {
        ColSelTreeNode other = (ColSelTreeNode)obj;
        bool compared = this.eq(other);
        equal = compared;
      }
      else
      {
        equal = false;
      }
      bool isEqual = equal;
      int flag;
      if (isEqual)
      {
        flag = 1;
      }
      else
      {
        flag = 0;
      }
      bool result = flag != 0;
      return result;
    }

    public override int GetHashCode()
    {
      int code = this.hash;
      bool notCached = code == 0;
      if (notCached)
      {
        // The seed v*(v-79)+1601 gives 1601, 1523, 1447 and 1373 for variants 0 to 3. The same
        // ToEntityRel with hash h therefore gives 1447 ^ h as a single relation and 1373 ^ h as a
        // multi relation.
        int variantValue = this.variant;
        int seed = variantValue * (variantValue - 79) + 1601;
        code = seed;
        bool hasValue = this.@value != null;
        if (hasValue)
        {
          int current = code;
          object content = this.@value;
          // A string payload would be hashed with StringImpl.hashCode; the factories take
          // non-string types, so their payloads take the GetHashCode branch.
          string text = content as string;
          int contentHash;
          if (text != null)
          {
            int hashCode = StringImpl.hashCode(text);
            contentHash = hashCode;
          }
          else
          {
            int hashCode = content.GetHashCode();
            contentHash = hashCode;
          }
          int combined = current ^ contentHash;
          code = combined;
        }
        else
        {
          code ^= TYPE_HASH;
        }
        int computed = code;
        bool isZero = computed == 0;
        int finalCode;
        // 0 maps to TYPE_HASH, so the cache field's 0 keeps meaning not computed.
        if (isZero)
        {
          finalCode = TYPE_HASH;
        }
        else
        {
          finalCode = computed;
        }
        this.hash = finalCode;
      }
      int result = this.hash;
      return result;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227076)]
    public virtual object MemberwiseClone()
    {
      // The clone is a shallow field copy that shares the payload and keeps the cached hash.
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
