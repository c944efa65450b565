/*
 * Holds an immutable integer point with x and y. Two points are equal when both coordinates match.
 * The hash is built from the coordinates and cached, and setX and setY return new points.
 */
#pragma warning disable 109, 1591


namespace elmevio.logic.intf.types
{
	
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Pnt : schema.runtime.datatypes.ImmObject
{
	public override bool Equals(System.Object obj)
	{
		bool result = (obj is Pnt) && eq((Pnt) obj);
		return result;
	}
	
	public  virtual bool eq(Pnt obj)
	{
		bool result;
		if (obj == null)
		{
			result = false;
		}
		else if ((System.Object) this == (System.Object) obj)
		{
			result = true;
		}
		else
		{
			// Compares x first and then y, and stops as soon as x differs.
			result = eqX(this, obj) && eqY(this, obj);
		}
		return result;
	}
	
	private static  bool eqX(Pnt o1, Pnt o2)
	{
		int v1 = o1.getX();
		int v2 = o2.getX();
		bool result = v1 == v2;
		return result;
	}
	
	private static  bool eqY(Pnt o1, Pnt o2)
	{
		int v1 = o1.getY();
		int v2 = o2.getY();
		bool result = v1 == v2;
		return result;
	}
	
	public override System.String ToString()
	{
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("x=").append(getX());
		buf.append(", ").append("y=").append(getY());
		buf.append("}");
		System.String result = buf.ToString();
		return result;
	}
	
	/// <summary>
	/// Each coordinate is added to its own constant, with wraparound in the default unchecked
	/// context, and then XORed into TYPE_HASH. For (0,0) the two offset terms differ only in the
	/// low bit, which gives 80406 ^ 1 = 80407. For (2,1) both terms equal -874699478 and cancel,
	/// leaving 80406; every point with x = y + 1 hashes to TYPE_HASH this way.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= x + -874699480;
			h ^= y + -874699479;
			// A result of 0 is replaced by TYPE_HASH so that the cache sentinel stays unambiguous.
			hash = (h == 0?TYPE_HASH:h);
		}
		return hash;
	}
	
	
	public  virtual int getX()
	{
		int result = x;
		return result;
	}
	
	public  virtual int getY()
	{
		int result = y;
		return result;
	}
	
	/// <summary>
	/// The parameter shadows the field, so new Pnt(x, y) takes the new x and the current y.
	/// </summary>
	public  virtual Pnt setX(int x)
	{
		schema.runtime.err.SchemaException.ensure(true);
		Pnt result = new Pnt(x, y);
		return result;
	}
	/// <summary>
	/// Takes the current x and the new y.
	/// </summary>
	public  virtual Pnt setY(int y)
	{
		schema.runtime.err.SchemaException.ensure(true);
		Pnt result = new Pnt(x, y);
		return result;
	}
	
	public static  Pnt create(int x, int y)
	{
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		Pnt result = new Pnt(x, y);
		return result;
	}
	
	private readonly  int x;
	private readonly  int y;
	
	private Pnt(int x, int y)
	{
		hash = 0;
		this.x = x;
		this.y = y;
	}
	
	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public  virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);

		System.Object result = null;

		try
		{
			result = base.MemberwiseClone();
		}
		catch (System.Exception __exception)
		{
			if (__exception is System.Runtime.InteropServices.COMException || __exception is System.ArithmeticException || __exception is System.NullReferenceException || __exception is System.IndexOutOfRangeException || __exception is com.ms.com.ComFailException)
				throw com.ms.util.NetExceptionMapper.GetJavaException(__exception);
			else
				throw __exception;
		}

		return result;
	}
	
	private int hash;
	private const int TYPE_HASH = 80406;
}
}
