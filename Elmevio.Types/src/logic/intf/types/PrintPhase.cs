/*
 * Represents one of four print phases: layout step 1, layout step 2, draw and finished. Each phase
 * is kept as a variant number from 0 to 3. The static constructor builds one shared instance per
 * phase, and the createX methods hand out that shared instance instead of making a new one.
 * Equality and hashing work on the variant number, and the isX tests select the phase.
 */
#pragma warning disable 109, 1591


namespace elmevio.logic.intf.types
{
	
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PrintPhase : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Checks that the variant is one of the four known phases and throws the error from
	/// Err.errM(this) if it is not. The only instances made by the class carry variants 0 to 3.
	/// </summary>
	public virtual void  match()
	{
		if (isLayoutStep1()){}
		else if (isLayoutStep2()){}
		else if (isDraw()){}
		else if (isFinished()){}
		else
		{
			throw ocean.common.Err.errM(this);
		}
	}
	
	public override System.String ToString()
	{
		// Maps the variant to its phase name and falls back to "?" for any other value, which the
		// ensure call below then checks.
		System.String result = 
            isLayoutStep1()?"layoutStep1":
				isLayoutStep2()?"layoutStep2":
				isDraw()?"draw":
				isFinished()?"finished":
				"?";
		schema.runtime.err.SchemaException.ensure(result != "?");
		return result;
	}
	
	public  virtual bool eq(PrintPhase obj)
	{
		// Compares variant numbers instead of references, so a clone made through MemberwiseClone
		// still equals the shared instance for its phase.
		bool result = obj == null?false:variant == obj.variant;
		return result;
	}
	
	public override bool Equals(System.Object obj)
	{
		bool result = (obj is PrintPhase) && eq((PrintPhase) obj);
		return result;
	}
	
	public override int GetHashCode()
	{
		// Addition binds tighter than ^, so the formula is (variant*(variant-79)+1601) ^
		// TYPE_HASH. Variants 0, 1, 2 and 3 give 1601, 1523, 1447 and 1373 before the XOR, which
		// is four distinct values.
		int result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
		return result;
	}
	
	
	/// <summary>
	/// Returns the same shared object on every call.
	/// </summary>
	public static  PrintPhase createLayoutStep1()
	{
		PrintPhase result = CONST_LAYOUTSTEP1;
		return result;
	}
	public static  PrintPhase createLayoutStep2()
	{
		PrintPhase result = CONST_LAYOUTSTEP2;
		return result;
	}
	public static  PrintPhase createDraw()
	{
		PrintPhase result = CONST_DRAW;
		return result;
	}
	public static  PrintPhase createFinished()
	{
		PrintPhase result = CONST_FINISHED;
		return result;
	}
	
	public  virtual bool isLayoutStep1()
	{
		bool result = variant == 0;
		return result;
	}
	public  virtual bool isLayoutStep2()
	{
		bool result = variant == 1;
		return result;
	}
	public  virtual bool isDraw()
	{
		bool result = variant == 2;
		return result;
	}
	public  virtual bool isFinished()
	{
		bool result = variant == 3;
		return result;
	}
	
	private readonly  int variant;
	
	private PrintPhase(int variant)
	{
		this.variant = variant;
	}
	static PrintPhase()
	{
		CONST_LAYOUTSTEP1 = new PrintPhase(0);
		CONST_LAYOUTSTEP2 = new PrintPhase(1);
		CONST_DRAW = new PrintPhase(2);
		CONST_FINISHED = new PrintPhase(3);
	}
	
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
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
	
	private static readonly  PrintPhase CONST_LAYOUTSTEP1;
	private static readonly  PrintPhase CONST_LAYOUTSTEP2;
	private static readonly  PrintPhase CONST_DRAW;
	private static readonly  PrintPhase CONST_FINISHED;
	private const int TYPE_HASH = 2118117102;
}
}
