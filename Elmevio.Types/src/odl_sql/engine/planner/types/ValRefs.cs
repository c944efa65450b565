/*
 * Wraps an ObjectArray as an immutable ordered list of non-null strings. add, put, insert, remove
 * and move each hand the change to the array and wrap the returned array in a new ValRefs, leaving
 * the receiver as it was. Reads go straight to the array, and equality and hashing are those of
 * the array. EMPTY and the public constructor both start from ObjectArray.ZERO.
 */
using System;
using jlang = java.lang;
using cor = com.ms.vjsharp.cor;
using odl = elmevio.odl;
using intf = elmevio.odl.intf;
using err = schema.runtime.err;
using intern = schema.runtime.@internal;
namespace elmevio.odl_sql.engine.planner.types{
    [cor::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValRefs : schema.runtime.datatypes.ImmObject{
        public static readonly ValRefs EMPTY = new ValRefs();
        
        public ValRefs() : this(intern::datatypes.ObjectArray.ZERO) {}

        
        private ValRefs(intern::datatypes.ObjectArray arr){
            this.arr = arr;
        }
        
        /// <summary>
        /// obj must be non-null because obj.arr is read directly; Equals screens out null with its
        /// is test before calling.
        /// </summary>
        public virtual bool eq(ValRefs obj){
            bool tmp = this.arr.Equals(obj.arr);
            return tmp;
        }
        
        public override bool Equals(object obj){
            bool rc = obj is ValRefs && eq((ValRefs)obj);
            return rc;
        }
        
        public virtual int size(){
            int tmp = this.arr.size();
            return tmp;
        }
        
        /// <summary>
        /// Only strings enter through add, put and insert, which is what lets get cast every
        /// element back to string.
        /// </summary>
        public virtual ValRefs add(string elem){
            err::SchemaException.ensure(elem != null);
            intern::datatypes.ObjectArray tmp = this.arr.add(elem);
            ValRefs rc = new ValRefs(tmp);
            return rc;
        }
        
        public virtual ValRefs put(int i, string elem){
            err::SchemaException.ensure(elem != null);
            intern::datatypes.ObjectArray tmp = this.arr.put(i, elem);
            ValRefs rc = new ValRefs(tmp);
            return rc;
        }
        
        public virtual ValRefs insert(int pos, string elem){
            err::SchemaException.ensure(elem != null);
            intern::datatypes.ObjectArray tmp = this.arr.insert(pos, elem);
            ValRefs rc = new ValRefs(tmp);
            return rc;
        }
        
        public virtual ValRefs remove(int index){
            intern::datatypes.ObjectArray tmp = this.arr.remove(index);
            ValRefs rc = new ValRefs(tmp);
            return rc;
        }
        
        public virtual ValRefs move(int oldpos, int newpos){
            intern::datatypes.ObjectArray tmp = this.arr.move(oldpos, newpos);
            ValRefs rc = new ValRefs(tmp);
            return rc;
        }
        
        /// <summary>
        /// Appends obj's elements one at a time through add, so [a, b].concat([c]) gives [a, b, c];
        /// when obj is empty the loop never runs and this same instance is returned.
        /// </summary>
        public virtual ValRefs concat(ValRefs obj){
            ValRefs src = this;
            for (int i = 0; i < obj.size(); ++i){
                src = src.add(obj.get(i));
            }
            return src;
        }
        
        public virtual string get(int ix){
            string tmp = (string)this.arr.get(ix);
            string rc = tmp;
            return rc;
        }
        
        public virtual int find(string elem){
            int tmp = this.arr.find(elem);
            return tmp;
        }

        /// <summary>
        /// Joins the elements with ", " inside brackets, so two elements a and b give [a, b] and an
        /// empty list gives [].
        /// </summary>
        public override string ToString(){
            jlang::StringBuffer buf = new jlang::StringBuffer();
            buf.append("[");
            for (int i = 0; i < this.size(); ++i){
                buf.append(this.get(i));
                if (i < this.size() - 1){
                    buf.append(", ");
                }
            }
            buf.append("]");
            string rc = buf.ToString();
            return rc;
        }

        public override int GetHashCode(){
            int rc = this.arr.GetHashCode();
            return rc;
        }

        private readonly intern::datatypes.ObjectArray arr;
    }
}
