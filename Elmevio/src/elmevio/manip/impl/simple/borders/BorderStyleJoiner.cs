using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;


using elmevio.reportschema.@base;
using elmevio.manip.intf.types;

namespace elmevio.manip.impl.simple.borders
{







/**
 * <p>Joins many <code>RSBorderStyles</code> together.
 *
 * <p><code>ret</code> is the joined value joined value is regarded as invalid when:
 * <ul>
 * <li><code>ret</code> is regarded as invalid, or
 * <li>any of the joined value is <code>null</code>, or
 * <li>any of the joined value is not equal to any of the other joined value.
 * </ul>
 *
 * <p><code>set</code> is invalid when all setting operation failed, i.e., all of the joined
 * value were <code>null</code>, or the at least two of the joined values differ from one another.
 */
public class BorderStyleJoiner{
	
	/// <summary>
	/// Joined value; a null attribute means unknown or mixed across the joined lines.
	/// </summary>
	private ManipBorderStyle ret;
	/// <summary>
	/// Tracks which attributes have had a first value; a null means nothing non-null has been
	/// joined for that attribute yet.
	/// </summary>
	private ManipBorderStyle set;
	
	/**
	 * <p>Constructs an empty joiner, which is both <code>valid</code> and <code>set</code></p>
	 */
	public BorderStyleJoiner(){
		// All nine attributes start as null, so the first value joined for each attribute is taken
		// as is.
		ret = ManipBorderStyle.create(null, null, null, null, null, null, null, null, null);
		set = ManipBorderStyle.create(null, null, null, null, null, null, null, null, null);
	}
	
	/**
	 * <p>Returns a joiner value.</p>
	 *
	 * @return result of the joining
	 */
	 public virtual ManipBorderStyle getResult(){
		// Attributes that differed between joined lines are null in the result.
		ManipBorderStyle ret = this.ret;
		return ret;
	}

	public virtual void joinBottom(RSBorderLine bottom){
	
		// A null first value leaves set unchanged, so the next call is again treated as the first
		// one.
		if (null == set.tryGetBottom()){
			
			set = set.setBottom(bottom);
			ret = ret.setBottom(bottom);
			
		} else if (null != ret.tryGetBottom()){
		
			// Once ret is null it stays null, because the else branch skips it; so one mismatch
			// makes the side mixed for good.
			ret = ret.setBottom((ret.tryGetBottom().Equals(bottom) ? ret.tryGetBottom() : null));
		}
	}
	
	public virtual void joinHorizontal(RSBorderLine horizontal){
	
		if (null == set.tryGetHorizontal()){
		
			set = set.setHorizontal(horizontal);
			ret = ret.setHorizontal(horizontal);
			
		} else if (null != ret.tryGetHorizontal())
		
			ret = ret.setHorizontal((ret.tryGetHorizontal().Equals(horizontal) ? ret.tryGetHorizontal() : null));
	}
	
	public virtual void joinLeft(RSBorderLine left){
	
		if (null == set.tryGetLeft()){
		
			set = set.setLeft(left);
			ret = ret.setLeft(left);
			
		} else if (null != ret.tryGetLeft())
		
			ret = ret.setLeft((ret.tryGetLeft().Equals(left) ? ret.tryGetLeft() : null));
	}
	
	public virtual void joinRight(RSBorderLine right){
	
		if (null == set.tryGetRight()){
		
			set = set.setRight(right);
			ret = ret.setRight(right);
			
		} else if (null != ret.tryGetRight())
		
			ret = ret.setRight((ret.tryGetRight().Equals(right) ? ret.tryGetRight() : null));
	}
	
	public virtual void joinTop(RSBorderLine top){
	
		if (null == set.tryGetTop()){
		
			set = set.setTop(top);
			ret = ret.setTop(top);
			
		} else if (null != ret.tryGetTop())
		
			ret = ret.setTop((ret.tryGetTop().Equals(top) ? ret.tryGetTop() : null));
	}
	
	public virtual void joinVertical(RSBorderLine vertical){
	
		if (null == set.tryGetVertical()){
		
			set = set.setVertical(vertical);
			ret = ret.setVertical(vertical);

		} else if (null != ret.tryGetVertical())
		
			ret = ret.setVertical((ret.tryGetVertical().Equals(vertical) ? ret.tryGetVertical() : null));
	}
	
	/// <summary>
	/// Color, line style and thickness are joined independently, so two lines can agree on color
	/// but still yield a null thickness.
	/// </summary>
	public virtual void joinBordersAttr(RSBorderLine line){
              // line is dereferenced below, so a null line throws here rather than being treated
              // as mixed.
              this.joinColor(line);
              this.joinLineStyle(line);
              this.joinThickness(line);

            
	}

	
	/// <summary>
	/// Same first value then compare rule as the side joins, applied to the line thickness.
	/// </summary>
	private void joinThickness(RSBorderLine line){
	     if (null == set.tryGetThickness())
            {

                set = set.setThickness(line.getThickness());
                ret = ret.setThickness(line.getThickness());
            }
            else if (null != ret.tryGetThickness())
            {
                // Equals is called on the stored value, so a null thickness in line never matches
                // a stored one.
                ret = ret.setThickness((ret.tryGetThickness().Equals(line.getThickness())
                                           ? ret.tryGetThickness()
                                           : null));
            }
	}
	
	private void joinLineStyle(RSBorderLine line) {
            if (null == set.tryGetLineStyle())
            {

                set = set.setLineStyle(line.getLineStyle());
                ret = ret.setLineStyle(line.getLineStyle());
            }
            else if (null != ret.tryGetLineStyle())
            {
                ret = ret.setLineStyle((ret.tryGetLineStyle().Equals(line.getLineStyle())
                                           ? ret.tryGetLineStyle()
                                           : null));
            }
	
	}
	
	private void joinColor(RSBorderLine line){
            if (null == set.tryGetColor())
            {

                set = set.setColor(line.getColor());
                ret = ret.setColor(line.getColor());

            }
            else if (null != ret.tryGetColor())
            {
                ret = ret.setColor((ret.tryGetColor().Equals(line.getColor()) ? ret.tryGetColor() : null));
            }
	}
}

	
}
