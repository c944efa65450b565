/*
 * Defines five immutable value types: Cell holds one string, ClientListModel pairs a ds.Klienci
 * with an int selId, ComboElem pairs a string with an int id, and Cells and ComboElems are lists
 * of Cell and ComboElem. Each record type is built through a static create that passes its
 * non-null requirement for reference fields to SchemaException.ensure, and its set methods return
 * a new instance instead of changing the receiver. Equality compares fields one by one, and the
 * hash is computed on first use and cached in a field where zero means "not yet computed". The
 * list types wrap an ObjectArray and pass size, indexing, search, equality and hashing to it,
 * wrapping each changed array in a new list object.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using System;
using System.Text;

namespace BrateTec {
    namespace types {
        public class Cell: ImmObject {
            /// <summary>
            /// The private constructor does no null check; create and setText make that check
            /// before calling it. Setting hash to 0 marks the cached hash as not yet computed.
            /// </summary>
            private Cell(String text) {
                hash = 0;
                
                this.text = text;
                
            }
            
            /// <summary>
            /// The only public way to build a Cell, so the non-null text check made here also holds
            /// for every Cell built outside this class.
            /// </summary>
            public static Cell create(String text) {
                SchemaException.ensure(text != null);
                
                return new Cell(text);
            }
            
            private readonly String text;
            
            public virtual String getText() {
                return text;
            }
            
            /// <summary>
            /// Builds a new Cell and leaves this one unchanged, so other holders of the old Cell
            /// still see the old text. The new instance starts with an empty hash cache.
            /// </summary>
            public virtual Cell setText(String text) {
                SchemaException.ensure(text != null);
                
                return new Cell(text);
            }
            
            /// <summary>
            /// The `is` test is false for null and for other types, so those return false without
            /// reaching eq.
            /// </summary>
            public override bool Equals(Object obj) {
                return obj is Cell && eq((Cell) obj);
            }
            
            /// <summary>
            /// The reference check is a shortcut. Otherwise texts are compared with String.Equals,
            /// which is ordinal and case-sensitive, so "A" and "a" differ.
            /// </summary>
            public virtual bool eq(Cell obj) {
                if(obj == null) {
                    return false;
                }
                if(this == obj) {
                    return true;
                }
                return eqText(this,obj);
            }
            
            /// <summary>
            /// The null branches cover a case that create and setText do not let through.
            /// </summary>
            private static bool eqText(Cell o1,Cell o2) {
                System.String v1 = o1.getText();
                
                System.String v2 = o2.getText();
                
                return v1 == null?v2 == null:(v2 != null && v1.Equals(v2));
            }
            
            /// <summary>
            /// For text "abc" this yields {text=abc}. The text is appended as is, with no quoting.
            /// </summary>
            public override String ToString() {
                return new StringBuilder().Append("{").Append("text=").Append(getText()).Append("}").ToString();
            }
            
            private const int TYPE_HASH = 2096514;
            
            /// <summary>
            /// A value of 0 means "not computed". GetHashCode never stores 0, so once it is set the
            /// computation is not repeated.
            /// </summary>
            private int hash = 0;
            
            /// <summary>
            /// Starts from TYPE_HASH and XORs in the text hash plus a fixed offset. The addition
            /// wraps around under C#'s default unchecked arithmetic. If the XOR comes out as 0, for
            /// example when the text hash plus the offset equals TYPE_HASH, TYPE_HASH is stored
            /// instead so the cache still counts as filled.
            /// </summary>
            public override int GetHashCode() {
                if(hash == 0) {
                    int h = TYPE_HASH;
                    
                    h ^= text.GetHashCode() + -605642115;
                    
                    hash = h == 0?TYPE_HASH:h;
                }
                return hash;
            }
        }
        
        /// <summary>
        /// Immutable list of Cell. Every changing operation returns a new Cells around the array
        /// that ObjectArray returns.
        /// </summary>
        public class Cells: ImmObject {
            /// <summary>
            /// Shared instance built by the parameterless constructor, which wraps
            /// ObjectArray.ZERO.
            /// </summary>
            public static readonly Cells EMPTY = new Cells();
            
            public Cells(): this(ObjectArray.ZERO) {
            }
            
            /// <summary>
            /// Only used with arrays that come from ObjectArray.ZERO or from ObjectArray operations
            /// called by this class.
            /// </summary>
            private Cells(ObjectArray arr) {
                this.arr = arr;
            }
            
            private readonly ObjectArray arr;
            
            public virtual int size() {
                return arr.size();
            }
            
            /// <summary>
            /// Null elements go to SchemaException.ensure before the array is touched. Together
            /// with put and insert, this keeps the array's contents to Cell values passed in
            /// through Cell-typed parameters.
            /// </summary>
            public virtual Cells add(Cell elem) {
                SchemaException.ensure(elem != null);
                
                return new Cells(arr.add(elem));
            }
            
            /// <summary>
            /// Range handling for i is left to ObjectArray.put.
            /// </summary>
            public virtual Cells put(int i,Cell elem) {
                SchemaException.ensure(elem != null);
                
                return new Cells(arr.put(i, elem));
            }
            
            public virtual Cells insert(int pos,Cell elem) {
                SchemaException.ensure(elem != null);
                
                return new Cells(arr.insert(pos, elem));
            }
            
            /// <summary>
            /// Takes only an index, so there is no element check. Range handling is left to
            /// ObjectArray.
            /// </summary>
            public virtual Cells remove(int index) {
                return new Cells(arr.remove(index));
            }
            
            public virtual Cells move(int oldpos,int newpos) {
                return new Cells(arr.move(oldpos, newpos));
            }
            
            /// <summary>
            /// Adds obj's elements in index order, one add call each, so n elements create n new
            /// Cells along the way. Example: [a] concat [b, c] first gives [a, b], then [a, b, c]
            /// when add appends. An empty obj returns this instance itself, and a null obj fails at
            /// obj.size().
            /// </summary>
            public virtual Cells concat(Cells obj) {
                Cells tmp = this;
                for(int i = 0; i < obj.size(); i++) {
                    tmp = tmp.add(obj.get(i));
                }
                
                return tmp;
            }
            
            /// <summary>
            /// The cast relies on elements entering only through Cell-typed add, put and insert.
            /// </summary>
            public virtual Cell get(int ix) {
                return (Cell) arr.get(ix);
            }
            
            /// <summary>
            /// The return value for a missing element follows ObjectArray.find.
            /// </summary>
            public virtual int find(Cell elem) {
                return arr.find(elem);
            }
            
            public override bool Equals(Object obj) {
                return obj is Cells && eq((Cells) obj);
            }
            
            /// <summary>
            /// Unlike Cell.eq there is no null check, so a null argument fails at obj.arr. Equals
            /// reaches this only with a non-null Cells.
            /// </summary>
            public virtual bool eq(Cells obj) {
                return arr.Equals(obj.arr);
            }
            
            /// <summary>
            /// Each element is printed with Cell.ToString. Two cells "a" and "b" give [{text=a},
            /// {text=b}], and an empty list gives [].
            /// </summary>
            public override String ToString() {
                StringBuilder sb = new StringBuilder("[");
                for(int i = 0; i < size(); i++) {
                    sb.Append(get(i));
                    if(i < size() - 1) {
                        sb.Append(", ");
                    }
                }
                sb.Append("]");
                
                return sb.ToString();
            }
            
            /// <summary>
            /// Not cached here. The hash is whatever ObjectArray computes for its contents.
            /// </summary>
            public override int GetHashCode() {
                return arr.GetHashCode();
            }
        }
        
        /// <summary>
        /// Immutable record pairing a client collection with a selected id. The id is a plain int
        /// and is never checked against the collection.
        /// </summary>
        public class ClientListModel: ImmObject {
            private ClientListModel(ds.Klienci clients,int selId) {
                hash = 0;
                
                this.clients = clients;
                
                this.selId = selId;
                
            }
            
            /// <summary>
            /// Only clients is checked. selId may be any int, including negative values or ids not
            /// in clients.
            /// </summary>
            public static ClientListModel create(ds.Klienci clients,int selId) {
                SchemaException.ensure(clients != null);
                
                return new ClientListModel(clients,selId);
            }
            
            private readonly ds.Klienci clients;
            
            public virtual ds.Klienci getClients() {
                return clients;
            }
            
            private readonly int selId;
            
            public virtual int getSelId() {
                return selId;
            }
            
            /// <summary>
            /// Copies selId into the new instance. The receiver keeps its old clients.
            /// </summary>
            public virtual ClientListModel setClients(ds.Klienci clients) {
                SchemaException.ensure(clients != null);
                
                return new ClientListModel(clients, selId);
            }
            
            /// <summary>
            /// No check on selId, matching create.
            /// </summary>
            public virtual ClientListModel setSelId(int selId) {
                return new ClientListModel(clients, selId);
            }
            
            public override bool Equals(Object obj) {
                return obj is ClientListModel && eq((ClientListModel) obj);
            }
            
            /// <summary>
            /// Both fields must match. Clients are compared with Klienci.eq, not Equals.
            /// </summary>
            public virtual bool eq(ClientListModel obj) {
                if(obj == null) {
                    return false;
                }
                if(this == obj) {
                    return true;
                }
                return eqClients(this,obj) && eqSelId(this,obj);
            }
            
            private static bool eqClients(ClientListModel o1,ClientListModel o2) {
                ds.Klienci v1 = o1.getClients();
                
                ds.Klienci v2 = o2.getClients();
                
                return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
            }
            
            private static bool eqSelId(ClientListModel o1,ClientListModel o2) {
                int v1 = o1.getSelId();
                
                int v2 = o2.getSelId();
                
                return v1 == v2;
            }
            
            public override String ToString() {
                return new StringBuilder().Append("{").Append("clients=").Append(getClients()).Append(", ").Append("selId=").Append(getSelId()).Append("}").ToString();
            }
            
            private const int TYPE_HASH = -2082863744;
            
            private int hash = 0;
            
            /// <summary>
            /// Same scheme as Cell: the Klienci hash and selId are each offset and XORed into
            /// TYPE_HASH, with wraparound on addition. A result of 0 is stored as TYPE_HASH so the
            /// cache counts as filled.
            /// </summary>
            public override int GetHashCode() {
                if(hash == 0) {
                    int h = TYPE_HASH;
                    
                    h ^= clients.GetHashCode() + -1543084360;
                    
                    h ^= selId + -1595972667;
                    
                    hash = h == 0?TYPE_HASH:h;
                }
                return hash;
            }
        }
        
        /// <summary>
        /// Immutable record of a description string and an int id. Neither value is checked against
        /// the other.
        /// </summary>
        public class ComboElem: ImmObject {
            private ComboElem(String descritpion,int id) {
                hash = 0;
                
                this.descritpion = descritpion;
                
                this.id = id;
                
            }
            
            /// <summary>
            /// Only descritpion is checked against null. Any int is accepted as id.
            /// </summary>
            public static ComboElem create(String descritpion,int id) {
                SchemaException.ensure(descritpion != null);
                
                return new ComboElem(descritpion,id);
            }
            
            private readonly String descritpion;
            
            public virtual String getDescritpion() {
                return descritpion;
            }
            
            private readonly int id;
            
            public virtual int getId() {
                return id;
            }
            
            public virtual ComboElem setDescritpion(String descritpion) {
                SchemaException.ensure(descritpion != null);
                
                return new ComboElem(descritpion, id);
            }
            
            public virtual ComboElem setId(int id) {
                return new ComboElem(descritpion, id);
            }
            
            public override bool Equals(Object obj) {
                return obj is ComboElem && eq((ComboElem) obj);
            }
            
            public virtual bool eq(ComboElem obj) {
                if(obj == null) {
                    return false;
                }
                if(this == obj) {
                    return true;
                }
                // Both descritpion (ordinal string comparison) and id must match. Two elements
                // with the same id but different descritpion are not equal.
                return eqDescritpion(this,obj) && eqId(this,obj);
            }
            
            private static bool eqDescritpion(ComboElem o1,ComboElem o2) {
                System.String v1 = o1.getDescritpion();
                
                System.String v2 = o2.getDescritpion();
                
                return v1 == null?v2 == null:(v2 != null && v1.Equals(v2));
            }
            
            private static bool eqId(ComboElem o1,ComboElem o2) {
                int v1 = o1.getId();
                
                int v2 = o2.getId();
                
                return v1 == v2;
            }
            
            public override String ToString() {
                return new StringBuilder().Append("{").Append("descritpion=").Append(getDescritpion()).Append(", ").Append("id=").Append(getId()).Append("}").ToString();
            }
            
            private const int TYPE_HASH = 202037789;
            
            private int hash = 0;
            
            /// <summary>
            /// XORs the offset descritpion hash and the offset id into TYPE_HASH. A result of 0 is
            /// replaced by TYPE_HASH, as in Cell.
            /// </summary>
            public override int GetHashCode() {
                if(hash == 0) {
                    int h = TYPE_HASH;
                    
                    h ^= descritpion.GetHashCode() + 2070354228;
                    
                    h ^= id + -1345880469;
                    
                    hash = h == 0?TYPE_HASH:h;
                }
                return hash;
            }
        }
        
        /// <summary>
        /// Immutable list of ComboElem with the same delegation to ObjectArray as Cells. Each
        /// changing call returns a new ComboElems.
        /// </summary>
        public class ComboElems: ImmObject {
            public static readonly ComboElems EMPTY = new ComboElems();
            
            public ComboElems(): this(ObjectArray.ZERO) {
            }
            
            private ComboElems(ObjectArray arr) {
                this.arr = arr;
            }
            
            private readonly ObjectArray arr;
            
            public virtual int size() {
                return arr.size();
            }
            
            /// <summary>
            /// The null check here, in put and in insert keeps the array's contents to values
            /// passed in through ComboElem-typed parameters, which the cast in get relies on.
            /// </summary>
            public virtual ComboElems add(ComboElem elem) {
                SchemaException.ensure(elem != null);
                
                return new ComboElems(arr.add(elem));
            }
            
            public virtual ComboElems put(int i,ComboElem elem) {
                SchemaException.ensure(elem != null);
                
                return new ComboElems(arr.put(i, elem));
            }
            
            public virtual ComboElems insert(int pos,ComboElem elem) {
                SchemaException.ensure(elem != null);
                
                return new ComboElems(arr.insert(pos, elem));
            }
            
            public virtual ComboElems remove(int index) {
                return new ComboElems(arr.remove(index));
            }
            
            public virtual ComboElems move(int oldpos,int newpos) {
                return new ComboElems(arr.move(oldpos, newpos));
            }
            
            /// <summary>
            /// Appends obj's elements one at a time with add. An empty obj returns this instance,
            /// and a null obj fails at obj.size().
            /// </summary>
            public virtual ComboElems concat(ComboElems obj) {
                ComboElems tmp = this;
                for(int i = 0; i < obj.size(); i++) {
                    tmp = tmp.add(obj.get(i));
                }
                
                return tmp;
            }
            
            public virtual ComboElem get(int ix) {
                return (ComboElem) arr.get(ix);
            }
            
            public virtual int find(ComboElem elem) {
                return arr.find(elem);
            }
            
            public override bool Equals(Object obj) {
                return obj is ComboElems && eq((ComboElems) obj);
            }
            
            /// <summary>
            /// There is no null check, so a null argument fails. Equals passes only non-null
            /// ComboElems.
            /// </summary>
            public virtual bool eq(ComboElems obj) {
                return arr.Equals(obj.arr);
            }
            
            public override String ToString() {
                StringBuilder sb = new StringBuilder("[");
                for(int i = 0; i < size(); i++) {
                    sb.Append(get(i));
                    if(i < size() - 1) {
                        sb.Append(", ");
                    }
                }
                sb.Append("]");
                
                return sb.ToString();
            }
            
            public override int GetHashCode() {
                return arr.GetHashCode();
            }
        }
    }
}
