namespace elmevio.ui.appLogic.appargs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using elmevio.reportschema.fileFormat;
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
/**
open ufn, all in argument
 * A Java implementation of Immutable Data.
 * 
 * @generated
 */
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ArgsOpenUfn : ImmObject {
    private const int TYPE_HASH = 6501782;
    private int hash;

    private static readonly ArgsOpenUfn CONST_NONE = new ArgsOpenUfn(0);
    private readonly int variant;
    private readonly Object value;

    private ArgsOpenUfn(int variant) {
        this.hash = 0;
        this.variant = variant;
        this.value = null;
    }// ctor

    private ArgsOpenUfn(int variant, Object value) {
        this.hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }// ctor

    public static ArgsOpenUfn createNone() {
        return CONST_NONE;
    }// createNone method

    public static ArgsOpenUfn createFile(String value) {
        return new ArgsOpenUfn(1, value);
    }// createFile method

    public static ArgsOpenUfn createSchema(ElmevioUfn value) {
        return new ArgsOpenUfn(2, value);
    }// createSchema method

    public virtual bool isNone() {
        return variant == 0;
    }// isNone method

    public virtual bool isFile() {
        return variant == 1;
    }// isFile method

    public virtual String asFile() {
        SchemaException.ensure(isFile());
        return (String) value;
    }// asFile method

    public virtual bool isSchema() {
        return variant == 2;
    }// isSchema method

    public virtual ElmevioUfn asSchema() {
        SchemaException.ensure(isSchema());
        return (ElmevioUfn) value;
    }// asSchema method

    public virtual void match() {
        if (isNone()) {
        } else if (isFile()) {
        } else if (isSchema()) {
        } else {
            throw Err.errM(this);
        }
    }// match method

    public virtual void matchUnpack() {
        if (isNone()) {
        } else if (isFile()) {
            asFile();
        } else if (isSchema()) {
            asSchema();
        } else {
            throw Err.errM(this);
        }
    }// matchUnpack method

    public override String ToString() {
        if (isNone()) {
            return "none";
        } else if (isFile()) {
            return new StringBuffer().append(new StringBuffer().append("file(").append(asFile()).ToString()).append(")").ToString();
        } else if (isSchema()) {
            return new StringBuffer().append(new StringBuffer().append("schema(").append(asSchema()).ToString()).append(")").ToString();
        } else {
            throw SchemaException.err();
        }
    }// toString method

    public virtual bool eq(ArgsOpenUfn obj) {
        if (obj == null) {
            return false;
        } else if (this == obj) {
            return true;
        }
        // still more variants to check value
        return variant == obj.variant && (value == null? obj.value == null: obj.value != null && value.Equals(obj.value));
    }// eq method

    public override bool Equals(Object obj) {
        return obj is ArgsOpenUfn && eq((ArgsOpenUfn) obj);
    }// Equals method

    public override int GetHashCode() {
        if (hash == 0) {
            int h = variant * (variant - 79) + 1601;
            if (value != null) {
                int h2 = h;
                Object value2 = value;
                h = h2 ^ (!(value2 is String)? value2.GetHashCode(): StringImpl.hashCode((String) value2));
            } else {
                h ^= TYPE_HASH;
            }
            this.hash = h != 0? h: TYPE_HASH;
        }
        return hash;
    }// getHashCode method

    // - below are ubiquitous in all Immutable Data components

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227076)]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }// clone method
}// ArgsOpenUfn class
}// elmevio.ui.appLogic.appargs.types namespace
