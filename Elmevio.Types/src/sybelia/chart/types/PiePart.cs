/*
 * Describes one immutable pie slice: start and stop angles as doubles, a radius, a non-null fill
 * color, a non-null border line style, and two flags for the start and end edges. As with the
 * other chart types, instances come from create or the set methods. Each returns a fresh copy
 * through the private constructor after the null checks on the reference fields it takes. Equality
 * compares all seven fields in order, using == on the angles and leaving fill color and line style
 * to their own eq. ToString lists every field inside braces.
 */
using System.Runtime.CompilerServices;
using elmevio.sybelia.chart;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using IOException = java.io.IOException;
using BufferedReader = java.io.BufferedReader;
using SchemaException = schema.runtime.err.SchemaException;

namespace elmevio.sybelia.chart.types
{
	public class PiePart : ImmObject
	{
		private int hash;
		/// <summary>
		/// Angles are stored as given. Nothing here orders them, brings them into a range, or
		/// requires start to be below stop.
		/// </summary>
		private double startangle;
		private double stopangle;
		private long radius;
		private elmevio.sybelia.chart.types.FillColor fillcolor;
		private elmevio.reportschema.@base.RSBorderLine lineStyle;
		private bool addStartEdge;
		private bool addEndEdge;

		public override bool Equals(object obj)
		{
			return (obj is elmevio.sybelia.chart.types.PiePart && eq((elmevio.sybelia.chart.types.PiePart) obj)); 
		}

	
		public virtual bool eq(elmevio.sybelia.chart.types.PiePart obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Identity short-circuits. The checks then run left to right and stop at the first
			// differing field, so angles and radius are compared before the reference fields.
			return eqStartangle(this,obj) && eqStopangle(this,obj) && eqRadius(this,obj) && eqFillcolor(this,obj) && eqLineStyle(this,obj) && eqAddStartEdge(this,obj) && eqAddEndEdge(this,obj);
		}

		private static bool eqStartangle(elmevio.sybelia.chart.types.PiePart o1, elmevio.sybelia.chart.types.PiePart o2)
		{
			double startangle1 = o1.getStartangle(), startangle2 = o2.getStartangle();
			// This is exact double comparison, so 0.0 and -0.0 compare equal but NaN never equals
			// anything. Two separately built parts with a NaN start angle are therefore unequal,
			// while a part compared with itself is still equal through the identity check in eq.
			return (startangle1 == startangle2);
		}

		private static bool eqStopangle(elmevio.sybelia.chart.types.PiePart o1, elmevio.sybelia.chart.types.PiePart o2)
		{
			double stopangle1 = o1.getStopangle(), stopangle2 = o2.getStopangle();
			return (stopangle1 == stopangle2);
		}

		private static bool eqRadius(elmevio.sybelia.chart.types.PiePart o1, elmevio.sybelia.chart.types.PiePart o2)
		{
			long radius1 = o1.getRadius(), radius2 = o2.getRadius();
			return (radius1 == radius2);
		}

		private static bool eqFillcolor(elmevio.sybelia.chart.types.PiePart o1, elmevio.sybelia.chart.types.PiePart o2)
		{
			elmevio.sybelia.chart.types.FillColor fillcolor1 = o1.getFillcolor(), fillcolor2 = o2.getFillcolor();
			// Two nulls count as equal and one null as unequal; otherwise FillColor.eq decides.
			return !(fillcolor1 == null ? fillcolor2 != null : (fillcolor2 == null || !fillcolor1.eq(fillcolor2)));
		}

		private static bool eqLineStyle(elmevio.sybelia.chart.types.PiePart o1, elmevio.sybelia.chart.types.PiePart o2)
		{
			elmevio.reportschema.@base.RSBorderLine lineStyle1 = o1.getLineStyle(), lineStyle2 = o2.getLineStyle();
			// Same null rule, with RSBorderLine.eq deciding when both are present.
			return !(lineStyle1 == null ? lineStyle2 != null : (lineStyle2 == null || !lineStyle1.eq(lineStyle2)));
		}

		private static bool eqAddStartEdge(elmevio.sybelia.chart.types.PiePart o1, elmevio.sybelia.chart.types.PiePart o2)
		{
			bool addStartEdge1 = o1.getAddStartEdge(), addStartEdge2 = o2.getAddStartEdge();
			return (addStartEdge1 == addStartEdge2);
		}

		private static bool eqAddEndEdge(elmevio.sybelia.chart.types.PiePart o1, elmevio.sybelia.chart.types.PiePart o2)
		{
			bool addEndEdge1 = o1.getAddEndEdge(), addEndEdge2 = o2.getAddEndEdge();
			return (addEndEdge1 == addEndEdge2);
		}

		private const int TYPE_HASH = 1087667071;

		private PiePart(double startangle,double stopangle,long radius,elmevio.sybelia.chart.types.FillColor fillcolor,elmevio.reportschema.@base.RSBorderLine lineStyle,bool addStartEdge,bool addEndEdge)
		{
			this.hash=0;
			this.startangle = startangle;
			this.stopangle = stopangle;
			this.radius = radius;
			this.fillcolor = fillcolor;
			this.lineStyle = lineStyle;
			this.addStartEdge = addStartEdge;
			this.addEndEdge = addEndEdge;
		}

		public static PiePart create(double startangle,double stopangle,long radius,elmevio.sybelia.chart.types.FillColor fillcolor,elmevio.reportschema.@base.RSBorderLine lineStyle,bool addStartEdge,bool addEndEdge)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// Only fill color and line style are checked. Radius may be zero or negative, and the
			// angles may be any double, including NaN or infinity.
			SchemaException.ensure((fillcolor==null)==false);
			SchemaException.ensure((lineStyle==null)==false);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			PiePart result=new PiePart(startangle,stopangle,radius,fillcolor,lineStyle,addStartEdge,addEndEdge);
			return result;
		}

		public virtual double getStartangle()
		{
			double result=(this.startangle);
			return result;
		}

		public virtual double getStopangle()
		{
			double result=(this.stopangle);
			return result;
		}

		public virtual long getRadius()
		{
			long result=(this.radius);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.FillColor getFillcolor()
		{
			elmevio.sybelia.chart.types.FillColor result=(this.fillcolor);
			return result;
		}

		public virtual elmevio.reportschema.@base.RSBorderLine getLineStyle()
		{
			elmevio.reportschema.@base.RSBorderLine result=(this.lineStyle);
			return result;
		}

		public virtual bool getAddStartEdge()
		{
			bool result=(this.addStartEdge);
			return result;
		}

		public virtual bool getAddEndEdge()
		{
			bool result=(this.addEndEdge);
			return result;
		}

		/// <summary>
		/// Returns a new part with only the start angle replaced. For example, setStartangle(90.0)
		/// on a slice running from 0 to 90 gives a slice running from 90 to 90, which nothing here
		/// rejects.
		/// </summary>
		public virtual elmevio.sybelia.chart.types.PiePart setStartangle(double startangle)
		{
			SchemaException.ensure(true);
			PiePart result=new PiePart(startangle,stopangle,radius,fillcolor,lineStyle,addStartEdge,addEndEdge);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.PiePart setStopangle(double stopangle)
		{
			SchemaException.ensure(true);
			PiePart result=new PiePart(startangle,stopangle,radius,fillcolor,lineStyle,addStartEdge,addEndEdge);
			return result;
		}

		/// <summary>
		/// Passes the radius through unchecked, as create does.
		/// </summary>
		public virtual elmevio.sybelia.chart.types.PiePart setRadius(long radius)
		{
			SchemaException.ensure(true);
			PiePart result=new PiePart(startangle,stopangle,radius,fillcolor,lineStyle,addStartEdge,addEndEdge);
			return result;
		}

		/// <summary>
		/// Repeats create's null check so the copy keeps a fill color.
		/// </summary>
		public virtual elmevio.sybelia.chart.types.PiePart setFillcolor(elmevio.sybelia.chart.types.FillColor fillcolor)
		{
			SchemaException.ensure((fillcolor==null)==false);
			PiePart result=new PiePart(startangle,stopangle,radius,fillcolor,lineStyle,addStartEdge,addEndEdge);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.PiePart setLineStyle(elmevio.reportschema.@base.RSBorderLine lineStyle)
		{
			SchemaException.ensure((lineStyle==null)==false);
			PiePart result=new PiePart(startangle,stopangle,radius,fillcolor,lineStyle,addStartEdge,addEndEdge);
			return result;
		}

		/// <summary>
		/// Each flag setter copies every other field unchanged into a new part.
		/// </summary>
		public virtual elmevio.sybelia.chart.types.PiePart setAddStartEdge(bool addStartEdge)
		{
			SchemaException.ensure(true);
			PiePart result=new PiePart(startangle,stopangle,radius,fillcolor,lineStyle,addStartEdge,addEndEdge);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.PiePart setAddEndEdge(bool addEndEdge)
		{
			SchemaException.ensure(true);
			PiePart result=new PiePart(startangle,stopangle,radius,fillcolor,lineStyle,addStartEdge,addEndEdge);
			return result;
		}

		/// <summary>
		/// Output is shaped like {startangle=&lt;start&gt;, stopangle=&lt;stop&gt;,
		/// radius=&lt;r&gt;, fillcolor=..., lineStyle=..., addStartEdge=&lt;flag&gt;,
		/// addEndEdge=&lt;flag&gt;}. The StringBuffer append overload chosen for each type formats
		/// the numbers and booleans.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb=new java.lang.StringBuffer();
			sb.append("{");
			sb.append("startangle=");
			sb.append(getStartangle());
			sb.append(", ");
			sb.append("stopangle=");
			sb.append(getStopangle());
			sb.append(", ");
			sb.append("radius=");
			sb.append(getRadius());
			sb.append(", ");
			sb.append("fillcolor=");
			sb.append((object)getFillcolor());
			sb.append(", ");
			sb.append("lineStyle=");
			sb.append((object)getLineStyle());
			sb.append(", ");
			sb.append("addStartEdge=");
			sb.append(getAddStartEdge());
			sb.append(", ");
			sb.append("addEndEdge=");
			sb.append(getAddEndEdge());
			sb.append("}");
			return sb.ToString();
		
		}
	}
}
