/*
 * Holds an immutable print progress snapshot made of a phase, an integer step and a step count.
 * create and the setters reject a null phase or count and always build a new object. Equality
 * checks the phase, then the step, then the count. The hash is built from the same three fields
 * and cached on first use.
 */
#pragma warning disable 109, 1591


namespace elmevio.logic.intf.types
{
	
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PrintProgressState : schema.runtime.datatypes.ImmObject
{
	public override bool Equals(System.Object obj)
	{
		bool result = (obj is PrintProgressState) && eq((PrintProgressState) obj);
		return result;
	}
	
	public  virtual bool eq(PrintProgressState obj)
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
			// Null gives false and the same reference gives true; otherwise phase, step and count
			// are compared in that order, and the first mismatch ends the check.
			result = eqPhase(this, obj) && eqStep(this, obj) && eqCount(this, obj);
		}
		return result;
	}
	
	/// <summary>
	/// A null phase only matches a null phase; otherwise PrintPhase.eq compares the phase variants.
	/// </summary>
	private static  bool eqPhase(PrintProgressState o1, PrintProgressState o2)
	{
		elmevio.logic.intf.types.PrintPhase v1 = o1.getPhase();
		elmevio.logic.intf.types.PrintPhase v2 = o2.getPhase();
		bool result;
        if (v1 == null) { result = (v2 == null); } else
        if (v2 == null) { result = false; } else
        if (!v1.eq(v2)) { result = false; } else
            result = true;
		return result;
	}
	
	private static  bool eqStep(PrintProgressState o1, PrintProgressState o2)
	{
		int v1 = o1.getStep();
		int v2 = o2.getStep();
		bool result = v1 == v2;
		return result;
	}
	
	/// <summary>
	/// Uses the same null rule and then StepCount.eq.
	/// </summary>
	private static  bool eqCount(PrintProgressState o1, PrintProgressState o2)
	{
		elmevio.logic.intf.types.StepCount v1 = o1.getCount();
		elmevio.logic.intf.types.StepCount v2 = o2.getCount();
		bool result;
        if (v1 == null) { result = (v2 == null); } else
        if (v2 == null) { result = false; } else
        if (!v1.eq(v2)) { result = false; } else
            result = true;
		return result;
	}
	
	/// <summary>
	/// Gives text such as {phase=draw, step=3, count=...}, since the phase prints its name through
	/// PrintPhase.ToString.
	/// </summary>
	public override System.String ToString()
	{
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("phase=").append((System.Object) getPhase());
		buf.append(", ").append("step=").append(getStep());
		buf.append(", ").append("count=").append((System.Object) getCount());
		buf.append("}");
		System.String result = buf.ToString();
		return result;
	}
	
	/// <summary>
	/// Computed once and cached. The phase and count hashes and the raw step, each plus its own
	/// constant, are XORed into TYPE_HASH; a step that grows by one changes the step term by one
	/// before the XOR. phase and count are hashed without null checks, which depends on create and
	/// the setters rejecting null.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= phase.GetHashCode() + -1598663125;
			h ^= step + -605658084;
			h ^= count.GetHashCode() + -1610441281;
			// A result of 0 is stored as TYPE_HASH instead, because 0 marks an empty cache.
			hash = (h == 0?TYPE_HASH:h);
		}
		return hash;
	}
	
	
	public  virtual elmevio.logic.intf.types.PrintPhase getPhase()
	{
		elmevio.logic.intf.types.PrintPhase result = phase;
		return result;
	}
	
	public  virtual int getStep()
	{
		int result = step;
		return result;
	}
	
	public  virtual elmevio.logic.intf.types.StepCount getCount()
	{
		elmevio.logic.intf.types.StepCount result = count;
		return result;
	}
	
	/// <summary>
	/// Returns a copy with the new phase and the same step and count; the receiver is unchanged.
	/// </summary>
	public  virtual PrintProgressState setPhase(elmevio.logic.intf.types.PrintPhase phase)
	{
		schema.runtime.err.SchemaException.ensure(phase != null);
		PrintProgressState result = new PrintProgressState(phase, step, count);
		return result;
	}
	/// <summary>
	/// Any int is accepted as the step, so the ensure(true) check always passes.
	/// </summary>
	public  virtual PrintProgressState setStep(int step)
	{
		schema.runtime.err.SchemaException.ensure(true);
		PrintProgressState result = new PrintProgressState(phase, step, count);
		return result;
	}
	public  virtual PrintProgressState setCount(elmevio.logic.intf.types.StepCount count)
	{
		schema.runtime.err.SchemaException.ensure(count != null);
		PrintProgressState result = new PrintProgressState(phase, step, count);
		return result;
	}
	
	/// <summary>
	/// phase and count are checked against null; step has no limit.
	/// </summary>
	public static  PrintProgressState create(elmevio.logic.intf.types.PrintPhase phase, int step, elmevio.logic.intf.types.StepCount count)
	{
		schema.runtime.err.SchemaException.ensure(phase != null);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(count != null);
		PrintProgressState result = new PrintProgressState(phase, step, count);
		return result;
	}
	
	private readonly  elmevio.logic.intf.types.PrintPhase phase;
	private readonly  int step;
	private readonly  elmevio.logic.intf.types.StepCount count;
	
	private PrintProgressState(elmevio.logic.intf.types.PrintPhase phase, int step, elmevio.logic.intf.types.StepCount count)
	{
		hash = 0;
		this.phase = phase;
		this.step = step;
		this.count = count;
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
	
	/// <summary>
	/// Cached hash; 0 means not yet computed.
	/// </summary>
	private int hash;
	private const int TYPE_HASH = 811344087;
}
}
