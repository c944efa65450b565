/*
 * Six adapters each forward a border line to the join method for one side of a BorderStyleJoiner:
 * top, bottom, left, right, horizontal or vertical. A caller can hold any of them as a
 * BorderLineJoiner and feed lines without knowing which side it fills. All state lives in the
 * wrapped BorderStyleJoiner, so adapters built over one instance write into one shared result.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using elmevio.reportschema.@base;
using elmevio.manip.intf.types;

namespace elmevio.manip.impl.simple.borders
{
[JavaInterfaces("1;elmevio/manip/impl/simple/borders/BorderLineJoiner;")]
public class TopJoiner : BorderLineJoiner {
	
	/// <summary>
	/// Shared, not owned: the adapter keeps no state of its own.
	/// </summary>
	private BorderStyleJoiner joiner;
	
	public TopJoiner(BorderStyleJoiner joiner){
		this.joiner = joiner;
	}
	
	/// <summary>
	/// Once a top line is stored, joining A then A keeps A, while A then B clears top to null, and
	/// a later A does not restore it.
	/// </summary>
	public virtual void join(RSBorderLine v){
		joiner.joinTop(v);
	}
}

	
	
[JavaInterfaces("1;elmevio/manip/impl/simple/borders/BorderLineJoiner;")]
public class BottomJoiner : BorderLineJoiner {
	
	private BorderStyleJoiner joiner;
	
	public BottomJoiner(BorderStyleJoiner joiner){
		this.joiner = joiner;
	}
	
	public virtual void join(RSBorderLine v){
		joiner.joinBottom(v);
	}
}
	

[JavaInterfaces("1;elmevio/manip/impl/simple/borders/BorderLineJoiner;")]
public class LeftJoiner : BorderLineJoiner {
	
	private BorderStyleJoiner joiner;
	
	public LeftJoiner(BorderStyleJoiner joiner){
		this.joiner = joiner;
	}
	
	public virtual void join(RSBorderLine v){
		joiner.joinLeft(v);
	}
}

[JavaInterfaces("1;elmevio/manip/impl/simple/borders/BorderLineJoiner;")]
public class RightJoiner : BorderLineJoiner {
	
	private BorderStyleJoiner joiner;
	
	public RightJoiner(BorderStyleJoiner joiner){
		this.joiner = joiner;
	}
	
	public virtual void join(RSBorderLine v){
		joiner.joinRight(v);
	}
}

[JavaInterfaces("1;elmevio/manip/impl/simple/borders/BorderLineJoiner;")]
public class HorizontalJoiner : BorderLineJoiner {
	
	private BorderStyleJoiner joiner;
	
	public HorizontalJoiner(BorderStyleJoiner joiner){
		this.joiner = joiner;
	}
	
	public virtual void join(RSBorderLine v){
		joiner.joinHorizontal(v);
	}
}


[JavaInterfaces("1;elmevio/manip/impl/simple/borders/BorderLineJoiner;")]
public class VerticalJoiner : BorderLineJoiner {
	
	private BorderStyleJoiner joiner;
	
	public VerticalJoiner(BorderStyleJoiner joiner){
		this.joiner = joiner;
	}
	
	/// <summary>
	/// Follows the same keep-if-equal, clear-if-different rule as the other sides, applied to the
	/// vertical line.
	/// </summary>
	public virtual void join(RSBorderLine v){
		joiner.joinVertical(v);
	}
}
}
