/*
 * Holds the full state of an RGB color chooser as an immutable value. create validates the
 * arguments and builds an instance, and each setX returns a new instance that differs from the
 * current one only in that field. Equality walks the nine fields in a fixed order through the
 * getters, and GetHashCode computes a field-based hash once and caches it. Every reference field
 * is checked for null in create and in the setters, so equality, hashing and ToString can treat
 * those fields as present.
 */
using System;

namespace elmevio.ui.compLib.types{

/*L*
@ Immutable state of an RGB color chooser.
*/
public class  ColorChooserState : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Seed that starts every hash of this type; it also replaces a computed hash of zero.
	/// </summary>
	private static readonly int TYPE_HASH = -16753927;

  /// <summary>
  /// Lazily filled hash cache, where zero means not yet computed, which is why GetHashCode never
  /// stores zero. It is the only field that is not readonly.
  /// </summary>
  private int hash = 0;
	private readonly ColorChooserContent   content;
	private readonly RGBColors   baseColors;
	private readonly RGBColorOption   defaultColor;
	private readonly Size   size;
	/// <summary>
	/// The two counts are plain ints with no range check anywhere in this class. Zero and negative
	/// values are kept as given and only take part in equality, hashing and ToString.
	/// </summary>
	private readonly int   numColorsInRow;
	private readonly int   numColorsInColumn;
	private readonly CCLabels   labels;
	private readonly CCSelection   selection;
	private readonly CCLookSettings   lookSettings;
	/// <summary>
	/// Private so that every instance passes through create or a setter, where the null checks run.
	/// The hash cache starts at zero, so each new instance computes its own hash.
	/// </summary>
	private ColorChooserState(ColorChooserContent content,RGBColors baseColors,RGBColorOption defaultColor,Size size,int numColorsInRow,int numColorsInColumn,CCLabels labels,CCSelection selection,CCLookSettings lookSettings)	{
		this.hash=0;
		this.content=content;
		this.baseColors=baseColors;
		this.defaultColor=defaultColor;
		this.size=size;
		this.numColorsInRow=numColorsInRow;
		this.numColorsInColumn=numColorsInColumn;
		this.labels=labels;
		this.selection=selection;
		this.lookSettings=lookSettings;
	}
	public static ColorChooserState create(ColorChooserContent content,RGBColors baseColors,RGBColorOption defaultColor,Size size,int numColorsInRow,int numColorsInColumn,CCLabels labels,CCSelection selection,CCLookSettings lookSettings)	{
		// Each reference argument must be non-null, and the first failing ensure stops
		// construction before any instance exists.
		global::schema.runtime.err.SchemaException.ensure((content!=null));
		global::schema.runtime.err.SchemaException.ensure((baseColors!=null));
		global::schema.runtime.err.SchemaException.ensure((defaultColor!=null));
		global::schema.runtime.err.SchemaException.ensure((size!=null));
		// These two checks always pass, so any int count is accepted.
		global::schema.runtime.err.SchemaException.ensure(true);
		global::schema.runtime.err.SchemaException.ensure(true);
		global::schema.runtime.err.SchemaException.ensure((labels!=null));
		global::schema.runtime.err.SchemaException.ensure((selection!=null));
		global::schema.runtime.err.SchemaException.ensure((lookSettings!=null));
		ColorChooserState result = new ColorChooserState(content,baseColors,defaultColor,size,numColorsInRow,numColorsInColumn,labels,selection,lookSettings);
		return result;
	}
	public virtual ColorChooserContent  getContent()	{
		ColorChooserContent result= this.content;
		return result;
	}
	public virtual RGBColors  getBaseColors()	{
		RGBColors result= this.baseColors;
		return result;
	}
	public virtual RGBColorOption  getDefaultColor()	{
		RGBColorOption result= this.defaultColor;
		return result;
	}
	public virtual Size  getSize()	{
		Size result= this.size;
		return result;
	}
	public virtual int  getNumColorsInRow()	{
		int result= this.numColorsInRow;
		return result;
	}
	public virtual int  getNumColorsInColumn()	{
		int result= this.numColorsInColumn;
		return result;
	}
	public virtual CCLabels  getLabels()	{
		CCLabels result= this.labels;
		return result;
	}
	public virtual CCSelection  getSelection()	{
		CCSelection result= this.selection;
		return result;
	}
	public virtual CCLookSettings  getLookSettings()	{
		CCLookSettings result= this.lookSettings;
		return result;
	}
	/// <summary>
	/// Setters never modify this instance; they copy the other eight fields into a new one whose
	/// hash cache starts empty. For example, s.setSize(z) leaves s unchanged and returns a state
	/// equal to s in every field but size.
	/// </summary>
	public virtual ColorChooserState  setContent(ColorChooserContent content)	{
		global::schema.runtime.err.SchemaException.ensure((content!=null));
		ColorChooserState result = new ColorChooserState(content,this.baseColors,this.defaultColor,this.size,this.numColorsInRow,this.numColorsInColumn,this.labels,this.selection,this.lookSettings);
		return result;
	}
	public virtual ColorChooserState  setBaseColors(RGBColors baseColors)	{
		global::schema.runtime.err.SchemaException.ensure((baseColors!=null));
		ColorChooserState result = new ColorChooserState(this.content,baseColors,this.defaultColor,this.size,this.numColorsInRow,this.numColorsInColumn,this.labels,this.selection,this.lookSettings);
		return result;
	}
	public virtual ColorChooserState  setDefaultColor(RGBColorOption defaultColor)	{
		global::schema.runtime.err.SchemaException.ensure((defaultColor!=null));
		ColorChooserState result = new ColorChooserState(this.content,this.baseColors,defaultColor,this.size,this.numColorsInRow,this.numColorsInColumn,this.labels,this.selection,this.lookSettings);
		return result;
	}
	public virtual ColorChooserState  setSize(Size size)	{
		global::schema.runtime.err.SchemaException.ensure((size!=null));
		ColorChooserState result = new ColorChooserState(this.content,this.baseColors,this.defaultColor,size,this.numColorsInRow,this.numColorsInColumn,this.labels,this.selection,this.lookSettings);
		return result;
	}
	/// <summary>
	/// Works like the other setters, but has no real argument check because the ensure below always
	/// passes.
	/// </summary>
	public virtual ColorChooserState  setNumColorsInRow(int numColorsInRow)	{
		global::schema.runtime.err.SchemaException.ensure(true);
		ColorChooserState result = new ColorChooserState(this.content,this.baseColors,this.defaultColor,this.size,numColorsInRow,this.numColorsInColumn,this.labels,this.selection,this.lookSettings);
		return result;
	}
	public virtual ColorChooserState  setNumColorsInColumn(int numColorsInColumn)	{
		global::schema.runtime.err.SchemaException.ensure(true);
		ColorChooserState result = new ColorChooserState(this.content,this.baseColors,this.defaultColor,this.size,this.numColorsInRow,numColorsInColumn,this.labels,this.selection,this.lookSettings);
		return result;
	}
	public virtual ColorChooserState  setLabels(CCLabels labels)	{
		global::schema.runtime.err.SchemaException.ensure((labels!=null));
		ColorChooserState result = new ColorChooserState(this.content,this.baseColors,this.defaultColor,this.size,this.numColorsInRow,this.numColorsInColumn,labels,this.selection,this.lookSettings);
		return result;
	}
	public virtual ColorChooserState  setSelection(CCSelection selection)	{
		global::schema.runtime.err.SchemaException.ensure((selection!=null));
		ColorChooserState result = new ColorChooserState(this.content,this.baseColors,this.defaultColor,this.size,this.numColorsInRow,this.numColorsInColumn,this.labels,selection,this.lookSettings);
		return result;
	}
	public virtual ColorChooserState  setLookSettings(CCLookSettings lookSettings)	{
		global::schema.runtime.err.SchemaException.ensure((lookSettings!=null));
		ColorChooserState result = new ColorChooserState(this.content,this.baseColors,this.defaultColor,this.size,this.numColorsInRow,this.numColorsInColumn,this.labels,this.selection,lookSettings);
		return result;
	}
	/// <summary>
	/// Any object that is not a ColorChooserState, including null, gives false before eq is called.
	/// </summary>
	public override bool Equals(object obj)	{
		bool result= obj is  ColorChooserState && eq( (ColorChooserState) obj);
		return result;
	}
	/// <summary>
	/// Compares field by field in declaration order and stops at the first mismatch. The identity
	/// test returns true at once when an instance is compared with itself.
	/// </summary>
	public virtual bool eq(ColorChooserState obj)	{
		bool result;
		if ( obj ==null )
			result = false;
		else if ( this == obj )
			result = true;
		else
			result = ColorChooserState.eqContent(this,obj) && ColorChooserState.eqBaseColors(this,obj) && ColorChooserState.eqDefaultColor(this,obj) && ColorChooserState.eqSize(this,obj) && ColorChooserState.eqNumColorsInRow(this,obj) && ColorChooserState.eqNumColorsInColumn(this,obj) && ColorChooserState.eqLabels(this,obj) && ColorChooserState.eqSelection(this,obj) && ColorChooserState.eqLookSettings(this,obj);
		return result;
	}
	/// <summary>
	/// Each reference-field helper treats two nulls as equal and a single null as unequal, then
	/// defers to the field type's own eq. The values come through the virtual getters, so a
	/// subclass that overrides a getter changes what is compared.
	/// </summary>
	private static bool eqContent(ColorChooserState o1,ColorChooserState o2)	{
		ColorChooserContent v1 = o1.getContent();
		ColorChooserContent v2 = o2.getContent();
		bool result= v1 ==null?v2 ==null: v2 !=null && v1.eq(v2);
		return result;
	}
	private static bool eqBaseColors(ColorChooserState o1,ColorChooserState o2)	{
		RGBColors v1 = o1.getBaseColors();
		RGBColors v2 = o2.getBaseColors();
		bool result= v1 ==null?v2 ==null: v2 !=null && v1.eq(v2);
		return result;
	}
	private static bool eqDefaultColor(ColorChooserState o1,ColorChooserState o2)	{
		RGBColorOption v1 = o1.getDefaultColor();
		RGBColorOption v2 = o2.getDefaultColor();
		bool result= v1 ==null?v2 ==null: v2 !=null && v1.eq(v2);
		return result;
	}
	private static bool eqSize(ColorChooserState o1,ColorChooserState o2)	{
		Size v1 = o1.getSize();
		Size v2 = o2.getSize();
		bool result= v1 ==null?v2 ==null: v2 !=null && v1.eq(v2);
		return result;
	}
	/// <summary>
	/// The two count fields compare by plain int equality.
	/// </summary>
	private static bool eqNumColorsInRow(ColorChooserState o1,ColorChooserState o2)	{
		int v1 = o1.getNumColorsInRow();
		int v2 = o2.getNumColorsInRow();
		bool result= v1 == v2;
		return result;
	}
	private static bool eqNumColorsInColumn(ColorChooserState o1,ColorChooserState o2)	{
		int v1 = o1.getNumColorsInColumn();
		int v2 = o2.getNumColorsInColumn();
		bool result= v1 == v2;
		return result;
	}
	private static bool eqLabels(ColorChooserState o1,ColorChooserState o2)	{
		CCLabels v1 = o1.getLabels();
		CCLabels v2 = o2.getLabels();
		bool result= v1 ==null?v2 ==null: v2 !=null && v1.eq(v2);
		return result;
	}
	private static bool eqSelection(ColorChooserState o1,ColorChooserState o2)	{
		CCSelection v1 = o1.getSelection();
		CCSelection v2 = o2.getSelection();
		bool result= v1 ==null?v2 ==null: v2 !=null && v1.eq(v2);
		return result;
	}
	private static bool eqLookSettings(ColorChooserState o1,ColorChooserState o2)	{
		CCLookSettings v1 = o1.getLookSettings();
		CCLookSettings v2 = o2.getLookSettings();
		bool result= v1 ==null?v2 ==null: v2 !=null && v1.eq(v2);
		return result;
	}
	/// <summary>
	/// Builds "{content=..., baseColors=..., ..., lookSettings=...}" in field order, with ", "
	/// between entries.
	/// </summary>
	public override String ToString()	{
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("content=");
		// The cast to Object selects the object overload of append for reference fields, while the
		// two counts below use the int overload.
		sb.append((Object)this.getContent());
		sb.append(", ");
		sb.append("baseColors=");
		sb.append((Object)this.getBaseColors());
		sb.append(", ");
		sb.append("defaultColor=");
		sb.append((Object)this.getDefaultColor());
		sb.append(", ");
		sb.append("size=");
		sb.append((Object)this.getSize());
		sb.append(", ");
		sb.append("numColorsInRow=");
		sb.append(this.getNumColorsInRow());
		sb.append(", ");
		sb.append("numColorsInColumn=");
		sb.append(this.getNumColorsInColumn());
		sb.append(", ");
		sb.append("labels=");
		sb.append((Object)this.getLabels());
		sb.append(", ");
		sb.append("selection=");
		sb.append((Object)this.getSelection());
		sb.append(", ");
		sb.append("lookSettings=");
		sb.append((Object)this.getLookSettings());
		sb.append("}");
		return sb.ToString();
	}
	/// <summary>
	/// Computes the hash only on the first call and reuses the cached value afterwards, which
	/// depends on the fields never changing after construction.
	/// </summary>
	public override int GetHashCode()	{
		if ( this.hash== 0 )		{
			// Starts from the type seed and XORs in each field's hash plus a per-field constant.
			// No null checks are needed because create and the setters reject null reference
			// fields.
			int __h = TYPE_HASH;
			__h^= this.content.GetHashCode() + -1452141271;
			__h^= this.baseColors.GetHashCode() + 919908593;
			__h^= this.defaultColor.GetHashCode() + 890713842;
			__h^= this.size.GetHashCode() + -605668015;
			// The counts enter the mix directly as their int values plus a constant.
			__h^= this.numColorsInRow + -1004944177;
			__h^= this.numColorsInColumn + 1495394369;
			__h^= this.labels.GetHashCode() + 1860086095;
			__h^= this.selection.GetHashCode() + -952244676;
			__h^= this.lookSettings.GetHashCode() + 1766909234;
			// A stored zero would look like "not yet computed" and cause a recompute on every
			// call, so a zero result is replaced by the seed.
			this.hash= __h != 0 ? __h : TYPE_HASH;
		};
		int result= this.hash;
		return result;
	}
	/// <summary>
	/// Hides object.MemberwiseClone with a public version that calls ObjectImpl.clone(this) and
	/// then returns base.MemberwiseClone. That shallow copy shares every field reference and also
	/// copies the cached hash, which still matches the copied fields.
	/// </summary>
	public new virtual Object MemberwiseClone()	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}//end of class ColorChooserState


} //end of namespace elmevio.ui.compLib.types
