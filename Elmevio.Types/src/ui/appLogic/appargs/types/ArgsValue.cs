namespace elmevio.ui.appLogic.appargs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
/**
indicates mode of resources invocations
 * A Java implementation of Immutable Data.
 * 
 * @generated
 */
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ArgsValue : ImmObject {
    private const int TYPE_HASH = -110169484;
    private int hash;

    private readonly bool logSql;

    private readonly bool userMode;

    private ArgsValue(bool logSql, bool userMode) {
        this.hash = 0;
        this.logSql = logSql;
        this.userMode = userMode;
    }// ctor

    public static ArgsValue create(bool logSql, bool userMode) {
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new ArgsValue(logSql, userMode);
    }// create method

    public virtual bool getLogSql() {
        return logSql;
    }// getLogSql method

    public virtual bool getUserMode() {
        return userMode;
    }// getUserMode method

    public virtual ArgsValue setLogSql(bool logSql) {
        SchemaException.ensure(true);
        return new ArgsValue(logSql, userMode);
    }// setLogSql method

    public virtual ArgsValue setUserMode(bool userMode) {
        SchemaException.ensure(true);
        return new ArgsValue(logSql, userMode);
    }// setUserMode method

    public override bool Equals(Object obj) {
        return obj is ArgsValue && eq((ArgsValue) obj);
    }// Equals method

    public virtual bool eq(ArgsValue obj) {
        if (obj == null) {
            return false;
        } else if (this == obj) {
            return true;
        }
        return eqLogSql(this, obj) && eqUserMode(this, obj);
    }// eq method

    private static bool eqLogSql(ArgsValue o1, ArgsValue o2) {
        bool v1 = o1.getLogSql();
        bool v2 = o2.getLogSql();
        return v1 == v2;
    }// eqLogSql method

    private static bool eqUserMode(ArgsValue o1, ArgsValue o2) {
        bool v1 = o1.getUserMode();
        bool v2 = o2.getUserMode();
        return v1 == v2;
    }// eqUserMode method

    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("logSql="); buf.append(getLogSql());
        buf.append(", ");
        buf.append("userMode="); buf.append(getUserMode());
        buf.append("}");
        return buf.ToString();
    }// toString method

    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            h ^= !logSql? (-1873147195): 1873147194;
            h ^= !userMode? 1766067873: (-1766067874);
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
}// ArgsValue class
}// elmevio.ui.appLogic.appargs.types namespace
