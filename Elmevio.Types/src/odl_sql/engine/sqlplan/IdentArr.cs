/*
 * Keeps an immutable ordered list of non-null strings on top of an ObjectArray, with the same
 * shape as ValRefs. Every change, whether add, put, insert, remove or move, yields a fresh
 * IdentArr around the array the change returns, and the receiver stays as it was. Lookups, size,
 * equality and hashing all defer to the wrapped array.
 */
using System;
using jlang = java.lang;
using cor = com.ms.vjsharp.cor;
using odl = elmevio.odl;
using intf = elmevio.odl.intf;
using err = schema.runtime.err;
using intern = schema.runtime.@internal;
namespace elmevio.odl_sql.engine.sqlplan{
    [cor::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class IdentArr : schema.runtime.datatypes.ImmObject{
        public static readonly IdentArr EMPTY = new IdentArr();

        public IdentArr() : this(intern::datatypes.ObjectArray.ZERO) {}

        
        private IdentArr(intern::datatypes.ObjectArray arr){
            this.arr = arr;
        }
        
        /// <summary>
        /// Reads obj.arr without a null test, so callers pass a non-null IdentArr; Equals passes
        /// only values that satisfy its is check.
        /// </summary>
        public virtual bool eq(IdentArr obj){
            bool tmp = this.arr.Equals(obj.arr);
            return tmp;
        }
        
        public override bool Equals(object obj){
            bool rc = obj is IdentArr && eq((IdentArr)obj);
            return rc;
        }
        
        public virtual int size(){
            int tmp = this.arr.size();
            return tmp;
        }
        
        /// <summary>
        /// Null elements are refused here and in put and insert, so every stored element is a
        /// string and get's cast holds.
        /// </summary>
        public virtual IdentArr add(string elem){
            err::SchemaException.ensure(elem != null);
            intern::datatypes.ObjectArray tmp = this.arr.add(elem);
            IdentArr rc = new IdentArr(tmp);
            return rc;
        }
        
        public virtual IdentArr put(int i, string elem){
            err::SchemaException.ensure(elem != null);
            intern::datatypes.ObjectArray tmp = this.arr.put(i, elem);
            IdentArr rc = new IdentArr(tmp);
            return rc;
        }
        
        public virtual IdentArr insert(int pos, string elem){
            err::SchemaException.ensure(elem != null);
            intern::datatypes.ObjectArray tmp = this.arr.insert(pos, elem);
            IdentArr rc = new IdentArr(tmp);
            return rc;
        }
        
        public virtual IdentArr remove(int index){
            intern::datatypes.ObjectArray tmp = this.arr.remove(index);
            IdentArr rc = new IdentArr(tmp);
            return rc;
        }
        
        public virtual IdentArr move(int oldpos, int newpos){
            intern::datatypes.ObjectArray tmp = this.arr.move(oldpos, newpos);
            IdentArr rc = new IdentArr(tmp);
            return rc;
        }
        
        /// <summary>
        /// Builds the result by repeated add, one new IdentArr per element of obj; for
        /// [x].concat([y, z]) the steps are [x, y] then [x, y, z], and an empty obj returns this
        /// unchanged.
        /// </summary>
        public virtual IdentArr concat(IdentArr obj){
            IdentArr src = this;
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
        /// Writes elements separated by ", " within brackets, for example [x, y]; no separator
        /// follows the last element, and an empty list prints [].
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
