using System;

namespace elmevio.logic.intf.appliers
{
	using System;
	using StringBuffer = java.lang.StringBuffer;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using elmevio.logic.intf.types;
	
	/// <summary> A Record-based type definition for 'Previewport'.<p>
	/// 
	/// This class has entirely private constructors. 
	/// Instances of this class can only be created via 
	/// calls to the <tt>create(..)</tt> method!
	/// </summary>
	///
	/// <seealso cref='Previewport.create(long, long, long, long, int, double, ZoomVariant, long, long, MouseCursor, Pnt)'/>

public class Previewport : ImmObject
	{
		/// <summary>Member variable and method for gaining fast equals() and hashCode() </summary>	
		static private readonly int TYPE_HASH = 377487401;
		private int hash = 0;
		
		private readonly long logX;
		private readonly long logY;
		private readonly long logW;
		private readonly long logH;
		private readonly int firstPageNo;
		private readonly double zoom;
		private readonly ZoomVariant zoomVariant;
		private readonly long logXGap;
		private readonly long logYGap;
		private readonly MouseCursor mouseCursor;
		private readonly Pnt rewind;
		
		/// <summary>Constructor of a new Previewport instance.
		/// To create a new instance, the create method should be used! </summary>
		///
		/// <seealso cref='Previewport.create(long, long, long, long, int, double, ZoomVariant, long, long, MouseCursor, Pnt)'/>	
		///
		private Previewport(long logX, long logY, long logW, long logH, int firstPageNo, double zoom, ZoomVariant zoomVariant, long logXGap, long logYGap, MouseCursor mouseCursor, Pnt rewind)
		{
			this.logX = logX;
			this.logY = logY;
			this.logW = logW;
			this.logH = logH;
			this.firstPageNo = firstPageNo;
			this.zoom = zoom;
			this.zoomVariant = zoomVariant;
			this.logXGap = logXGap;
			this.logYGap = logYGap;
			this.mouseCursor = mouseCursor;
			this.rewind = rewind;
		}
		
		/// <summary>Factory method for a new Previewport instance.</summary>		
		///
		/// <param name='logX'> a value of type 'long' </param>		
		/// <param name='logY'> a value of type 'long' </param>		
		/// <param name='logW'> a value of type 'long' </param>		
		/// <param name='logH'> a value of type 'long' </param>		
		/// <param name='firstPageNo'> a value of type 'int' </param>		
		/// <param name='zoom'> a value of type 'double' </param>		
		/// <param name='zoomVariant'> a value of type 'ZoomVariant' </param>		
		/// <param name='logXGap'> a value of type 'long' </param>		
		/// <param name='logYGap'> a value of type 'long' </param>		
		/// <param name='mouseCursor'> a value of type 'MouseCursor' </param>		
		/// <param name='rewindOrNull'> a value of type 'Pnt' </param>		
		///
		public static Previewport create(long logX, long logY, long logW, long logH, int firstPageNo, double zoom, ZoomVariant zoomVariant, long logXGap, long logYGap, MouseCursor mouseCursor, Pnt rewindOrNull)
		{
			// Only the zoomVariant and mouseCursor checks depend on the arguments. The other
			// checks pass a constant, so any coordinate, size, gap, page number or zoom is
			// accepted, including negative values.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(zoomVariant != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(mouseCursor != null);
			// rewindOrNull is stored as given. A null rewind is a legal state and is read back
			// through tryGetRewind.
			return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewindOrNull);
		}
		
		
		/// <summary>Reader method for the 'logX' field of this Record.</summary>
		///
		public virtual long getLogX()
		{
			return logX;
		}
		/// <summary>Reader method for the 'logY' field of this Record.</summary>
		///
		public virtual long getLogY()
		{
			return logY;
		}
		/// <summary>Reader method for the 'logW' field of this Record.</summary>
		///
		public virtual long getLogW()
		{
			return logW;
		}
		/// <summary>Reader method for the 'logH' field of this Record.</summary>
		///
		public virtual long getLogH()
		{
			return logH;
		}
		/// <summary>Reader method for the 'firstPageNo' field of this Record.</summary>
		///
		public virtual int getFirstPageNo()
		{
			return firstPageNo;
		}
		/// <summary>Reader method for the 'zoom' field of this Record.</summary>
		///
		public virtual double getZoom()
		{
			return zoom;
		}
		/// <summary>Reader method for the 'zoomVariant' field of this Record.</summary>
		///
		public virtual ZoomVariant getZoomVariant()
		{
			return zoomVariant;
		}
		/// <summary>Reader method for the 'logXGap' field of this Record.</summary>
		///
		public virtual long getLogXGap()
		{
			return logXGap;
		}
		/// <summary>Reader method for the 'logYGap' field of this Record.</summary>
		///
		public virtual long getLogYGap()
		{
			return logYGap;
		}
		/// <summary>Reader method for the 'mouseCursor' field of this Record.</summary>
		///
		public virtual MouseCursor getMouseCursor()
		{
			return mouseCursor;
		}
		/// <summary>Reader method for the 'rewind' field of this Record.</summary>
		/// <remarks> May be null! </remarks>
		public virtual Pnt tryGetRewind()
		{
			return rewind;
		}
		
		
		
		/// <summary>Wither method for the 'logX' field of this Record.</summary>
		///
		public virtual Previewport setLogX(long logX)
		{
			SchemaException.ensure(true);
			// Every setter builds a new instance and copies the other ten fields, so the receiver
			// is never changed and existing references stay valid.
			return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
		}
		
		/// <summary>Wither method for the 'logY' field of this Record.</summary>
		///
		public virtual Previewport setLogY(long logY)
		{
			SchemaException.ensure(true);
			return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
		}
		
		/// <summary>Wither method for the 'logW' field of this Record.</summary>
		///
		public virtual Previewport setLogW(long logW)
		{
			SchemaException.ensure(true);
			return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
		}
		
		/// <summary>Wither method for the 'logH' field of this Record.</summary>
		///
		public virtual Previewport setLogH(long logH)
		{
			SchemaException.ensure(true);
			return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
		}
		
		/// <summary>Wither method for the 'firstPageNo' field of this Record.</summary>
		///
		public virtual Previewport setFirstPageNo(int firstPageNo)
		{
			SchemaException.ensure(true);
			return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
		}
		
		/// <summary>Wither method for the 'zoom' field of this Record.</summary>
		///
		public virtual Previewport setZoom(double zoom)
		{
			SchemaException.ensure(true);
			return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
		}
		
		/// <summary>Wither method for the 'zoomVariant' field of this Record.</summary>
		///
		public virtual Previewport setZoomVariant(ZoomVariant zoomVariant)
		{
			// Applies the same non-null rule as create, so no instance can hold a null
			// zoomVariant.
			SchemaException.ensure(zoomVariant != null);
			return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
		}
		
		/// <summary>Wither method for the 'logXGap' field of this Record.</summary>
		///
		public virtual Previewport setLogXGap(long logXGap)
		{
			SchemaException.ensure(true);
			return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
		}
		
		/// <summary>Wither method for the 'logYGap' field of this Record.</summary>
		///
		public virtual Previewport setLogYGap(long logYGap)
		{
			SchemaException.ensure(true);
			return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
		}
		
		/// <summary>Wither method for the 'mouseCursor' field of this Record.</summary>
		///
		public virtual Previewport setMouseCursor(MouseCursor mouseCursor)
		{
			SchemaException.ensure(mouseCursor != null);
			return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
		}
		
		/// <summary>Wither method for the 'rewind' field of this Record.</summary>
		///
		public virtual Previewport setRewind(Pnt rewindOrNull)
		{
			// There is no check here, so passing null clears the rewind point.
			return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewindOrNull);
		}
		
		
		/// <seealso cref='Object.Equals(object)'/>
		public override bool Equals(Object obj)
		{
			// Null and objects of other types give false; eq is reached only with a Previewport.
			return obj is Previewport && eq((Previewport) obj);
		}
		/// <seealso cref='Object.GetHashCode()'/>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				unchecked
				{
					long h = TYPE_HASH;
					h = h * 31 + logX;
					h = h * 31 + logY;
					h = h * 31 + logW;
					h = h * 31 + logH;
					h = h * 31 + firstPageNo;
					double z = zoom == 0.0 ? 0.0 : zoom;
					h = h * 31 + z.GetHashCode();
					h = h * 31 + logXGap;
					h = h * 31 + logYGap;
					hash = (int) (h ^ (h >> 32));
				}
			}
			return hash;
		}
		/// <seealso cref='ImmObject.eq(ImmObject)'/>
		public virtual bool eq(Previewport obj)
		{
			if (obj == null)
				return false;
			// This identity shortcut is also the only way an instance whose zoom is NaN compares
			// equal, because eqZoom uses == and NaN == NaN is false.
			if (this == obj)
				return true;
			// Stops at the first differing field. All eleven fields take part, so two viewports
			// that differ only in cursor or rewind are unequal.
			return eqLogX(this, obj) && eqLogY(this, obj) && eqLogW(this, obj) && eqLogH(this, obj) && eqFirstPageNo(this, obj) && eqZoom(this, obj) && eqZoomVariant(this, obj) && eqLogXGap(this, obj) && eqLogYGap(this, obj) && eqMouseCursor(this, obj) && eqRewind(this, obj);
		}
		
		private static bool eqLogX(Previewport o1, Previewport o2)
		{
			long x1 = o1.getLogX();
			long x2 = o2.getLogX();
			return x1 == x2;
		}
		private static bool eqLogY(Previewport o1, Previewport o2)
		{
			long x1 = o1.getLogY();
			long x2 = o2.getLogY();
			return x1 == x2;
		}
		private static bool eqLogW(Previewport o1, Previewport o2)
		{
			long x1 = o1.getLogW();
			long x2 = o2.getLogW();
			return x1 == x2;
		}
		private static bool eqLogH(Previewport o1, Previewport o2)
		{
			long x1 = o1.getLogH();
			long x2 = o2.getLogH();
			return x1 == x2;
		}
		private static bool eqFirstPageNo(Previewport o1, Previewport o2)
		{
			int x1 = o1.getFirstPageNo();
			int x2 = o2.getFirstPageNo();
			return x1 == x2;
		}
		private static bool eqZoom(Previewport o1, Previewport o2)
		{
			double x1 = o1.getZoom();
			double x2 = o2.getZoom();
			// Plain double equality: 0.0 and -0.0 count as equal, while two separate instances
			// that both hold NaN do not.
			return x1 == x2;
		}
		private static bool eqZoomVariant(Previewport o1, Previewport o2)
		{
			ZoomVariant x1 = o1.getZoomVariant();
			ZoomVariant x2 = o2.getZoomVariant();
			// Delegates to ZoomVariant.eq. The null branches never apply, since create and
			// setZoomVariant reject null.
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}
		private static bool eqLogXGap(Previewport o1, Previewport o2)
		{
			long x1 = o1.getLogXGap();
			long x2 = o2.getLogXGap();
			return x1 == x2;
		}
		private static bool eqLogYGap(Previewport o1, Previewport o2)
		{
			long x1 = o1.getLogYGap();
			long x2 = o2.getLogYGap();
			return x1 == x2;
		}
		private static bool eqMouseCursor(Previewport o1, Previewport o2)
		{
			MouseCursor x1 = o1.getMouseCursor();
			MouseCursor x2 = o2.getMouseCursor();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}
		private static bool eqRewind(Previewport o1, Previewport o2)
		{
			Pnt x1 = o1.tryGetRewind();
			Pnt x2 = o2.tryGetRewind();
			// Rewind may be null. Two nulls are equal, exactly one null is unequal, and otherwise
			// Pnt.eq decides.
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}
		
		/// <seealso cref='Object.ToString()'/>
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			// The output looks like "{logX=0, logY=0, ..., rewind=null}", with fields in
			// constructor parameter order.
			buf.append("{");
			buf.append("logX").append("=").append(getLogX()).append(", ");
			buf.append("logY").append("=").append(getLogY()).append(", ");
			buf.append("logW").append("=").append(getLogW()).append(", ");
			buf.append("logH").append("=").append(getLogH()).append(", ");
			buf.append("firstPageNo").append("=").append(getFirstPageNo()).append(", ");
			buf.append("zoom").append("=").append(getZoom()).append(", ");
			buf.append("zoomVariant").append("=").append(getZoomVariant()).append(", ");
			buf.append("logXGap").append("=").append(getLogXGap()).append(", ");
			buf.append("logYGap").append("=").append(getLogYGap()).append(", ");
			buf.append("mouseCursor").append("=").append(getMouseCursor()).append(", ");
			// The last entry has no trailing separator, and a null rewind prints as "null".
			buf.append("rewind").append("=").append(tryGetRewind());
			buf.append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Hides Object.MemberwiseClone and makes it public. The copy is shallow, so the original
		/// and the copy share the ZoomVariant, MouseCursor and Pnt objects.
		/// </summary>
		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
