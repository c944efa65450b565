/*
 * Holds an ordered list of XmlHint values on top of an ObjectArray. Each change method wraps the
 * array returned by the matching ObjectArray call in a new XmlHints instead of altering the
 * instance it was called on. Constr and HintsConstr build a list element by element, using one
 * XmlHint.Constr for each element. HintsTraverser walks a finished list in index order so generic
 * schema code can read it as an array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace schema.runtime.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XmlHints : SchemaTraverser, ImmObject {
        /// <summary>
        /// Shared empty list. Constr starts from it and adds one hint for each finished element.
        /// </summary>
        public static readonly XmlHints EMPTY = new XmlHints();
        public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        public const String TYPE_NAME = "XmlHints";
        /// <summary>
        /// Backing store. It only ever receives XmlHint values, because add, put and insert are the
        /// only entry points and each takes an XmlHint parameter.
        /// </summary>
        private readonly ObjectArray arr;
        
        private XmlHints(ObjectArray arr) {
            this.arr = arr;
        }
        
        public XmlHints() : this(ObjectArray.ZERO) {
        }
        
        public virtual bool eq(XmlHints obj) {
            // Equality and GetHashCode both delegate to the backing array, so two lists compare by
            // their elements in the way ObjectArray defines.
            bool result = this.arr.Equals(obj.arr);
            return result;
        }
        
        public override bool Equals(Object obj) {
            bool result = obj is XmlHints && this.eq((XmlHints) obj);
            return result;
        }
        
        public virtual int size() {
            int result = this.arr.size();
            return result;
        }
        
        public virtual XmlHints add(XmlHint elem) {
            // Refuses a null hint before the array is touched, which keeps the list free of nulls.
            SchemaException.ensure(elem != null);
            XmlHints result = new XmlHints(this.arr.add(elem));
            return result;
        }
        
        public virtual XmlHints put(int i, XmlHint elem) {
            SchemaException.ensure(elem != null);
            XmlHints result = new XmlHints(this.arr.put(i, elem));
            return result;
        }
        
        public virtual XmlHints insert(int pos, XmlHint elem) {
            SchemaException.ensure(elem != null);
            XmlHints result = new XmlHints(this.arr.insert(pos, elem));
            return result;
        }
        
        public virtual XmlHints remove(int index) {
            XmlHints result = new XmlHints(this.arr.remove(index));
            return result;
        }
        
        public virtual XmlHints move(int oldpos, int newpos) {
            XmlHints result = new XmlHints(this.arr.move(oldpos, newpos));
            return result;
        }
        
        /// <summary>
        /// Appends the other list's hints one at a time through add, making a new list at each
        /// step. Concatenating an empty list returns this same instance.
        /// </summary>
        public virtual XmlHints concat(XmlHints obj) {
            XmlHints resultTmp = this;
            for (int i = 0; i < obj.size(); i++) {
                resultTmp = resultTmp.add(obj.get(i));
            }
            return resultTmp;
        }
        
        public virtual XmlHint get(int ix) {
            // This cast holds because only XmlHint values are ever stored in the array.
            XmlHint result = (XmlHint) this.arr.get(ix);
            return result;
        }
        
        public virtual int find(XmlHint elem) {
            int result = this.arr.find(elem);
            return result;
        }
        
        /// <summary>
        /// Joins the hints' string forms with ", " inside brackets, for example [noInline,
        /// rename(id)]. An empty list gives [].
        /// </summary>
        public override String ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++) {
                sb.append(this.get(i));
                if (i < this.size() - 1) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            String result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode() {
            int result = this.arr.GetHashCode();
            return result;
        }
        
        public override bool schemaIsArray() {
            bool result = true;
            return result;
        }
        
        public override ArrayTraverser schemaArrayTrav() {
            ArrayTraverser result = new XmlHints.HintsTraverser(this);
            return result;
        }
        
        [JavaFlags(25)]
        public static XmlHints.Constr constructor() {
            XmlHints.Constr result = new XmlHints.Constr();
            return result;
        }
        
        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// The list built so far. Each element is appended when the next element is requested
            /// or when done runs.
            /// </summary>
            private XmlHints constructed;
            /// <summary>
            /// Set by HintsConstr.done. dispose checks it, so the list cannot be returned before
            /// construction has finished.
            /// </summary>
            private bool isDone;
            
            [JavaFlags(2)]
            public Constr() {
                this.constructed = XmlHints.EMPTY;
                this.isDone = false;
            }
            
            public virtual UntypedConstr asUntyped() {
                UntypedConstr result = new XmlHints.Constr.HintsConstr(this);
                return result;
            }
            
            public virtual XmlHints dispose() {
                SchemaException.ensure(this.isDone);
                XmlHints result = this.constructed;
                return result;
            }
            
            [JavaFlags(4227076)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                Object result = base.MemberwiseClone();
                return result;
            }
            
            [JavaFlags(4227073)]
            public override String ToString() {
                String result = ObjectImpl.jloToString(this);
                return result;
            }
            
            [InnerAttribute]
            [JavaFlags(32)]
            public class HintsConstr : ArrayConstr {
                private XmlHint.Constr nextOrNull;
                private XmlHints.Constr owner;
                /// <summary>
                /// Appends the hint from the element constructor handed out last. This relies on
                /// that element's own done having run, because XmlHint.Constr.dispose returns the
                /// result that done stored.
                /// </summary>
                private void disposePrevious() {
                    if (this.nextOrNull != null) {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                
                /// <summary>
                /// Appending is deferred: the previous element is added only when its successor is
                /// requested, because the caller fills each element after this method returns.
                /// </summary>
                public override UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    this.nextOrNull = XmlHint.constructor();
                    UntypedConstr result = this.nextOrNull.asUntyped();
                    return result;
                }
                
                public override void done() {
                    bool tmpTrue = true;
                    // XORing with true negates the flag, so this requires that done has not run
                    // yet. A second done would otherwise append the last element again.
                    SchemaException.ensure(this.owner.isDone ^ tmpTrue);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public HintsConstr(XmlHints.Constr owner) {
                    this.owner = owner;
                    this.nextOrNull = null;
                    ObjectImpl.getClass(owner);
                }
            }
        }
        
        [InnerAttribute]
        [JavaFlags(32)]
        public class HintsTraverser : ArrayTraverser {
            private int position;
            private XmlHints hints;
            /// <summary>
            /// Advances position before reading, so the element returned is the one at the old
            /// position. For example, the first call returns index 0 and leaves position at 1.
            /// </summary>
            public override SchemaTraverser next() {
                SchemaException.ensure(this.hasNext());
                this.position = this.position + 1;
                SchemaTraverser result = this.hints.get(this.position - 1);
                return result;
            }
            
            public override bool hasNext() {
                bool result = this.position < this.hints.size();
                return result;
            }
            
            public HintsTraverser(XmlHints hints) {
                this.hints = hints;
                ObjectImpl.getClass(hints);
                this.position = 0;
            }
        }
    }
}
