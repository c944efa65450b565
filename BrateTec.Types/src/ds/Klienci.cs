/*
 * Keeps an ordered list of Klient values in a private ObjectArray and offers it as a value and to
 * the schema runtime. Every change returns a new Klienci wrapping whatever array the matching
 * ObjectArray call produces, because arr is readonly. Building goes through Constr and ElemConstr:
 * each nextElemConstr issues a Klient constructor, and the previous element is added once the next
 * is requested or done is called. dispose then gives the finished list. ElemTraverser hands the
 * elements to the runtime from index 0 upward.
 */
using System;
namespace BrateTec.ds {
public class Klienci :schema.runtime.accessors.traversers.SchemaTraverser ,
    schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// Compares only the arr fields; a null obj throws, because obj.arr is dereferenced directly.
    /// </summary>
    public virtual bool eq(Klienci obj) {
        return ((((this).arr).Equals(obj.arr)));
    }
    /// <summary>
    /// The type test returns false for null or any other type before eq is called.
    /// </summary>
    public override bool Equals(Object obj) {return ((obj is Klienci) && eq((Klienci)obj));}
    public virtual int size() {
        return ((this).arr).size();
    }
    /// <summary>
    /// ensure stops a null element here; put and insert apply the same check.
    /// </summary>
    public virtual Klienci add(Klient elem) {
        schema.runtime.err.SchemaException.ensure(!(elem == null));
        return new Klienci(((this).arr).add(elem));
    }
    public virtual Klienci put(int i,Klient elem) {
        schema.runtime.err.SchemaException.ensure(!(elem == null));
        return new Klienci(((this).arr).put(i,  elem));
    }
    public virtual Klienci insert(int pos,Klient elem) {
        schema.runtime.err.SchemaException.ensure(!(elem == null));
        return new Klienci(((this).arr).insert(pos,  elem));
    }
    public virtual Klienci remove(int index) {
        return new Klienci(((this).arr).remove(index));
    }
    public virtual Klienci move(int oldpos,int newpos) {
        return new Klienci(((this).arr).move(oldpos, newpos));
    }
    /// <summary>
    /// Each element of obj goes through add and its null check again. For example, 1 element here
    /// plus 4 in obj gives four add calls, each creating a new Klienci; an empty obj returns this
    /// unchanged.
    /// </summary>
    public virtual Klienci concat(Klienci obj) {
        Klienci cnct = this;
        { int i;
            for(i = 0; i < obj.size(); i++)
                cnct = cnct.add(obj.get(i));}
        return cnct;
    }
    public virtual Klient get(int ix) {
        return  ((Klient)((this).arr).get(ix));
    }
    public virtual int find(Klient elem) {
        return ((this).arr).find(elem);
    }
    /// <summary>
    /// The ", " goes only between elements, because it is skipped when i equals size() - 1; empty
    /// gives "[]" and one element gives "[x]".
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
    /// Matches eq by relying solely on arr.
    /// </summary>
    public override int GetHashCode() {
        return ((this).arr).GetHashCode();
    }
    /// <summary>
    /// Starting value for every Constr; wraps ObjectArray.ZERO like the public constructor.
    /// </summary>
    public static readonly Klienci EMPTY = new Klienci(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
    public const System.String TYPE_NAME = "Klienci";
    public static readonly schema.runtime.types.Schema SCHEMA = BrateTec.ds.MetaSchemaDatasource.SCHEMA;
    private Klienci(schema.runtime.@internal.datatypes.ObjectArray arr) {
        this.arr = arr;
    }
    
    public Klienci(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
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
        private Klienci constructed;
        private bool isDone;
        
        public Constr() {
            this.constructed = Klienci.EMPTY;
            this.isDone = false;
        }
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new ElemConstr(this);
        }
        /// <summary>
        /// ensure blocks the result until done has been called, so a list still under construction
        /// cannot leak out.
        /// </summary>
        public virtual Klienci dispose() {
            schema.runtime.err.SchemaException.ensure((this).isDone);
            return this.constructed;
        }
        
        public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
            /// <summary>
            /// Constructor of the element being filled now; null until the first nextElemConstr.
            /// </summary>
            private Klient.Constr nextOrNull;
            Klienci.Constr owner;
            /// <summary>
            /// Adds the pending element to owner.constructed. The pending element must be complete,
            /// since its dispose is called here when the next element starts or when done runs.
            /// </summary>
            private void  disposePrevious() {
                if(this.nextOrNull != null)
                    this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
            }
            public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
                disposePrevious();
                this.nextOrNull = Klient.constructor();
                return nextOrNull.asUntyped();
            }
            public override void  done() {
                bool toggle = true;
                // With toggle true, the check passes only when isDone is false: a first done
                // passes (true ^ false), and a second fails (true ^ true).
                schema.runtime.err.SchemaException.ensure(toggle ^ this.owner.isDone);
                disposePrevious();
                this.owner.isDone = true;
            }
            public ElemConstr(Klienci.Constr constr) {owner = constr; this.nextOrNull = null;}
            
        }
    }
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
        private int pos;
        Klienci array;
        
        
        /// <summary>
        /// pos is incremented before the read, so get(pos - 1) returns the element hasNext just
        /// checked. A list of three yields indices 0, 1 and 2, and a fourth call fails the ensure.
        /// </summary>
        public override schema.runtime.accessors.traversers.SchemaTraverser next() {
            schema.runtime.err.SchemaException.ensure(hasNext());
            pos++;
            return array.get(pos - 1);
        }
        public override bool hasNext() {
            return pos < array.size();
        }
        public ElemTraverser(Klienci list) {array = list; pos = 0;}
        
    }
}



}
