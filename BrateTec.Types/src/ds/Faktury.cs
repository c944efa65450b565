/*
 * Holds an ordered list of Faktura values in a private ObjectArray and makes it usable both as a
 * value and by the schema runtime. Each change (add, put, insert, remove, move, concat) builds a
 * new Faktury around the array that the ObjectArray call returns, because arr is readonly. Constr
 * and its ElemConstr build a list step by step. Each nextElemConstr hands out a Faktura
 * constructor, and that element is appended when the next one is requested or when done is called;
 * dispose then yields the result. ElemTraverser walks the elements in index order for the runtime.
 */
using System;
namespace BrateTec.ds {
public class Faktury :schema.runtime.accessors.traversers.SchemaTraverser ,
    schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// Equality rests on the wrapped arrays alone; obj must not be null, since obj.arr is read
    /// without a check.
    /// </summary>
    public virtual bool eq(Faktury obj) {
        return ((((this).arr).Equals(obj.arr)));
    }
    /// <summary>
    /// A null or non-Faktury argument fails the type test and yields false without reaching eq.
    /// </summary>
    public override bool Equals(Object obj) {return ((obj is Faktury) && eq((Faktury)obj));}
    public virtual int size() {
        return ((this).arr).size();
    }
    /// <summary>
    /// A null element is rejected by ensure before the array is touched; put and insert below keep
    /// the same rule.
    /// </summary>
    public virtual Faktury add(Faktura elem) {
        schema.runtime.err.SchemaException.ensure(!(elem == null));
        return new Faktury(((this).arr).add(elem));
    }
    public virtual Faktury put(int i,Faktura elem) {
        schema.runtime.err.SchemaException.ensure(!(elem == null));
        return new Faktury(((this).arr).put(i,  elem));
    }
    public virtual Faktury insert(int pos,Faktura elem) {
        schema.runtime.err.SchemaException.ensure(!(elem == null));
        return new Faktury(((this).arr).insert(pos,  elem));
    }
    public virtual Faktury remove(int index) {
        return new Faktury(((this).arr).remove(index));
    }
    public virtual Faktury move(int oldpos,int newpos) {
        return new Faktury(((this).arr).move(oldpos, newpos));
    }
    /// <summary>
    /// Appends obj's elements one at a time through add, so each is null-checked again. With a
    /// 2-element receiver and a 3-element obj this makes three add calls and three intermediate
    /// instances; an empty obj returns this itself.
    /// </summary>
    public virtual Faktury concat(Faktury obj) {
        Faktury cnct = this;
        { int i;
            for(i = 0; i < obj.size(); i++)
                cnct = cnct.add(obj.get(i));}
        return cnct;
    }
    public virtual Faktura get(int ix) {
        return  ((Faktura)((this).arr).get(ix));
    }
    public virtual int find(Faktura elem) {
        return ((this).arr).find(elem);
    }
    /// <summary>
    /// Produces text like "[a, b]": the separator is written only while i is below size() - 1, so
    /// an empty list gives "[]" and a single element gets no trailing comma.
    /// </summary>
    public override String ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("[");
        { int i;
            for(i = 0; i < size(); i++) {
                sb.Append(get(i));
                if(i < size() - 1)
                    sb.Append(", ");
            } }
        sb.Append("]");
        return sb.ToString();
    }
    /// <summary>
    /// Uses the same field as eq, so Equals and GetHashCode both rest on arr alone.
    /// </summary>
    public override int GetHashCode() {
        return ((this).arr).GetHashCode();
    }
    /// <summary>
    /// Shared empty instance; Constr starts from it, and the public constructor wraps the same
    /// ObjectArray.ZERO.
    /// </summary>
    public static readonly Faktury EMPTY = new Faktury(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
    public const System.String TYPE_NAME = "Faktury";
    public static readonly schema.runtime.types.Schema SCHEMA = BrateTec.ds.MetaSchemaDatasource.SCHEMA;
    /// <summary>
    /// Private, so outside code obtains instances only through EMPTY, the parameterless
    /// constructor, the list operations and Constr.
    /// </summary>
    private Faktury(schema.runtime.@internal.datatypes.ObjectArray arr) {
        this.arr = arr;
    }
    
    public Faktury(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }
    
    public override bool schemaIsArray() {
        return true;
    }
    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
        return  new ElemTraverser(this);
    }
    
    public static Constr constructor() {
        return new Constr();
    }
    public class Constr {
        private Faktury constructed;
        private bool isDone;
        
        public Constr() {
            this.constructed = Faktury.EMPTY;
            this.isDone = false;
        }
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new ElemConstr(this);
        }
        /// <summary>
        /// Fails unless ElemConstr.done has run, so a partly built list is never returned; repeated
        /// calls return the same instance.
        /// </summary>
        public virtual Faktury dispose() {
            schema.runtime.err.SchemaException.ensure((this).isDone);
            return this.constructed;
        }
        
        public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
            /// <summary>
            /// Constructor of the element the caller is currently filling, or null before the first
            /// nextElemConstr.
            /// </summary>
            private Faktura.Constr nextOrNull;
            Faktury.Constr owner;
            /// <summary>
            /// Folds the pending element into the owner's list. Its dispose must succeed, so the
            /// caller has to finish each element before asking for the next one or calling done.
            /// </summary>
            private void  disposePrevious() {
                if(this.nextOrNull != null)
                    this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
            }
            public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
                disposePrevious();
                this.nextOrNull = Faktura.constructor();
                return nextOrNull.asUntyped();
            }
            public override void  done() {
                bool toggle = true;
                // toggle ^ isDone is true only while isDone is false. The first call is true ^
                // false and passes; a second call is true ^ true and fails.
                schema.runtime.err.SchemaException.ensure(toggle ^ this.owner.isDone);
                disposePrevious();
                this.owner.isDone = true;
            }
            public ElemConstr(Faktury.Constr constr) {owner = constr; this.nextOrNull = null;}
            
        }
    }
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
        private int pos;
        Faktury array;
        
        
        /// <summary>
        /// ensure rejects a call past the end. pos is advanced first and the element at pos - 1 is
        /// returned, so with two elements the calls yield get(0) and get(1), and a third call
        /// fails.
        /// </summary>
        public override schema.runtime.accessors.traversers.SchemaTraverser next() {
            schema.runtime.err.SchemaException.ensure(hasNext());
            pos++;
            return array.get(pos - 1);
        }
        public override bool hasNext() {
            return pos < array.size();
        }
        public ElemTraverser(Faktury list) {array = list; pos = 0;}
        
    }
}



}
