/*
 * Holds two booleans, first and last, as an immutable value: the set methods return a new instance
 * with one flag replaced, equality compares both flags, and the hash is computed from both on
 * first use and then cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
using java.lang;
using com.ms.vjsharp.cor;
using elmevio.logic.intf.types;


namespace elmevio.logic.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FirstLastInsertPgNr : ImmObject {

    /// <summary>
    /// Seed for GetHashCode, and the value stored when the combined hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -564771238;

    /// <summary>
    /// Hash cache; 0 marks it as not yet computed.
    /// </summary>
    private int hash = 0;

    private readonly bool first;
    private readonly bool last;

    FirstLastInsertPgNr(bool first,
                        bool last) {
        this.first = first;
        this.last = last;
    }

    /**
     * Creates a new <tt>FirstLastInsertPgNr</tt> instance according to the
     * given bean properties
     */
    public static FirstLastInsertPgNr create(bool first,
                                      bool last) {
        // These checks pass unconditionally, since a bool argument has no null case to reject.
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        FirstLastInsertPgNr res = new FirstLastInsertPgNr(first, last);
        return res;
    }

    /** Retrieves the value of the property <tt>first</tt>. */
    public virtual bool getFirst() {
        bool res = this.first;
        return res;
    }

    /** Retrieves the value of the property <tt>last</tt>. */
    public virtual bool getLast() {
        bool res = this.last;
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FirstLastInsertPgNr setFirst(bool first) {
        SchemaException.ensure(true);
        // Builds a new instance and leaves the receiver's flags untouched, so callers must keep
        // the returned object.
        FirstLastInsertPgNr res = new FirstLastInsertPgNr(first, this.last);
        return res;
    }

    /** Creates a copy of this object with the given property replaced. */
    public virtual FirstLastInsertPgNr setLast(bool last) {
        SchemaException.ensure(true);
        FirstLastInsertPgNr res = new FirstLastInsertPgNr(this.first, last);
        return res;
    }

    public override bool Equals(Object obj) {
        bool res = obj is FirstLastInsertPgNr && eq((FirstLastInsertPgNr)obj);
        return res;
    }

    /// <summary>
    /// Returns false for null, returns true at once for the same reference, and otherwise compares
    /// the flags field by field.
    /// </summary>
    public virtual bool eq(FirstLastInsertPgNr obj) {
        bool res;
        if (obj == null) {
            res = false;
        }
        else if (this == (Object)obj) {
            res = true;
        }
        else {
            // Both flags must match; eqLast runs only when eqFirst succeeds.
            res =eqFirst(this, obj) &&
                 eqLast(this, obj);
        }
        return res;
    }

    static bool eqFirst(FirstLastInsertPgNr o1, FirstLastInsertPgNr o2) {
        bool fst = o1.getFirst();
        bool fst1 = o2.getFirst();
        bool res = fst == fst1;
        return res;
    }

    static bool eqLast(FirstLastInsertPgNr o1, FirstLastInsertPgNr o2) {
        bool lst = o1.getLast();
        bool lst1 = o2.getLast();
        bool res = lst == lst1;
        return res;
    }

    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        // The output looks like {first=true, last=false}.
        buf.append("{");
        buf.append("first=");
        buf.append(this.getFirst());
        buf.append(", ");
        buf.append("last=");
        buf.append(this.getLast());
        buf.append("}");
        String res = buf.ToString();
        return res;
    }

    public override int GetHashCode() {
    
    
        if (hash == 0) {
            int code = TYPE_HASH;
            // Each flag picks one of two constants: for first, true contributes -1607852192 and
            // false contributes 1607852191, and the chosen constant is XORed into the running
            // code.
            code ^= first ? (0 - 1607852192) : 1607852191;
            code ^= last ? (0 - 605884442) : 605884441;
            // Storing 0 would leave the cache looking empty, so TYPE_HASH replaces it.
            this.hash = (code != 0) ? code : TYPE_HASH;
        }
        return this.hash;
    }

}
}
