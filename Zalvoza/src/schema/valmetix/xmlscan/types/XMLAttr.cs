/*
 * Holds one XML attribute as an immutable name/value string pair. Instances come from create,
 * which checks both strings for null. setName and setValue return new objects and leave the
 * receiver unchanged. Equals and eq compare the name and value strings, and GetHashCode works the
 * hash out on its first call and keeps it in the hash field, where 0 means not yet computed.
 */
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace schema.valmetix.xmlscan.types {
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
        public class XMLAttr:ImmObject {
                /// <summary>
                /// Seed for the hash, and also the value stored when the mixed hash comes out as
                /// exactly 0.
                /// </summary>
                private const int TYPE_HASH = -1227370872;
                /// <summary>
                /// Cached hash, left writable so GetHashCode can fill it on first use; 0 means
                /// nothing has been stored yet.
                /// </summary>
                private int hash;
                private readonly string name;
                private readonly string value;
                /// <summary>
                /// Private, so every instance comes from create, setName or setValue, and each of
                /// these checks its new string for null first.
                /// </summary>
                private XMLAttr(string name, string value) {
                        this.hash = 0;
                        this.name = name;
                        this.value = value;
                }
                public static XMLAttr create(string name, string value) {
                        // Both name and value must be non-null, so the null branches in eqName and
                        // eqValue are never taken for instances made here.
                        SchemaException.ensure(name != null);
                        SchemaException.ensure(value != null);
                        return new XMLAttr(name, value);
                }
                public virtual string getName() {
                        return name;
                }
                public virtual string getValue() {
                        return value;
                }
                /// <summary>
                /// Copies the current value into a new object, which keeps this object's cached
                /// hash valid because its fields never change.
                /// </summary>
                public virtual XMLAttr setName(string name) {
                        SchemaException.ensure(name != null);
                        return new XMLAttr(name, value);
                }
                public virtual XMLAttr setValue(string value) {
                        SchemaException.ensure(value != null);
                        return new XMLAttr(name, value);
                }
                /// <summary>
                /// Null and any other type give false; for an XMLAttr the result comes from eq.
                /// </summary>
                public override bool Equals(object obj) {
                        return obj is XMLAttr && eq((XMLAttr)obj);
                }
                public virtual bool eq(XMLAttr obj) {
                        if(obj == null) {
                                return false;
                        }
                        if(this == obj) {
                                return true;
                        }
                        // Two attributes are equal only when both the name and the value match as
                        // strings.
                        return eqName(this, obj) && eqValue(this, obj);
                }
                /// <summary>
                /// A null matches only a null, and otherwise the two strings are compared by
                /// content.
                /// </summary>
                private static bool eqName(XMLAttr o1, XMLAttr o2) {
                        string name1 = o1.getName();
                        string name2 = o2.getName();
                        if(name1 == null) {
                                return name2 == null;
                        }
                        return name2 != null && StringImpl.equals(name1, (object)name2);
                }
                private static bool eqValue(XMLAttr o1, XMLAttr o2) {
                        string value1 = o1.getValue();
                        string value2 = o2.getValue();
                        if(value1 == null) {
                                return value2 == null;
                        }
                        return value2 != null && StringImpl.equals(value1, (object)value2);
                }
                /// <summary>
                /// For name "id" and value "x1", this builds {name=id, value=x1}.
                /// </summary>
                public override string ToString() {
                        java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
                        stringBuffer.append("{");
                        stringBuffer.append("name=");
                        stringBuffer.append(this.getName());
                        stringBuffer.append(", ");
                        stringBuffer.append("value=");
                        stringBuffer.append(this.getValue());
                        stringBuffer.append("}");
                        return stringBuffer.ToString();
                }
                /// <summary>
                /// Attributes that are equal under eq have matching name and value strings, so they
                /// also get the same hash.
                /// </summary>
                public override int GetHashCode() {
                        if(this.hash == 0) {
                                int h = TYPE_HASH;
                                // Name and value are each offset by a different constant, so
                                // swapping name and value usually gives a different hash.
                                h ^= StringImpl.hashCode(name) + -605825061;
                                h ^= StringImpl.hashCode(value) + -1593319903;
                                // If the XOR happens to give zero, TYPE_HASH is stored instead,
                                // keeping zero free as the "not computed" marker.
                                hash = h != 0 ? h : TYPE_HASH;
                        }
                        // Because name and value never change, the cached value stays correct for
                        // the object's whole life, and later calls skip the rehash.
                        return hash;
                }
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227076)]
                public virtual object MemberwiseClone() {
                        com.ms.vjsharp.lang.ObjectImpl.clone(this);
                        // The copy returned is base.MemberwiseClone's shallow field copy, so it
                        // shares the name and value strings and any cached hash.
                        object clone = base.MemberwiseClone();
                        return clone;
                }
        }
}
