/*
 * Represents the print phase as one of four immutable values: layout step 1, layout step 2, draw,
 * or finished. Each phase is a single shared instance created in the static constructor, and the
 * create methods return those instances instead of allocating new ones. The private integer
 * variant, from 0 to 3, is the whole state, and the tests, ToString, eq and GetHashCode all work
 * from it.
 */
using System;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.intf.types
{


/// <summary> Class PrintPhase describes the progress made during printing in the phases:
/// layoutStep1, layoutStep2, draw or finished.
/// </summary>

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PrintPhase : schema.runtime.datatypes.ImmObject
{
    
                                                                            private const int TYPE_HASH = 2118117102;
    /// <summary>
    /// Shared instances for variants 0 to 3. The static constructor fills them before any create
    /// method can return them.
    /// </summary>
    private static readonly PrintPhase CONST_LAYOUTSTEP1;
    private static readonly PrintPhase CONST_LAYOUTSTEP2;
    private static readonly PrintPhase CONST_DRAW;
    private static readonly PrintPhase CONST_FINISHED;
    
    /// <summary>
    /// 0 is layoutStep1, 1 is layoutStep2, 2 is draw and 3 is finished. The private constructor is
    /// called only with these four values.
    /// </summary>
    private readonly int variant;
    
    private PrintPhase(int variant)
    {
        this.variant = variant;
    }
    
    public static PrintPhase createLayoutStep1()
    {
        PrintPhase result = CONST_LAYOUTSTEP1;
        return result;
    }
    /// <summary>
    /// Runs once per type, so each phase has exactly one instance, and equal phases obtained from
    /// the create methods are also the same reference.
    /// </summary>
    static PrintPhase()
    {
        CONST_LAYOUTSTEP1 = new PrintPhase(0);
        CONST_LAYOUTSTEP2 = new PrintPhase(1);
        CONST_DRAW = new PrintPhase(2);
        CONST_FINISHED = new PrintPhase(3);
    }
    
    public static PrintPhase createLayoutStep2()
    {
        PrintPhase result = CONST_LAYOUTSTEP2;
        return result;
    }
    
    public static PrintPhase createDraw()
    {
        PrintPhase result = CONST_DRAW;
        return result;
    }
    
    public static PrintPhase createFinished()
    {
        PrintPhase result = CONST_FINISHED;
        return result;
    }
    
    /// <summary>
    /// Walks the four variants in order. The branches do nothing, so the call only checks that the
    /// variant is one of the four and otherwise throws the error built by Err.errM.
    /// </summary>
    public virtual void  match()
    {
        if (isLayoutStep1())
        {
        }
        else if (isLayoutStep2())
        {
        }
        else if (isDraw())
        {
        }
        else if (isFinished())
        {
        }
        else
            throw ocean.common.Err.errM(this);
    }
    
    public virtual bool isLayoutStep1()
    {
        bool result = variant == 0;
        return result;
    }
    
    public virtual bool isLayoutStep2()
    {
        bool result = variant == 1;
        return result;
    }
    
    public virtual bool isDraw()
    {
        bool result = variant == 2;
        return result;
    }
    
    public virtual bool isFinished()
    {
        bool result = variant == 3;
        return result;
    }
    
    /// <summary>
    /// Maps the variant to its lower-camel name, for example 2 to "draw". The final throw is
    /// reached only by a variant outside 0 to 3, which the shown constructor calls never produce.
    /// </summary>
    public override System.String ToString()
    {
        System.String result;
        if (isLayoutStep1())
        {
            result = "layoutStep1";
        }
        else if (isLayoutStep2())
        {
            result = "layoutStep2";
        }
        else if (isDraw())
        {
            result = "draw";
        }
        else if (isFinished())
        {
            result = "finished";
        }
        else
            throw schema.runtime.err.SchemaException.err();
        return result;
    }
    
    /// <summary>
    /// Compares variant numbers rather than references; a null argument gives false.
    /// </summary>
    public virtual bool eq(PrintPhase obj)
    {
        bool result;
        if (obj == null)
        {
            result = false;
        }
        else
        {
            result = variant == obj.variant;
        }
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        bool result = obj is PrintPhase && eq((PrintPhase) obj);
        return result;
    }
    
    public override int GetHashCode()
    {
        // Because + binds tighter than ^, this computes (variant*(variant-79)+1601) XOR TYPE_HASH.
        // The left part is 1601, 1523, 1447 and 1373 for variants 0 to 3, so the four phases get
        // different hashes. Nothing is cached, so the value is recomputed on each call.
        int result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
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
