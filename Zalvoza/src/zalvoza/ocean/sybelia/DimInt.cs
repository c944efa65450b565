using java.awt;
using java.io;
using com.ms.vjsharp.util;
using zalvoza.ocean.common;

namespace zalvoza.ocean.sybelia {
/// <summary>
/// Integer dimension is used for sizes of images and areas on integer screens.
/// The size is a integer width/height pair (Bitmap, TextArea, MovieClip).
/// </summary>
public class DimInt : ScmObj {

	public static readonly DimInt ZERO = new DimInt(0, 0);

	public readonly int width;
	public readonly int height;

	/// <summary>
	/// No range check; negative sizes are accepted as given.
	/// </summary>
	public DimInt(int w,  int h) {
		width = w;
		height = h;
	}

	public DimInt(Dimension d) : this(d.width, d.height) {
	}

	/// <summary>
	/// Each coordinate is converted with Utilities.doubleToInt.
	/// </summary>
	public DimInt(Pnt p) : this(Utilities.doubleToInt(p.x), Utilities.doubleToInt(p.y)) {
	}

	public bool eq(DimInt v) {
		return width == v.width && height == v.height;
	}

	/// <summary>
	/// Equal by width and height; null or any other type gives false.
	/// </summary>
	override public bool Equals(object obj) {
		if (obj is DimInt) return eq(((DimInt)obj)); else return false;
	}

	public int getWidth() {
		return width;
	}

	public int getHeight() {
		return height;
	}

	/// <summary>
	/// Write the debugging representation of the Dim to <var>out</var>.
	/// The debugging writeDbg(Writer) operation is used for debugging output
	/// from Scheme or Java.  Writing a Dim always done in
	/// the format <tt>IntDim[&lt;width&gt;,&lt;height&gt;]</tt>.
	/// For example, the Dim <tt>30x90</tt> is written <tt>IntDim[30,90]</tt>.
	/// </summary>
	public override void writeDbg(Writer @out) {
		@out.write("IntDim[" + width + "," + height + "]");
	}

	public Dimension asDimension() {
		return new Dimension(width, height);
	}

	/// <summary>
	/// Reuses width and height as x and y. Example: 30x90 becomes point (30,90).
	/// </summary>
	public PntInt asPntInt() {
		return new PntInt(width, height);
	}

	public Pnt asPnt() {
		return new Pnt(width, height);
	}

	override public string ToString() {
		return "DimInt width: " + width + " height: " + height + " ";
	}
}
}
