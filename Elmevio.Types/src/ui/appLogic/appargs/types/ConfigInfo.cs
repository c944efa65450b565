namespace elmevio.ui.appLogic.appargs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
/**
Config info as options for logic visiting time 
 * A Java implementation of Immutable Data.
 * 
 * @generated
 */
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ConfigInfo : ImmObject {
    private const int TYPE_HASH = -1470314704;
    private int hash;

    private readonly String configFile;

    private readonly ConfigMode configMode;

    private readonly bool quietMode;

    private ConfigInfo(String configFile, ConfigMode configMode, bool quietMode) {
        this.hash = 0;
        this.configFile = configFile;
        this.configMode = configMode;
        this.quietMode = quietMode;
    }// ctor

    public static ConfigInfo create(String configFileOrNull, ConfigMode configMode, bool quietMode) {
        SchemaException.ensure(configMode != null);
        SchemaException.ensure(true);
        return new ConfigInfo(configFileOrNull, configMode, quietMode);
    }// create method

    /** This method is to encapsulate an Optional attribute 'configFile' of the composite. When value is not null, it is a strict value */
    public virtual String tryGetConfigFile() {
        return configFile;
    }// tryGetConfigFile method

    public virtual ConfigMode getConfigMode() {
        return configMode;
    }// getConfigMode method

    public virtual bool getQuietMode() {
        return quietMode;
    }// getQuietMode method

    public virtual ConfigInfo setConfigFile(String configFileOrNull) {
        return new ConfigInfo(configFileOrNull, configMode, quietMode);
    }// setConfigFile method

    public virtual ConfigInfo setConfigMode(ConfigMode configMode) {
        SchemaException.ensure(configMode != null);
        return new ConfigInfo(configFile, configMode, quietMode);
    }// setConfigMode method

    public virtual ConfigInfo setQuietMode(bool quietMode) {
        SchemaException.ensure(true);
        return new ConfigInfo(configFile, configMode, quietMode);
    }// setQuietMode method

    public override bool Equals(Object obj) {
        return obj is ConfigInfo && eq((ConfigInfo) obj);
    }// Equals method

    public virtual bool eq(ConfigInfo obj) {
        if (obj == null) {
            return false;
        } else if (this == obj) {
            return true;
        }
        return eqConfigFile(this, obj) && eqConfigMode(this, obj) && eqQuietMode(this, obj);
    }// eq method

    private static bool eqConfigFile(ConfigInfo o1, ConfigInfo o2) {
        String v1 = o1.tryGetConfigFile();
        String v2 = o2.tryGetConfigFile();
        return (v1 == null)? v2 == null: (v2 != null && StringImpl.equals(v1, v2));
    }// eqConfigFile method

    private static bool eqConfigMode(ConfigInfo o1, ConfigInfo o2) {
        ConfigMode v1 = o1.getConfigMode();
        ConfigMode v2 = o2.getConfigMode();
        return (v1 == null)? v2 == null: (v2 != null && v1.eq(v2));
    }// eqConfigMode method

    private static bool eqQuietMode(ConfigInfo o1, ConfigInfo o2) {
        bool v1 = o1.getQuietMode();
        bool v2 = o2.getQuietMode();
        return v1 == v2;
    }// eqQuietMode method

    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("configFile="); buf.append(tryGetConfigFile());
        buf.append(", ");
        buf.append("configMode="); buf.append(getConfigMode());
        buf.append(", ");
        buf.append("quietMode="); buf.append(getQuietMode());
        buf.append("}");
        return buf.ToString();
    }// toString method

    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            h ^= configFile != null? StringImpl.hashCode(configFile) + (-1263362770): (-1263362770);
            h ^= configMode.GetHashCode() + (-1263148715);
            h ^= !quietMode? (-2129858216): 2129858215;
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
}// ConfigInfo class
}// elmevio.ui.appLogic.appargs.types namespace
