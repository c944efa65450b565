/*
 * A two-valued tag saying whether something is a header or a footer, held as an int variant (0 for
 * header, 1 for footer) in two shared instances. Callers get these instances from createHeader and
 * createFooter and test them with isHeader or isFooter. Equality compares the variant, not the
 * reference.
 */
using ocean.common;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.reportschema.selAndPtrs
{
  public class HeaderOrFooter : ImmObject
  {
    private const  int  TYPE_HASH  =  905031467;
    private static readonly HeaderOrFooter CONST_HEADER = new HeaderOrFooter(0);
    private static readonly HeaderOrFooter CONST_FOOTER = new HeaderOrFooter(1);

    private readonly int variant;

    private HeaderOrFooter(int variant)
    {
      this.variant = variant;
    }

    public static HeaderOrFooter createHeader()
    {
      HeaderOrFooter result = CONST_HEADER;
      return result;
    }
    public static HeaderOrFooter createFooter()
    {
      HeaderOrFooter result = CONST_FOOTER;
      return result;
    }

    /// <summary>
    /// Does nothing for either known variant and throws the error built by Err.errM for any other
    /// value.
    /// </summary>
    public virtual void match()
    {
      if (isHeader())
      {
      }
      else
      {
        if (isFooter())
        {
        }
        else
        {
          throw Err.errM(this);
        }
      }
    }

    public virtual bool isHeader()
    {
      bool result = this.variant == 0;
      return result;
    }
    public virtual bool isFooter()
    {
      bool result = this.variant == 1;
      return result;
    }
    /// <summary>
    /// Yields the text header or footer; any other variant throws SchemaException.
    /// </summary>
    public override string ToString()
    {
      string result;
      if (this.isHeader())
      {
        result = "header";
      }
      else
      {
        if (this.isFooter())
        {
          result = "footer";
        }
        else
        {
          throw SchemaException.err();
        }
      }
      return result;
    }

    public virtual bool eq(HeaderOrFooter obj)
    {
      bool result;
      if (obj == null)
      {
        result = false;
      }
      else
      {
        result = (this.variant == obj.variant);
      }
      return result;
    }

    public override bool Equals(object obj)
    {
      bool result = obj is HeaderOrFooter && this.eq((HeaderOrFooter)obj);
      return result;
    }

    /// <summary>
    /// Since * binds before + and + before ^, a header gives (0*(0-79)+1601) ^ TYPE_HASH = 1601 ^
    /// TYPE_HASH and a footer gives (1*(1-79)+1601) ^ TYPE_HASH = 1523 ^ TYPE_HASH, so the two
    /// hashes differ.
    /// </summary>
    public override int GetHashCode()
    {
      int result = this.variant * (this.variant - 79) + 1601 ^ HeaderOrFooter.TYPE_HASH;
      return result;
    }
  }
}
