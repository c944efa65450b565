/*
 * Pairs a Rect with a background DrawColor as an immutable value. create and the setters require
 * both parts to be non-null, and the setters return new instances. Equality defers to each part's
 * eq, and the hash is cached after the first call.
 */
using System;

namespace elmevio.ui.compLib.types{

public class  DrawBgRect : schema.runtime.datatypes.ImmObject
{
	private static readonly int TYPE_HASH = 1405428301;

  /// <summary>
  /// Cache for GetHashCode, where zero marks it as not yet computed.
  /// </summary>
  private int hash = 0;
	private readonly Rect   rect;
	private readonly DrawColor   bgColor;
	private DrawBgRect(Rect rect,DrawColor bgColor)	{
		this.hash=0;
		this.rect=rect;
		this.bgColor=bgColor;
	}
	public static DrawBgRect create(Rect rect,DrawColor bgColor)	{
		global::schema.runtime.err.SchemaException.ensure((rect!=null));
		global::schema.runtime.err.SchemaException.ensure((bgColor!=null));
		DrawBgRect result = new DrawBgRect(rect,bgColor);
		return result;
	}
	public virtual Rect  getRect()	{
		Rect result= this.rect;
		return result;
	}
	public virtual DrawColor  getBgColor()	{
		DrawColor result= this.bgColor;
		return result;
	}
	/// <summary>
	/// Builds a new value with the given rect and the current color, leaving the original as it is.
	/// </summary>
	public virtual DrawBgRect  setRect(Rect rect)	{
		global::schema.runtime.err.SchemaException.ensure((rect!=null));
		DrawBgRect result = new DrawBgRect(rect,this.bgColor);
		return result;
	}
	public virtual DrawBgRect  setBgColor(DrawColor bgColor)	{
		global::schema.runtime.err.SchemaException.ensure((bgColor!=null));
		DrawBgRect result = new DrawBgRect(this.rect,bgColor);
		return result;
	}
	public override bool Equals(object obj)	{
		bool result= obj is  DrawBgRect && eq( (DrawBgRect) obj);
		return result;
	}
	/// <summary>
	/// The rect is compared before the color, and the color is not examined once the rects differ.
	/// </summary>
	public virtual bool eq(DrawBgRect obj)	{
		bool result;
		if ( obj ==null )
			result = false;
		else if ( this == obj )
			result = true;
		else
			result = DrawBgRect.eqRect(this,obj) && DrawBgRect.eqBgColor(this,obj);
		return result;
	}
	private static bool eqRect(DrawBgRect o1,DrawBgRect o2)	{
		Rect v1 = o1.getRect();
		Rect v2 = o2.getRect();
		bool result= v1 ==null?v2 ==null: v2 !=null && v1.eq(v2);
		return result;
	}
	private static bool eqBgColor(DrawBgRect o1,DrawBgRect o2)	{
		DrawColor v1 = o1.getBgColor();
		DrawColor v2 = o2.getBgColor();
		bool result= v1 ==null?v2 ==null: v2 !=null && v1.eq(v2);
		return result;
	}
	/// <summary>
	/// Output has the form "{rect=..., bgColor=...}", with each part appended through the object
	/// overload of append.
	/// </summary>
	public override String ToString()	{
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("rect=");
		sb.append((Object)this.getRect());
		sb.append(", ");
		sb.append("bgColor=");
		sb.append((Object)this.getBgColor());
		sb.append("}");
		return sb.ToString();
	}
	/// <summary>
	/// Mixes both parts' hashes into the seed once and caches the result. It calls GetHashCode on
	/// the fields without null checks, relying on create and the setters to have rejected null.
	/// </summary>
	public override int GetHashCode()	{
		if ( this.hash== 0 )		{
			int __h = TYPE_HASH;
			__h^= this.rect.GetHashCode() + -605702348;
			__h^= this.bgColor.GetHashCode() + 1686435534;
			// A computed zero is stored as the seed instead, keeping zero free to mean "not
			// computed".
			this.hash= __h != 0 ? __h : TYPE_HASH;
		};
		int result= this.hash;
		return result;
	}
	public new virtual Object MemberwiseClone()	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}//end of class DrawBgRect


} //end of namespace elmevio.ui.compLib.types
