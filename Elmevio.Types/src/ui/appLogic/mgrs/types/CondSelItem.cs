/*
 * Holds one condition picker entry as an immutable value with value-based equality. The factory
 * create and the four setters are the only callers of the private constructor, and each checks its
 * string arguments, so title and condition stay non-null. Each setter returns a fresh instance
 * with one field replaced. Equals narrows to eq, which compares all four fields through static
 * helpers, and GetHashCode folds the same four fields into a lazily cached number, so items equal
 * under eq hash alike.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.lang.reflect;
using java.util;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs.types
{
  /// <summary>
  /// Immutable condition picker entry holding two integer indices ix and ixx, a title and a
  /// condition text. Title and condition are never null.
  /// </summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CondSelItem : ImmObject
  {
    /// <summary>
    /// Seeds every computed hash and also replaces a computed hash of zero.
    /// </summary>
    private const int TYPE_HASH = 102995179;
    /// <summary>
    /// Not readonly because GetHashCode fills it on first use. Two threads computing it at once
    /// store the same number, since every field it reads is immutable.
    /// </summary>
    private int hash;
    private readonly int ix;
    private readonly int ixx;
    private readonly string title;
    private readonly string condition;
    public static CondSelItem create(int ix, int ixx, string title, string condition)
    {
      // These two checks stand for the int arguments ix and ixx; they pass for any value, so
      // neither index has a range rule.
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      // Only null is rejected; an empty title or condition passes.
      bool hasTitle = title != null;
      SchemaException.ensure(hasTitle);
      bool hasCondition = condition != null;
      SchemaException.ensure(hasCondition);
      // Reached only after both string checks pass, so a null title or condition throws before any
      // object exists.
      CondSelItem condSelItem = new CondSelItem(ix, ixx, title, condition);
      return condSelItem;
    }

    /// <summary>
    /// Private, so the null checks in create and the setters cover every instance.
    /// </summary>
    private CondSelItem(int ix, int ixx, string title, string condition)
    {
      // Starting at 0 leaves the hash uncomputed until the first GetHashCode call.
      this.hash = 0;
      this.ix = ix;
      this.ixx = ixx;
      this.title = title;
      this.condition = condition;
    }

    public virtual int getIx()
    {
      int result = this.ix;
      return result;
    }

    public virtual int getIxx()
    {
      int result = this.ixx;
      return result;
    }

    public virtual string getTitle()
    {
      string result = this.title;
      return result;
    }

    public virtual string getCondition()
    {
      string result = this.condition;
      return result;
    }

    /// <summary>
    /// Returns a copy with ix replaced. Any int is accepted, negatives included.
    /// </summary>
    public virtual CondSelItem setIx(int ix)
    {
      SchemaException.ensure(true);
      // The other three fields come from an instance that already passed the checks, so only the
      // new value needs validating.
      CondSelItem updated = new CondSelItem(ix, this.ixx, this.title, this.condition);
      return updated;
    }

    public virtual CondSelItem setIxx(int ixx)
    {
      // Like setIx, every int passes, including negatives and int.MinValue.
      SchemaException.ensure(true);
      CondSelItem updated = new CondSelItem(this.ix, ixx, this.title, this.condition);
      return updated;
    }

    public virtual CondSelItem setTitle(string title)
    {
      // A null title throws here and the receiver is left as it was.
      bool hasTitle = title != null;
      SchemaException.ensure(hasTitle);
      CondSelItem updated = new CondSelItem(this.ix, this.ixx, title, this.condition);
      return updated;
    }

    public virtual CondSelItem setCondition(string condition)
    {
      // Same rule as setTitle: only null is rejected, so an empty condition is accepted.
      bool hasCondition = condition != null;
      SchemaException.ensure(hasCondition);
      CondSelItem updated = new CondSelItem(this.ix, this.ixx, this.title, condition);
      return updated;
    }

    public override bool Equals(object obj)
    {
      bool equal;
      // null or any other type fails this test and yields false without reaching eq.
      if (obj is CondSelItem)
      {
        CondSelItem other = (CondSelItem)obj;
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

    public virtual bool eq(CondSelItem obj)
    {
      bool result;
      // eq(null) returns false instead of throwing.
      if (obj == null)
      {
        bool none = false;
        result = none;
      }
      else
      {
        // Reference shortcut: an item always equals itself without comparing fields.
        bool same = this == obj;
        if (same)
        {
          result = true;
        }
        else
        {
          // Stays 0 unless all four helpers return true.
          int equalFlag = 0;
          // Checks ix, ixx, title and condition in that order, stopping at the first mismatch.
          bool ixEqual = CondSelItem.eqIx(this, obj);
          if (ixEqual)
          {
            bool ixxEqual = CondSelItem.eqIxx(this, obj);
            if (ixxEqual)
            {
              bool titleEqual = CondSelItem.eqTitle(this, obj);
              if (titleEqual)
              {
                bool conditionEqual = CondSelItem.eqCondition(this, obj);
                if (conditionEqual)
                {
                  equalFlag = 1;
                }
              }
            }
          }
          result = (equalFlag != 0);
        }
      }
      return result;
    }

    /// <summary>
    /// Static helpers read both sides through the getters, so eq never touches the fields of obj
    /// directly.
    /// </summary>
    private static bool eqIx(CondSelItem o1, CondSelItem o2)
    {
      int ix = o1.getIx();
      int ix2 = o2.getIx();
      // Exact int comparison: ix 3 and ix 4 differ however close they are.
      bool same = ix == ix2;
      int flag;
      if (same)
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

    private static bool eqIxx(CondSelItem o1, CondSelItem o2)
    {
      int ixx = o1.getIxx();
      int ixx2 = o2.getIxx();
      bool same = ixx == ixx2;
      int flag;
      if (same)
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

    private static bool eqTitle(CondSelItem o1, CondSelItem o2)
    {
      string title = o1.getTitle();
      string title2 = o2.getTitle();
      bool equal;
      // Never true for instances built by this class, but it keeps the helper total: two nulls
      // compare equal and exactly one null compares unequal.
      if (title == null)
      {
        bool otherNull = title2 == null;
        int nullFlag;
        if (otherNull)
        {
          nullFlag = 1;
        }
        else
        {
          nullFlag = 0;
        }
        equal = (nullFlag != 0);
      }
      else
      {
        bool matched;
        if (title2 != null)
        {
          // Java string equality from the J# runtime compares characters exactly, so "Name" and
          // "name" differ.
          bool compared = StringImpl.equals(title, title2);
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
        equal = (matchFlag != 0);
      }
      bool result = equal;
      return result;
    }

    private static bool eqCondition(CondSelItem o1, CondSelItem o2)
    {
      string condition = o1.getCondition();
      string condition2 = o2.getCondition();
      bool equal;
      // Same null rules as eqTitle, followed by exact character comparison.
      if (condition == null)
      {
        bool otherNull = condition2 == null;
        int nullFlag;
        if (otherNull)
        {
          nullFlag = 1;
        }
        else
        {
          nullFlag = 0;
        }
        equal = (nullFlag != 0);
      }
      else
      {
        bool matched;
        if (condition2 != null)
        {
          bool compared = StringImpl.equals(condition, condition2);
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
        equal = (matchFlag != 0);
      }
      bool result = equal;
      return result;
    }

    public override string ToString()
    {
      StringBuffer stringBuffer = new StringBuffer();
      stringBuffer.append("{");
      stringBuffer.append("ix=");
      int ixValue = this.getIx();
      // Output looks like "{ix=1, ixx=2, title=T, condition=C}".
      stringBuffer.append(ixValue);
      stringBuffer.append(", ");
      stringBuffer.append("ixx=");
      int ixxValue = this.getIxx();
      stringBuffer.append(ixxValue);
      stringBuffer.append(", ");
      stringBuffer.append("title=");
      string titleValue = this.getTitle();
      // Strings go in without quotes or escaping, so a title containing ", " or "}" makes the text
      // ambiguous. The output is for display, not parsing.
      stringBuffer.append(titleValue);
      stringBuffer.append(", ");
      stringBuffer.append("condition=");
      string conditionValue = this.getCondition();
      stringBuffer.append(conditionValue);
      stringBuffer.append("}");
      string result = stringBuffer.ToString();
      return result;
    }

    public override int GetHashCode()
    {
      int code = this.hash;
      // Any nonzero cache is final, so later calls skip the block and return the stored number.
      bool notCached = code == 0;
      if (notCached)
      {
        // Each step XORs into code. For ix 0 the ix step mixes in exactly -1345880449, which is
        // why a zero index still changes the hash.
        code = TYPE_HASH;
        // Each field is offset by its own constant before the XOR, so ix 0 and ixx 0 still mix in
        // different numbers. Sums wrap on overflow; for example, ixx = int.MaxValue plus
        // 1227379161 wraps to a negative number.
        code ^= this.ix + -1345880449;
        // Overflow wraps silently in C# unless the build enables checked arithmetic; no exception
        // is expected here.
        code ^= this.ixx + 1227379161;
        // Java string hash by content. This relies on title and condition never being null.
        int titleHash = StringImpl.hashCode(this.title);
        code ^= titleHash + -1594921208;
        // Equal condition strings give equal hashes, which matches eqCondition using exact string
        // equality.
        int conditionHash = StringImpl.hashCode(this.condition);
        code ^= conditionHash + -97590837;
        int finalCode;
        // Zero marks "not cached", so a computed 0 is stored as the type constant.
        if (code == 0)
        {
          finalCode = TYPE_HASH;
        }
        else
        {
          finalCode = code;
        }
        // The stored value is never 0, so this branch runs at most once per instance unless two
        // threads enter it together.
        this.hash = finalCode;
      }
      int result = this.hash;
      return result;
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      // The runtime clone hook runs first, then base.MemberwiseClone makes the copy that is
      // returned.
      ObjectImpl.clone(this);
      // Shallow copy: the strings and the cached hash are shared.
      object result = base.MemberwiseClone();
      return result;
    }
  }
}
