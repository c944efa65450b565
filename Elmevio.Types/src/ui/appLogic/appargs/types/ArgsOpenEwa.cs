namespace elmevio.ui.appLogic.appargs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using elmevio.odl.intf.types.query;
    using elmevio.logic.intf.appliers;
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
/**
open grs, all in argument
 * A Java implementation of Immutable Data.
 * 
 * @generated
 */
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ArgsOpenEwa : ImmObject {
    private const int TYPE_HASH = 6486920;
    private int hash;

    private readonly RSQueryArgs args;

    private readonly EntityWithAttrs attrs;

    private ArgsOpenEwa(RSQueryArgs args, EntityWithAttrs attrs) {
        this.hash = 0;
        this.args = args;
        this.attrs = attrs;
    }// ctor

    public static ArgsOpenEwa create(RSQueryArgs args, EntityWithAttrs attrs) {
        SchemaException.ensure(args != null);
        SchemaException.ensure(attrs != null);
        return new ArgsOpenEwa(args, attrs);
    }// create method

    public virtual RSQueryArgs getArgs() {
        return args;
    }// getArgs method

    public virtual EntityWithAttrs getAttrs() {
        return attrs;
    }// getAttrs method

    public virtual ArgsOpenEwa setArgs(RSQueryArgs args) {
        SchemaException.ensure(args != null);
        return new ArgsOpenEwa(args, attrs);
    }// setArgs method

    public virtual ArgsOpenEwa setAttrs(EntityWithAttrs attrs) {
        SchemaException.ensure(attrs != null);
        return new ArgsOpenEwa(args, attrs);
    }// setAttrs method

    public override bool Equals(Object obj) {
        return obj is ArgsOpenEwa && eq((ArgsOpenEwa) obj);
    }// Equals method

    public virtual bool eq(ArgsOpenEwa obj) {
        if (obj == null) {
            return false;
        } else if (this == obj) {
            return true;
        }
        return eqArgs(this, obj) && eqAttrs(this, obj);
    }// eq method

    private static bool eqArgs(ArgsOpenEwa o1, ArgsOpenEwa o2) {
        RSQueryArgs v1 = o1.getArgs();
        RSQueryArgs v2 = o2.getArgs();
        return (v1 == null)? v2 == null: (v2 != null && v1.eq(v2));
    }// eqArgs method

    private static bool eqAttrs(ArgsOpenEwa o1, ArgsOpenEwa o2) {
        EntityWithAttrs v1 = o1.getAttrs();
        EntityWithAttrs v2 = o2.getAttrs();
        return (v1 == null)? v2 == null: (v2 != null && v1.eq(v2));
    }// eqAttrs method

    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("args="); buf.append(getArgs());
        buf.append(", ");
        buf.append("attrs="); buf.append(getAttrs());
        buf.append("}");
        return buf.ToString();
    }// toString method

    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            h ^= args.GetHashCode() + (-606196179);
            h ^= attrs.GetHashCode() + (-1612140206);
            this.hash = h != 0? h: TYPE_HASH;
        }
        return hash;
    }// getHashCode method

    // - below are ubiquitous in all Immutable Data components

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }// clone method
}// ArgsOpenEwa class
}// elmevio.ui.appLogic.appargs.types namespace
