namespace elmevio.ui.appLogic.appargs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
/**
describes which kind of file is concerned by invocation of a program 
 * A Java implementation of Immutable Data.
 * 
 * @generated
 */
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ArgsType : ImmObject {
    private const int TYPE_HASH = -1527610921;

    private static readonly ArgsType CONST_UFN = new ArgsType(0);
    private static readonly ArgsType CONST_GRS = new ArgsType(1);
    private static readonly ArgsType CONST_DB = new ArgsType(2);
    private static readonly ArgsType CONST_LANG = new ArgsType(3);
    private static readonly ArgsType CONST_REPOSITORY = new ArgsType(4);
    private static readonly ArgsType CONST_USERMODE = new ArgsType(5);
    private static readonly ArgsType CONST_UNKNOWN = new ArgsType(6);
    private static readonly ArgsType CONST_LOGSQL = new ArgsType(7);
    private static readonly ArgsType CONST_TTFS = new ArgsType(8);
    private static readonly ArgsType CONST_CONFIG = new ArgsType(9);
    private static readonly ArgsType CONST_QUIETMODE = new ArgsType(10);
    private static readonly ArgsType CONST_CONFREADONLY = new ArgsType(11);
    private readonly int variant;

    private ArgsType(int variant) {
        this.variant = variant;
    }// ctor

    public static ArgsType createUfn() {
        return CONST_UFN;
    }// createUfn method

    public static ArgsType createGrs() {
        return CONST_GRS;
    }// createGrs method

    public static ArgsType createDb() {
        return CONST_DB;
    }// createDb method

    public static ArgsType createLang() {
        return CONST_LANG;
    }// createLang method

    public static ArgsType createRepository() {
        return CONST_REPOSITORY;
    }// createRepository method

    public static ArgsType createUserMode() {
        return CONST_USERMODE;
    }// createUserMode method

    public static ArgsType createUnknown() {
        return CONST_UNKNOWN;
    }// createUnknown method

    public static ArgsType createLogSql() {
        return CONST_LOGSQL;
    }// createLogSql method

    public static ArgsType createTtfs() {
        return CONST_TTFS;
    }// createTtfs method

    public static ArgsType createConfig() {
        return CONST_CONFIG;
    }// createConfig method

    public static ArgsType createQuietMode() {
        return CONST_QUIETMODE;
    }// createQuietMode method

    public static ArgsType createConfReadOnly() {
        return CONST_CONFREADONLY;
    }// createConfReadOnly method

    public virtual void match() {
        if (isUfn()) {
        } else if (isGrs()) {
        } else if (isDb()) {
        } else if (isLang()) {
        } else if (isRepository()) {
        } else if (isUserMode()) {
        } else if (isUnknown()) {
        } else if (isLogSql()) {
        } else if (isTtfs()) {
        } else if (isConfig()) {
        } else if (isQuietMode()) {
        } else if (isConfReadOnly()) {
        } else {
            throw Err.errM(this);
        }
    }// match method

    public virtual bool isUfn() {
        return variant == 0;
    }// isUfn method

    public virtual bool isGrs() {
        return variant == 1;
    }// isGrs method

    public virtual bool isDb() {
        return variant == 2;
    }// isDb method

    public virtual bool isLang() {
        return variant == 3;
    }// isLang method

    public virtual bool isRepository() {
        return variant == 4;
    }// isRepository method

    public virtual bool isUserMode() {
        return variant == 5;
    }// isUserMode method

    public virtual bool isUnknown() {
        return variant == 6;
    }// isUnknown method

    public virtual bool isLogSql() {
        return variant == 7;
    }// isLogSql method

    public virtual bool isTtfs() {
        return variant == 8;
    }// isTtfs method

    public virtual bool isConfig() {
        return variant == 9;
    }// isConfig method

    public virtual bool isQuietMode() {
        return variant == 10;
    }// isQuietMode method

    public virtual bool isConfReadOnly() {
        return variant == 11;
    }// isConfReadOnly method

    public override String ToString() {
        if (isUfn()) {
            return "ufn";
        } else if (isGrs()) {
            return "grs";
        } else if (isDb()) {
            return "db";
        } else if (isLang()) {
            return "lang";
        } else if (isRepository()) {
            return "repository";
        } else if (isUserMode()) {
            return "userMode";
        } else if (isUnknown()) {
            return "unknown";
        } else if (isLogSql()) {
            return "logSql";
        } else if (isTtfs()) {
            return "ttfs";
        } else if (isConfig()) {
            return "config";
        } else if (isQuietMode()) {
            return "quietMode";
        } else if (isConfReadOnly()) {
            return "confReadOnly";
        } else {
            throw SchemaException.err();
        }
    }// toString method

    public virtual bool eq(ArgsType obj) {
        return obj != null && variant == obj.variant;
    }// eq method

    public override bool Equals(Object obj) {
        return obj is ArgsType && eq((ArgsType) obj);
    }// Equals method

    public override int GetHashCode() {
        return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }// getHashCode method

    // - below are ubiquitous in all Immutable Data components

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }// clone method
}// ArgsType class
}// elmevio.ui.appLogic.appargs.types namespace
