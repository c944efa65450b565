/*
 * Names one element of a chart as a tagged value: an integer variant from 0 to 16, plus a payload
 * for two of the variants. Variant 1 (serie) carries an int boxed as java.lang.Integer, and
 * variant 16 (border) carries a BorderPlace. All other variants have no payload and are shared
 * static instances returned by their create methods. The isX methods test the variant, the asX
 * methods check it before casting the payload, and ToString, eq and GetHashCode all work from the
 * variant and payload together.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChartElemPtr : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Mixed into the hash of payload-free variants, and used in place of a computed hash of 0.
    /// </summary>
    private const int TYPE_HASH = 685240129;

    /// <summary>
    /// Lazily computed hash cache; 0 means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// One shared instance per payload-free variant. Their create methods return these, so two
    /// title pointers are the same reference and eq's identity check succeeds at once.
    /// </summary>
    private static readonly ChartElemPtr CONST_TITLE = new ChartElemPtr(0);

    /// <summary>
    /// Variant 1 has no constant because serie pointers carry an index and are created fresh.
    /// </summary>
    private static readonly ChartElemPtr CONST_XVALUELABELS = new ChartElemPtr(2);

    private static readonly ChartElemPtr CONST_YVALUELABELS = new ChartElemPtr(3);

    private static readonly ChartElemPtr CONST_BACKGROUND = new ChartElemPtr(4);

    private static readonly ChartElemPtr CONST_DATAAREA = new ChartElemPtr(5);

    private static readonly ChartElemPtr CONST_HGRIDSTYLE = new ChartElemPtr(6);

    private static readonly ChartElemPtr CONST_VGRIDSTYLE = new ChartElemPtr(7);

    private static readonly ChartElemPtr CONST_LEGEND = new ChartElemPtr(8);

    private static readonly ChartElemPtr CONST_AXEX = new ChartElemPtr(9);

    private static readonly ChartElemPtr CONST_AXEY = new ChartElemPtr(10);

    private static readonly ChartElemPtr CONST_VALUERANGE = new ChartElemPtr(11);

    private static readonly ChartElemPtr CONST_AXEXLABEL = new ChartElemPtr(12);

    private static readonly ChartElemPtr CONST_AXEYLABEL = new ChartElemPtr(13);

    private static readonly ChartElemPtr CONST_HGRIDWALL = new ChartElemPtr(14);

    private static readonly ChartElemPtr CONST_VGRIDWALL = new ChartElemPtr(15);

    /// <summary>
    /// The variant selects the case: 0 to 15 as used by the create methods and isX tests, and 16
    /// for border.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Null for every payload-free variant. For serie it holds a java.lang.Integer, and for border
    /// a BorderPlace.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Used only for the payload-free constants above.
    /// </summary>
    private ChartElemPtr(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used by createSerie and createBorder. The payload is checked with SchemaException.ensure, so
    /// a border pointer cannot be built with a null BorderPlace.
    /// </summary>
    private ChartElemPtr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.ChartElemPtr createTitle() {
      return CONST_TITLE;
    }

    /// <summary>
    /// Boxes the index and allocates a new pointer on every call. Two serie pointers with the same
    /// index are different references, and whether they are equal rests on the payload's Equals in
    /// eq.
    /// </summary>
    public static elmevio.reportschema.document.ChartElemPtr createSerie(int value) {
      return new ChartElemPtr(1, new java.lang.Integer(value));
    }

    public static elmevio.reportschema.document.ChartElemPtr createXValueLabels() {
      return CONST_XVALUELABELS;
    }

    public static elmevio.reportschema.document.ChartElemPtr createYValueLabels() {
      return CONST_YVALUELABELS;
    }

    public static elmevio.reportschema.document.ChartElemPtr createBackground() {
      return CONST_BACKGROUND;
    }

    public static elmevio.reportschema.document.ChartElemPtr createDataArea() {
      return CONST_DATAAREA;
    }

    public static elmevio.reportschema.document.ChartElemPtr createHGridStyle() {
      return CONST_HGRIDSTYLE;
    }

    public static elmevio.reportschema.document.ChartElemPtr createVGridStyle() {
      return CONST_VGRIDSTYLE;
    }

    public static elmevio.reportschema.document.ChartElemPtr createLegend() {
      return CONST_LEGEND;
    }

    public static elmevio.reportschema.document.ChartElemPtr createAxeX() {
      return CONST_AXEX;
    }

    public static elmevio.reportschema.document.ChartElemPtr createAxeY() {
      return CONST_AXEY;
    }

    public static elmevio.reportschema.document.ChartElemPtr createValueRange() {
      return CONST_VALUERANGE;
    }

    public static elmevio.reportschema.document.ChartElemPtr createAxeXLabel() {
      return CONST_AXEXLABEL;
    }

    public static elmevio.reportschema.document.ChartElemPtr createAxeYLabel() {
      return CONST_AXEYLABEL;
    }

    public static elmevio.reportschema.document.ChartElemPtr createHGridWall() {
      return CONST_HGRIDWALL;
    }

    public static elmevio.reportschema.document.ChartElemPtr createVGridWall() {
      return CONST_VGRIDWALL;
    }

    /// <summary>
    /// Allocates a new pointer on every call. A null argument reaches the ensure in the
    /// two-argument constructor.
    /// </summary>
    public static elmevio.reportschema.document.ChartElemPtr createBorder(elmevio.reportschema.document.BorderPlace value) {
      return new ChartElemPtr(16, value);
    }

    public virtual bool isTitle() {
      return variant == 0;
    }

    public virtual bool isSerie() {
      return variant == 1;
    }

    /// <summary>
    /// Ensures the variant is serie before the cast, so it is not applied to another variant's
    /// payload.
    /// </summary>
    public virtual int asSerie() {
      schema.runtime.err.SchemaException.ensure(isSerie());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isXValueLabels() {
      return variant == 2;
    }

    public virtual bool isYValueLabels() {
      return variant == 3;
    }

    public virtual bool isBackground() {
      return variant == 4;
    }

    public virtual bool isDataArea() {
      return variant == 5;
    }

    public virtual bool isHGridStyle() {
      return variant == 6;
    }

    public virtual bool isVGridStyle() {
      return variant == 7;
    }

    public virtual bool isLegend() {
      return variant == 8;
    }

    public virtual bool isAxeX() {
      return variant == 9;
    }

    public virtual bool isAxeY() {
      return variant == 10;
    }

    public virtual bool isValueRange() {
      return variant == 11;
    }

    public virtual bool isAxeXLabel() {
      return variant == 12;
    }

    public virtual bool isAxeYLabel() {
      return variant == 13;
    }

    public virtual bool isHGridWall() {
      return variant == 14;
    }

    public virtual bool isVGridWall() {
      return variant == 15;
    }

    public virtual bool isBorder() {
      return variant == 16;
    }

    /// <summary>
    /// Ensures the variant is border before casting the payload back to BorderPlace.
    /// </summary>
    public virtual elmevio.reportschema.document.BorderPlace asBorder() {
      schema.runtime.err.SchemaException.ensure(isBorder());
      return (elmevio.reportschema.document.BorderPlace) value;
    }

    /// <summary>
    /// Throws ocean.common.Err.errM when the variant matches none of the seventeen known tags.
    /// </summary>
    public virtual void match() {
      if (!isTitle() && !isSerie() && !isXValueLabels() && !isYValueLabels() && !isBackground() && !isDataArea() && !isHGridStyle() && !isVGridStyle() && !isLegend() && !isAxeX() && !isAxeY() && !isValueRange() && !isAxeXLabel() && !isAxeYLabel() && !isHGridWall() && !isVGridWall() && !isBorder()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the variants in tag order and calls asSerie or asBorder for the two payload-carrying
    /// cases. This forces their payload casts, so a payload of the wrong type fails here. Any other
    /// variant outside the known tags throws errM.
    /// </summary>
    public virtual void matchUnpack() {
      if (isTitle()) {
      } else if (isSerie()) {
        asSerie();
      } else if (isXValueLabels()) {
      } else if (isYValueLabels()) {
      } else if (isBackground()) {
      } else if (isDataArea()) {
      } else if (isHGridStyle()) {
      } else if (isVGridStyle()) {
      } else if (isLegend()) {
      } else if (isAxeX()) {
      } else if (isAxeY()) {
      } else if (isValueRange()) {
      } else if (isAxeXLabel()) {
      } else if (isAxeYLabel()) {
      } else if (isHGridWall()) {
      } else if (isVGridWall()) {
      } else if (isBorder()) {
        asBorder();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives the bare name for payload-free variants. Payload variants add the value, for example
    /// "serie(3)", or "border(" followed by the BorderPlace text and ")".
    /// </summary>
    public override string ToString() {
      string name;
      if (isTitle()) {
        name = "title";
      } else if (isSerie()) {
        name = new java.lang.StringBuffer().append("serie(").append(asSerie()).append(")").ToString();
      } else if (isXValueLabels()) {
        name = "xValueLabels";
      } else if (isYValueLabels()) {
        name = "yValueLabels";
      } else if (isBackground()) {
        name = "background";
      } else if (isDataArea()) {
        name = "dataArea";
      } else if (isHGridStyle()) {
        name = "hGridStyle";
      } else if (isVGridStyle()) {
        name = "vGridStyle";
      } else if (isLegend()) {
        name = "legend";
      } else if (isAxeX()) {
        name = "axeX";
      } else if (isAxeY()) {
        name = "axeY";
      } else if (isValueRange()) {
        name = "valueRange";
      } else if (isAxeXLabel()) {
        name = "axeXLabel";
      } else if (isAxeYLabel()) {
        name = "axeYLabel";
      } else if (isHGridWall()) {
        name = "hGridWall";
      } else if (isVGridWall()) {
        name = "vGridWall";
      } else if (isBorder()) {
        name = new java.lang.StringBuffer().append("border(").append((object) asBorder()).append(")").ToString();
      } else {
        // Reached only for a variant outside 0 to 16. Unlike match, this path throws
        // SchemaException.err.
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Two pointers are equal when their variants match and their payloads are both null or are
    /// equal by Equals.
    /// </summary>
    public virtual bool eq(ChartElemPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ChartElemPtr && eq((ChartElemPtr) obj);
    }

    /// <summary>
    /// The hash starts from a quadratic in the variant. Variant 0 gives 1601, variant 1 gives 1523
    /// (1*(1-79)+1601), and variant 16 gives 593 (16*(-63)+1601). Then the payload's hash is XORed
    /// in, or TYPE_HASH when there is no payload.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // A string payload is hashed with StringImpl.hashCode; any other payload uses its own
          // GetHashCode.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of 0 is replaced by TYPE_HASH so that the cache never stays unset.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
