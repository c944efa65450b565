/*
 * Holds one of three outcomes as an immutable tagged value: a clipboard, an error message or a
 * cancel. The int variant picks the case (0 clipboard, 1 error, 2 cancel) and one object field
 * carries the payload. Factory methods are the only way to build one. Clipboard and error go
 * through the two-argument constructor, which requires a non-null payload, while cancel is a
 * single shared instance with no payload. Callers test the case with an is method before reading
 * it with the matching as method, which checks the variant again. Equality and the cached hash
 * both work from the variant and the payload.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.lang.reflect;
using java.util;
using schema.runtime;
using elmevio.reportschema.clipboard;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ClipboardOption : ImmObject
  {
    /// <summary>
    /// Mixed into the hash of the payload-free cancel instance, and stored instead of a computed
    /// hash of 0 so that 0 can keep meaning not yet computed.
    /// </summary>
    private const int TYPE_HASH = -1842675317;
    /// <summary>
    /// Cached hash, where 0 means GetHashCode has not run yet; it is not readonly because it is
    /// filled in lazily.
    /// </summary>
    private int hash;
    /// <summary>
    /// The one cancel instance, which every createCancel call returns; it is built with the
    /// payload-free constructor, so its value is null.
    /// </summary>
    private static readonly ClipboardOption CONST_CANCEL = new ClipboardOption(2);
    private readonly int variant;
    /// <summary>
    /// Payload for the current variant: an RSClipboard for 0, a string for 1, and null for cancel;
    /// the as methods cast it back to the type that the variant implies.
    /// </summary>
    private readonly object @value;
    public static ClipboardOption createClipboard(RSClipboard value)
    {
      // Variant 0; a null clipboard is rejected by the ensure in the two-argument constructor.
      ClipboardOption option = new ClipboardOption(0, @value);
      return option;
    }

    public static ClipboardOption createError(string value)
    {
      ClipboardOption option = new ClipboardOption(1, @value);
      return option;
    }

    public static ClipboardOption createCancel()
    {
      // Every cancel is the same reference, so eq settles two cancels on its identity check.
      ClipboardOption option = ClipboardOption.CONST_CANCEL;
      return option;
    }

    private ClipboardOption(int variant)
    {
      this.hash = 0;
      this.variant = variant;
      this.@value = null;
    }

    private ClipboardOption(int variant, object @value)
    {
      this.hash = 0;
      // Both payload factories pass through here, so cancel is the only case whose value may be
      // null.
      bool hasValue = !(@value == null);
      SchemaException.ensure(hasValue);
      this.variant = variant;
      this.@value = @value;
    }

    public virtual bool isClipboard()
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

    public virtual RSClipboard asClipboard()
    {
      bool matches = this.isClipboard();
      // The variant is checked before the cast, so the cast only sees an RSClipboard; the stored
      // object itself is returned, not a copy.
      SchemaException.ensure(matches);
      RSClipboard clipboard = (RSClipboard)this.@value;
      RSClipboard result = clipboard;
      return result;
    }

    public virtual bool isError()
    {
      bool result = this.variant == 1 ? true : false;
      return result;
    }

    public virtual string asError()
    {
      bool matches = this.isError();
      // Same guard as asClipboard, so only a variant-1 payload is cast to string.
      SchemaException.ensure(matches);
      string error = (string)this.@value;
      string result = error;
      return result;
    }

    public virtual bool isCancel()
    {
      bool result = this.variant == 2 ? true : false;
      return result;
    }

    /// <summary>
    /// Tries the cases in variant order and throws Err.errM(this) only when none of the three
    /// matches.
    /// </summary>
    public virtual void match()
    {
      bool clipboardCase = this.isClipboard();
      if (!clipboardCase)
                {
                    bool errorCase = this.isError();

                    if (!errorCase)
                    {
                        bool cancelCase = this.isCancel();

                        if (!cancelCase)
                        {
                            throw Err.errM(this);
                        }
                    }
                }
            }

    /// <summary>
    /// Same case order as match, but it also reads the payload through asClipboard or asError, so
    /// their variant checks run too; cancel has nothing to read.
    /// </summary>
    public virtual void matchUnpack()
    {
      bool clipboardCase = this.isClipboard();
      if (clipboardCase)
      {
        RSClipboard clipboard = this.asClipboard();
      }
      else
      {
        bool errorCase = this.isError();
        if (errorCase)
        {
          string error = this.asError();
        }
        else
        {
          bool cancelCase = this.isCancel();
          if (!cancelCase)
          {
            throw Err.errM(this);
          }
        }
      }
    }

    /// <summary>
    /// Renders clipboard(x), error(x) or cancel. For example, createError("bad") prints error(bad),
    /// and a clipboard shows its RSClipboard text inside clipboard( ).
    /// </summary>
    public override string ToString()
    {
      string text;
      bool clipboardCase = this.isClipboard();
      if (clipboardCase)
      {
        string clipboardText = this.asClipboard().ToString();
        text = new StringBuffer().append(new StringBuffer().append("clipboard(").append(clipboardText).ToString()).append(")").ToString();
      }
      else
      {
        bool errorCase = this.isError();
        if (errorCase)
        {
          string error = this.asError();
          text = new StringBuffer().append(new StringBuffer().append("error(").append(error).ToString()).append(")").ToString();
        }
        else
        {
          bool cancelCase = this.isCancel();
          if (!cancelCase)
          {
            // Reached only for a variant outside 0 to 2; unlike match, this path throws
            // SchemaException.err() rather than Err.errM.
            SchemaException exception = SchemaException.err();
            throw exception;
          }

          text = "cancel";
        }
      }
      return text;
    }

    public virtual bool eq(ClipboardOption obj)
    {
      bool result;
      if (obj == null)
      {
        bool none = false;
        result = none;
      }
      else
      {
        // An identical reference is equal at once; otherwise both the variant and the payload must
        // match, with payloads compared by their own Equals. A null argument gives false.
        bool same = this == ((ImmObject)obj);
        if (same)
        {
          result = true;
        }
        else
        {
          int thisVariant = this.variant;
          int otherVariant = obj.variant;
          bool sameVariant = thisVariant == otherVariant;
          int equal = 0;
          if (sameVariant)
          {
            object thisValue = this.@value;
            object otherValue = obj.@value;
            int valuesEqual;
            if (thisValue == null)
            {
              if (otherValue == null)
              {
                valuesEqual = 1;
              }
              else
              {
                valuesEqual = 0;
              }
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
              if (matched)
              {
                valuesEqual = 1;
              }
              else
              {
                valuesEqual = 0;
              }
            }
            if (valuesEqual != 0)
            {
              equal = 1;
            }
          }
          result = equal != 0;
        }
      }
      return result;
    }

    public override bool Equals(object obj)
    {
      int flag;
      if (!(obj is ClipboardOption))
      {
        flag = 0;
      }
      else
      {
        bool equal = this.eq((ClipboardOption)obj);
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

    public override int GetHashCode()
    {
      // Computed once and cached. The seed v*(v-79)+1601 gives 1601, 1523 and 1447 for variants 0,
      // 1 and 2; a payload's hash is then XORed in, or TYPE_HASH is XORed in when there is no
      // payload.
      int code = this.hash;
      bool notCached = code == 0;
      if (notCached)
      {
        int variantValue = this.variant;
        int seed = variantValue * (variantValue - 79) + 1601;
        code = seed;
        bool hasValue = this.@value != null;
        if (hasValue)
        {
          int current = code;
          object content = this.@value;
          bool isString = content is string;
          int contentHash;
          if (isString)
          {
            // String payloads, the error case, are hashed through StringImpl.hashCode rather than
            // String.GetHashCode.
            int stringHash = StringImpl.hashCode((string)content);
            contentHash = stringHash;
          }
          else
          {
            int objectHash = content.GetHashCode();
            contentHash = objectHash;
          }
          int combined = current ^ contentHash;
          code = combined;
        }
        else
        {
          code ^= TYPE_HASH;
        }
        // A result of 0 is replaced by TYPE_HASH, because storing 0 would make every later call
        // recompute.
        this.hash = ((code != 0) ? code : TYPE_HASH);
      }
      int result = this.hash;
      return result;
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      // base.MemberwiseClone makes a shallow field copy, so the clone shares the payload object
      // and keeps any hash already cached.
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
