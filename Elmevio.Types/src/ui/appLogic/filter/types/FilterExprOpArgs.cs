/*
 * Wraps an ObjectArray as an ordered list of FilterExprOpArg values behind a readonly field. add,
 * put, insert, remove and move each pass the work to the matching ObjectArray call and wrap its
 * result in a new FilterExprOpArgs. add, put and insert reject a null element, so get can cast
 * each stored element straight to FilterExprOpArg. EMPTY and the public constructor both start
 * from ObjectArray.ZERO, and concat builds longer lists by repeated add.
 */
#pragma warning disable 108
namespace elmevio.ui.appLogic.filter.types {
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java = com.ms.vjsharp;

    public class FilterExprOpArgs : ImmObject {

        /// <summary>
        /// Shared empty list, built by the public constructor around ObjectArray.ZERO.
        /// </summary>
        public static readonly FilterExprOpArgs EMPTY = new FilterExprOpArgs();
        
	    private readonly ObjectArray arr;
        
        private FilterExprOpArgs(ObjectArray arr) {
            this.arr = arr;
        }
	
	    public FilterExprOpArgs() : this(ObjectArray.ZERO) {
	        
        }
	
	    public virtual bool eq(FilterExprOpArgs obj) {
	        // Equality and hashing are both handed to the wrapped ObjectArray; unlike the other
	        // filter types, GetHashCode here keeps no cache.
	        bool _retres = this.arr.Equals(obj.arr);
	        return _retres;
	    }
	
	    public override bool Equals(Object obj) {
	        bool _retres = ((obj is FilterExprOpArgs) ? ((FilterExprOpArgs)obj).eq((FilterExprOpArgs)this) : false);
	        return _retres;
	    }
	
        public virtual int size() {
            int _retres = this.arr.size();
            return _retres;
        }
        
        public virtual FilterExprOpArgs add(FilterExprOpArg elem) {
            SchemaException.ensure(elem != null);
            FilterExprOpArgs _retres = new FilterExprOpArgs(this.arr.add(elem));
            return _retres;
        }
        
        public virtual FilterExprOpArgs put(int i, FilterExprOpArg elem) {
            SchemaException.ensure(elem != null);
            FilterExprOpArgs _retres = new FilterExprOpArgs(this.arr.put(i, elem));
            return _retres;
        }
        
        public virtual FilterExprOpArgs insert(int pos, FilterExprOpArg elem) {
            SchemaException.ensure(elem != null);
            FilterExprOpArgs _retres = new FilterExprOpArgs(this.arr.insert(pos, elem));
            return _retres;
        }
        
        public virtual FilterExprOpArgs remove(int index) {
            FilterExprOpArgs _retres = new FilterExprOpArgs(this.arr.remove(index));
            return _retres;
        }
        
        public virtual FilterExprOpArgs move(int oldpos, int newpos) {
            FilterExprOpArgs _retres = new FilterExprOpArgs(this.arr.move(oldpos, newpos));
            return _retres;
        }
        
        public virtual FilterExprOpArgs concat(FilterExprOpArgs obj) {
            // Folds each element of obj onto this with add: [a, b].concat([c]) gives [a, b, c].
            // When obj is empty the loop never runs and this same instance is returned.
            FilterExprOpArgs result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        public virtual FilterExprOpArg get(int ix) {
            FilterExprOpArg temp_FilterExprOpArg = ((FilterExprOpArg)this.arr.get(ix));
            FilterExprOpArg _retres = temp_FilterExprOpArg;
            return _retres;
        }
        
        public virtual int find(FilterExprOpArg elem) {
            int _retres = this.arr.find(elem);
            return _retres;
        }
        
        public override System.String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            // A separator follows each element except the last, so two elements give [x, y] and an
            // empty list gives [].
            for (int i = 0; i < this.size(); i++) {
                sb.Append(this.get(i));
                if (i < this.size() - 1) {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            System.String _retres = sb.ToString();
            return _retres;
        }
	
	    public override int GetHashCode() {
	        int _retres = this.arr.GetHashCode();
	        return _retres;
	    }

        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
