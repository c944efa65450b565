namespace elmevio.ui.appLogic.appargs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using elmevio.odl.intf.types.query;
    using elmevio.reportschema.fileFormat;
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
public class ArgsOpenGrs : ImmObject {
    private const int TYPE_HASH = 6488705;
    private int hash;

    private static readonly ArgsOpenGrs CONST_NONE = new ArgsOpenGrs(0);
    private static readonly ArgsOpenGrs CONST_EMPTY = new ArgsOpenGrs(1);
    private readonly int variant;
    private readonly Object value;

    private ArgsOpenGrs(int variant) {
        this.hash = 0;
        this.variant = variant;
        this.value = null;
    }// ctor

    private ArgsOpenGrs(int variant, Object value) {
        this.hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }// ctor

    public static ArgsOpenGrs createNone() {
        return CONST_NONE;
    }// createNone method

    public static ArgsOpenGrs createEmpty() {
        return CONST_EMPTY;
    }// createEmpty method

    public static ArgsOpenGrs createFile(String value) {
        return new ArgsOpenGrs(2, value);
    }// createFile method

    public static ArgsOpenGrs createSchema(ElmevioGrs value) {
        return new ArgsOpenGrs(3, value);
    }// createSchema method

    public static ArgsOpenGrs createEwa(ArgsOpenEwa value) {
        return new ArgsOpenGrs(4, value);
    }// createEwa method

    public static ArgsOpenGrs mkEwa(RSQueryArgs args, EntityWithAttrs attrs) {
        return createEwa(ArgsOpenEwa.create(args, attrs));
    }// mkEwa method

    public virtual bool isNone() {
        return variant == 0;
    }// isNone method

    public virtual bool isEmpty() {
        return variant == 1;
    }// isEmpty method

    public virtual bool isFile() {
        return variant == 2;
    }// isFile method

    public virtual String asFile() {
        SchemaException.ensure(isFile());
        return (String) value;
    }// asFile method

    public virtual bool isSchema() {
        return variant == 3;
    }// isSchema method

    public virtual ElmevioGrs asSchema() {
        SchemaException.ensure(isSchema());
        return (ElmevioGrs) value;
    }// asSchema method

    public virtual bool isEwa() {
        return variant == 4;
    }// isEwa method

    public virtual ArgsOpenEwa asEwa() {
        SchemaException.ensure(isEwa());
        return (ArgsOpenEwa) value;
    }// asEwa method

    public virtual void match() {
        if (isNone()) {
        } else if (isEmpty()) {
        } else if (isFile()) {
        } else if (isSchema()) {
        } else if (isEwa()) {
        } else {
            throw Err.errM(this);
        }
    }// match method

    public virtual void matchUnpack() {
        if (isNone()) {
        } else if (isEmpty()) {
        } else if (isFile()) {
            asFile();
        } else if (isSchema()) {
            asSchema();
        } else if (isEwa()) {
            asEwa();
        } else {
            throw Err.errM(this);
        }
    }// matchUnpack method

    public override String ToString() {
        if (isNone()) {
            return "none";
        } else if (isEmpty()) {
            return "empty";
        } else if (isFile()) {
            return new StringBuffer().append(new StringBuffer().append("file(").append(asFile()).ToString()).append(")").ToString();
        } else if (isSchema()) {
            return new StringBuffer().append(new StringBuffer().append("schema(").append(asSchema()).ToString()).append(")").ToString();
        } else if (isEwa()) {
            return new StringBuffer().append(new StringBuffer().append("ewa(").append(asEwa()).ToString()).append(")").ToString();
        } else {
            throw SchemaException.err();
        }
    }// toString method

    public virtual bool eq(ArgsOpenGrs obj) {
        if (obj == null) {
            return false;
        } else if (this == obj) {
            return true;
        }
        // still more variants to check value
        return variant == obj.variant && (value == null? obj.value == null: obj.value != null && value.Equals(obj.value));
    }// eq method

    public override bool Equals(Object obj) {
        return obj is ArgsOpenGrs && eq((ArgsOpenGrs) obj);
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

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }// clone method
}// ArgsOpenGrs class
}// elmevio.ui.appLogic.appargs.types namespace
