/*
 * Records printing progress as an immutable triple: the current phase, a step number, and a step
 * count that is either known or unknown. The phase and count must be non-null on create and on
 * their set methods; the step may be any int. Each set method returns a new instance. Equality
 * compares all three fields, and the hash code is computed once on first use and then reused.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.intf.types
{


/// <summary> Class PrintProgressState describes how far the report has been printed. <br>
/// It is a kind of tuple with the phase (like layoutStep1, layoutStep2, draw), a step number and
/// a counter of how many steps will be performed altogether (if known) or if not known.
/// </summary>

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PrintProgressState : schema.runtime.datatypes.ImmObject
{
    
                                                                private const int TYPE_HASH = 811344087;
    /// <summary>
    /// Lazy cache for GetHashCode, where zero means not yet computed. This is why a computed hash
    /// of zero is stored as TYPE_HASH instead.
    /// </summary>
    private  int hash;
    
    private readonly PrintPhase phase;
    /// <summary>
    /// Any int is accepted, and no relation to count is checked, so a step of 12 with a count of
    /// known(10) is not rejected.
    /// </summary>
    private readonly int step;
    private readonly StepCount count;
    
    private PrintProgressState(PrintPhase phase,int step,StepCount count)
    {
        hash = 0;
        this.phase = phase;
        this.step = step;
        this.count = count;
    }
    
    /// <summary>
    /// Rejects a null phase or count through ensure; ensure(true) stands for step, which has no
    /// constraint.
    /// </summary>
    public static PrintProgressState create(PrintPhase phase,int step,StepCount count)
    {
        schema.runtime.err.SchemaException.ensure(phase != null);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(count != null);
        PrintProgressState result = new PrintProgressState(phase,step,count);
        return result;
    }
    
    public virtual PrintPhase getPhase()
    {
        PrintPhase result = phase;
        return result;
    }
    
    public virtual int getStep()
    {
        int result = step;
        return result;
    }
    
    public virtual StepCount getCount()
    {
        StepCount result = count;
        return result;
    }
    
    /// <summary>
    /// Returns a new state with the phase replaced. Step and count are carried over, and the
    /// receiver keeps its old values.
    /// </summary>
    public virtual PrintProgressState setPhase(PrintPhase phase)
    {
        schema.runtime.err.SchemaException.ensure(phase != null);
        PrintProgressState result = new PrintProgressState(phase,step,count);
        return result;
    }
    
    public virtual PrintProgressState setStep(int step)
    {
        schema.runtime.err.SchemaException.ensure(true);
        PrintProgressState result = new PrintProgressState(phase,step,count);
        return result;
    }
    
    public virtual PrintProgressState setCount(StepCount count)
    {
        schema.runtime.err.SchemaException.ensure(count != null);
        PrintProgressState result = new PrintProgressState(phase,step,count);
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        bool result = obj is PrintProgressState && eq((PrintProgressState) obj);
        return result;
    }
    
    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares phase, step
    /// and count in order with short-circuit &amp;&amp;, so an unequal phase skips the other two
    /// checks.
    /// </summary>
    public virtual bool eq(PrintProgressState obj)
    {
        bool result;
        if (obj == null)
        {
            result = false;
        }
        else if (this == obj)
        {
            result = true;
        }
        else
        {
            result = eqPhase(this,obj) && eqStep(this,obj) && eqCount(this,obj);
        }
        return result;
    }
    
    private static  bool eqPhase(PrintProgressState o1,PrintProgressState o2)
    {
        PrintPhase p1 = o1.getPhase();
        PrintPhase p2 = o2.getPhase();
        // Null-safe comparison that defers to PrintPhase.eq, which compares variant numbers, when
        // both sides are present.
        bool result = ((p1 == null)?(p2 == null):(p2 != null && p1.eq(p2)));
        return result;
    }
    
    private static  bool eqStep(PrintProgressState o1,PrintProgressState o2)
    {
        int p1 = o1.getStep();
        int p2 = o2.getStep();
        bool result = p1 == p2;
        return result;
    }
    
    private static  bool eqCount(PrintProgressState o1,PrintProgressState o2)
    {
        StepCount p1 = o1.getCount();
        StepCount p2 = o2.getCount();
        bool result = ((p1 == null)?(p2 == null):(p2 != null && p1.eq(p2)));
        return result;
    }
    
    /// <summary>
    /// Yields text such as {phase=draw, step=3, count=known(10)}, using the ToString of PrintPhase
    /// and StepCount for the nested parts.
    /// </summary>
    public override System.String ToString()
    {
        StringBuffer buffer = new StringBuffer();
        buffer.append("{");
        buffer.append("phase=");
        buffer.append(getPhase());
        buffer.append(", ");
        buffer.append("step=");
        buffer.append(getStep());
        buffer.append(", ");
        buffer.append("count=");
        buffer.append(getCount());
        buffer.append("}");
        System.String result = buffer.ToString();
        return result;
    }
    
    public override int GetHashCode()
    {
        int h;
        if (hash == 0)
        {
            h = TYPE_HASH;
            // Each field's hash is offset by its own constant before the XOR, so the same value
            // contributes differently in different fields. Phase and count are dereferenced
            // without a null test, which relies on the non-null checks in create and the setters.
            h ^= phase.GetHashCode() + - 1598663125;
            h ^= step + - 605658084;
            h ^= count.GetHashCode() + - 1610441281;
            // A computed zero would be indistinguishable from "not cached" and would be recomputed
            // on every call, so TYPE_HASH is stored in its place.
            hash = h != 0?h:TYPE_HASH;
        }
        int result = hash;
        return result;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        System.Object result = base.MemberwiseClone();
        return result;
    }
}
}
