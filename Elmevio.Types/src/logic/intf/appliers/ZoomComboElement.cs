/*
 * Holds an immutable pairing of a Zoom value with its display string for a zoom combo list.
 * Instances come only from create or the setters, and each of these rejects a null value or
 * display, so both fields are always set. Equality compares the zoom with Zoom.eq and the text
 * with StringImpl.equals. The hash code is computed on first request and cached in the one mutable
 * field.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using java.lang;

namespace elmevio.logic.intf.appliers
{
public class ZoomComboElement : ImmObject
{

  const int TYPE_HASH = 591192353;

  /// <summary>
  /// Cached hash code. Zero means not yet computed, so GetHashCode never leaves zero stored here.
  /// </summary>
  int hash;

  readonly Zoom value;

  readonly string display;

  ZoomComboElement(Zoom value, string display)
  {

    hash = 0;

    this.value = value;

    this.display = display;
  }

  /// <summary>
  /// The only public way to build an instance. A null value or display fails SchemaException.ensure
  /// before construction.
  /// </summary>
  public static ZoomComboElement create(Zoom value, string display)
  {

    SchemaException.ensure(value != null);

    SchemaException.ensure(display != null);

    ZoomComboElement obj = new ZoomComboElement(value, display);


    return obj;
  }

  public virtual Zoom getValue()
  {

    Zoom res = value;

    return res;
  }

  public virtual string getDisplay()
  {

    string res = display;

    return res;
  }

  /// <summary>
  /// Builds a new element with the given zoom and the current display. The receiver is left
  /// unchanged, and setDisplay below works the same way for the text.
  /// </summary>
  public virtual ZoomComboElement setValue(Zoom value)
  {

    SchemaException.ensure(value != null);

    ZoomComboElement obj = new ZoomComboElement(value, display);


    return obj;
  }

  public virtual ZoomComboElement setDisplay(string display)
  {

    SchemaException.ensure(display != null);

    ZoomComboElement obj = new ZoomComboElement(value, display);


    return obj;
  }

  public override bool Equals(object obj)
  {

    bool res = obj is ZoomComboElement && this.eq((ZoomComboElement)obj);

    return res;
  }

  public virtual bool eq(ZoomComboElement obj)
  {

    bool res;

    if (obj == null)
    {

      res = false;
    }
    else if ((object)this == (object)obj)
    {

      res = true;
    }
    else
    {

      res = eqValue(this, obj) && eqDisplay(this, obj);
    }

    return res;
  }

  static bool eqValue(ZoomComboElement o1,
                      ZoomComboElement o2)
  {

    Zoom value1 = o1.getValue();

    Zoom value2 = o2.getValue();

    bool res;

    if (value1 == null)
    {

      res = value2 == null;
    }
    else
    {

      res = value2 != null && value1.eq(value2);
    }

    return res;
  }

  static bool eqDisplay(ZoomComboElement o1,
                        ZoomComboElement o2)
  {

    string display1 = o1.getDisplay();

    string display2 = o2.getDisplay();

    bool res;

    if (display1 == null)
    {

      res = display2 == null;
    }
    else
    {

      res = display2 != null && StringImpl.equals(display1, (object)display2);
    }

    return res;
  }

  public override string ToString()
  {

    StringBuffer sb = new StringBuffer();

    sb.append("{");

    sb.append("value=");

    sb.append((object)getValue());

    sb.append(", ");

    sb.append("display=");

    sb.append(getDisplay());

    sb.append("}");

    string res = sb.ToString();

    return res;
  }

  public override int GetHashCode()
  {

    if (hash == 0)
    {

      int calcHash = TYPE_HASH;

      // Each field's hash is offset by its own constant and then XORed into the per-type seed.
      calcHash ^= value.GetHashCode() + (-1593319903);

      calcHash ^= StringImpl.hashCode(display) + (-731907726);

      // A mix that comes out as zero is replaced by TYPE_HASH. Otherwise the zero sentinel would
      // make every call recompute the hash.
      hash = calcHash != 0 ? calcHash : TYPE_HASH;
    }

    int res = hash;

    return res;
  }
}

} // End of namespace elmevio.logic.intf.appliers
