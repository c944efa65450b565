/*
 * Holds an immutable pairing of a ManipBorderKind with an RSBorderLine. Instances come only from
 * create or from the setBorder and setLine copies. Each of these passes its argument's null check
 * to SchemaException.ensure before calling the private constructor. Equality goes through eq,
 * which compares both parts with their own eq methods. GetHashCode caches its result in the one
 * field that is not readonly.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal;
using schema.runtime.err;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using java.util;
using java.lang;


namespace elmevio.manip.intf.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class BorderModifier : ImmObject {
    /// <summary>
    /// Seed for the hash, and also the value stored when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -2096317629;
    /// <summary>
    /// Lazily filled hash cache; zero means not yet computed, which is why GetHashCode never stores
    /// zero.
    /// </summary>
    private int hash;
    private readonly ManipBorderKind border;
    private readonly RSBorderLine line;

    private BorderModifier(ManipBorderKind border, RSBorderLine line) {
        hash = 0;
        this.border = border;
        this.line = line;
    }

    public static BorderModifier create(ManipBorderKind border, RSBorderLine line) {
        SchemaException.ensure(border != null);
        SchemaException.ensure(line != null);
        BorderModifier result = new BorderModifier(border, line);
        return result;
    }

    public virtual ManipBorderKind getBorder() {
        ManipBorderKind result = border;
        return result;
    }

    public virtual RSBorderLine getLine() {
        RSBorderLine result = line;
        return result;
    }

    /// <summary>
    /// Returns a new instance with the given border and the current line; this instance keeps its
    /// values, and the copy starts with an empty hash cache.
    /// </summary>
    public virtual BorderModifier setBorder(ManipBorderKind border) {
        SchemaException.ensure(border != null);
        BorderModifier result = new BorderModifier(border, line);
        return result;
    }

    public virtual BorderModifier setLine(RSBorderLine line) {
        SchemaException.ensure(line != null);
        BorderModifier result = new BorderModifier(border, line);
        return result;
    }

    public override bool Equals(Object obj) {
        bool result = (obj is BorderModifier && eq((BorderModifier)obj));
        return result;
    }

    public virtual bool eq(BorderModifier obj) {
        bool result;
        if (obj == null)
            result = false;
        else if (this == obj)
            result = true;
        else {

            // Short-circuits: the lines are compared only when the borders already match.
            result = eqBorder(this, obj) && eqLine(this, obj);
        }
        return result;
    }

    private static bool eqBorder(BorderModifier o1, BorderModifier o2) {
        ManipBorderKind o1Border = o1.getBorder();
        ManipBorderKind o2Border = o2.getBorder();
        // Two null parts count as equal here, but objects built through create and the setters
        // already have both parts checked for null.
        bool result = (o1Border == null ? o2Border == null : (o2Border != null && o1Border.eq(o2Border)));
        return result;
    }
    private static bool eqLine(BorderModifier o1, BorderModifier o2) {
        RSBorderLine o1Line = o1.getLine();
        RSBorderLine o2Line = o2.getLine();
        bool result = (o1Line == null ? o2Line == null : (o2Line != null && o1Line.eq(o2Line)));
        return result;
    }
    public override String ToString() {
        StringBuffer b = new StringBuffer();
        b.append("{");
        b.append("border=");
        b.append(getBorder());
        b.append(", ");
        b.append("line=");
        b.append(getLine());
        b.append("}");
        string result = b.ToString();
        return result;
    }

    /// <summary>
    /// Example: if TYPE_HASH XORed with both offset part hashes happens to give 0, TYPE_HASH is
    /// stored instead, so the next call sees a non-zero cache and does not recompute.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int result = TYPE_HASH;
            // Each part hash gets its own constant offset before the XOR; the addition wraps
            // instead of failing in the default unchecked context.
            result ^= border.GetHashCode() + 1587199356;
            result ^= line.GetHashCode() + -605876924;
            hash = result != 0 ? result : TYPE_HASH;
        }
        return hash;
    }

    /// <summary>
    /// Calls ObjectImpl.clone on this instance, then returns the shallow copy from
    /// object.MemberwiseClone, so the copy shares the border and line references and the cached
    /// hash.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] [com.ms.vjsharp.cor.JavaFlags(4227076)] public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        object result = base.MemberwiseClone();
        return result;
    }
}
}
